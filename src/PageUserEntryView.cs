namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// ユーザー登録ページ
    /// </summary>
    public class PageUserEntryView : PageBaseView
    {
        public PageUserEntryView()
        {
        }
    }
}
