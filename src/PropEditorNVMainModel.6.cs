using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// PropEditorNVのModelクラス: the data builders of the Monitor, Network, User and Maintenance tabs.
    /// </summary>
    public partial class PropEditorNVMainModel
    {
        public PageDataDS GetPageData_PageMonitorMainMonitorView(RecProperties recProp)
        {
            return new PageDataDS();
        }

        public PageDataDS GetPageData_PageMonitorLiveSequenceView(RecProperties recProp)
        {
            return new PageDataDS();
        }

        public PageDataDS GetPageData_PageMonitorSubMonitorView(RecProperties recProp)
        {
            return new PageDataDS();
        }

        public PageDataDS GetPageData_PageMonitorAdvancedView(RecProperties recProp)
        {
            return new PageDataDS();
        }

        public PageDataDS GetPageData_PageNetworkBaseView(RecProperties recProp)
        {
            return new PageDataDS();
        }

        public PageDataDS GetPageData_PageNetworkDDNSView(RecProperties recProp)
        {
            return new PageDataDS();
        }

        public PageDataDS GetPageData_PageNetworkMailView(RecProperties recProp)
        {
            return new PageDataDS();
        }

        public PageDataDS GetPageData_PageNetworkAlmView(RecProperties recProp)
        {
            return new PageDataDS();
        }

        public PageDataDS GetPageData_PageNetworkNTPView(RecProperties recProp)
        {
            return new PageDataDS();
        }

        public PageDataDS GetPageData_PageUserBaseView(RecProperties recProp)
        {
            return new PageDataDS();
        }

        public PageDataDS GetPageData_PageUserEntryView(RecProperties recProp)
        {
            return new PageDataDS();
        }

        public PageDataDS GetPageData_PageUserAdminSetupView(RecProperties recProp)
        {
            return new PageDataDS();
        }

        public PageDataDS GetPageData_PageSystemManageView(RecProperties recProp)
        {
            return new PageDataDS();
        }

    }
}
