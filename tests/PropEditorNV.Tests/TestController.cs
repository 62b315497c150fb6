using System.Linq;
using System.Windows.Forms;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.PropEditorNV;
using Xunit;

// Define and SharedInstance are static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PropEditorNV.Tests
{
    /// <summary>
    /// The editor as the program builds it (Initialize, then the window shown without blocking), with
    /// its parts open to the tests.
    /// </summary>
    internal class TestController : PropEditorNVMainControllerV12x
    {
        public TestController(Define.NvRecType recType = Define.NvRecType.NV300, Define.NvRecVersion recVersion = Define.NvRecVersion.Nv3V230, int colorMode = 0)
            : base(recType, recVersion, Define.ActionMode.Normal, colorMode)
        {
            Initialize();
        }

        public PropEditorNVMainModel Model { get { return _recorderSetMainModel; } }
        public RecProperties RecProp { get { return _recProp; } }
        public RecProperties RecPropOrigin { get { return _recPropOrigin; } }
        public PropEditorNVMainView MainView { get { return _recorderSetMainView; } }
        public SetupMainView SetupView { get { return _setupMainView; } }
        public PageBaseView CurrentPage { get { return _setupMainView.GetCurrentTabpage(); } }
        public string ModelName { get { return GetModelName(); } }
        public string VersionName { get { return GetVersionName(); } }

        /// <summary>Shows the window without blocking, on a menu's (the first's) first tab.</summary>
        public void Show(int menuIndex = 0)
        {
            MakeOneMenuPage(menuIndex);
            _recorderSetMainView.Show();
            Application.DoEvents();
        }

        /// <summary>Clicks a menu button of the left menu.</summary>
        public void ClickMenu(int index)
        {
            _menuSetupGroupView.Controls[0].Controls.OfType<Button>().First(button => (int)button.Tag == index).PerformClick();
            Application.DoEvents();
        }

        /// <summary>Selects a tab of the menu shown.</summary>
        public void SelectTab(int index)
        {
            _setupMainView.Controls.OfType<TabControl>().First().SelectedIndex = index;
            Application.DoEvents();
        }
    }
}
