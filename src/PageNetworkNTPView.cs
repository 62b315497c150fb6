namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// NTPページ
    /// </summary>
    public class PageNetworkNTPView : PageBaseView
    {
        public PageNetworkNTPView()
        {
        }
    }
}
