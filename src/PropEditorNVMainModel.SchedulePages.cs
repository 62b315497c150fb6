using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// PropEditorNVのModelクラス: the data builders of the schedule tabs.
    /// </summary>
    public partial class PropEditorNVMainModel
    {
        /// <summary>
        /// スケジュールページのデータ: one row, item 57 + scheIndex, Value = the schedule
        /// </summary>
        private PageDataDS MakeSchedulePageData(int scheIndex, RecProperties recProp)
        {
            PageDataDS pageDataDS = new PageDataDS();
            AddPageDataRow(pageDataDS, 57 + scheIndex).Value = GetScheduleData(scheIndex, recProp);
            return pageDataDS;
        }

        /// <summary>
        /// スケジュール1ページのデータ
        /// </summary>
        public PageDataDS GetPageData_PageScheSchedule1View(RecProperties recProp)
        {
            return MakeSchedulePageData(0, recProp);
        }

        /// <summary>
        /// スケジュール2ページのデータ
        /// </summary>
        public PageDataDS GetPageData_PageScheSchedule2View(RecProperties recProp)
        {
            return MakeSchedulePageData(1, recProp);
        }

        /// <summary>
        /// スケジュール3ページのデータ
        /// </summary>
        public PageDataDS GetPageData_PageScheSchedule3View(RecProperties recProp)
        {
            return MakeSchedulePageData(2, recProp);
        }

        /// <summary>
        /// スケジュール4ページのデータ
        /// </summary>
        public PageDataDS GetPageData_PageScheSchedule4View(RecProperties recProp)
        {
            return MakeSchedulePageData(3, recProp);
        }
    }
}
