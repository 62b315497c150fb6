using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// 右側設定ビュー: the tabs of the selected menu. Leaving a tab raises EidTabSelecting (a false
    /// ResultBool keeps it), showing one raises EidTabChanged, and every page's PageBaseViewEvent is
    /// forwarded with the page as sender.
    /// </summary>
    public class SetupMainView : UserControl
    {
        /// <summary>
        /// 設定ビューの通知イベント
        /// </summary>
        public delegate void SetupMainViewEventHandler(object sender, PropEditorNVEventArgs e);

        /// <summary>設定ビューの通知イベント</summary>
        public event SetupMainViewEventHandler SetupMainViewEvent;

        private readonly TabControl _tabControl = new TabControl();

        /// <summary>タブの作成・削除中 (no tab events)</summary>
        private bool _isBuilding;

        public SetupMainView()
        {
            BackColor = Properties.Settings.Default.ConfigArea_BackColor;
            _tabControl.Dock = DockStyle.Fill;
            _tabControl.Deselecting += TabDeselecting;
            _tabControl.SelectedIndexChanged += TabSelectedIndexChanged;
            Controls.Add(_tabControl);
        }

        /// <summary>
        /// タブページを追加する
        /// </summary>
        /// <param name="tabName">タブの文言</param>
        /// <param name="view">ページ</param>
        public void SetSettingTab(string tabName, PageBaseView view)
        {
            _isBuilding = true;
            TabPage page = new TabPage(tabName);
            page.BackColor = Properties.Settings.Default.ConfigArea_Config_BackColor;
            view.Dock = DockStyle.Fill;
            view.PageBaseViewEvent += (sender, e) => RaiseEvent(sender, e);
            page.Controls.Add(view);
            _tabControl.TabPages.Add(page);
            _isBuilding = false;
        }

        /// <summary>
        /// タブページを全て削除する (before the next menu's tabs are made)
        /// </summary>
        public void ClearSettingTab()
        {
            _isBuilding = true;
            foreach (TabPage page in _tabControl.TabPages)
            {
                foreach (Control view in page.Controls)
                {
                    view.Dispose();
                }
            }
            _tabControl.TabPages.Clear();
            _isBuilding = false;
        }

        /// <summary>
        /// 表示中のページ (null when there is none)
        /// </summary>
        public PageBaseView GetCurrentTabpage()
        {
            TabPage page = _tabControl.SelectedTab;
            if (page == null || page.Controls.Count == 0)
            {
                return null;
            }
            return page.Controls[0] as PageBaseView;
        }

        private void RaiseEvent(object sender, PropEditorNVEventArgs e)
        {
            if (SetupMainViewEvent != null)
            {
                SetupMainViewEvent(sender, e);
            }
        }

        private void TabDeselecting(object sender, TabControlCancelEventArgs e)
        {
            if (_isBuilding)
            {
                return;
            }
            PropEditorNVEventArgs args = new PropEditorNVEventArgs();
            args.EventID = (int)PropEditorNVMainView.EventIds.EidTabSelecting;
            RaiseEvent(this, args);
            e.Cancel = !args.ResultBool;
        }

        private void TabSelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (_isBuilding)
            {
                return;
            }
            PropEditorNVEventArgs args = new PropEditorNVEventArgs();
            args.EventID = (int)PropEditorNVMainView.EventIds.EidTabChanged;
            RaiseEvent(this, args);
        }
    }
}
