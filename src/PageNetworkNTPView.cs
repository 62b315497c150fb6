/*
 * Sets up the NTP page's four labels, items 311, 312, 315 and 316. Each word ID is 5200000 plus
 * the item ID.
 */
namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// NTPページ
    /// </summary>
    public class PageNetworkNTPView : PageBaseView
    {
        public PageNetworkNTPView()
        {
            LabelWordIds.Add(311, 5200311);  // NTPサーバーアドレス
            LabelWordIds.Add(312, 5200312);  // サーバー名
            LabelWordIds.Add(315, 5200315);  // 同期間隔
            LabelWordIds.Add(316, 5200316);  // ポート
        }
    }
}
