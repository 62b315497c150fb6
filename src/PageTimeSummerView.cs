/*
 * Sets up the summer time page, pairing item 6 with word ID 2212006.
 */
namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// サマータイムページ
    /// </summary>
    public class PageTimeSummerView : PageBaseView
    {
        public PageTimeSummerView()
        {
            LabelWordIds.Add(6, 2212006);       // サマータイム
        }
    }
}
