/*
 * Checks that each Event tab's page data makes a round trip: rows built by GetPageData_* are
 * edited, written through SetRecProperties, and read back from the same RecProperties. The alarm
 * tables hold one choice per entry on the page but are stored per camera, so the tests check that
 * expansion and the way it collapses back. The views' check boxes raise events whose ResultBool
 * decides whether a tick is kept. Row, Write and Get are shared helpers, and Descendants gives the
 * nested controls in a fixed order that the check-box indices rely on.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.PropEditorNV;
using Xunit;

namespace PropEditorNV.Tests
{
    /// <summary>
    /// The Event tabs: each builder's rows through SetRecProperties and back, the per-camera expansion
    /// of the alarm tables, the camera unit number check and the three per-channel face checks.
    /// </summary>
    public class EventTests
    {
        private static PageDataDS.PageDataDTRow Row(PageDataDS pageData, int itemId)
        {
            // Single fails the test when the item is missing or appears twice.
            return pageData.PageDataDT.Rows.Cast<PageDataDS.PageDataDTRow>().Single(row => row.ItemID == itemId);
        }

        private static void Write(TestController controller, PageDataDS pageData)
        {
            // Every write goes to the controller's own RecProp, which later Get and GetPageData
            // calls read.
            RecProperties recProp = controller.RecProp;
            controller.Model.SetRecProperties(ref recProp, pageData);
        }

        private static int Get(RecProperties recProp, int kind, int i0, int i1)
        {
            int value = 0;
            // Reads a value indexed twice, such as [input, camera] in kinds 810 and 811.
            recProp.GetValue(kind, i0, i1, ref value);
            return value;
        }

        private static IEnumerable<Control> Descendants(Control control)
        {
            // Depth-first, each parent before its children, so indices such as 33 and 64 depend on
            // how the page's controls are nested.
            return control.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(Descendants(child)));
        }

        [Fact]
        public void SetupTabWritesItsItemsBack()
        {
            using (var controller = new TestController())
            {
                PageDataDS page = controller.Model.GetPageData_PageEventSetupView(controller.RecProp);
                // The setup page holds exactly these seven items, in this order.
                Assert.Equal(new[] { 120, 121, 122, 123, 156, 157, 158 }, page.PageDataDT.Rows.Cast<PageDataDS.PageDataDTRow>().Select(row => row.ItemID));
                Row(page, 120).Value = 30;
                ((bool[])Row(page, 157).Value)[2] = true;
                Write(controller, page);

                PageDataDS again = controller.Model.GetPageData_PageEventSetupView(controller.RecProp);
                Assert.Equal(30, Row(again, 120).Value);
                // Item 120 still offers five choices after the write.
                Assert.Equal(5, Row(again, 120).SelectedRange.Count);
                Assert.Equal(new[] { false, false, true }, ((bool[])Row(again, 157).Value).Take(3));
                // Only item 157's third channel was changed; item 156 on the same channel stays
                // false.
                Assert.False(((bool[])Row(again, 156).Value)[2]);
            }
        }

        [Fact]
        public void TerminalAlarmSelectionExpandsToCamerasAndComesBack()
        {
            using (var controller = new TestController())
            {
                RecProperties recProp = controller.RecProp;
                PageDataDS page = controller.Model.GetPageData_PageEventTrmAlmView(recProp);
                int[] nos = (int[])Row(page, 136).Value;
                // The test edits these arrays in place and writes the page twice.
                int[] presets = (int[])Row(page, 137).Value;
                nos[0] = 3; presets[0] = 2;         // camera 3
                nos[1] = 99; presets[1] = 5;        // all
                nos[2] = 4; presets[2] = 1;         // camera 4, set to none below
                ((int[])Row(page, 138).Value)[0] = 4;
                ((int[])Row(page, 139).Value)[8] = 1;
                Write(controller, page);
                nos[2] = 0;
                // The second write, after entry 2 is set to 0, must clear camera 4's switches
                // again.
                Write(controller, page);

                // kinds 810 (record switch) and 811 (preset) at 2.30, [input, camera]
                Assert.Equal(new[] { 0, 0, 1, 0 }, Enumerable.Range(0, 4).Select(j => Get(recProp, 810, 0, j)));
                // Input 0 chose camera 3, so only zero-based camera 2 gets preset 2.
                Assert.Equal(new[] { 0, 0, 2, 0 }, Enumerable.Range(0, 4).Select(j => Get(recProp, 811, 0, j)));
                Assert.All(Enumerable.Range(0, 32), j => Assert.Equal(1, Get(recProp, 810, 1, j)));
                // 99 expands to all 32 cameras: switch 1 and preset 5 on each.
                Assert.All(Enumerable.Range(0, 32), j => Assert.Equal(5, Get(recProp, 811, 1, j)));
                // Entry 2, set to camera 4 and then to none, leaves all 32 cameras at 0.
                Assert.All(Enumerable.Range(0, 32), j => Assert.Equal(0, Get(recProp, 810, 2, j) + Get(recProp, 811, 2, j)));

                PageDataDS again = controller.Model.GetPageData_PageEventTrmAlmView(recProp);
                // Reading back collapses the per-camera tables: all 32 cameras set shows as 99 and
                // none set as 0.
                Assert.Equal(new[] { 3, 99, 0, 0 }, ((int[])Row(again, 136).Value).Take(4));
                Assert.Equal(new[] { 2, 5, 0, 0 }, ((int[])Row(again, 137).Value).Take(4));
                Assert.Equal(4, ((int[])Row(again, 138).Value)[0]);
                Assert.Equal(1, ((int[])Row(again, 139).Value)[8]);
                Assert.Equal(34, Row(again, 136).SelectedRange.Count);     // none, cameras 1-32, all
            }
        }

        [Fact]
        public void SiteAndCommandAlarmTablesComeBack()
        {
            // NV250: 24 cameras, so "all" is 24 switches on
            using (var controller = new TestController(Define.NvRecType.NV250))
            {
                PageDataDS site = controller.Model.GetPageData_PageEventSiteAlmView(controller.RecProp);
                // On NV250 the site tables have 24 entries, one per camera.
                Assert.Equal(24, ((int[])Row(site, 145).Value).Length);
                ((int[])Row(site, 145).Value)[23] = 99;
                ((int[])Row(site, 146).Value)[23] = 8;
                ((int[])Row(site, 147).Value)[0] = 2;
                // Item 141 is a single value written with the tables.
                Row(site, 141).Value = 1;
                Write(controller, site);

                PageDataDS cmd = controller.Model.GetPageData_PageEventCmdAlmView(controller.RecProp);
                ((int[])Row(cmd, 153).Value)[127] = 24;
                ((int[])Row(cmd, 154).Value)[127] = 3;
                Write(controller, cmd);

                site = controller.Model.GetPageData_PageEventSiteAlmView(controller.RecProp);
                Assert.Equal(99, ((int[])Row(site, 145).Value)[23]);
                Assert.Equal(8, ((int[])Row(site, 146).Value)[23]);
                Assert.Equal(2, ((int[])Row(site, 147).Value)[0]);
                Assert.Equal(1, Row(site, 141).Value);
                cmd = controller.Model.GetPageData_PageEventCmdAlmView(controller.RecProp);
                Assert.Equal(24, ((int[])Row(cmd, 153).Value)[127]);
                Assert.Equal(3, ((int[])Row(cmd, 154).Value)[127]);
                // The untouched entry 126 stays 0, so only the changed entry is written.
                Assert.Equal(0, ((int[])Row(cmd, 153).Value)[126]);

                // All three alarm pages in one data set: each expansion reads its own tables
                PageDataDS all = controller.Model.GetPageData_PageEventTrmAlmView(controller.RecProp);
                ((int[])Row(all, 136).Value)[0] = 5;
                all.PageDataDT.Merge(site.PageDataDT);
                // Merge adds the site and command rows to the terminal page's table, so one
                // SetRecProperties call carries all three pages.
                all.PageDataDT.Merge(cmd.PageDataDT);
                Write(controller, all);
                Assert.Equal(5, ((int[])Row(controller.Model.GetPageData_PageEventTrmAlmView(controller.RecProp), 136).Value)[0]);
                // The site table's earlier value 99 survives the combined write.
                Assert.Equal(99, ((int[])Row(controller.Model.GetPageData_PageEventSiteAlmView(controller.RecProp), 145).Value)[23]);
            }
        }

        // Needs kind 488 (read by the face-camera conversion that row 159 starts).
        [Fact]
        public void FaceTabWritesItsItemsBackInTheVersionsValueType()
        {
            // 2.30: two inputs, the 1.30+ rows, the alarm output held as a bool (kind 843)
            using (var controller = new TestController())
            {
                PageDataDS page = controller.Model.GetPageData_PageEventFaceAlmView(controller.RecProp);
                // At 2.30 the page has seven items.
                Assert.Equal(new[] { 159, 160, 161, 162, 163, 164, 165 }, page.PageDataDT.Rows.Cast<PageDataDS.PageDataDTRow>().Select(row => row.ItemID));
                Row(page, 159).Value = 4;
                Row(page, 161).Value = 2;
                ((bool[])Row(page, 162).Value)[1] = true;
                ((bool[])Row(page, 163).Value)[1] = true;
                ((int[])Row(page, 164).Value)[0] = 1;
                ((int[])Row(page, 165).Value)[1] = 2;
                Write(controller, page);

                bool flag = false;
                controller.RecProp.GetValue(843, 0, ref flag);
                // Setting entry 0 of item 164 to 1 shows up as true in kind 843 for input 0.
                Assert.True(flag);
                PageDataDS again = controller.Model.GetPageData_PageEventFaceAlmView(controller.RecProp);
                Assert.Equal(4, Row(again, 159).Value);
                Assert.Equal(2, Row(again, 161).Value);
                Assert.Equal(new[] { false, true }, (bool[])Row(again, 162).Value);
                Assert.Equal(new[] { false, true }, (bool[])Row(again, 163).Value);
                Assert.Equal(new[] { 1, 0 }, (int[])Row(again, 164).Value);
                // Each array comes back with one entry per input, two at this version.
                Assert.Equal(new[] { 0, 2 }, (int[])Row(again, 165).Value);
            }
            // 1.02: one input, no 1.30+ rows, the alarm output held as 0/1 (kind 559)
            using (var controller = new TestController(Define.NvRecType.NV300, Define.NvRecVersion.Nv3V102))
            {
                PageDataDS page = controller.Model.GetPageData_PageEventFaceAlmView(controller.RecProp);
                // At 1.02 items 161 and 162 are absent.
                Assert.Equal(new[] { 159, 160, 163, 164, 165 }, page.PageDataDT.Rows.Cast<PageDataDS.PageDataDTRow>().Select(row => row.ItemID));
                // A new one-element array replaces item 164's value, matching the single input.
                Row(page, 164).Value = new[] { 1 };
                Write(controller, page);
                int value = 0;
                controller.RecProp.GetValue(559, 0, ref value);
                // The value 1 lands in kind 559 for input 0.
                Assert.Equal(1, value);
                Assert.Equal(new[] { 1 }, (int[])Row(controller.Model.GetPageData_PageEventFaceAlmView(controller.RecProp), 164).Value);
            }
        }

        [Fact]
        public void AdvancedTabWritesBackAndChecksTheCameraUnitNumber()
        {
            using (var controller = new TestController())
            {
                PageDataDS page = controller.Model.GetPageData_PageEventAdvancedView(controller.RecProp);
                Row(page, 169).Value = 42;
                Row(page, 172).Value = 60;
                ((List<string>)Row(page, 175).Value)[31] = "cam32";
                ((List<bool>)Row(page, 182).Value)[2] = true;
                Row(page, 190).Value = true;
                int errItemId = 0;
                // The unit number 42 passes the check before the page is written.
                Assert.True(controller.Model.CheckRecProperties(controller.RecProp, page, ref errItemId));
                Write(controller, page);

                PageDataDS again = controller.Model.GetPageData_PageEventAdvancedView(controller.RecProp);
                Assert.Equal(42, Row(again, 169).Value);
                Assert.Equal(60, Row(again, 172).Value);
                Assert.Equal("cam32", ((List<string>)Row(again, 175).Value)[31]);
                // Item 175's names are limited to 16 characters by the text property.
                Assert.Equal(16, Row(again, 175).TextProp.MaxLength);
                Assert.Equal(new[] { false, false, true }, ((List<bool>)Row(again, 182).Value).Take(3));
                Assert.Equal(true, Row(again, 190).Value);

                Row(again, 169).Value = 100;
                Assert.False(controller.Model.CheckRecProperties(controller.RecProp, again, ref errItemId));
                // 100 is refused for item 169, and the refused item's ID comes back in errItemId.
                Assert.Equal(169, errItemId);
            }
        }

        // Needs kind 488 (the camera model of each channel) in the kinds table.
        [Fact]
        public void FaceChecksFollowTheChannelsCamera()
        {
            using (var controller = new TestController())
            {
                // LV-F300 (face counterpart, best shot 1), LV-C100 (plain), LV-F310 (best shot 2), none
                int[] models = { 6, 1, 7, 0 };
                // Channel ch gets models[ch] in kind 488; 0 leaves the channel without a camera.
                for (int ch = 0; ch < models.Length; ch++)
                {
                    controller.RecProp.SetValue(488, ch, models[ch]);
                }
                PropEditorNVMainModel model = controller.Model;
                Assert.Equal(new[] { true, false, true, false }, Enumerable.Range(0, 4).Select(ch => model.CheckRecProperties_AlarmMode(controller.RecProp, ch)));
                // Both checks pass only for models 6 and 7; plain model 1 and an empty channel
                // fail.
                Assert.Equal(new[] { true, false, true, false }, Enumerable.Range(0, 4).Select(ch => model.CheckRecProperties_BestShot(controller.RecProp, ch)));
            }
        }

        [Fact]
        public void SetupChoicesRaiseTheirChecksAndAreUndoneWhenRefused()
        {
            using (var controller = new TestController())
            using (var page = new PageEventSetupView())
            {
                page.SetPageData(controller.Model.GetPageData_PageEventSetupView(controller.RecProp));
                var raised = new List<string>();
                page.PageBaseViewEvent += (sender, e) =>
                {
                    // Records the event ID, the channel in ResultInt and the incoming ResultBool
                    // before the handler answers.
                    raised.Add((PropEditorNVMainView.EventIds)e.EventID + ":" + e.ResultInt + ":" + e.ResultBool);
                    e.ResultBool = e.ResultInt == 0;        // channel 1 only
                };
                List<CheckBox> checks = Descendants(page).OfType<CheckBox>().ToList();
                Assert.Equal(96, checks.Count);             // items 156, 157, 158 x 32 channels
                // With 32 boxes per item in page order, 0 and 1 are channels 1 and 2 of item 156,
                // 33 is channel 2 of item 157, and 64 is channel 1 of item 158.
                foreach (int index in new[] { 0, 1, 33, 64 })
                {
                    checks[index].Checked = true;
                }
                checks[0].Checked = false;                  // turning off asks nothing

                // Every event arrives with ResultBool true, and the handler refuses every channel
                // other than the first.
                Assert.Equal(new[]
                {
                    "EidPAGEEVNET_ALARM_OUTPUT_MODE_CHANGED:0:True", "EidPAGEEVNET_ALARM_OUTPUT_MODE_CHANGED:1:True",
                    "EidPAGEEVNET_BEST_SHOT_COND_CHANGED:1:True", "EidPAGEEVNET_EIDUNIS_CHANGED:0:True",
                }, raised);
                // Refused ticks are undone; check 0 is false only because the test cleared it, and
                // 64 stays on.
                Assert.Equal(new[] { false, false, false, true }, new[] { 0, 1, 33, 64 }.Select(index => checks[index].Checked));
            }
        }

        // Needs kind 488. Uni-S only: its refusal shows no message box.
        [Fact]
        public void UniSChoiceIsKeptForBestShotOneOnly()
        {
            using (var controller = new TestController())
            {
                controller.RecProp.SetValue(488, 0, 6);      // LV-F300: best shot 1
                // Kind 488 gives channel 0 LV-F300 and channel 2 LV-F310, as the comments state.
                controller.RecProp.SetValue(488, 2, 7);      // LV-F310: best shot 2
                controller.Show();
                // The Event menu opens the real setup page, whose check events go through the
                // controller.
                controller.ClickMenu(3);
                List<CheckBox> checks = Descendants(controller.CurrentPage).OfType<CheckBox>().ToList();
                checks[64].Checked = true;
                // Check 64 is channel 1 of item 158 and check 66 is channel 3 of the same item.
                checks[66].Checked = true;
                Assert.True(checks[64].Checked);
                // Only the channel with LV-F300 keeps the tick; the LV-F310 channel's tick is
                // undone.
                Assert.False(checks[66].Checked);

                controller.SelectTab(1);
                bool flag = false;
                // Kind 872 is read after switching to tab 1.
                controller.RecProp.GetValue(872, 0, ref flag);
                Assert.True(flag);
                controller.RecProp.GetValue(872, 2, ref flag);
                // flag is reused; false for channel 2 shows the refused choice was not stored.
                Assert.False(flag);
            }
        }
    }
}
