namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// カメラサイトアラームページ
    /// </summary>
    public class PageEventSiteAlmView : PageBaseView
    {
        public PageEventSiteAlmView()
        {
        }
    }
}
