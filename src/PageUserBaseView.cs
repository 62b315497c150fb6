namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// ユーザー管理基本ページ
    /// </summary>
    public class PageUserBaseView : PageBaseView
    {
        public PageUserBaseView()
        {
        }
    }
}
