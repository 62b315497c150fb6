/*
 * Tests the Monitor, Network, User and Maintenance tabs at two levels. At the model level,
 * RoundTrip builds a tab's PageDataDS from the controller's record, sets rows by item id, writes
 * the page back with SetRecProperties and builds it again from the result. At the view level, a
 * page view is filled with SetPageData, its text boxes are edited, and GetPageData returns the
 * edited page, or false when an entry fails its check. The rules region covers CheckRecProperties,
 * which reports the failing item through errItemId, and the checks the views make on their own.
 */
using System;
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
    /// The Monitor, Network, User and Maintenance tabs: each tab's rows through SetRecProperties and
    /// back, and the checks and page rules they rest on.
    /// </summary>
    public class MonitorNetworkUserTests
    {
        /// <summary>
        /// Single throws if the item is missing or appears twice, so each item must occur exactly
        /// once on a tab.
        /// </summary>
        private static PageDataDS.PageDataDTRow Row(PageDataDS page, int itemId)
        {
            return page.PageDataDT.Rows.Cast<PageDataDS.PageDataDTRow>().Single(row => row.ItemID == itemId);
        }

        /// <summary>Builds a tab, gives some rows new values (item, value, ...), writes it back and builds it again.</summary>
        private static PageDataDS RoundTrip(TestController controller, Func<RecProperties, PageDataDS> builder, params object[] itemValues)
        {
            // itemValues alternate item id and value: (124, 1, 127, false) sets row 124 to 1 and
            // row 127 to false. An odd count throws at itemValues[i + 1].
            RecProperties recProp = controller.RecProp;
            PageDataDS page = builder(recProp);
            for (int i = 0; i < itemValues.Length; i += 2)
            {
                Row(page, (int)itemValues[i]).Value = itemValues[i + 1];
            }
            // The page is built again from the record as written back, so the caller sees what was
            // stored, not the rows it edited.
            controller.Model.SetRecProperties(ref recProp, page);
            return builder(recProp);
        }

        private static List<TextBox> TextBoxes(Control page)
        {
            // Ordered by Top, so an index follows the on-screen position from top to bottom, not
            // the order of the control collection.
            return page.Controls.OfType<TextBox>().OrderBy(text => text.Top).ToList();
        }

        #region 各タブ

        [Fact]
        public void MonitorTabsWriteTheirItemsBack()
        {
            using (var controller = new TestController())
            {
                // All six rows are compared in row order. Rows not set here keep the values they
                // had in the controller's record.
                PageDataDS main = RoundTrip(controller, controller.Model.GetPageData_PageMonitorMainMonitorView, 124, 1, 127, false, 130, 3);
                Assert.Equal(new object[] { 1, true, false, true, true, 3 }, main.PageDataDT.Rows.Cast<PageDataDS.PageDataDTRow>().Select(row => row.Value));
                int spot = 0;
                // Setting row 124 to 1 also stores 1 in item 762 on this record version.
                controller.RecProp.GetValue(762, ref spot);
                Assert.Equal(1, spot);
                Assert.Equal(10, Row(RoundTrip(controller, controller.Model.GetPageData_PageMonitorLiveSequenceView, 881, 10), 881).Value);
                Assert.Equal(true, Row(RoundTrip(controller, controller.Model.GetPageData_PageMonitorSubMonitorView, 882, true), 882).Value);
                Assert.Equal(false, Row(RoundTrip(controller, controller.Model.GetPageData_PageMonitorAdvancedView, 883, false), 883).Value);
            }
            // On record version Nv3V102 the same row is stored in item 533 instead.
            using (var old = new TestController(recVersion: Define.NvRecVersion.Nv3V102))
            {
                Assert.Equal(1, Row(RoundTrip(old, old.Model.GetPageData_PageMonitorMainMonitorView, 124, 1), 124).Value);
                int spot = 0;
                old.RecProp.GetValue(533, ref spot);
                Assert.Equal(1, spot);
            }
        }

        [Fact]
        public void NetworkBaseTabWritesTheOwnAddressAndBoolKindsAsNumbers()
        {
            using (var controller = new TestController())
            {
                RecProperties recProp = controller.RecProp;
                var page = new PageNetworkBaseView();
                page.SetPageData(controller.Model.GetPageData_PageNetworkBaseView(recProp));
                TextBox address = TextBoxes(page)[0];
                Assert.Equal("192.168.0.250", address.Text);
                address.Text = "10.1.2.3";
                PageDataDS edited = null;
                Assert.True(page.GetPageData(ref edited));
                // Row 275 is given the number 0 and comes back as the int 0, not a bool.
                Row(edited, 275).Value = 0;
                Row(edited, 278).Value = 8080;
                controller.Model.SetRecProperties(ref recProp, edited);

                // The address typed in the box reaches the record and is returned by GetIpAddr.
                Assert.Equal("10.1.2.3", recProp.GetIpAddr());
                PageDataDS again = controller.Model.GetPageData_PageNetworkBaseView(recProp);
                Assert.Equal(0, Row(again, 275).Value);
                Assert.Equal(8080, Row(again, 278).Value);

                // An address with only three parts is refused, and GetPageData returns false.
                address.Text = "10.1.2";
                Assert.False(page.GetPageData(ref edited));
            }
        }

        [Fact]
        public void DdnsTabTakesServerZerosAddressForAnEmptyEntry()
        {
            using (var controller = new TestController())
            {
                Assert.Equal("ddns.example.net", Row(RoundTrip(controller, controller.Model.GetPageData_PageNetworkDDNSView, 276, "ddns.example.net"), 276).Value);
                // Stores "ntp.example.org" in the NTP tab's item 311. The empty DDNS entry below
                // then comes back as that same name.
                RoundTrip(controller, controller.Model.GetPageData_PageNetworkNTPView, 311, "ntp.example.org");
                Assert.Equal("ntp.example.org", Row(RoundTrip(controller, controller.Model.GetPageData_PageNetworkDDNSView, 276, string.Empty), 276).Value);
            }
        }

        [Fact]
        public void MailAndNtpTabsWriteTheirItemsBack()
        {
            using (var controller = new TestController())
            {
                // Row 193 holds a list of four bools and is stored and rebuilt element by element.
                PageDataDS mail = RoundTrip(controller, controller.Model.GetPageData_PageNetworkMailView, 191, 1, 193, new List<bool> { false, true, false, true }, 196, true, 202, 587);
                Assert.Equal(new List<bool> { false, true, false, true }, Row(mail, 193).Value);
                Assert.Equal(true, Row(mail, 196).Value);
                Assert.Equal(587, Row(mail, 202).Value);

                PageDataDS ntp = RoundTrip(controller, controller.Model.GetPageData_PageNetworkNTPView, 311, "ntp.example.org", 315, 1, 316, 1123);
                Assert.Equal("ntp.example.org", Row(ntp, 311).Value);
                Assert.Equal(1, Row(ntp, 315).Value);
                // After the NTP write, element 0 of item 667 reads true.
                bool used = false;
                controller.RecProp.GetValue(667, 0, ref used);
                Assert.True(used);
            }
        }

        [Fact]
        public void NetworkAlarmTabKeepsTheDestinationsGivenAndClearsTheOtherSlots()
        {
            using (var controller = new TestController())
            {
                RecProperties recProp = controller.RecProp;
                var page = new PageNetworkAlmView();
                page.SetPageData(controller.Model.GetPageData_PageNetworkAlmView(recProp));
                // Boxes are gathered panel by panel from the top: four rows of 16 make 64.
                // texts[16 + slot] is the same slot in the second row, and texts[48 + slot] the
                // same slot in the fourth row.
                List<TextBox> texts = page.Controls.OfType<Panel>().OrderBy(panel => panel.Top).SelectMany(panel => panel.Controls.OfType<TextBox>()).ToList();
                Assert.Equal(64, texts.Count);
                foreach (int slot in new[] { 0, 1, 4 })
                {
                    // Slots 0, 1 and 4 are filled and slots 2 and 3 stay empty.
                    texts[slot].Text = "10.0.0." + slot;
                    texts[16 + slot].Text = "800" + slot;
                }
                texts[48 + 4].Text = "44";
                PageDataDS edited = null;
                Assert.True(page.GetPageData(ref edited));
                controller.Model.SetRecProperties(ref recProp, edited);

                PageDataDS again = controller.Model.GetPageData_PageNetworkAlmView(recProp);
                // The filled slots close up: slot 4's entry moves to third place. Its fourth-row
                // value, 44, moves with it in row 306, while the others keep 33.
                Assert.Equal(new List<string> { "10.0.0.0", "10.0.0.1", "10.0.0.4" }, Row(again, 303).Value);
                Assert.Equal(new List<string> { "8000", "8001", "8004" }, Row(again, 304).Value);
                Assert.Equal(new List<int> { 33, 33, 44 }, Row(again, 306).Value);
                // After the three kept entries, elements 3 to 15 of item 672 are false and item
                // 674 holds 33 in each.
                for (int i = 3; i < 16; i++)
                {
                    bool used = true;
                    int pass = 0;
                    recProp.GetValue(672, i, ref used);
                    recProp.GetValue(674, i, ref pass);
                    Assert.False(used);
                    Assert.Equal(33, pass);
                }

                // The rows of 16 elements each stay in their own place, one below the other.
                List<Panel> panels = page.Controls.OfType<Panel>().OrderBy(panel => panel.Top).ToList();
                // Each panel's controls fit inside its height, and no panel starts above the
                // bottom of the one before it.
                for (int i = 0; i < panels.Count; i++)
                {
                    Assert.True(panels[i].Controls.Cast<Control>().All(control => control.Bottom <= panels[i].Height));
                    Assert.True(i == 0 || panels[i - 1].Bottom <= panels[i].Top);
                }
            }
        }

        [Fact]
        public void UserTabsWriteTheirItemsBack()
        {
            using (var controller = new TestController())
            {
                // The second dimension of the camera grid equals Define.RecCamNum. The last column
                // of row 3 is cleared to see the change stored.
                PageDataDS page = controller.Model.GetPageData_PageUserBaseView(controller.RecProp);
                var cameras = (bool[,])Row(page, 295).Value;
                Assert.Equal(Define.RecCamNum, cameras.GetLength(1));
                cameras[3, Define.RecCamNum - 1] = false;
                PageDataDS userBase = RoundTrip(controller, controller.Model.GetPageData_PageUserBaseView, 265, 1, 288, new[] { true, false, true, true }, 295, cameras);
                Assert.Equal(1, Row(userBase, 265).Value);
                Assert.Equal(new[] { true, false, true, true }, Row(userBase, 288).Value);
                Assert.False(((bool[,])Row(userBase, 295).Value)[3, Define.RecCamNum - 1]);

                // Five entry items are written together and read back in the same order.
                PageDataDS entry = RoundTrip(controller, controller.Model.GetPageData_PageUserEntryView, 233, "operator2", 241, 2, 251, 3, 263, "Lobby 1", 266, "120");
                Assert.Equal(new object[] { "operator2", 2, 3, "Lobby 1", "120" }, new[] { 233, 241, 251, 263, 266 }.Select(item => Row(entry, item).Value));

                PageDataDS admin = RoundTrip(controller, controller.Model.GetPageData_PageUserAdminSetupView, 228, "admin", 231, "Pass1234", 271, "netadm");
                Assert.Equal(new object[] { "admin", "Pass1234", "netadm" }, new[] { 228, 231, 271 }.Select(item => Row(admin, item).Value));
                string name = string.Empty;
                // The value given to row 271 is also stored in item 639.
                controller.RecProp.GetValue(639, ref name);
                Assert.Equal("netadm", name);
            }
        }

        [Fact]
        public void SystemManageTabWritesItsItemsBack()
        {
            using (var controller = new TestController())
            {
                // Three items of the system manage tab are written and compared in one pass.
                PageDataDS page = RoundTrip(controller, controller.Model.GetPageData_PageSystemManageView, 320, 30, 321, 0, 325, 1);
                Assert.Equal(new object[] { 30, 0, 1 }, new[] { 320, 321, 325 }.Select(item => Row(page, item).Value));
            }
        }

        #endregion

        #region 規則

        /// <summary>
        /// Each case names an item, a text and whether CheckRecProperties accepts it. errItemId
        /// stays 0 on success and holds the item id on failure. "Lobby 1234567" is refused for item
        /// 263, and "ab#c" for item 233, while an empty text passes for item 235 and fails for item
        /// 266.
        /// </summary>
        [Theory]
        [InlineData(233, "operator2", true)]
        [InlineData(233, "ab#c", false)]
        [InlineData(263, "Lobby 1234567", false)]
        [InlineData(235, "", true)]
        [InlineData(266, "", false)]
        public void CheckRecPropertiesRefusesLongAndBadTextsAndPassesAnEmptyExText(int itemId, string text, bool ok)
        {
            using (var controller = new TestController())
            {
                PageDataDS page = controller.Model.GetPageData_PageUserEntryView(controller.RecProp);
                PageDataDS admin = controller.Model.GetPageData_PageUserAdminSetupView(controller.RecProp);
                // The item is checked on the entry page if it has that row, and otherwise on the
                // administrator page.
                PageDataDS checkedPage = page.PageDataDT.Rows.Cast<PageDataDS.PageDataDTRow>().Any(row => row.ItemID == itemId) ? page : admin;
                Row(checkedPage, itemId).Value = text;
                int errItemId = 0;
                Assert.Equal(ok, controller.Model.CheckRecProperties(controller.RecProp, checkedPage, ref errItemId));
                Assert.Equal(ok ? 0 : itemId, errItemId);
            }
        }

        [Fact]
        public void PageRefusesANumberOutOfItsRangeAndATextOutOfItsClass()
        {
            using (var controller = new TestController())
            {
                var page = new PageNetworkNTPView();
                page.SetPageData(controller.Model.GetPageData_PageNetworkNTPView(controller.RecProp));
                List<TextBox> texts = TextBoxes(page);
                PageDataDS edited = null;
                // The third box feeds item 316. 0 is refused and 65535 is accepted.
                texts[2].Text = "0";
                Assert.False(page.GetPageData(ref edited));
                texts[2].Text = "65535";
                // With the number valid, a host text with a space and "!" is still refused.
                texts[0].Text = "bad host!";
                Assert.False(page.GetPageData(ref edited));
                texts[0].Text = "ntp.example.org";
                Assert.True(page.GetPageData(ref edited));
                Assert.Equal(65535, Row(edited, 316).Value);
            }
        }

        [Fact]
        public void AdminPageRefusesAMismatchedConfirmationAndReturnsNoConfirmationRow()
        {
            using (var controller = new TestController())
            {
                var page = new PageUserAdminSetupView();
                page.SetPageData(controller.Model.GetPageData_PageUserAdminSetupView(controller.RecProp));
                List<TextBox> texts = TextBoxes(page);
                // A password without a matching confirmation is refused.
                texts[1].Text = "Pass1234";
                PageDataDS edited = null;
                Assert.False(page.GetPageData(ref edited));

                texts[2].Text = "Pass1234";
                Assert.True(page.GetPageData(ref edited));
                // The returned page has no row for the confirmation box, only items 228, 231 and
                // 269 to 272.
                Assert.Equal(new[] { 228, 231, 269, 270, 271, 272 }, edited.PageDataDT.Rows.Cast<PageDataDS.PageDataDTRow>().Select(row => row.ItemID));
                Assert.Equal("Pass1234", Row(edited, 231).Value);
            }
        }

        #endregion
    }
}
