/*
 * Builds a modal save dialog in code: a folder box, a browse button and a file-name box. The
 * folder box starts at the desktop, or at the personal folder when the desktop does not exist.
 * OnLoad fills the file name from ModelName, IpAddress and VerName, so the caller sets these, the
 * words and the colors before showing the form. OK joins folder and name, refuses a name the
 * setup-format check rejects, and asks before replacing an existing file. Only then does it set
 * SaveFileName and close with DialogResult.OK; Cancel closes without setting it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
    /// <summary>
    /// 名前をつけて保存ダイアログ: a folder and a file name, offered as MODEL_ADDRESS_VERSION.bin.
    /// </summary>
    public class SaveDialogForm : Form
    {
        /// <summary>文言ID</summary>
        private const int WordErrTitle = 3011002;           // 「エラー」
        private const int WordComfirmReplaceFile = 3011008; // 上書き確認
        private const int WordErrInvalidName = 3011009;     // 「セットアップファイル名のフォーマットが正しくありません。」

        private readonly Label _folderLabel = new Label();
        private readonly Label _fileLabel = new Label();
        private readonly TextBox _folder = new TextBox();
        private readonly TextBox _file = new TextBox();
        private readonly Button _browse = new Button();
        private readonly Button _ok = new Button();
        private readonly Button _cancel = new Button();

        /// <summary>機種名</summary>
        public string ModelName { get; set; }
        /// <summary>IPアドレス</summary>
        public string IpAddress { get; set; }
        /// <summary>バージョン名</summary>
        public string VerName { get; set; }
        /// <summary>保存するファイルのパス (set on OK)</summary>
        public string SaveFileName { get; private set; }

        public SaveDialogForm()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(560, 136);
            _folderLabel.SetBounds(16, 20, 110, 20);
            _folder.SetBounds(130, 18, 310, 22);
            _browse.SetBounds(450, 16, 94, 26);
            _fileLabel.SetBounds(16, 56, 110, 20);
            _file.SetBounds(130, 54, 414, 22);
            _ok.SetBounds(354, 94, 90, 28);
            _cancel.SetBounds(454, 94, 90, 28);
            // Cancel closes the form through its DialogResult alone. OK has none, so the form
            // closes with OK only when OkClick sets DialogResult.
            _cancel.DialogResult = DialogResult.Cancel;
            _browse.Click += (sender, e) => BrowseClick();
            _ok.Click += (sender, e) => OkClick();
            Controls.AddRange(new Control[] { _folderLabel, _folder, _browse, _fileLabel, _file, _ok, _cancel });
            AcceptButton = _ok;
            CancelButton = _cancel;

            string desktop = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            _folder.Text = Directory.Exists(desktop) ? desktop : Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        }

        /// <summary>
        /// 文言を設定する
        /// </summary>
        /// <param name="word">0: タイトル, 1: 保存場所, 2: ファイル名, 3: 参照, 4: 保存, 5: キャンセル</param>
        public void SetMenuWord(List<string> word)
        {
            // The list needs at least six words in the order documented above; a shorter list
            // throws ArgumentOutOfRangeException.
            Text = word[0];
            _folderLabel.Text = word[1];
            _fileLabel.Text = word[2];
            _browse.Text = word[3];
            _ok.Text = word[4];
            _cancel.Text = word[5];
        }

        /// <summary>
        /// 表示色を設定する
        /// </summary>
        /// <param name="colors">0/1: 背景・文字, 4/5: 入力欄の背景・文字</param>
        public void SetMenuColor(List<Color> colors)
        {
            // Entries 2 and 3 are skipped, but the list still needs at least six colors, because
            // entries 4 and 5 are read.
            BackColor = colors[0];
            ForeColor = colors[1];
            foreach (TextBox box in new[] { _folder, _file })
            {
                box.BackColor = colors[4];
                box.ForeColor = colors[5];
            }
        }

        /// <summary>
        /// The offered file name is made from the model, address and version when the window opens.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // For example, ModelName A, IpAddress B and VerName C give A_B_C.bin. The properties
            // are read only here, so they must be set before the form is shown; a null one formats
            // as empty text.
            _file.Text = string.Format("{0}_{1}_{2}.bin", ModelName, IpAddress, VerName);
            base.OnLoad(e);
        }

        /// <summary>
        /// 参照: chooses the folder.
        /// </summary>
        private void BrowseClick()
        {
            using (var dialog = new FolderBrowserDialog())
            {
                // The browser opens at the folder currently typed; cancelling it keeps that text
                // unchanged.
                dialog.SelectedPath = _folder.Text;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    _folder.Text = dialog.SelectedPath;
                }
            }
        }

        /// <summary>
        /// 保存: a name not in the setup file format is refused; an existing file is replaced only
        /// when the user agrees.
        /// </summary>
        private void OkClick()
        {
            // Path.Combine uses the file text as typed; a rooted file name replaces the folder
            // part.
            string path = Path.Combine(_folder.Text, _file.Text);
            string[] parts = null;
            // Only a result of 10 from IsSetupNameFormat is treated as a refusal here; parts is
            // not used further in this method.
            if (CheckParam.IsSetupNameFormat(path, ref parts) == 10)
            {
                MessageBox.Show(SharedInstance.Wording.GetWord(WordErrInvalidName), SharedInstance.Wording.GetWord(WordErrTitle), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The confirmation appears only for an existing file, and any answer but Yes keeps the
            // dialog open.
            if (File.Exists(path) && MessageBox.Show(SharedInstance.Wording.GetWord(WordComfirmReplaceFile), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            // SaveFileName is set before DialogResult, which closes the modal form, so the caller
            // can read it once ShowDialog returns OK.
            SaveFileName = path;
            DialogResult = DialogResult.OK;
        }
    }
}
