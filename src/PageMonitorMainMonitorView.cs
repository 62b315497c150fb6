namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// メインモニタページ
    /// </summary>
    public class PageMonitorMainMonitorView : PageBaseView
    {
        public PageMonitorMainMonitorView()
        {
        }
    }
}
