namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// ターミナルアラームページ
    /// </summary>
    public class PageEventTrmAlmView : PageBaseView
    {
        public PageEventTrmAlmView()
        {
        }
    }
}
