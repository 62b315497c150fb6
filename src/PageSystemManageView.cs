namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// システム管理ページ
    /// </summary>
    public class PageSystemManageView : PageBaseView
    {
        public PageSystemManageView()
        {
        }
    }
}
