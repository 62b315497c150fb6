/*
 * Builds the editor's main window and turns every menu, tool-bar and closing action into a
 * PropEditorNVMainViewEvent whose PropEditorNVEventArgs carries an EventIds value as an int. The
 * constructor lays out a left panel and a fill panel, plus a menu bar and tool bar in Normal mode
 * only; the model, menu and settings views are supplied afterwards through SetModelView,
 * SetMenuView and SetSetupView. Handlers answer by setting ResultBool or ResultInt on the args,
 * and RaiseEvent hands those args back so Open, Save and closing can branch on the answer. Saving
 * raises EidFormRedraw and then EidFileSave, and opening a file closes the window, which raises
 * EidFormCloseing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// 設定編集の本体画面: the menu bar, the tool bar, the model and menu views on the left and the
    /// settings view on the right. Every user action is raised as PropEditorNVMainViewEvent.
    /// </summary>
    public class PropEditorNVMainView : Form
    {
        #region 定義

        /// <summary>
        /// 本体画面の通知イベント
        /// </summary>
        public delegate void PropEditorNVMainViewEventHandler(object sender, PropEditorNVEventArgs e);

        /// <summary>
        /// イベントID
        /// </summary>
        public enum EventIds
        {
            /// <summary>
            /// Only this member has an explicit value, and the rest count up from it. Inserting or
            /// reordering members therefore shifts the int that every later event sends as EventID.
            /// </summary>
            EidFormCloseing = 1,                            // 画面Close
            EidFormRedraw,                                  // 画面再描画（表示中ページの確定）
            EidFileNew,                                     // 新規設定ファイル
            EidFileOpen,                                    // 開く
            EidFileSave,                                    // 保存
            EidToolOtherChang,                              // 他ツール起動
            EidTabSelecting,                                // タブページの変更前
            EidTabChanged,                                  // タブページの変更
            EidPAGECAMREG_OPEN_MODAL,                       // カメラ登録「登録/編集」
            EidPAGECAMREG_CAM_COMBOCHANGED,                 // カメラ機種の変更
            EidPAGECAMREG_BTN_CAM_IPADDRESS_CHANGED,        // IPアドレスの入力
            EidPAGECAMREG_BTN_CAM_USERNAME_CHANGED,         // ユーザー名の入力
            EidPAGECAMREG_BTN_CAM_PASSWORD_CHANGED,         // パスワードの入力
            EidPAGECAMREG_TEXT_CAM_HTTPPORTNUM_CHANGED,     // HTTPポート番号の入力
            EidPAGECAMREG_TEXT_CAM_RTSPPORTNUM_CHANGED,     // RTSPポート番号の入力
            EidPAGECAMREG_OPEN_MODAL_RECORDING,             // 録画設定「登録/編集」
            EidPAGERECORDINGSETTING_RESOLUTION_CHANGED,     // 解像度の変更
            EidPAGEEVNET_ALARM_OUTPUT_MODE_CHANGED,         // アラーム出力モードの変更
            EidPAGEEVNET_BEST_SHOT_COND_CHANGED,            // ベストショット条件の変更
            EidPAGEEVNET_EIDUNIS_CHANGED,                   // Uni-S連動設定の変更
        }

        /// <summary>
        /// 他ツール
        /// </summary>
        public enum OtherAppIds
        {
            Logs,       // ログダウンロード
            Upload,     // アップロード
        }

        /// <summary>Tool menu item words (log download, upload)</summary>
        private const int WordToolLogs = 3001010;
        /// <summary>
        /// These two texts come from SharedInstance.Wording, not from the dictionary that
        /// SetMenuWord receives.
        /// </summary>
        private const int WordToolUpload = 3001011;

        #endregion

        /// <summary>起動する他ツール (set before EidToolOtherChang is raised)</summary>
        public static OtherAppIds m_otherApp;

        /// <summary>本体画面の通知イベント</summary>
        public event PropEditorNVMainViewEventHandler PropEditorNVMainViewEvent;

        /// <summary>
        /// The menu and tool items are created in every mode, so SetMenuWord can set their texts
        /// even when they were never added to the form.
        /// </summary>
        private readonly MenuStrip _menuStrip = new MenuStrip();
        private readonly ToolStripMenuItem _menuFile = new ToolStripMenuItem();
        private readonly ToolStripMenuItem _menuNew = new ToolStripMenuItem();
        private readonly ToolStripMenuItem _menuOpen = new ToolStripMenuItem();
        private readonly ToolStripMenuItem _menuSave = new ToolStripMenuItem();
        private readonly ToolStripMenuItem _menuExit = new ToolStripMenuItem();
        private readonly ToolStripMenuItem _menuTool = new ToolStripMenuItem();
        private readonly ToolStripMenuItem _menuLogs = new ToolStripMenuItem();
        private readonly ToolStripMenuItem _menuUpload = new ToolStripMenuItem();
        private readonly ToolStrip _toolStrip = new ToolStrip();
        private readonly ToolStripButton _buttonNew = new ToolStripButton();
        private readonly ToolStripButton _buttonOpen = new ToolStripButton();
        private readonly ToolStripButton _buttonSave = new ToolStripButton();
        private readonly Panel _leftPanel = new Panel();
        private readonly Panel _setupPanel = new Panel();

        #region コンストラクタ

        /// <param name="actionMode">Define.ActionMode; the menu and tool bars exist in Normal mode only</param>
        public PropEditorNVMainView(int actionMode)
        {
            // Layout is suspended until every control and dock setting below is in place, so the
            // form lays itself out once, at ResumeLayout.
            SuspendLayout();
            // The form keeps its default font unless a face name is configured, and the size is
            // read in pixels.
            if (!string.IsNullOrEmpty(SharedInstance.StdFontFaceName))
            {
                Font = new Font(SharedInstance.StdFontFaceName, SharedInstance.StdFontSize, GraphicsUnit.Pixel);
            }
            ClientSize = new Size(1000, 680);
            StartPosition = FormStartPosition.CenterScreen;
            BackColor = Properties.Settings.Default.ConfigArea_BackgroundColor;

            _setupPanel.Dock = DockStyle.Fill;
            _setupPanel.Padding = new Padding(6);
            _leftPanel.Dock = DockStyle.Left;
            _leftPanel.Width = 190;
            _leftPanel.BackColor = Properties.Settings.Default.ConfigArea_Menu_BackColor;
            // WinForms docks controls in reverse order of addition. Adding the Fill panel first
            // makes it take only the space that the left panel leaves.
            Controls.Add(_setupPanel);
            Controls.Add(_leftPanel);

            if (actionMode == (int)Define.ActionMode.Normal)
            {
                _menuFile.DropDownItems.AddRange(new ToolStripItem[] { _menuNew, _menuOpen, _menuSave, new ToolStripSeparator(), _menuExit });
                _menuTool.DropDownItems.AddRange(new ToolStripItem[] { _menuLogs, _menuUpload });
                _menuStrip.Items.AddRange(new ToolStripItem[] { _menuFile, _menuTool });
                _toolStrip.Items.AddRange(new ToolStripItem[] { _buttonNew, _buttonOpen, _buttonSave });
                // These are added after the panels, so they dock first. The menu strip, added
                // last, sits above the tool strip.
                Controls.Add(_toolStrip);
                Controls.Add(_menuStrip);
                MainMenuStrip = _menuStrip;

                // A menu item and its tool-bar button share one action, so both paths raise the
                // same event.
                _menuNew.Click += (sender, e) => RaiseEvent(EventIds.EidFileNew);
                _buttonNew.Click += (sender, e) => RaiseEvent(EventIds.EidFileNew);
                _menuOpen.Click += (sender, e) => FileOpen();
                _buttonOpen.Click += (sender, e) => FileOpen();
                _menuSave.Click += (sender, e) => FileSave();
                _buttonSave.Click += (sender, e) => FileSave();
                // Exit goes through Close, so it reaches OnFormClosing and can still be cancelled.
                _menuExit.Click += (sender, e) => Close();
                _menuLogs.Click += (sender, e) => RunOtherApp(OtherAppIds.Logs);
                _menuUpload.Click += (sender, e) => RunOtherApp(OtherAppIds.Upload);
            }
            ResumeLayout();
        }

        #endregion

        #region 画面構成

        /// <summary>
        /// 機種表示ビューを設定する
        /// </summary>
        public void SetModelView(MenuDispVerView view)
        {
            // Docked to the top of the left panel, above the menu view.
            view.Dock = DockStyle.Top;
            _leftPanel.Controls.Add(view);
        }

        /// <summary>
        /// メニュービューを設定する
        /// </summary>
        public void SetMenuView(MenuSetupGroupView view)
        {
            view.Dock = DockStyle.Fill;
            _leftPanel.Controls.Add(view);
            // Bringing the menu view to the front makes it dock last, so its Fill covers only what
            // the top-docked model view leaves.
            view.BringToFront();
        }

        /// <summary>
        /// 設定ビューを設定する
        /// </summary>
        public void SetSetupView(SetupMainView view)
        {
            view.Dock = DockStyle.Fill;
            _setupPanel.Controls.Add(view);
        }

        /// <summary>
        /// メニューバー・ツールバーの文言を設定する
        /// </summary>
        /// <param name="word">0: File, 1: Tool, 2: New, 3: Open, 4: Save, 5: Exit, 6-8: tooltips of New, Open, Save</param>
        public void SetMenuWord(Dictionary<int, string> word)
        {
            // Each key from 0 to 8 must be present, or the Dictionary indexer throws. Example: a
            // dictionary without key 8 stops before the Save tooltip and the two Tool item texts
            // are set.
            _menuFile.Text = word[0];
            _menuTool.Text = word[1];
            _menuNew.Text = _buttonNew.Text = word[2];
            _menuOpen.Text = _buttonOpen.Text = word[3];
            _menuSave.Text = _buttonSave.Text = word[4];
            _menuExit.Text = word[5];
            _buttonNew.ToolTipText = word[6];
            _buttonOpen.ToolTipText = word[7];
            _buttonSave.ToolTipText = word[8];
            _menuLogs.Text = SharedInstance.Wording.GetWord(WordToolLogs);
            _menuUpload.Text = SharedInstance.Wording.GetWord(WordToolUpload);
        }

        #endregion

        #region イベント処理

        /// <summary>
        /// 通知イベントを発行する
        /// </summary>
        private PropEditorNVEventArgs RaiseEvent(EventIds eventId)
        {
            // A fresh args object per event keeps one handler's result from leaking into the next
            // event.
            PropEditorNVEventArgs args = new PropEditorNVEventArgs();
            args.EventID = (int)eventId;
            // With no subscriber, no handler runs, and the caller reads the results that the new
            // args object already holds.
            if (PropEditorNVMainViewEvent != null)
            {
                PropEditorNVMainViewEvent(this, args);
            }
            // The args are returned so the caller can read the result that a handler wrote into
            // them.
            return args;
        }

        /// <summary>
        /// 開く: the window closes when a file was chosen, so the editor starts again on it.
        /// </summary>
        private void FileOpen()
        {
            // Close starts the closing path below, so EidFormCloseing is raised after EidFileOpen.
            if (RaiseEvent(EventIds.EidFileOpen).ResultBool)
            {
                Close();
            }
        }

        /// <summary>
        /// 保存: the page shown is committed first; a page that cannot be committed stops the save.
        /// </summary>
        private void FileSave()
        {
            // When the shown page's values cannot be committed, EidFileSave is not raised at all.
            if (RaiseEvent(EventIds.EidFormRedraw).ResultBool)
            {
                RaiseEvent(EventIds.EidFileSave);
            }
        }

        /// <summary>
        /// 他ツール起動
        /// </summary>
        private void RunOtherApp(OtherAppIds otherApp)
        {
            // The static field is set before the event because the handler reads which tool to
            // start from it, not from the args.
            m_otherApp = otherApp;
            RaiseEvent(EventIds.EidToolOtherChang);
        }

        /// <summary>
        /// 画面Close: a Cancel answer to the save question keeps the window open.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Only a Cancel answer keeps the window open. Any other ResultInt lets the close go
            // on.
            if (RaiseEvent(EventIds.EidFormCloseing).ResultInt == (int)DialogResult.Cancel)
            {
                e.Cancel = true;
            }
            base.OnFormClosing(e);
        }

        #endregion
    }
}
