/*
 * Gives the event advanced settings page's plain rows their labels by pairing each item ID with a
 * word ID in LabelWordIds, the table inherited from PageBaseView.
 */
namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// イベント詳細設定ページ
    /// </summary>
    public class PageEventAdvancedView : PageBaseView
    {
        /// <summary>
        /// Filled in the constructor, so every entry exists before the first SetPageData call.
        /// </summary>
        public PageEventAdvancedView()
        {
            LabelWordIds.Add(166, 5100020);     // 動画記録
            LabelWordIds.Add(168, 5100021);     // ALM保持
            LabelWordIds.Add(169, 5100022);     // カメラ号機番号
            LabelWordIds.Add(171, 5100023);     // FTP連携
            LabelWordIds.Add(172, 5100024);
            LabelWordIds.Add(175, 5100025);     // フォルダ名 (one a camera)
            LabelWordIds.Add(177, 5100026);     // 音声警報
            LabelWordIds.Add(178, 5100027);
            LabelWordIds.Add(179, 5100028);
            LabelWordIds.Add(182, 5100029);
            LabelWordIds.Add(184, 5100030);
            LabelWordIds.Add(185, 5100031);
            LabelWordIds.Add(186, 5100032);
            LabelWordIds.Add(189, 5100033);
            LabelWordIds.Add(190, 5100034);
        }
    }
}
