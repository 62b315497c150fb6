namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// 管理者設定ページ
    /// </summary>
    public class PageUserAdminSetupView : PageBaseView
    {
        public PageUserAdminSetupView()
        {
        }
    }
}
