/*
 * Sets up the user management base page's labels. Each word ID is 5200000 plus the item ID, and
 * the loop adds a run of items in one step.
 */
namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// ユーザー管理基本ページ
    /// </summary>
    public class PageUserBaseView : PageBaseView
    {
        public PageUserBaseView()
        {
            LabelWordIds.Add(224, 5200224);  // 自動ログイン
            LabelWordIds.Add(227, 5200227);  // 自動ログアウト
            LabelWordIds.Add(229, 5200229);  // 自動ログイン時のレベル
            LabelWordIds.Add(232, 5200232);  // ロックまでの失敗回数
            LabelWordIds.Add(234, 5200234);  // ロック時間
            LabelWordIds.Add(238, 5200238);  // パスワード有効期間
            LabelWordIds.Add(253, 5200253);  // 複数ログイン
            LabelWordIds.Add(254, 5200254);  // ログイン履歴
            LabelWordIds.Add(265, 5200265);  // コメント表示
            // Runs from item 287 through 293 inclusive, adding seven entries with word IDs 5200287
            // to 5200293.
            for (int item = 287; item <= 293; item++)
            {
                LabelWordIds.Add(item, 5200000 + item);   // レベルごとの操作権限
            }
            LabelWordIds.Add(295, 5200295);  // レベルごとの表示カメラ
        }
    }
}
