namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// サブモニタページ
    /// </summary>
    public class PageMonitorSubMonitorView : PageBaseView
    {
        public PageMonitorSubMonitorView()
        {
        }
    }
}
