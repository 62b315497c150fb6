using System.Drawing;
using System.Windows.Forms;

using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
    /// <summary>
    /// 子画面: a modal window that hosts one page under a title, with OK and Cancel.
    /// </summary>
    public class SubWindowView : Form
    {
        /// <summary>OK・キャンセルボタンの文言</summary>
        private const int WordOk = 5410001;
        private const int WordCancel = 110200041;

        /// <param name="actionMode">Define.ActionMode of the editor (the window is the same in every mode)</param>
        public SubWindowView(int actionMode)
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(900, 560);

            Button ok = new Button();
            ok.Text = SharedInstance.Wording.GetWord(WordOk);
            ok.DialogResult = DialogResult.OK;
            ok.SetBounds(ClientSize.Width - 200, 8, 90, 26);
            Button cancel = new Button();
            cancel.Text = SharedInstance.Wording.GetWord(WordCancel);
            cancel.DialogResult = DialogResult.Cancel;
            cancel.CausesValidation = false;
            cancel.SetBounds(ClientSize.Width - 100, 8, 90, 26);
            CancelButton = cancel;

            Panel buttons = new Panel();
            buttons.Dock = DockStyle.Bottom;
            buttons.Height = 42;
            buttons.Controls.Add(ok);
            buttons.Controls.Add(cancel);
            Controls.Add(buttons);
        }

        /// <summary>
        /// タイトルとページを設定する. The page is given back when the window closes, so that it
        /// can be read and shown again.
        /// </summary>
        public void SetView(string title, UserControl view)
        {
            Text = title;
            view.Dock = DockStyle.Fill;
            Controls.Add(view);
            view.BringToFront();
            FormClosed += (sender, e) => Controls.Remove(view);
        }
    }
}
