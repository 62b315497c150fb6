/*
 * Sets up the language page, pairing item 40 with word ID 4000013.
 */
namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// 言語設定ページ
    /// </summary>
    public class PageLanguageView : PageBaseView
    {
        public PageLanguageView()
        {
            LabelWordIds.Add(40, 4000013);      // 言語
        }
    }
}
