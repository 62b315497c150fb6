namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// コマンドアラームページ
    /// </summary>
    public class PageEventCmdAlmView : PageBaseView
    {
        public PageEventCmdAlmView()
        {
        }
    }
}
