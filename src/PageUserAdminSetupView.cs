using System.Linq;
using System.Windows.Forms;

using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// 管理者設定ページ: the administrator's name and password, a confirmation of the password
    /// (shown only; never returned), and the network start-up accounts.
    /// </summary>
    public class PageUserAdminSetupView : PageBaseView
    {
        /// <summary>管理者パスワードの項目ID</summary>
        private const int PasswordItemId = 231;
        /// <summary>確認入力の行ID (a row of this page only)</summary>
        private const int ConfirmItemId = 884;

        public PageUserAdminSetupView()
        {
            LabelWordIds.Add(228, 2282008);             // 管理者名
            LabelWordIds.Add(PasswordItemId, 2283007);  // 管理者パスワード
            LabelWordIds.Add(ConfirmItemId, 2282009);   // 確認入力
            foreach (int item in new[] { 269, 270, 271, 272 })
            {
                LabelWordIds.Add(item, 5200000 + item); // ネットワーク起動のパスワード・名前
            }
        }

        /// <summary>
        /// データを表示する: the confirmation row follows the password, filled with it.
        /// </summary>
        public override void SetPageData(PageDataDS pageData)
        {
            PageDataDS.PageDataDTRow password = FindRow(pageData, PasswordItemId);
            if (password != null)
            {
                PageDataDS.PageDataDTRow confirm = pageData.PageDataDT.NewPageDataDTRow();
                confirm.ItemID = ConfirmItemId;
                confirm.Value = password.Value;
                confirm.TextProp = password.TextProp;
                pageData.PageDataDT.Rows.InsertAt(confirm, pageData.PageDataDT.Rows.IndexOf(password) + 1);
            }
            base.SetPageData(pageData);
            foreach (TextBox text in GetItemControls(PasswordItemId).Concat(GetItemControls(ConfirmItemId)))
            {
                text.PasswordChar = '*';
            }
        }

        /// <summary>
        /// 入力値を取得する: false when the password and its confirmation differ (the controller
        /// then shows its notice); the confirmation row is not returned.
        /// </summary>
        public override bool GetPageData(ref PageDataDS pageData)
        {
            if (!base.GetPageData(ref pageData))
            {
                return false;
            }
            PageDataDS.PageDataDTRow confirm = FindRow(pageData, ConfirmItemId);
            if (confirm == null)
            {
                return true;
            }
            if (!Equals(confirm.Value, FindRow(pageData, PasswordItemId).Value))
            {
                SetFocus(ConfirmItemId);
                return false;
            }
            pageData.PageDataDT.Rows.Remove(confirm);
            return true;
        }

        private static PageDataDS.PageDataDTRow FindRow(PageDataDS pageData, int itemId)
        {
            return pageData.PageDataDT.Rows.Cast<PageDataDS.PageDataDTRow>().FirstOrDefault(row => row.ItemID == itemId);
        }
    }
}
