/*
 * Drives the settings editor's menus and tabs for firmware below 1.20. GetMenus fixes the menu
 * order and the tab pages of each menu. Initialize turns that list into _menuIDMapDic, which maps
 * a page ID to its menu index, and creates every tab page. GetDispMenuWord gives the menu words in
 * the same order. MakeOneMenuPage shows only the tabs mapped to the chosen index, so it needs
 * Initialize to have filled the map first. The face matching tab is read through the virtual
 * FaceAlmPageID, so a subclass can swap that one tab.
 */
using System.Collections.Generic;
using System.Linq;

using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// 設定編集機能の処理を管理するクラス（バージョン 1.20 より前）: the menus and the tabs of each menu.
    /// </summary>
    public class PropEditorNVMainControllerV10x : PropEditorNVMainController
    {
        public PropEditorNVMainControllerV10x(Define.NvRecType recType, Define.NvRecVersion recVersion, Define.ActionMode actionMode, int colorMode)
            : base(recType, recVersion, actionMode)
        {
            // The base constructor takes no colour mode, so it is set here.
            ColorMode = colorMode;
        }

        /// <summary>
        /// 顔照合アラームのページ (this firmware's layout)
        /// </summary>
        protected virtual TabPageID FaceAlmPageID
        {
            // Gives this layout's face matching tab. GetMenus reads the property on every call, so
            // an override changes the Event menu.
            get { return TabPageID.PageEventFaceAlmNv2View; }
        }

        /// <summary>
        /// メニュー（表示順）とその文言・タブページ
        /// </summary>
        private List<KeyValuePair<WordIds, TabPageID[]>> GetMenus()
        {
            // A list position is the menu index: Menu_Time is 0 and Menu_Maintenance is 7, so
            // Menu_Network, at 5, holds the five network tabs.
            return new List<KeyValuePair<WordIds, TabPageID[]>>
            {
                new KeyValuePair<WordIds, TabPageID[]>(WordIds.Menu_Time, new[] { TabPageID.PageTimeDispView, TabPageID.PageTimeSummerView, TabPageID.PageLanguageView }),
                new KeyValuePair<WordIds, TabPageID[]>(WordIds.Menu_Camera, new[] { TabPageID.PageCamEntryView }),
                new KeyValuePair<WordIds, TabPageID[]>(WordIds.Menu_Record, new[] { TabPageID.PageScheSchedule1View, TabPageID.PageScheSchedule2View, TabPageID.PageScheSchedule3View, TabPageID.PageScheSchedule4View, TabPageID.PageScheRecordingSettingView }),
                new KeyValuePair<WordIds, TabPageID[]>(WordIds.Menu_Event, new[] { TabPageID.PageEventSetupView, TabPageID.PageEventTrmAlmView, TabPageID.PageEventSiteAlmView, TabPageID.PageEventCmdAlmView, FaceAlmPageID, TabPageID.PageEventAdvancedView }),
                new KeyValuePair<WordIds, TabPageID[]>(WordIds.Menu_Monitor, new[] { TabPageID.PageMonitorMainMonitorView, TabPageID.PageMonitorLiveSequenceView, TabPageID.PageMonitorSubMonitorView, TabPageID.PageMonitorAdvancedView }),
                new KeyValuePair<WordIds, TabPageID[]>(WordIds.Menu_Network, new[] { TabPageID.PageNetworkBaseView, TabPageID.PageNetworkDDNSView, TabPageID.PageNetworkMailView, TabPageID.PageNetworkAlmView, TabPageID.PageNetworkNTPView }),
                new KeyValuePair<WordIds, TabPageID[]>(WordIds.Menu_Usermng, new[] { TabPageID.PageUserBaseView, TabPageID.PageUserEntryView, TabPageID.PageUserAdminSetupView }),
                new KeyValuePair<WordIds, TabPageID[]>(WordIds.Menu_Maintenance, new[] { TabPageID.PageSystemManageView }),
            };
        }

        /// <summary>
        /// 初期化処理: also maps every tab page to its menu index and registers the tabs.
        /// </summary>
        public override void Initialize()
        {
            base.Initialize();

            // Builds a new map on each call. Dictionary.Add throws on a duplicate key, so a page
            // ID may appear in only one menu.
            _menuIDMapDic = new Dictionary<int, int>();
            List<KeyValuePair<WordIds, TabPageID[]>> menus = GetMenus();
            for (int menuIndex = 0; menuIndex < menus.Count; menuIndex++)
            {
                foreach (TabPageID pageId in menus[menuIndex].Value)
                {
                    _menuIDMapDic.Add((int)pageId, menuIndex);
                }
            }
            CreateTabPage(_menuIDMapDic.Keys.ToList());
        }

        /// <summary>
        /// メニューの文言
        /// </summary>
        protected override List<string> GetDispMenuWord()
        {
            // Keeps the order of GetMenus, so the word at position n names the menu that
            // MakeOneMenuPage(n) builds.
            return GetMenus().Select(menu => _recorderSetMainModel.GetWord((uint)menu.Key)).ToList();
        }

        /// <summary>
        /// メニュー番号に対応するページを生成する: the menu's tabs replace the ones shown.
        /// </summary>
        protected override void MakeOneMenuPage(int pageIndex)
        {
            // Clears the previous menu's tabs first, then makes each page mapped to pageIndex. An
            // index that no page maps to leaves no tabs.
            _setupMainView.ClearSettingTab();
            foreach (var page in _menuIDMapDic)
            {
                if (page.Value == pageIndex)
                {
                    MakeTabPage(page.Key);
                }
            }
        }
    }
}
