namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// 検知設定ページ
    /// </summary>
    public class PageEventSetupView : PageBaseView
    {
        public PageEventSetupView()
        {
        }
    }
}
