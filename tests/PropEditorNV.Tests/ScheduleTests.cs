/*
 * Drives the schedule menu through the test controller and checks what the model stores for each
 * schedule tab. Values are set on the first and third tabs, with a tab switch between them. The
 * test then reads each schedule back from the model and checks that no setting leaked into another
 * tab's schedule.
 */
using System.Linq;
using System.Windows.Forms;

using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.PropEditorNV;
using Xunit;

namespace PropEditorNV.Tests
{
    /// <summary>
    /// The four schedule tabs and the hour/minute index form they rest on.
    /// </summary>
    public class ScheduleTests
    {
        private static ScheduleDataClass Schedule(PageDataDS pageData)
        {
            // Reads the schedule from the first row of the page table; an empty table or another
            // value type makes this throw.
            return (ScheduleDataClass)((PageDataDS.PageDataDTRow)pageData.PageDataDT.Rows[0]).Value;
        }

        [Fact]
        public void EachScheduleTabWritesAndKeepsItsOwnSchedule()
        {
            using (var controller = new TestController())
            {
                controller.Show();
                controller.ClickMenu(2);
                PageBaseView first = controller.CurrentPage;
                CheckBox[] checks = first.Controls.OfType<CheckBox>().ToArray();
                ComboBox[] combos = first.Controls.OfType<ComboBox>().ToArray();
                checks[1].Checked = true;                       // Monday
                // The selected index is the hour itself: index 8 is stored as hour 8, and index 24
                // on the end combo as hour 24.
                combos[0].SelectedIndex = 8;                    // scheduled timer 1, range 1: 08:00 - 24:00
                combos[2].SelectedIndex = 24;
                // Index 7 + 2 * 4 = 15; the assert below finds this box at EventRecordMail[4].
                checks[7 + 2 * 4].Checked = true;               // event timer 2, range 2: mail
                first.Controls.OfType<NumericUpDown>().First().Value = 600;
                controller.SelectTab(2);

                PageBaseView third = controller.CurrentPage;
                third.Controls.OfType<CheckBox>().ElementAt(6).Checked = true;   // Saturday
                // Block 6 of four combos, position 3, maps to EventRecordRange[0].EdTime.Minute,
                // where index 59 reads back as 59.
                third.Controls.OfType<ComboBox>().ElementAt(6 * 4 + 3).SelectedIndex = 59;
                third.Controls.OfType<CheckBox>().ElementAt(8).Checked = true;   // event timer 1, range 1: alarm
                controller.SelectTab(0);
                Assert.True(checks[1].Checked);
                // Saturday was checked only on the third tab, so it must stay clear here.
                Assert.False(first.Controls.OfType<CheckBox>().ElementAt(6).Checked);

                RecProperties recProp = controller.RecProp;
                ScheduleDataClass one = Schedule(controller.Model.GetPageData_PageScheSchedule1View(recProp));
                Assert.Equal(1, one.RecordingDay[2]);
                Assert.Equal(8, one.ScheduleRecordRange[0].StTime.Hour);
                Assert.Equal(24, one.ScheduleRecordRange[0].EdTime.Hour);
                Assert.Equal(1, one.EventRecordMail[4]);
                Assert.Equal(600, one.EventRecordingTime);
                Assert.Equal(0, one.RecordingDay[7]);
                ScheduleDataClass three = Schedule(controller.Model.GetPageData_PageScheSchedule3View(recProp));
                Assert.Equal(1, three.RecordingDay[7]);
                Assert.Equal(59, three.EventRecordRange[0].EdTime.Minute);
                Assert.Equal(1, three.EventRecordAlarm[0]);
                Assert.Equal(0, three.RecordingDay[2]);
                // The third tab's time was never set, so it stays 30 rather than taking the first
                // tab's 600.
                Assert.Equal(30, three.EventRecordingTime);
                ScheduleDataClass two = Schedule(controller.Model.GetPageData_PageScheSchedule2View(recProp));
                // A zero sum means the second tab, never opened, got none of the values set
                // elsewhere.
                Assert.Equal(0, two.RecordingDay[2] + two.RecordingDay[7] + two.EventRecordMail[4] + two.EventRecordAlarm[0]);
            }
        }
    }
}
