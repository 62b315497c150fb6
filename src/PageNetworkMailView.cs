/*
 * Sets up the mail page's eleven labels, items 191 to 203 without 192 and 194. Each word ID is
 * 5200000 plus the item ID, so item 202, the SMTP port, takes 5200202.
 */
namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// メール送信ページ
    /// </summary>
    public class PageNetworkMailView : PageBaseView
    {
        public PageNetworkMailView()
        {
            LabelWordIds.Add(191, 5200191);  // メール通知
            LabelWordIds.Add(193, 5200193);  // 送信先
            LabelWordIds.Add(195, 5200195);  // アラーム
            LabelWordIds.Add(196, 5200196);  // カメラ異常
            LabelWordIds.Add(197, 5200197);  // HDD異常
            LabelWordIds.Add(198, 5200198);  // HDDフル
            LabelWordIds.Add(199, 5200199);  // 停電復帰
            LabelWordIds.Add(200, 5200200);  // ファン異常
            LabelWordIds.Add(201, 5200201);  // ログイン失敗
            LabelWordIds.Add(202, 5200202);  // SMTPポート
            LabelWordIds.Add(203, 5200203);  // 認証方式
        }
    }
}
