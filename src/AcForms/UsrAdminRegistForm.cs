using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
    /// <summary>
    /// 管理者登録画面
    /// </summary>
    public class UsrAdminRegistForm : Form
    {
        public delegate void SetTextProp_UserAdminRegist(TextBox textBox, TextProperty textProp);
        public delegate bool DataCheck_UserAdminRegist(List<string> users, TextProperty userProp, TextProperty passProp, string user, string pass, string confirm);

        public TextProperty TextPropAdminUser { get; set; }
        public TextProperty TextPropPass { get; set; }
        public SetTextProp_UserAdminRegist SetTextProp { get; set; }
        public DataCheck_UserAdminRegist DataCheck { get; set; }
        public string AdminUser { get; private set; }
        public string AdminPass { get; private set; }

        public UsrAdminRegistForm(List<string> users)
        {
        }

        public void SetMenuWord(List<string> word)
        {
        }

        public void SetMenuColor(List<Color> colors)
        {
        }

        public void SetTextProperty()
        {
        }
    }
}
