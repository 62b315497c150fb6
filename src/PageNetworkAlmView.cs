namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// ネットワークアラーム出力ページ
    /// </summary>
    public class PageNetworkAlmView : PageBaseView
    {
        public PageNetworkAlmView()
        {
        }
    }
}
