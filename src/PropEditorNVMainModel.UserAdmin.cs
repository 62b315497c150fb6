using System.Collections.Generic;
using System.Linq;

using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// PropEditorNVのModelクラス: the administrator that saving asks for. The administrator is user 1,
    /// whose name and password the administrator tab of User management edits too.
    /// </summary>
    public partial class PropEditorNVMainModel
    {
        /// <summary>管理者名・パスワードの種別 (user 1)</summary>
        private const int KindAdminUser = 618;
        private const int KindAdminPass = 622;

        /// <summary>
        /// 管理者を取得
        /// </summary>
        /// <param name="recProp">レコーダプロパティ</param>
        /// <returns>0: 管理者名, 1: パスワード</returns>
        public List<string> UserAdminGet(RecProperties recProp)
        {
            string user = string.Empty;
            string pass = string.Empty;
            recProp.GetValue(KindAdminUser, ref user);
            recProp.GetValue(KindAdminPass, ref pass);
            return new List<string> { user, pass };
        }

        /// <summary>
        /// 管理者を設定
        /// </summary>
        /// <param name="recProp">レコーダプロパティ</param>
        /// <param name="adminInfo">0: 管理者名, 1: パスワード</param>
        public void UserAdminSet(RecProperties recProp, List<string> adminInfo)
        {
            recProp.SetValue(KindAdminUser, adminInfo[0]);
            recProp.SetValue(KindAdminPass, adminInfo[1]);
        }

        /// <summary>
        /// 管理者以外の登録ユーザー名 (users 2 to 7 that have a name)
        /// </summary>
        public List<string> UserListCreate(RecProperties recProp)
        {
            var users = new List<string>();
            string name = string.Empty;
            recProp.GetValue(623, ref name);        // ユーザー名2
            users.Add(name);
            recProp.GetValue(625, ref name);        // ユーザー名3
            users.Add(name);
            for (int i = 0; i < 4; i++)
            {
                recProp.GetValue(627, i, ref name); // ユーザー名4～7
                users.Add(name);
            }
            return users.Where(user => user.Length > 0).ToList();
        }

        /// <summary>
        /// 管理者名・パスワードのテキスト属性
        /// </summary>
        /// <returns>0: 管理者名, 1: パスワード</returns>
        public List<TextProperty> UserAdminTextProp(RecProperties recProp)
        {
            TextProperty user = new TextProperty();
            TextProperty pass = new TextProperty();
            recProp.GetTextProperty(KindAdminUser, ref user);
            recProp.GetTextProperty(KindAdminPass, ref pass);
            return new List<TextProperty> { user, pass };
        }
    }
}
