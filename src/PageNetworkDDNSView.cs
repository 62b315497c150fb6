namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// DDNSページ
    /// </summary>
    public class PageNetworkDDNSView : PageBaseView
    {
        public PageNetworkDDNSView()
        {
        }
    }
}
