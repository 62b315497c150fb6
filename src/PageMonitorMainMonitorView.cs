/*
 * Sets up the main monitor page's six labels. Each word ID is 5200000 plus the item ID, so item
 * 126 takes 5200126.
 */
namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// メインモニタページ
    /// </summary>
    public class PageMonitorMainMonitorView : PageBaseView
    {
        public PageMonitorMainMonitorView()
        {
            LabelWordIds.Add(124, 5200124);  // 動き検知時spot表示
            LabelWordIds.Add(126, 5200126);  // 分割画面 1
            LabelWordIds.Add(127, 5200127);  // 分割画面 4
            LabelWordIds.Add(128, 5200128);  // 分割画面 9
            LabelWordIds.Add(129, 5200129);  // 分割画面 16
            LabelWordIds.Add(130, 5200130);  // 起動時の分割
        }
    }
}
