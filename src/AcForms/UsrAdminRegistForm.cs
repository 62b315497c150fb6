/*
 * Builds a modal administrator-registration form in code, with a name box and two masked password
 * boxes. The caller supplies the other users' names, two TextProperty values and two delegates.
 * SetTextProp is applied to the boxes by SetTextProperty. DataCheck is called by SaveClick with
 * every entry, and a non-empty result is shown as a warning. Only when DataCheck returns an empty
 * string are AdminUser and AdminPass set and the form closed with OK.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
    /// <summary>
    /// 管理者登録画面: asks for the administrator's name and password (twice) before saving.
    /// </summary>
    public class UsrAdminRegistForm : Form
    {
        /// <summary>テキストボックスにテキスト属性を設定する処理</summary>
        public delegate void SetTextProp_UserAdminRegist(TextBox textBox, TextProperty textProp);

        /// <summary>入力チェック処理 (returns the error text, empty when the entries are good)</summary>
        public delegate string DataCheck_UserAdminRegist(List<string> users, TextProperty userProp, TextProperty passProp, string user, string pass, string confirm);

        /// <summary>画面タイトルの文言 (administrator)</summary>
        private const int WordTitle = 4000444;

        /// <summary>
        /// Kept from the constructor only to be passed to DataCheck.
        /// </summary>
        private readonly List<string> _users;
        private readonly Label _info = new Label();
        /// <summary>
        /// Label i sits beside input box i in the constructor's loop, and SetMenuWord fills the
        /// labels from word[0] to word[2].
        /// </summary>
        private readonly Label[] _labels = { new Label(), new Label(), new Label() };
        private readonly TextBox _user = new TextBox();
        private readonly TextBox _pass = new TextBox();
        private readonly TextBox _confirm = new TextBox();
        private readonly Button _save = new Button();
        private readonly Button _cancel = new Button();

        /// <summary>管理者名のテキスト属性</summary>
        public TextProperty TextPropAdminUser { get; set; }
        /// <summary>パスワードのテキスト属性</summary>
        public TextProperty TextPropPass { get; set; }
        /// <summary>テキスト属性の設定処理</summary>
        public SetTextProp_UserAdminRegist SetTextProp { get; set; }
        /// <summary>入力チェック処理</summary>
        public DataCheck_UserAdminRegist DataCheck { get; set; }
        /// <summary>登録した管理者名</summary>
        public string AdminUser { get; private set; }
        /// <summary>登録したパスワード</summary>
        public string AdminPass { get; private set; }

        /// <param name="users">管理者以外の登録ユーザー名 (the administrator name must differ from them)</param>
        public UsrAdminRegistForm(List<string> users)
        {
            // The list is stored as given, so changes the caller makes to it before Save is
            // clicked are seen by DataCheck.
            _users = users;
            Text = SharedInstance.Wording.GetWord(WordTitle);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(460, 230);
            _info.SetBounds(0, 0, 460, 56);
            _info.Padding = new Padding(10);
            Controls.Add(_info);
            TextBox[] boxes = { _user, _pass, _confirm };
            // Rows are 34 pixels apart: labels sit at y 72, 106 and 140 and boxes at 70, 104 and
            // 138, so each label sits 2 pixels below its box's top.
            for (int i = 0; i < boxes.Length; i++)
            {
                _labels[i].SetBounds(16, 72 + i * 34, 190, 20);
                boxes[i].SetBounds(210, 70 + i * 34, 230, 22);
                Controls.Add(_labels[i]);
                Controls.Add(boxes[i]);
            }
            // Both password boxes mask their text, and SetTextProperty gives the confirmation box
            // the password's text property as well.
            _pass.PasswordChar = '*';
            _confirm.PasswordChar = '*';
            _save.SetBounds(250, 186, 90, 28);
            _cancel.SetBounds(350, 186, 90, 28);
            // Cancel closes the form through its DialogResult. Save has none, so only SaveClick
            // can close the form with OK.
            _cancel.DialogResult = DialogResult.Cancel;
            _save.Click += (sender, e) => SaveClick();
            Controls.Add(_save);
            Controls.Add(_cancel);
            AcceptButton = _save;
            CancelButton = _cancel;
        }

        /// <summary>
        /// 文言を設定する
        /// </summary>
        /// <param name="word">0: 管理者名, 1: パスワード, 2: 確認, 3: 保存, 4: キャンセル, 5: 注意文言</param>
        public void SetMenuWord(List<string> word)
        {
            // The list needs at least six entries: indexes 0 to 2 go to the labels in box order,
            // and 3 to 5 go to the buttons and the notice.
            for (int i = 0; i < _labels.Length; i++)
            {
                _labels[i].Text = word[i];
            }
            _save.Text = word[3];
            _cancel.Text = word[4];
            _info.Text = word[5];
        }

        /// <summary>
        /// 表示色を設定する
        /// </summary>
        /// <param name="colors">0/1: 背景・文字, 2/3: 注意文言の背景・文字, 4/5: 入力欄の背景・文字</param>
        public void SetMenuColor(List<Color> colors)
        {
            BackColor = colors[0];
            ForeColor = colors[1];
            _info.BackColor = colors[2];
            _info.ForeColor = colors[3];
            foreach (TextBox box in new[] { _user, _pass, _confirm })
            {
                box.BackColor = colors[4];
                box.ForeColor = colors[5];
            }
        }

        /// <summary>
        /// 入力欄にテキスト属性を設定する (the confirmation takes the password's)
        /// </summary>
        public void SetTextProperty()
        {
            // SetTextProp is invoked directly, so it must be assigned before this call or a
            // NullReferenceException follows; both TextProperty values are passed as they are.
            SetTextProp(_user, TextPropAdminUser);
            SetTextProp(_pass, TextPropPass);
            SetTextProp(_confirm, TextPropPass);
        }

        /// <summary>
        /// 保存: the entries are checked; a refused entry shows why and the window stays.
        /// </summary>
        private void SaveClick()
        {
            // DataCheck must be assigned and must return a non-null string, since its Length is
            // read next. The box texts are passed untrimmed.
            string error = DataCheck(_users, TextPropAdminUser, TextPropPass, _user.Text, _pass.Text, _confirm.Text);
            if (error.Length > 0)
            {
                // On a refused entry the form stays open, and the message title is a shared word
                // rather than the form's own title.
                MessageBox.Show(error, SharedInstance.Wording.GetWord((int)MasterWordFile.MES_INCORRECT), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The values are stored exactly as they were passed to DataCheck, without trimming.
            AdminUser = _user.Text;
            AdminPass = _pass.Text;
            DialogResult = DialogResult.OK;
        }
    }
}
