/*
 * Provides form helpers: copying a text property's maximum length onto a text box, and validating
 * an administrator registration by mapping the first failing rule to a word ID and returning that
 * word's text.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.AcCommon
{
    /// <summary>
    /// 共通処理
    /// </summary>
    public class CommonMethodsClass
    {
        /// <summary>管理者登録のエラー文言</summary>
        private const int WordNoName = 5500001;         // 管理者名がない
        private const int WordConfirmation = 5500002;   // 確認が一致しない
        private const int WordFormat = 5500003;         // 文字数・文字種の誤り
        private const int WordUsed = 5500004;           // 登録済みのユーザー名

        /// <summary>
        /// テキストボックスにテキスト属性を設定する
        /// </summary>
        public void SetTextProcData(TextBox textBox, TextProperty textProp)
        {
            // Only the length limit reaches the box; minimum length and character class are
            // enforced later by TextProperty.Check.
            textBox.MaxLength = textProp.MaxLength;
        }

        /// <summary>
        /// 管理者登録の入力チェック
        /// </summary>
        /// <param name="users">管理者以外の登録ユーザー名</param>
        /// <param name="userProp">管理者名のテキスト属性</param>
        /// <param name="passProp">パスワードのテキスト属性</param>
        /// <param name="user">管理者名</param>
        /// <param name="pass">パスワード</param>
        /// <param name="confirm">確認</param>
        /// <returns>エラー文言 (empty: the entries can be registered)</returns>
        public string DataCheck_UserAdminRegist(List<string> users, TextProperty userProp, TextProperty passProp, string user, string pass, string confirm)
        {
            int wordId = 0;
            // The checks run in a fixed order and only the first failure is reported, so an empty
            // name with mismatched passwords gives the no-name text, not the confirmation text.
            if (user.Length == 0)
            {
                wordId = WordNoName;
            }
            else if (pass != confirm)
            {
                wordId = WordConfirmation;
            }
            else if (userProp.Check(user) != 0 || passProp.Check(pass) != 0)
            {
                // Any non-zero result from either check, whether a length or a character-class
                // error, maps to the same format text.
                wordId = WordFormat;
            }
            else if (users.Contains(user))
            {
                // List.Contains compares case-sensitively, so a name differing only in letter case
                // from a registered one passes.
                wordId = WordUsed;
            }
            return (wordId == 0) ? string.Empty : SharedInstance.Wording.GetWord(wordId);
        }
    }
}
