using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// PropEditorNVのModelクラス: the data builders of the Event tabs.
    /// </summary>
    public partial class PropEditorNVMainModel
    {
        public PageDataDS GetPageData_PageEventSetupView(RecProperties recProp)
        {
            return new PageDataDS();
        }

        public PageDataDS GetPageData_PageEventTrmAlmView(RecProperties recProp)
        {
            return new PageDataDS();
        }

        public PageDataDS GetPageData_PageEventSiteAlmView(RecProperties recProp)
        {
            return new PageDataDS();
        }

        public PageDataDS GetPageData_PageEventCmdAlmView(RecProperties recProp)
        {
            return new PageDataDS();
        }

        public PageDataDS GetPageData_PageEventFaceAlmView(RecProperties recProp)
        {
            return new PageDataDS();
        }

        public PageDataDS GetPageData_PageEventAdvancedView(RecProperties recProp)
        {
            return new PageDataDS();
        }

    }
}
