/*
 * Sets up the system management page's six labels, items 320 to 325 in order. Each word ID is
 * 5200000 plus the item ID, so 324 takes 5200324.
 */
namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// システム管理ページ
    /// </summary>
    public class PageSystemManageView : PageBaseView
    {
        public PageSystemManageView()
        {
            LabelWordIds.Add(320, 5200320);  // 自動削除
            LabelWordIds.Add(321, 5200321);  // HDDフル時の動作
            LabelWordIds.Add(322, 5200322);  // 起動時HDDチェック
            LabelWordIds.Add(323, 5200323);  // 自動再起動
            LabelWordIds.Add(324, 5200324);  // 自動再起動時刻
            LabelWordIds.Add(325, 5200325);  // 保守ログ
        }
    }
}
