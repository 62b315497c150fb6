/*
 * Sets up the network base page's five labels. Each word ID is 5200000 plus the item ID, and item
 * 880 is added ahead of 275.
 */
namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// ネットワーク基本ページ
    /// </summary>
    public class PageNetworkBaseView : PageBaseView
    {
        public PageNetworkBaseView()
        {
            LabelWordIds.Add(880, 5200880);  // 本体IPアドレス
            LabelWordIds.Add(275, 5200275);  // DHCP
            LabelWordIds.Add(277, 5200277);  // UPnP
            LabelWordIds.Add(278, 5200278);  // HTTPポート
            LabelWordIds.Add(280, 5200280);  // リモートアクセス
        }
    }
}
