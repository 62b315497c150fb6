using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// PropEditorNVのModelクラス: the data builders of the schedule tabs.
    /// </summary>
    public partial class PropEditorNVMainModel
    {
        public PageDataDS GetPageData_PageScheSchedule1View(RecProperties recProp)
        {
            return new PageDataDS();
        }

        public PageDataDS GetPageData_PageScheSchedule2View(RecProperties recProp)
        {
            return new PageDataDS();
        }

        public PageDataDS GetPageData_PageScheSchedule3View(RecProperties recProp)
        {
            return new PageDataDS();
        }

        public PageDataDS GetPageData_PageScheSchedule4View(RecProperties recProp)
        {
            return new PageDataDS();
        }

    }
}
