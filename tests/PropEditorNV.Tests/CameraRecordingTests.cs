/*
 * Drives camera registration and recording settings from the dialog views into RecProperties and
 * back out as list page data or raw kinds. Values go into the views' combo and text boxes, are
 * read back with GetInputCameraData, and are written through the model's SetRecProperties*
 * methods. The helpers build on one another: Register builds a full-length registration list the
 * way the dialog's OK does, Index looks a model name up in the support list, and Cell finds a list
 * cell through PageCameraGridView.CellItemID. Each test creates and disposes its own Editor, so no
 * RecProperties state passes from one test to the next.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.PropEditorNV;
using Xunit;

namespace PropEditorNV.Tests
{
    /// <summary>
    /// Camera registration and recording settings: the dialogs, the lists and the rules they rest on.
    /// </summary>
    public class CameraRecordingTests
    {
        /// <summary>The editor with its two edit views (wired to the controller) open to the tests.</summary>
        private class Editor : TestController
        {
            /// <summary>
            /// These properties surface the base controller's own view fields, so the tests fill
            /// and read the same instances the controller handles.
            /// </summary>
            public PageCameraRegistView CameraView { get { return _pageCameraRegistView; } }
            public PageRecordingSettingView RecordingView { get { return _pageRecordingSettingView; } }
        }

        /// <summary>
        /// Single throws when no item, or more than one item, carries the value, so a missing
        /// option fails the test at once instead of leaving the old selection in place.
        /// </summary>
        private static void Select(ComboBox combo, int value)
        {
            combo.SelectedItem = combo.Items.Cast<ComboItemInfo>().Single(item => item.Value == value);
        }

        /// <summary>
        /// Values come back in list order, so an assertion on them checks the order of the choices
        /// as well as the set.
        /// </summary>
        private static List<int> Values(ComboBox combo)
        {
            return combo.Items.Cast<ComboItemInfo>().Select(item => item.Value).ToList();
        }

        /// <summary>
        /// Single fails the test when the cell's item ID is missing or appears twice; tests pass
        /// channel 0 for camera 1 and columns 1 to 5.
        /// </summary>
        private static object Cell(PageDataDS pageData, int channel, int column)
        {
            return pageData.PageDataDT.Rows.Cast<PageDataDS.PageDataDTRow>().Single(row => row.ItemID == PageCameraGridView.CellItemID(channel, column)).Value;
        }

        /// <summary>
        /// First rather than Single, because a model name can appear in more than one index range
        /// (CoreTests finds LV-F300 again in the face range); the earliest entry in the list is
        /// taken.
        /// </summary>
        private static int Index(PropEditorNVMainModel model, string name)
        {
            return model.CamData.SupportCamDataList.First(cam => cam.ModelName == name).Index;
        }

        /// <summary>Registers cameras 1.. as "MODEL COMPRESSION" the way the dialog's OK does.</summary>
        private static void Register(PropEditorNVMainModel model, RecProperties recProp, params string[] cameras)
        {
            // One empty RegistCameraData per recorder channel, so channels past the given cameras
            // are handed over empty, just as GetInputCameraData returns Define.RecCamNum entries.
            var list = Enumerable.Range(0, Define.RecCamNum).Select(ch => new RegistCameraData()).ToList();
            for (int ch = 0; ch < cameras.Length; ch++)
            {
                // For example, "LV-C100 H.264" splits into {"LV-C100", "H.264"}.
                string[] parts = cameras[ch].Split(' ');
                // A "?" model gets 999999, an index absent from the support list, used to register
                // a camera the list does not know.
                list[ch].Index = (parts[0] == "?") ? 999999 : Index(model, parts[0]);
                // Only the exact MJPEG string gives 1; anything else, including "-" after "?",
                // gives 2, matching the 1 = MJPEG and 2 = H.264 bits of
                // SupportCameraData.Compression.
                list[ch].Compression = (parts[1] == Define.CompressString_MJPEG) ? 1 : 2;
            }
            model.SetRecPropertiesCam(ref recProp, list);
        }

        /// <summary>
        /// Wraps the ref-style GetValue so one channel's value of a kind can be used inside
        /// assertions and Select.
        /// </summary>
        private static int Get(RecProperties recProp, int kind, int ch)
        {
            int value = 0;
            recProp.GetValue(kind, ch, ref value);
            return value;
        }

        [Fact]
        public void RegistrationGoesFromTheDialogToTheList()
        {
            using (var editor = new Editor())
            {
                PropEditorNVMainModel model = editor.Model;
                RecProperties recProp = editor.RecProp;
                PageCameraRegistView view = editor.CameraView;
                view.SetPageData(model.GetPageData_PageCameraRegistView(recProp));
                // The indices used below depend on the order of the view's Controls collection:
                // combos 0 and 2 pick models, 1 and 3 pick compressions, and the text boxes come
                // five per camera.
                List<ComboBox> combos = view.Controls.OfType<ComboBox>().ToList();
                List<TextBox> texts = view.Controls.OfType<TextBox>().ToList();

                Select(combos[0], Index(model, "LV-C100"));
                // LV-C100 has Compression 3, both bits (see CoreTests), so both choices appear,
                // with 2 listed before 1.
                Assert.Equal(new[] { 2, 1 }, Values(combos[1]));
                Select(combos[1], 1);
                Select(combos[2], Index(model, "LV-M10"));
                // LV-M10 offers only 2, so H.264 is its only choice.
                Assert.Equal(new[] { 2 }, Values(combos[3]));
                // Five boxes per camera in turn: address, user name, password and two port
                // numbers, first for camera 1, then for camera 2.
                string[] inputs = { "192.168.0.11", "admin1", "pass1", "8080", "8554", "192.168.0.12", "mic", "secret", "80", "554" };
                for (int i = 0; i < inputs.Length; i++)
                {
                    texts[i].Text = inputs[i];
                }
                List<RegistCameraData> data = view.GetInputCameraData();
                // The returned list holds an entry for every recorder channel, filled or not.
                Assert.Equal(Define.RecCamNum, data.Count);
                model.SetRecPropertiesCam(ref recProp, data);

                PageDataDS list = model.GetPageData_PageCameraRegistListView(recProp);
                // Camera 1's row holds the model, the compression as text, the address, the user
                // name and the first port as an int.
                Assert.Equal(new object[] { "LV-C100", "MJPEG", "192.168.0.11", "admin1", 8080 }, Enumerable.Range(1, 5).Select(column => Cell(list, 0, column)));
                // The microphone-form LV-M10 shows an empty compression cell, even though H.264
                // was selected for it.
                Assert.Equal(new object[] { "LV-M10", string.Empty, "192.168.0.12", "mic", 80 }, Enumerable.Range(1, 5).Select(column => Cell(list, 1, column)));
                // The second port number is checked directly in kind 494 of channel 0.
                Assert.Equal(8554, Get(recProp, 494, 0));

                // the dialog shows the registration again, the microphone-form camera as such
                view.SetPageData(model.GetPageData_PageCameraRegistView(recProp));
                // The eighth text box is camera 2's password, so this checks that the password
                // survives a refill of the dialog.
                Assert.Equal("secret", view.Controls.OfType<TextBox>().ElementAt(7).Text);
                // Only the presence of a label reading Microphone is checked, not which camera it
                // sits beside.
                Assert.Contains(view.Controls.OfType<Label>(), label => label.Text == "Microphone");
                foreach (CameraData cam in model.CamData.CamDataList)
                {
                    // Kind 464, indexed by model ID, holds every known camera as "model
                    // compression", the same two-part form Register parses.
                    Assert.Equal(cam.ModelName + " " + cam.Compression, recProp.GetString(464, cam.ModelID));
                }
            }
        }

        [Fact]
        public void CameraFieldChecksRefuseBadValues()
        {
            using (var editor = new Editor())
            {
                PropEditorNVMainModel model = editor.Model;
                RecProperties recProp = editor.RecProp;
                Assert.True(model.CheckRecProperties_CamIPAddress(recProp, "192.168.0.11"));
                // An empty address is accepted, so a channel with no camera passes the address
                // check.
                Assert.True(model.CheckRecProperties_CamIPAddress(recProp, string.Empty));
                // 300 is outside an IPv4 octet's 0 to 255 range.
                Assert.False(model.CheckRecProperties_CamIPAddress(recProp, "300.1.1.1"));
                Assert.True(model.CheckRecProperties_CamUserName(recProp, new string('u', 32)));
                // The user name limit is 32 characters: 32 passes and 33 fails.
                Assert.False(model.CheckRecProperties_CamUserName(recProp, new string('u', 33)));
                // A space and a symbol are both allowed in a password, whose limit is also 32
                // characters.
                Assert.True(model.CheckRecProperties_CamPassword(recProp, "p@ss word"));
                Assert.False(model.CheckRecProperties_CamPassword(recProp, new string('p', 33)));
                Assert.True(model.CheckRecProperties_CamPortNo(recProp, "65535"));
                // 65535, the top of the 16-bit port range, passes above; 0 is refused.
                Assert.False(model.CheckRecProperties_CamPortNo(recProp, "0"));
                // Unlike the address, an empty port number is refused.
                Assert.False(model.CheckRecProperties_CamPortNo(recProp, string.Empty));
            }
        }

        [Fact]
        public void ModelChangeResetsTheRecordingSettingsAKeptModelKeepsThem()
        {
            using (var editor = new Editor())
            {
                PropEditorNVMainModel model = editor.Model;
                RecProperties recProp = editor.RecProp;
                // Camera 1 is LV-C100 and camera 2 is LV-C200, both H.264.
                Register(model, recProp, "LV-C100 H.264", "LV-C200 H.264");
                // The assertions below map these four fields to kinds 795 to 798 of channel 0:
                // resolution, rate, quality and audio, in that order.
                var settings = new List<RecordingSettingData> { new RecordingSettingData { Channel = 0, Resolution = 3, Rate = 1500, Quality = 3, Audio = 2 } };
                model.SetRecPropertiesRecordingSetting(ref recProp, settings);
                recProp.SetValue(765, 2, 1);        // camera 3 records camera 1's microphone

                // Registering the same models again is no change, so the settings and both kind
                // 765 entries are kept.
                Register(model, recProp, "LV-C100 H.264", "LV-C200 H.264");
                Assert.Equal(new[] { 3, 1500, 3, 2 }, new[] { 795, 796, 797, 798 }.Select(kind => Get(recProp, kind, 0)));
                // Channel 0's kind 765 holds the Audio value 2 written by the recording setting.
                Assert.Equal(2, Get(recProp, 765, 0));
                Assert.Equal(1, Get(recProp, 765, 2));

                // Camera 1 gets an index outside the support list; the assertions expect kind 488
                // of channel 0 to read 2 and the resolution 3 set above to be kept.
                Register(model, recProp, "? -", "LV-C200 H.264");
                Assert.Equal(2, Get(recProp, 488, 0));
                Assert.Equal(3, Get(recProp, 795, 0));

                // LV-C200: default resolution 4 is supported, the maximum rate is 6000; LV-F300's default 5 is not
                Register(model, recProp, "LV-C200 MJPEG", "LV-F300 H.264");
                // Channel 0 has a new model, so kind 488 reads 3 and its recording settings are
                // reset to resolution 4, rate 1000, quality 2 and audio 0.
                Assert.Equal(new[] { 3, 4, 1000, 2, 0 }, new[] { 488, 795, 796, 797, 798 }.Select(kind => Get(recProp, kind, 0)));
                Assert.Equal(0, Get(recProp, 765, 0));
                // Channel 2's value 1, set above, is cleared as well as channel 0's value.
                Assert.Equal(0, Get(recProp, 765, 2));
                // Channel 1 now has LV-F300, whose default resolution is not supported, so
                // resolution 2 is expected in its place.
                Assert.Equal(2, Get(recProp, 795, 1));
            }
        }

        [Fact]
        public void AnOkThatChangesNothingKeepsTheFaceCamera()
        {
            using (var editor = new Editor())
            {
                PropEditorNVMainModel model = editor.Model;
                RecProperties recProp = editor.RecProp;
                Register(model, recProp, "LV-F300 H.264");
                PageDataDS face = model.GetPageData_PageEventFaceAlmView(recProp);
                // Setting item 159 to 3 through SetRecProperties turns on the face alarm for
                // camera 1 before the dialog opens.
                face.PageDataDT.Rows.Cast<PageDataDS.PageDataDTRow>().Single(row => row.ItemID == 159).Value = 3;     // face matching alarm on camera 1
                model.SetRecProperties(ref recProp, face);
                editor.CameraView.SetPageData(model.GetPageData_PageCameraRegistView(recProp));
                // The dialog's input is handed back without edits, as when OK is pressed without
                // changes.
                model.SetRecPropertiesCam(ref recProp, editor.CameraView.GetInputCameraData());
                // Kind 488 must still read 1006, the face model ID paired with model 6
                // (Convert_NormalCamToFaceCam(6) is 1006 in CoreTests), and the recording settings
                // must not be reset.
                Assert.Equal(new[] { 1006, 2, 500, 1 }, new[] { 488, 795, 796, 797 }.Select(kind => Get(recProp, kind, 0)));
            }
        }

        [Fact]
        public void CompressionChoicesFollowTheMode()
        {
            using (var editor = new Editor())
            {
                // Maps each mode key to the only compression value its combo should offer.
                var expected = new Dictionary<int, int[]> { { 1, new[] { 1 } }, { 0, new[] { 0 } } };
                foreach (var mode in expected)
                {
                    // A new detached row for each mode, so no SelectedRange is left over from the
                    // previous mode.
                    PageDataDS.PageDataDTRow row = new PageDataDS().PageDataDT.NewPageDataDTRow();
                    // The third argument is false in both runs; only the mode changes.
                    editor.Model.MakeCompressComboData(row, mode.Key, false);
                    Assert.Equal(mode.Value, row.SelectedRange.Select(item => item.Value));
                }
            }
        }

        [Fact]
        public void RecordingGoesFromTheDialogToTheList()
        {
            using (var editor = new Editor())
            {
                PropEditorNVMainModel model = editor.Model;
                RecProperties recProp = editor.RecProp;
                // Camera 1 is registered as LV-C100 MJPEG, which gives the list row's first column
                // "LV-C100 MJPEG".
                Register(model, recProp, "LV-C100 MJPEG", "LV-M10 H.264");
                PageRecordingSettingView view = editor.RecordingView;
                view.SetPageData(model.GetPageData_PageRecordingSettingView(recProp));
                List<ComboBox> combos = view.Controls.OfType<ComboBox>().ToList();

                Select(combos[0], 3);
                // With resolution 3 the rate choices run from 100 to 1500.
                Assert.Equal(new[] { 100, 300, 500, 1000, 1500 }, Values(combos[1]));
                Select(combos[1], 1500);
                Select(combos[2], 3);
                Select(combos[3], 2);
                model.SetRecPropertiesRecordingSetting(ref recProp, view.GetInputCameraData());

                PageDataDS list = model.GetPageData_PageRecordingSettingListView(recProp);
                // Camera 1's row: model and compression text, then resolution, rate, quality and
                // audio.
                Assert.Equal(new object[] { "LV-C100 MJPEG", 3, 1500, 3, 2 }, Enumerable.Range(1, 5).Select(column => Cell(list, 0, column)));
                // Audio 2 is also written to kind 765 of channel 0, as in the model-change test.
                Assert.Equal(2, Get(recProp, 765, 0));

                // the summary items are saved like any tab's, and kept when the list is refreshed
                var page = new PageRecordingSettingListView();
                page.SetPageData(list);
                // The view's only combo box; choosing 3 is a user edit made before the refresh.
                Select(page.Controls.OfType<ComboBox>().Single(), 3);
                // Refreshing with new model data must not discard the pending choice.
                page.SetPageData(model.GetPageData_PageRecordingSettingListView(recProp));
                PageDataDS edited = null;
                Assert.True(page.GetPageData(ref edited));
                // The returned rows are item 9 followed by items 18 to 27, eleven rows in this
                // order.
                Assert.Equal(new[] { 9 }.Concat(Enumerable.Range(18, 10)), edited.PageDataDT.Rows.Cast<PageDataDS.PageDataDTRow>().Select(row => row.ItemID));
                model.SetRecProperties(ref recProp, edited);
                int quality = 0;
                // The choice lands in kind 26 as a single value with no channel index.
                recProp.GetValue(26, ref quality);
                Assert.Equal(3, quality);
            }
        }

        [Fact]
        public void RateLookupFallsBackToTheASuffixAndKeepsChoicesWithoutARow()
        {
            using (var editor = new Editor())
            {
                PropEditorNVMainModel model = editor.Model;
                RecProperties recProp = editor.RecProp;
                // Channels 0, 1 and 2 hold LV-C100 MJPEG, LV-C200 H.264 and LV-C200 MJPEG.
                Register(model, recProp, "LV-C100 MJPEG", "LV-C200 H.264", "LV-C200 MJPEG");
                PageDataDS.PageDataDTRow row = new PageDataDS().PageDataDT.NewPageDataDTRow();
                // Channel 0 called with 1 gives true and six rates, up to 3000.
                Assert.True(model.MakeRateComboData(0, 1, row, recProp));
                Assert.Equal(new[] { 100, 300, 500, 1000, 1500, 3000 }, row.SelectedRange.Select(item => item.Value));
                // Channel 1 called with 4 gives five rates, up to 1500, and replaces the previous
                // list.
                Assert.True(model.MakeRateComboData(1, 4, row, recProp));
                Assert.Equal(new[] { 100, 300, 500, 1000, 1500 }, row.SelectedRange.Select(item => item.Value));
                Assert.False(model.MakeRateComboData(2, 1, row, recProp));
                // Channel 2 called with 1 and the unregistered channel 5 both return false.
                Assert.False(model.MakeRateComboData(5, 1, row, recProp));
                // After the failed calls the row still holds the five choices from the last
                // successful call.
                Assert.Equal(5, row.SelectedRange.Count);
            }
        }
    }
}
