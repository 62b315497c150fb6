namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// ネットワーク基本ページ
    /// </summary>
    public class PageNetworkBaseView : PageBaseView
    {
        public PageNetworkBaseView()
        {
        }
    }
}
