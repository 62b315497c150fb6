/*
 * Covers start-up and the shared pieces under the editor: controller selection from a version
 * string, the first menu and its tabs, a menu change that keeps an edit, the Time tabs'
 * write-back, colour modes, saving and loading the settings file, kind value checks, the setup
 * file name split and the camera data joins. Most tests build a TestController and dispose it at
 * the end. The controller-creation, kinds-table and file-name tests need none.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.PropEditorNV;
using Xunit;

namespace PropEditorNV.Tests
{
    /// <summary>
    /// The start, the window, the Time tabs, the file and the rules they rest on.
    /// </summary>
    public class CoreTests
    {
        private static string Template(string format)
        {
            // The expected input bin path: the format with "J" in its placeholder, under
            // SharedInstance.DataPath.
            return Path.Combine(SharedInstance.DataPath, string.Format(format, "J"));
        }

        [Fact]
        public void CreateControllerParsesTheVersion()
        {
            var latest = PropEditorNVMainController.CreateController("Nv3VLatest", Define.ActionMode.Normal, 0);
            // A Latest version string selects the V12x controller and a template bin as the input
            // file.
            Assert.IsType<PropEditorNVMainControllerV12x>(latest);
            Assert.Equal(Template(Define.LatestBinNV300), latest.InputBinPath);
            Assert.Equal(Template(Define.LatestBinNV250), PropEditorNVMainController.CreateController("Nv2VLatest", Define.ActionMode.Normal, 0).InputBinPath);

            var old = PropEditorNVMainController.CreateController("Nv3V102", Define.ActionMode.Normal, 2);
            // An older version selects the V10x controller with no input bin, and the colour mode
            // argument is kept as ColorMode.
            Assert.IsType<PropEditorNVMainControllerV10x>(old);
            Assert.Equal(string.Empty, old.InputBinPath);
            Assert.Equal(2, old.ColorMode);
            Assert.IsType<PropEditorNVMainControllerV10x>(PropEditorNVMainController.CreateController("Nv2V110", Define.ActionMode.Normal, 0));
            // In Debug mode Nv3V140 is given the NV300 template as its input.
            Assert.Equal(Template(Define.LatestBinNV300), PropEditorNVMainController.CreateController("Nv3V140", Define.ActionMode.Debug, 0).InputBinPath);

            Assert.Null(PropEditorNVMainController.CreateController("Xy1", Define.ActionMode.Normal, 0));
            // An unknown prefix and an unknown version number both give null rather than an
            // exception.
            Assert.Null(PropEditorNVMainController.CreateController("Nv3V999", Define.ActionMode.Normal, 0));
        }

        [Fact]
        public void StartShowsTheModelVersionMenusAndFirstTabs()
        {
            using (var controller = new TestController())
            {
                // After Show, the first menu's three tabs exist and the first tab's page is
                // current.
                controller.Show();
                Assert.Equal("LV-NV300", controller.ModelName);
                Assert.Equal("Ver.2.30", controller.VersionName);
                Assert.Equal(new[] { "Time display", "Summer time", "Language" }, controller.SetupView.Controls.OfType<TabControl>().Single().TabPages.Cast<TabPage>().Select(page => page.Text));
                Assert.IsType<PageTimeDispView>(controller.CurrentPage);
            }
            using (var controller = new TestController(Define.NvRecType.NV250))
            {
                Assert.Equal("LV-NV250", controller.ModelName);
            }
        }

        [Fact]
        public void EachMenuShowsItsTabsAndAnEditSurvivesAChangeOfMenu()
        {
            using (var controller = new TestController())
            {
                controller.Show();
                // The test treats the last combo box on the first tab as the zone choice and
                // selects the item whose value is -5.
                var zone = controller.CurrentPage.Controls.OfType<ComboBox>().Last();
                zone.SelectedItem = zone.Items.Cast<ComboItemInfo>().First(item => item.Value == -5);

                // Switching menus leaves the edited tab; the edit must already be in kind 441 once
                // the Event menu shows.
                controller.ClickMenu(3);
                Assert.IsType<PageEventSetupView>(controller.CurrentPage);
                // Menu 3, counted from 0, is the Event menu with six tabs.
                Assert.Equal(6, controller.SetupView.Controls.OfType<TabControl>().Single().TabCount);
                int zoneValue = 0;
                controller.RecProp.GetValue(441, ref zoneValue);
                Assert.Equal(-5, zoneValue);

                controller.ClickMenu(0);
                // Returning rebuilds the tabs from RecProp, and the rebuilt combo shows -5.
                Assert.Equal(-5, ((ComboItemInfo)controller.CurrentPage.Controls.OfType<ComboBox>().Last().SelectedItem).Value);
            }
        }

        [Fact]
        public void TimeTabsWriteTheirItemsBack()
        {
            using (var controller = new TestController())
            {
                RecProperties recProp = controller.RecProp;
                PageDataDS page = controller.Model.GetPageData_PageTimeDispView(recProp);
                // Item 3 is set to 1 here; reading the page back, the value is expected in its
                // second row.
                page.PageDataDT.Rows.Cast<PageDataDS.PageDataDTRow>().Single(row => row.ItemID == 3).Value = 1;
                controller.Model.SetRecProperties(ref recProp, page);
                PageDataDS summer = controller.Model.GetPageData_PageTimeSummerView(recProp);
                ((PageDataDS.PageDataDTRow)summer.PageDataDT.Rows[0]).Value = true;
                controller.Model.SetRecProperties(ref recProp, summer);
                PageDataDS language = controller.Model.GetPageData_PageLanguageView(recProp);
                ((PageDataDS.PageDataDTRow)language.PageDataDT.Rows[0]).Value = 1;
                controller.Model.SetRecProperties(ref recProp, language);

                Assert.Equal(1, ((PageDataDS.PageDataDTRow)controller.Model.GetPageData_PageTimeDispView(recProp).PageDataDT.Rows[1]).Value);
                Assert.Equal(true, ((PageDataDS.PageDataDTRow)controller.Model.GetPageData_PageTimeSummerView(recProp).PageDataDT.Rows[0]).Value);
                Assert.Equal(1, ((PageDataDS.PageDataDTRow)controller.Model.GetPageData_PageLanguageView(recProp).PageDataDT.Rows[0]).Value);
            }
        }

        [Fact]
        public void ColourModesGiveTheirOwnMenuColours()
        {
            // Each mode builds its own controller, and the selected-menu colour is read from the
            // shared settings while that controller is alive.
            var colours = new[] { 0, 1, 2 }.Select(mode =>
            {
                using (new TestController(colorMode: mode))
                {
                    return Lorvolin.Bus.AdminConsole.PropEditorNV.Properties.Settings.Default.ConfigArea_Menu_Sel_BackColor;
                }
            }).ToList();
            // Three distinct colours show each mode sets its own value in the shared settings.
            Assert.Equal(3, colours.Distinct().Count());
        }

        [Fact]
        public void FileSavesLoadsAndRefusesBadFiles()
        {
            using (var controller = new TestController())
            {
                string path = Path.GetTempFileName();
                var file = new DataFileNv30v14x();
                controller.RecProp.SetValue(20, 2);
                // Kind 20 is changed before saving, so the saved file differs from RecPropOrigin.
                Assert.True(file.Save((int)DataFileCtrl.FileType1.Bin, path, controller.RecProp));
                Assert.True(file.IsChangeItem(controller.RecProp, controller.RecPropOrigin));
                // A file saved by DataFileNv30v14x is loaded by DataFileNv25v10x into the origin,
                // which makes the two equal, as the next assertion checks.
                Assert.True(new DataFileNv25v10x().Load((int)DataFileCtrl.FileType1.Bin, path, controller.RecPropOrigin));
                Assert.False(file.IsChangeItem(controller.RecProp, controller.RecPropOrigin));

                byte[] bytes = File.ReadAllBytes(path);
                // Dropping the last three bytes shortens the file.
                File.WriteAllBytes(path, bytes.Take(bytes.Length - 3).ToArray());
                controller.RecProp.SetValue(20, 0);
                Assert.False(file.Load((int)DataFileCtrl.FileType1.Bin, path, controller.RecProp));
                // The failed load leaves RecProp unchanged: kind 20 stays 0 and still differs from
                // the origin's 2.
                Assert.True(file.IsChangeItem(controller.RecProp, controller.RecPropOrigin));
                File.WriteAllText(path, "not a settings file");
                // A plain text file is refused as well.
                Assert.False(file.Load((int)DataFileCtrl.FileType1.Bin, path, controller.RecProp));
                File.Delete(path);
            }
        }

        [Fact]
        public void KindsTableChecksValues()
        {
            var recProp = new RecPropertiesNv3V17x();
            recProp.InitFuncs(true);
            Assert.Equal(0, recProp.CheckValue(441, "-12"));
            Assert.Equal(2, recProp.CheckValue(441, "15"));
            // For kind 441, -12 gives 0 and 15 gives 2, so 15 is refused; non-numeric text gives a
            // third result, 1.
            Assert.Equal(1, recProp.CheckValue(441, "9a"));
            // Kind 441 takes no channel index, so a channel-indexed SetValue throws
            // ArgumentException.
            Assert.Throws<ArgumentException>(() => recProp.SetValue(441, 0, 1));
        }

        [Fact]
        public void SetupNameFormatNeedsThreeParts()
        {
            string[] parts = null;
            // Only the file name is split on underscores; the underscore in the directory a_b is
            // ignored, and the result 0 means success.
            Assert.Equal(0u, CheckParam.IsSetupNameFormat("/tmp/a_b/LV-NV300_192.168.0.250_v2.30.bin", ref parts));
            Assert.Equal(new[] { "LV-NV300", "192.168.0.250", "v2.30.bin" }, parts);
            // A name with only two parts gives 10.
            Assert.Equal(10u, CheckParam.IsSetupNameFormat("/tmp/a_b/LV-NV300_v2.30.bin", ref parts));
        }

        [Fact]
        public void CameraDataJoinsCompressionsAndFaceCounterparts()
        {
            using (var controller = new TestController())
            {
                PropEditorCameraData cams = controller.Model.CamData;
                // LV-C100's Compression 3 sets both bits, MJPEG and H.264.
                Assert.Equal(3, cams.SupportCamDataList.Single(cam => cam.ModelName == "LV-C100").Compression);
                // LV-F300 also has an entry in the face range, 10001 to 20000.
                SupportCameraData face = cams.SupportCamDataList.Single(cam => cam.Index > 10000 && cam.Index <= 20000 && cam.ModelName == "LV-F300");
                Assert.Equal(1006, cams.SearchCameraData(face.Index, Define.CompressString_H264).ModelID);
                // The normal and face conversions pair 6 with 1006 in both directions; model 1 has
                // no face counterpart and gives 0.
                Assert.Equal(1006, cams.Convert_NormalCamToFaceCam(6));
                Assert.Equal(6, cams.Convert_FaceCamToNormalCam(1006));
                Assert.Equal(0, cams.Convert_NormalCamToFaceCam(1));
                Assert.True(cams.IsMicrophoneFormIndex(cams.SupportCamDataList.Single(cam => cam.ModelName == "LV-M10").Index));
                // Model ID 1 is not a microphone-form camera, while LV-M10's support index is.
                Assert.False(cams.IsMicrophoneFormModelID(1));
            }
        }
    }
}
