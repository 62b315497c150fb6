namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// イベント詳細設定ページ
    /// </summary>
    public class PageEventAdvancedView : PageBaseView
    {
        public PageEventAdvancedView()
        {
        }
    }
}
