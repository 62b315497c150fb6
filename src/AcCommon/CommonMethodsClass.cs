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
        public void SetTextProcData(TextBox textBox, TextProperty textProp)
        {
        }

        public bool DataCheck_UserAdminRegist(List<string> users, TextProperty userProp, TextProperty passProp, string user, string pass, string confirm)
        {
            return false;
        }
    }
}
