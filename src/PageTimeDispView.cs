/*
 * Sets up the time display page for items 2, 3 and 5. Its word IDs are 2212001 to 2212003, not
 * 5200000 plus the item ID.
 */
namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// 時刻表示形式ページ
    /// </summary>
    public class PageTimeDispView : PageBaseView
    {
        public PageTimeDispView()
        {
            LabelWordIds.Add(2, 2212001);       // 日付表示形式
            LabelWordIds.Add(3, 2212002);       // 時刻表示形式
            LabelWordIds.Add(5, 2212003);       // タイムゾーン
        }
    }
}
