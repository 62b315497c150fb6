namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// メール送信ページ
    /// </summary>
    public class PageNetworkMailView : PageBaseView
    {
        public PageNetworkMailView()
        {
        }
    }
}
