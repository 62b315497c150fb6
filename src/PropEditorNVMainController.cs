/*
 * Runs the recorder settings editor. The controller builds the main form, its model and its menu,
 * version and settings views, then loads a .bin settings file into two property objects: one is
 * edited and the other is kept as the baseline for spotting changes. It shows the form modally and
 * writes the edited object back afterwards, unless the user answered No to the save prompt.
 * Initialize must run before ShowDialog, because it creates the model, views, property objects and
 * file controller that every later step reads. Child views report through ViewNotificationEvent,
 * which dispatches on the event ID to validation, tab switching, file New/Open/Save, modal camera
 * and recording editors, or a helper-tool launch. CreateTabPage registers tab pages by ID,
 * MakeTabPage creates them by reflection, and MakeOneMenuPage decides which pages each menu index
 * shows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.Text.RegularExpressions;
using System.IO;
using System.Threading;
using System.Diagnostics;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using Lorvolin.Bus.AdminConsole.AcForms;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// 設定編集機能の処理を管理するクラス
    /// </summary>
    public class PropEditorNVMainController : IDisposable
    {

        /// <summary>
        /// 色情報XMLファイル名
        /// </summary>
        public const string XML_PROPEDITORCOLOR_FILENAME = "EditorColor.xml";
        /// <summary>
        /// ReadColorXml picks among these three names by ColorMode. A value of 1 selects the _wh
        /// file and 2 the _bl file. Any other value, including 0, keeps the plain EditorColor.xml.
        /// The file is always looked up under SharedInstance.DataPath.
        /// </summary>
        public const string XML_PROPEDITORCOLOR_WH_FILENAME = "EditorColor_wh.xml";
        public const string XML_PROPEDITORCOLOR_BL_FILENAME = "EditorColor_bl.xml";

        //XMLファイルタグ名
        private const string XmlTagColor = "Color";
        /// <summary>
        /// Each of these tags is read as Color/&lt;tag&gt; by ReadXmlColor, and its text must hold
        /// comma-separated R,G,B integers. ReadColorXml maps each tag to one Properties.Settings
        /// color, in the order they are declared here.
        /// </summary>
        private const string XmlTagColorDispModelColor = "DispModelColor";
        private const string XmlTagColorMenuBaseColor = "MenuBaseColor";
        private const string XmlTagColorSelectMenuColor = "SelectMenuColor";
        private const string XmlTagColorNoSelectMenuColor = "NoSelectMenuColor";
        private const string XmlTagColorBackgroundColor = "BackgroundColor";
        private const string XmlTagColorBaseColor = "BaseColor";
        private const string XmlTagColorTitleColor = "TitleColor";
        private const string XmlTagColorSettingColor = "SettingColor";

        /// <summary>
        /// 直接実行ファイルIndex
        /// </summary>
        private enum IndexParam
        {
            /// <summary>
            /// These members index two different arrays. ExePath (0), EnaLogging (1) and Language
            /// (2) index the three-slot argument array built in RunOtherApplication, and also the
            /// parts returned by IsSetupNameFormat in FileNameCheck. ExeOther indexes the two-slot
            /// OtherAppPathFiles array. Because ExeOther shares the value 1 with EnaLogging,
            /// ExeOther - 1 is 0 (LogDownload.exe) and ExeOther is 1 (PropUpload.exe).
            /// </summary>
            ExePath = 0,
            EnaLogging = 1,
            Language = 2,
            ExeOther = 1,
            ExeFamily = 3,
        }

        /// <summary>
        /// 子画面クラス定義
        /// </summary>
        /// <summary>ページのIDは固定
        /// （キーを文字列に変編変更することも検討）</summary>
        protected enum TabPageID
        {
            /// <summary>
            /// These values are the keys of _propTabData and are also stored in each created page's
            /// Tag, so each must stay unique. CreateTabPage adds entries with Dictionary.Add, which
            /// throws on a duplicate key. Dummy (0) has no case in CreateTabPage and is skipped
            /// there.
            /// </summary>
            Dummy = 0,

            //TIME
            PageTimeDispView = 1,            //時刻表示形式
            PageTimeSummerView = 2,          //サマータイム
            PageLanguageView = 3,            //言語設定
            //カメラ
            PageCamEntryView = 4,            //カメラ登録
            //スケジュール
            PageScheSchedule1View = 5,       //スケジュール1
            PageScheSchedule2View = 6,       //スケジュール2
            PageScheSchedule3View = 7,       //スケジュール3
            PageScheSchedule4View = 8,       //スケジュール4
            PageScheRecordingSettingView = 9,   //録画設定
            //イベント
            PageEventSetupView = 10,         //検知設定
            PageEventTrmAlmView = 11,        //ターミナルアラーム
            PageEventSiteAlmView = 12,       //カメラサイトアラーム
            PageEventCmdAlmView = 13,        //コマンドアラーム
            PageEventFaceAlmView = 14,       //顔照合アラーム
            PageEventFaceAlmNv2View = 15,       //顔照合アラーム(NV2.55)
            PageEventAdvancedView = 16,      //詳細設定
            //モニタ
            PageMonitorMainMonitorView = 17,    //メインモニタ
            PageMonitorLiveSequenceView = 18,   //ライブシーケンス
            PageMonitorSubMonitorView = 19,     //サブモニタ
            PageMonitorAdvancedView = 20,      //詳細設定
            //ネットワーク
            PageNetworkBaseView = 21,       //基本
            PageNetworkDDNSView = 22,       //DDNS
            PageNetworkMailView = 23,       //メール送信
            PageNetworkAlmView = 24,        //ネットワークアラーム出力
            PageNetworkNTPView = 25,        //NTP
            //ユーザ
            PageUserBaseView = 26,          //基本
            PageUserEntryView = 27,         //ユーザ登録
            PageUserAdminSetupView = 28,    //管理者設定
            PageSystemManageView = 29,    //管理者設定
        };


        /// <summary>
        /// 単語ID
        /// </summary>
        protected enum WordIds
        {
            Dummy = 0,

            //メニューのタグ
            Menu_Time = 4000001,
            Menu_Camera = 4000002,
            Menu_Record = 4000133,
            Menu_Event = 4000134,
            Menu_Monitor = 4000004,
            Menu_Network = 4000005,
            Menu_Usermng = 4000006,
            Menu_Maintenance = 4000007,
            Menu_HDDmng = 4000008,
            Menu_Extension = 4000009,

            #region ####### Tab #######
            Tab_Time_TIme = 4000012,
            Tab_Time_SummerTime = 4000026,
            Tab_Time_Language = 4000013,

            Tab_Camera_Entry = 4000038,

            Tab_Recode_Schedule1 = 4200056,
            Tab_Recode_Schedule2 = 4200057,
            Tab_Recode_Schedule3 = 6040209,
            Tab_Recode_Schedule4 = 6040210,
            Tab_Recode_Recode = 4000133,
            Tab_Recode_Event = 4000134,
            Tab_Recode_TerminalAlarm = 4000199,
            Tab_Recode_CameraSiteAlarm = 4000200,
            Tab_Recode_CommandAlarm = 4000201,
            Tab_Recode_FaceMatchingAlarm = 4000202,
            Tab_Recode_Setting = 4000135,

            Tab_Monitor_Main = 4000325,
            Tab_Monitor_LiveSequence = 4000241,
            Tab_Monitor_Sub = 4200034, 
            Tab_Monitor_Setting = 4000135,

            Tab_Network_Basic = 4000358,
            Tab_Network_DDNS = 2272001,
            Tab_Network_Mail = 4000359,
            Tab_Network_Alarm = 4000398,
            Tab_Network_NTP = 4000361,

            Tab_Usermng_Basic = 4000358,
            Tab_Usermng_User = 4000443,
            Tab_Usermng_Admin = 4000444,

            Tab_Maint_SysInfo = 4000491,
            Tab_Maint_HDDInfo = 4000492,
            Tab_Maint_Sysmng = 4000493,

            Tab_Extension_BI = 4000302,
            #endregion

            //時刻表示形式
            TimeDisp_DateFormat = 2212001,
            TimeDisp_TimeFormat = 2212002,
            TimeDisp_TimeZone = 2212003,
            TimeDisp_SummerTime = 2212006,
            TimeDisp_SummerTimeList = 2212007,
            TimeDisp_AutoAdjustTime = 2212004,

            // OpenFileFilter
            FilterOpenFile = 3205001,

            // エラーメッセージ用
            ErrFileText = 3011001,      // 「カメラ設定ファイルではありません。\n設定ファイルを選び直してください。」
            ErrTitle = 3011002,         // 「エラー」
            lblStartupError = 3011005,  // 「エラー」
            msgErrLaunchApp = 3011007,  // 「ログダウンロード、Upload/Download、Powershellツールを選択してください。」

            // バーのワード
            MenuBarFile = 3001002,
            MenuBarTool = 3001009,
            MenuBarNew = 3001004,
            MenuBarOpen = 3001005,
            ManuBarSave = 3001007,
            ManuBarExit = 3001008,
            ManuBarTool = 3001009,
            ToolTipTextNew = 3001012,
            ToolTipTextOpen = 3001013,
            ToolTipTextSave = 3001014,

            // 管理者登録画面のワード
            AdminRegiView_AdminName = 2282008,      // [管理者名]
            AdminRegiView_UserName = 2282002,       // [ユーザー名]
            AdminRegiView_AdminPassword = 2283007,  // [管理者パスワード]
            AdminRegiView_Confirmation = 2282009,   // [確認]
            AdminRegiView_Level = 2282004,
            AdminRegiView_Save = 3000003,           // [保存]
            AdminRegiView_Cancel = 110200041,       // [キャンセル]

            // 管理者登録/起動ドライブ設定
            AdminRegiView_CamNo = 2000129,          // [カメラNo]
            AdminRegiView_Info1 = 4200171,
            AdminRegiView_Info2 = 4200172,

            // 名前をつけて保存ダイアログのワード
            SaveDialog_WinTitle = 3003001,
            SaveDialog_LblSaveFolder = 3003002,
            SaveDialog_LblSaveFile = 3003004,
            SaveDialog_BtnBrowse = 3003003,
            SaveDialog_BtnOk = 110200040,
            SaveDialog_BtnCancel = 110200041,
            SaveDialog_ErrInvalidName = 3011009,    //「セットアップファイル名のフォーマットが正しくありません。」
            SaveDialog_ErrTitle = 3011002,  // 「エラー」
            SaveDialog_ComfirmReplaceFile = 3011008,
        };

        /// <summary>
        /// Builds the data set that one tab page shows from a property object. CreateTabPage binds
        /// a GetPageData_ method of the model to it, and MakeTabPage and TabChanged call it with
        /// the current _recProp.
        /// </summary>
        public delegate PageDataDS delegatePageDataDsCreate(RecProperties recProp);
        /// <summary>
        /// Registration record for one tab: its ID, caption, view type for Activator, and data
        /// builder. MakeTabPage reads it each time a tab is shown and creates a new view from
        /// PageType on every call.
        /// </summary>
        protected class PropTabPage
        {
            public delegatePageDataDsCreate MakeDS { get; set; }   

            /// <summary>
            /// ページID
            /// </summary>
            public int ID { get; set; }   
            
            /// <summary>
            /// ページのビュークラス
            /// </summary>
            public PageBaseView PageView { get; set; }  
            
            /// <summary>
            /// タブページのテキスト
            /// </summary>
            public string TabText { get; set; }         
            
            /// <summary>
            /// Viewの型
            /// </summary>
            public Type PageType {get; set;}
            
            /// <summary>
            /// An ID of -1 matches no TabPageID. A null MakeDS or PageType would fail in
            /// MakeTabPage, so every case in CreateTabPage sets ID, MakeDS, TabText and PageType
            /// before the entry is added.
            /// </summary>
            public PropTabPage()
            {
                MakeDS = null;
                ID = -1;
                PageView = null;
                TabText = string.Empty;
                PageType = null;
            }
        }


        /// <summary>
        /// Both static accessors forward to SharedInstance. This lets the static
        /// RunOtherApplication and RunOtherAppThread log and look up words without any controller
        /// instance.
        /// </summary>
        public static AppLogCtrl AppLog { get { return SharedInstance.AppLog; } }
        public static WordingCtrl WordCtrl { get { return SharedInstance.Wording; } }

        /// <summary>
        /// Read by ShowDialog after the form closes and by the Save handler as the target path for
        /// SaveBinFile and the reload after it.
        /// </summary>
        private string _outPutBinPath;

        /// <summary>
        /// Passed as an int to PropEditorNVMainView and SubWindowView. Initialize loads the
        /// tool-bar words only in Normal mode. CreateController loads the newest bundled file in
        /// Debug mode.
        /// </summary>
        public Define.ActionMode ActionMode { get; set; }         //アクション

        public int Destination { get; set; }                //仕向先  0->国内  1->海外

        /// <summary>
        /// The constructor sets this to empty before it sets OutPutBinPath, so the setter below
        /// reads an empty string, not null. CreateController then replaces it with initPath, and
        /// ShowDialog loads from it.
        /// </summary>
        public string InputBinPath { get; set; }            //Binファイルのパス

        public string OutPutBinPath
        { 
            get 
            {
                return _outPutBinPath;
            }
            set
            {
                _outPutBinPath = value;
                // Whenever InputBinPath is empty, the value assigned here is copied into it. A
                // controller created without a template file therefore loads from and saves to the
                // same file. InputBinPath must not be null, since its Length is read. Writing
                // _outPutBinPath directly, as SaveAsFile does, skips this rule.
                if (InputBinPath.Length <= 0)
                {
                    InputBinPath = value;
                }
            }
        }

        /// <summary>
        /// Not assigned in this class. The New menu handler loads this path into both property
        /// objects.
        /// </summary>
        public string NewSetFilePath { get; set; }          //新規の設定ファイルのパス

        /// <summary>
        /// Set by OpenAsFile only after the chosen name has passed FileNameCheck. It is not loaded
        /// here.
        /// </summary>
        public string OpenFilePath { get; set; }            //開く設定ファイルのパス

        /// <summary>
        /// Read once by ReadColorXml during Initialize, so it must be set before Initialize to have
        /// any effect on the colors.
        /// </summary>
        public int ColorMode { get; set; }          //表示モード（0：デフォルト、1：ホワイト、2：ブラック）

        /// <summary>
        /// Set true when ShowDialog fails to load and whenever the close event is handled, whatever
        /// the answer. Set back to false after File Open.
        /// </summary>
        private bool   _closeFlag;

        /// <summary>
        /// 編集画面のCloseフラグ
        /// </summary>
        public bool CloseEditorFlag
        {
            get
            {
                return _closeFlag;
            }
        }

        /// <summary>
        /// エディタから登録ファイルに登録するバージョン
        /// </summary>
        private string _verNo;
            /// <summary>
            /// Filled by FileNameCheck with the matching NvRecVersion member name. It stays null
            /// until a file name passes that check.
            /// </summary>
            public string VerNo
            {
                get
                {
                    return _verNo;
                }
            }
        
        /// <summary>
        /// エディタから読み込んだファイルのバージョン
        /// </summary>
        private string _fileVerNo;
            /// <summary>
            /// Derived from the same match as VerNo by FileNameCheck. It is null until that check
            /// succeeds.
            /// </summary>
            public string FileVerNo
            {
                get
                {
                    return _fileVerNo;
                }
            }
        
        /// <summary>他ツールのパス</summary>
        private static string[] m_otherAppPathFiles;
        /// <summary>
        /// Static, and rebuilt by each controller's constructor, so the most recently constructed
        /// controller decides the paths. Dispose(true) sets it to null. RunOtherApplication indexes
        /// it, so a launch needs a constructed, undisposed controller.
        /// </summary>
        public static string[] OtherAppPathFiles
        {
            get
            {
                return m_otherAppPathFiles;
            }
        }
        
        /// <summary>他ツールのスレッド管理</summary>
        private static Thread m_otherAppThread;
        /// <summary>
        /// Holds the most recent launcher thread. RunOtherApplication joins it right after starting
        /// it, so the caller is blocked for as long as this thread runs.
        /// </summary>
        public static Thread OtherAppThread
        {
            get
            {
                return m_otherAppThread;
            }
            set
            {
                m_otherAppThread = value;
            }
        }

        /// <summary>
        /// Fixed at construction. Together they choose the property class, the file-format class,
        /// the model name, the admin-check version threshold and the static camera and face counts.
        /// </summary>
        protected Define.NvRecType               _recType;        //機種
        protected Define.NvRecVersion            _recVersion;    //バージョン

        /// <summary>
        /// _recProp receives every edit. _recPropOrigin is loaded from the same file and is not
        /// edited here, so IsChangeItem can compare the two on close.
        /// </summary>
        protected RecProperties                 _recProp;
        protected RecProperties                 _recPropOrigin;
        protected DataFileCtrl                  _dataFileCtrl;
        protected PropEditorNVMainModel         _recorderSetMainModel;
        protected PropEditorNVMainView          _recorderSetMainView;
        protected MenuSetupGroupView            _menuSetupGroupView;
        protected SetupMainView                 _setupMainView;
        protected MenuDispVerView               _menuDispVerView;
        /// <summary>
        /// Index of the left-menu button now shown. ClickMenuEvent rebuilds pages only when a
        /// different index is clicked. The New and Save handlers rebuild the same index.
        /// </summary>
        protected int                           _currentMenuIndex;
        /// <summary>
        /// Becomes true only when the close prompt returns No, or when no change was found so the
        /// prompt was skipped. ShowDialog then skips the final save.
        /// </summary>
        protected bool                          _isCancel = false;

        /// <summary>
        /// メニューインデックスとパネルIDを結びつける辞書
        /// </summary>
        protected Dictionary<int, int> _menuIDMapDic;

        /// <summary>
        /// 一タブの情報を管理
        /// </summary>
        protected Dictionary<int, PropTabPage> _propTabData;

        /// <summary>
        /// Modal editors for one camera entry and one recording entry. Each is created when its
        /// list tab is registered and reused for every opening of its sub-window. Dispose releases
        /// both.
        /// </summary>
        protected PageCameraRegistView          _pageCameraRegistView;
        protected PageRecordingSettingView      _pageRecordingSettingView;

        #region コンストラクタ

        /// <summary>
        /// Only stores the model, version and mode and fills the static tool paths. The model,
        /// views, property objects and file controller are created later by Initialize, so none of
        /// them exist yet. InputBinPath is assigned before OutPutBinPath because the OutPutBinPath
        /// setter reads InputBinPath.Length.
        /// </summary>
        public PropEditorNVMainController(Define.NvRecType recType, Define.NvRecVersion recVersion, Define.ActionMode actionMode)
	    {
            ActionMode = actionMode;
			_currentMenuIndex = 0;
			_isCancel = false;

			_recType = recType;
			_recVersion = recVersion;

            InputBinPath = string.Empty;
            OutPutBinPath = string.Empty;

            // Two slots, both beside the running executable. Index 0 (ExeOther - 1) is
            // LogDownload.exe and index 1 (ExeOther) is PropUpload.exe.
            m_otherAppPathFiles = new string[2];
            string executableDir = Path.GetDirectoryName(Application.ExecutablePath);
            m_otherAppPathFiles[(int)IndexParam.ExeOther - 1] = Path.Combine(executableDir, "LogDownload.exe");
            m_otherAppPathFiles[(int)IndexParam.ExeOther] = Path.Combine(executableDir, "PropUpload.exe");
        }

		/// <summary>
		/// C#デストラクタを定義する
		/// </summary>
		~PropEditorNVMainController()
		{
			// Passes false, and Dispose(bool) acts only when disposing is true, so finalization
			// releases nothing. Views are released only through Dispose().
			Dispose(false);
		}

        #endregion

        #region メソッド

            #region IDisposableメンバ

        /// <summary>
        /// デストラクタ
        /// </summary>
        public void Dispose()
        {
            // Releases the views and drops references, then suppresses finalization, since the
            // finalizer would have nothing left to do.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        #region protected virtual

        /// <summary>
        /// 初期化処理を行います
        /// </summary>
        public virtual void Initialize()
        {
            // Order matters here. The model must know the recorder type and version before
            // LoadCamData and before any GetWord call. _propTabData is recreated, so calling
            // Initialize twice drops every earlier tab registration.
            _propTabData = new Dictionary<int, PropTabPage>();
            _recorderSetMainModel = new PropEditorNVMainModel();	//本体フォーム

			// 機種情報の設定
			_recorderSetMainModel.RecType = _recType;
			_recorderSetMainModel.RecVersion = _recVersion;
			_recorderSetMainModel.LoadCamData();			// 対応カメラ情報の取り込み

            ReadColorXml();

            // Created after ReadColorXml, so Properties.Settings already holds the colors from the
            // XML file when the main form and child views are constructed.
            _recorderSetMainView = new PropEditorNVMainView((int)ActionMode);	//本体フォーム

            //設定編集機能ビュー
            _menuDispVerView = new MenuDispVerView();
			_menuSetupGroupView = new MenuSetupGroupView();			// 左側メニュー
			_setupMainView = new SetupMainView();					// 右側設定

			_recorderSetMainView.SetModelView(_menuDispVerView);
			_recorderSetMainView.SetMenuView(_menuSetupGroupView);
			_recorderSetMainView.SetSetupView(_setupMainView);

            // Two separate instances of the same version-specific class are made: one to edit and
            // one kept as the baseline. CreateNewRecProperties also sets the static
            // Define.RecCamNum, RecFaceNum and IsEnhancedSecurity. For a version with no case,
            // both objects stay null.
            CreateNewRecProperties(ref _recProp);
            CreateNewRecProperties(ref _recPropOrigin);     //値変更のチェック用
            CreateNewDataFileCtrl(ref _dataFileCtrl);

            // 機種ごとに異なるパラメーターを取得しビューに設定する
			_menuSetupGroupView.SetMenuWord(GetDispMenuWord());

            // The menu-bar and tool-bar words are set only in Normal mode. Other modes leave the
            // main view's menu captions as the view sets them.
            if (ActionMode == Define.ActionMode.Normal)
            {
                _recorderSetMainView.SetMenuWord(GetToolBarWord());
            }

            //イベント登録
            _recorderSetMainView.PropEditorNVMainViewEvent += new PropEditorNVMainView.PropEditorNVMainViewEventHandler(ViewNotificationEvent);
            // Main-form and settings-area notifications go to one handler, which dispatches on
            // EventID. The camera and recording sub-views are connected in CreateTabPage instead.
            _setupMainView.SetupMainViewEvent += new SetupMainView.SetupMainViewEventHandler(ViewNotificationEvent);

            _menuSetupGroupView.ClickMenuEvent += new EventHandler(ClickMenuEvent);
        }

        /// <summary>
        /// 設定プロパティを外部から設定する
        /// </summary>
        /// <param name="recProp"></param>
        public void SetRecProperties(RecProperties recProp)
        {
            // Replaces the edited object with one supplied by the caller. The baseline
            // _recPropOrigin is not replaced, so a later change check still compares against the
            // file last loaded. The camera and face counts are read back from the new object and
            // copied into the static Define fields, overriding what CreateNewRecProperties set.
            int camNum = 0;
            int faceNum = 0;

            _recProp = recProp;
            _recProp.GetValue((uint)Define.DEFMODELPARAMETER.MODEL_VALUE_CAM_QTY, ref camNum);      //  機種によるカメラチャンネル数
            _recProp.GetValue((uint)Define.DEFMODELPARAMETER.MODEL_VALUE_FACE_MAXQTY, ref faceNum);  //  顔照合数

            Define.RecCamNum = camNum;
            Define.RecFaceNum = faceNum;
        }

        /// <summary>
        /// 保存せずに終了したか
        /// </summary>
        /// <returns></returns>
        public bool IsCancel()
        {
            // True only when the close prompt was answered No, or was skipped because nothing
            // changed.
            return _isCancel;
        }

        /// <summary>
        /// 設定プロパティを取得する
        /// </summary>
        /// <returns></returns>
        public RecProperties GetRecProperties()
        {
            return _recProp;
        }

        /// <summary>
        /// 編集画面を表示する
        /// </summary>
        public void ShowDialog()
        {
            // If either property object fails to load, an error is shown, the close flag is set
            // and the method returns without showing the form or saving. Otherwise the model and
            // version labels are filled, page index 0 is built, and the form runs modally. When
            // the form closes, the edits are written to OutPutBinPath as it then stands, unless
            // _isCancel was set. The save result is not checked here; SaveBinFile has already
            // shown any error.
            if (!LoadBinFile(InputBinPath))
            {
                _closeFlag = true;
                return;
            }

            _menuDispVerView.SetModelName(GetModelName());
            _menuDispVerView.SetVersion(GetVersionName());
            // The window title comes from a fixed word ID in the model's word table.
            _recorderSetMainView.Text = _recorderSetMainModel.GetWord(110000052);

            // Builds page index 0, which matches the _currentMenuIndex of 0 set by the
            // constructor, so the menu and the shown page agree when the form opens.
            MakeOneMenuPage(0);

            _recorderSetMainView.ShowDialog();

            if (!_isCancel)
            {
                SaveBinFile(OutPutBinPath);
            }
        }

        /// <summary>
        /// The base version returns an empty list. Initialize hands the result to the left menu, so
        /// menu captions come only from an override of this method.
        /// </summary>
        protected virtual List<string> GetDispMenuWord()
        {
            return new List<string>();
        }

        /// <summary>
        /// ToolBar表示ワードを取得する
        /// </summary>
        /// <returns></returns>
        private Dictionary<int, string> GetToolBarWord()
        {
            // Keys 0 to 8 fix each word's slot: file, tool, new, open, save and exit captions,
            // then the three tool tips. MenuBarTool and ManuBarTool share one ID, and only
            // MenuBarTool is placed here.
            var menuWord = new Dictionary<int, string>
                {
                    {0, _recorderSetMainModel.GetWord((uint)WordIds.MenuBarFile)},			// [ファイル]
                    {1, _recorderSetMainModel.GetWord((uint)WordIds.MenuBarTool)},			// [ツール]
                    {2, _recorderSetMainModel.GetWord((uint)WordIds.MenuBarNew)},			// [新規]
                    {3, _recorderSetMainModel.GetWord((uint)WordIds.MenuBarOpen)},			// [開く]
                    {4, _recorderSetMainModel.GetWord((uint)WordIds.ManuBarSave)},			// [保存]
                    {5, _recorderSetMainModel.GetWord((uint)WordIds.ManuBarExit)},			// [終了]
                    {6, _recorderSetMainModel.GetWord((uint)WordIds.ToolTipTextNew)},			// [新規]ツールチップ
                    {7, _recorderSetMainModel.GetWord((uint)WordIds.ToolTipTextOpen)},			// [開く]ツールチップ
                    {8, _recorderSetMainModel.GetWord((uint)WordIds.ToolTipTextSave)},			// [保存]ツールチップ
                };

            return menuWord;
        }

        /// <summary>
        /// 管理者登録の単語を取得
        /// </summary>
        /// <returns></returns>
        private List<string> GetAdminRegistWord()
        {
            // Returns seven words in a fixed order: admin name, password, confirmation, save,
            // cancel, then the two info texts.
            var word = new List<string>
            {
                _recorderSetMainModel.GetWord((uint) WordIds.AdminRegiView_AdminName),
				// [管理者名]
				_recorderSetMainModel.GetWord((uint) WordIds.AdminRegiView_AdminPassword),
				// [管理者パスワード]
				_recorderSetMainModel.GetWord((uint) WordIds.AdminRegiView_Confirmation),
				// [確認]
				_recorderSetMainModel.GetWord((uint) WordIds.AdminRegiView_Save),
				// [保存]
				_recorderSetMainModel.GetWord((uint) WordIds.AdminRegiView_Cancel),
				// [キャンセル]
				_recorderSetMainModel.GetWord((uint) WordIds.AdminRegiView_Info1),
				// [情報1]
				_recorderSetMainModel.GetWord((uint) WordIds.AdminRegiView_Info2),
                // [情報2]
            };
            return word;
        }

        /// <summary>
        /// タブページを生成する
        /// </summary>
        protected void CreateTabPage(List<int> pageIdList)
        {
            // Registers one PropTabPage for each ID in the list; an ID with no case, such as
            // Dummy, is skipped without notice. Every case uses Dictionary.Add, so an ID already
            // registered, in this list or in an earlier call, throws ArgumentException. No tab is
            // shown here. The only views created are the camera and recording sub-editors, whose
            // events go to ViewNotificationEvent.
            foreach (var pageId in pageIdList)
            {
                PropTabPage tabPageInfo;

            switch (pageId)
            {
                //時刻表示
                case (int)TabPageID.PageTimeDispView :
                    {
                        tabPageInfo = new PropTabPage();
                        tabPageInfo.ID = (int)TabPageID.PageTimeDispView;
                        // MakeDS binds a model method as the data builder. It runs only when
                        // MakeTabPage shows the tab or when TabChanged finds that the page asks
                        // for fresh data.
                        tabPageInfo.MakeDS = _recorderSetMainModel.GetPageData_PageTimeDispView;
                        tabPageInfo.TabText = _recorderSetMainModel.GetWord((uint)WordIds.Tab_Time_TIme);
                        tabPageInfo.PageType = typeof(PageTimeDispView);  
                        _propTabData.Add(tabPageInfo.ID, tabPageInfo);
                    }
                    break;
                case (int)TabPageID.PageTimeSummerView:
                    {
                        tabPageInfo = new PropTabPage();
                        tabPageInfo.ID = (int)TabPageID.PageTimeSummerView;
                        tabPageInfo.MakeDS = _recorderSetMainModel.GetPageData_PageTimeSummerView;
                        tabPageInfo.TabText = _recorderSetMainModel.GetWord((uint)WordIds.Tab_Time_SummerTime);
                        tabPageInfo.PageType = typeof(PageTimeSummerView);    //Activatorで生成するためにタイプを登録しておく必要がある
                        _propTabData.Add(tabPageInfo.ID, tabPageInfo);
                    }
                    break;
                case (int)TabPageID.PageLanguageView:
                    {
                        tabPageInfo = new PropTabPage();
                        tabPageInfo.ID = (int)TabPageID.PageLanguageView;
                        tabPageInfo.MakeDS = _recorderSetMainModel.GetPageData_PageLanguageView;
                        tabPageInfo.TabText = _recorderSetMainModel.GetWord((uint)WordIds.Tab_Time_Language);
                        tabPageInfo.PageType = typeof(PageLanguageView); 
                        _propTabData.Add(tabPageInfo.ID, tabPageInfo);
                    }
                    break;
                case (int)TabPageID.PageCamEntryView:
                    {
                        tabPageInfo = new PropTabPage();
                        tabPageInfo.ID = (int)TabPageID.PageCamEntryView;
                        // The tab itself shows the list view. The per-camera editor is a separate
                        // view, opened modally by the EidPAGECAMREG_OPEN_MODAL event.
                        tabPageInfo.MakeDS = _recorderSetMainModel.GetPageData_PageCameraRegistListView;
                        tabPageInfo.TabText = _recorderSetMainModel.GetWord((uint)WordIds.Tab_Camera_Entry);
                        tabPageInfo.PageType = typeof(PageCameraRegistListView);
                        _propTabData.Add(tabPageInfo.ID, tabPageInfo);

                        // Its validation events, for the camera combo, IP address, user name,
                        // password and ports, are handled in ViewNotificationEvent. The same
                        // instance is reused each time the sub-window opens.
                        _pageCameraRegistView = new PageCameraRegistView();
                        _pageCameraRegistView.PageBaseViewEvent += new PageBaseView.PageBaseViewEventHandler(ViewNotificationEvent);
                    }
                    break;
                case (int)TabPageID.PageScheSchedule1View:
                    {
                        tabPageInfo = new PropTabPage();
                        tabPageInfo.ID = (int)TabPageID.PageScheSchedule1View;
                        tabPageInfo.MakeDS = _recorderSetMainModel.GetPageData_PageScheSchedule1View;
                        tabPageInfo.TabText = _recorderSetMainModel.GetWord((uint)WordIds.Tab_Recode_Schedule1);
                        // All four schedule tabs share the view type ScheduleCtrl and differ only
                        // in MakeDS and text. TabChanged matches entries by the page's tab ID.
                        tabPageInfo.PageType = typeof(ScheduleCtrl);
                        _propTabData.Add(tabPageInfo.ID, tabPageInfo);
                    }
                    break;
                case (int)TabPageID.PageScheSchedule2View:
                    {
                        tabPageInfo = new PropTabPage();
                        tabPageInfo.ID = (int)TabPageID.PageScheSchedule2View;
                        tabPageInfo.MakeDS = _recorderSetMainModel.GetPageData_PageScheSchedule2View;
                        tabPageInfo.TabText = _recorderSetMainModel.GetWord((uint)WordIds.Tab_Recode_Schedule2);
                        tabPageInfo.PageType = typeof(ScheduleCtrl);
                        _propTabData.Add(tabPageInfo.ID, tabPageInfo);
                    }
                    break;
                case (int)TabPageID.PageScheSchedule3View:
                    {
                        tabPageInfo = new PropTabPage();
                        tabPageInfo.ID = (int)TabPageID.PageScheSchedule3View;
                        tabPageInfo.MakeDS = _recorderSetMainModel.GetPageData_PageScheSchedule3View;
                        tabPageInfo.TabText = _recorderSetMainModel.GetWord((uint)WordIds.Tab_Recode_Schedule3);
                        tabPageInfo.PageType = typeof(ScheduleCtrl);
                        _propTabData.Add(tabPageInfo.ID, tabPageInfo);
                    }
                    break;
                case (int)TabPageID.PageScheSchedule4View:
                    {
                        tabPageInfo = new PropTabPage();
                        tabPageInfo.ID = (int)TabPageID.PageScheSchedule4View;
                        tabPageInfo.MakeDS = _recorderSetMainModel.GetPageData_PageScheSchedule4View;
                        tabPageInfo.TabText = _recorderSetMainModel.GetWord((uint)WordIds.Tab_Recode_Schedule4);
                        tabPageInfo.PageType = typeof(ScheduleCtrl);
                        _propTabData.Add(tabPageInfo.ID, tabPageInfo);
                    }
                    break;
                case (int) TabPageID.PageScheRecordingSettingView:
                    {
                        tabPageInfo = new PropTabPage();
                        tabPageInfo.ID = (int) TabPageID.PageScheRecordingSettingView;
                        // Same pattern as the camera entry: the list view sits on the tab, and a
                        // modal editor handles one recording entry.
                        tabPageInfo.MakeDS = _recorderSetMainModel.GetPageData_PageRecordingSettingListView;
                        tabPageInfo.TabText = _recorderSetMainModel.GetWord((uint) WordIds.Tab_Recode_Recode);
                        tabPageInfo.PageType = typeof (PageRecordingSettingListView);
                        _propTabData.Add(tabPageInfo.ID, tabPageInfo);

                        _pageRecordingSettingView = new PageRecordingSettingView();
                        _pageRecordingSettingView.PageBaseViewEvent +=
                            ViewNotificationEvent;
                    }
                    break;
                case (int)TabPageID.PageEventSetupView:
                    {
                        tabPageInfo = new PropTabPage();
                        tabPageInfo.ID = (int)TabPageID.PageEventSetupView;
                        tabPageInfo.MakeDS = _recorderSetMainModel.GetPageData_PageEventSetupView;
                        tabPageInfo.TabText = _recorderSetMainModel.GetWord((uint)WordIds.Tab_Recode_Event);
                        tabPageInfo.PageType = typeof(PageEventSetupView);
                        _propTabData.Add(tabPageInfo.ID, tabPageInfo);
                    }
                    break;
                case (int)TabPageID.PageEventTrmAlmView:
                    {
                        tabPageInfo = new PropTabPage();
                        tabPageInfo.ID = (int)TabPageID.PageEventTrmAlmView;
                        tabPageInfo.MakeDS = _recorderSetMainModel.GetPageData_PageEventTrmAlmView;
                        tabPageInfo.TabText = _recorderSetMainModel.GetWord((uint)WordIds.Tab_Recode_TerminalAlarm);
                        tabPageInfo.PageType = typeof(PageEventTrmAlmView);
                        _propTabData.Add(tabPageInfo.ID, tabPageInfo);
                    }
                    break;
                case (int)TabPageID.PageEventSiteAlmView:
                    {
                        tabPageInfo = new PropTabPage();
                        tabPageInfo.ID = (int)TabPageID.PageEventSiteAlmView;
                        tabPageInfo.MakeDS = _recorderSetMainModel.GetPageData_PageEventSiteAlmView;
                        tabPageInfo.TabText = _recorderSetMainModel.GetWord((uint)WordIds.Tab_Recode_CameraSiteAlarm);
                        tabPageInfo.PageType = typeof(PageEventSiteAlmView);
                        _propTabData.Add(tabPageInfo.ID, tabPageInfo);
                    }
                    break;
                case (int)TabPageID.PageEventCmdAlmView:
                    {
                        tabPageInfo = new PropTabPage();
                        tabPageInfo.ID = (int)TabPageID.PageEventCmdAlmView;
                        tabPageInfo.MakeDS = _recorderSetMainModel.GetPageData_PageEventCmdAlmView;
                        tabPageInfo.TabText = _recorderSetMainModel.GetWord((uint)WordIds.Tab_Recode_CommandAlarm);
                        tabPageInfo.PageType = typeof(PageEventCmdAlmView);
                        _propTabData.Add(tabPageInfo.ID, tabPageInfo);
                    }
                    break;
                case (int)TabPageID.PageEventFaceAlmView:
                    {
                        tabPageInfo = new PropTabPage();
                        tabPageInfo.ID = (int)TabPageID.PageEventFaceAlmView;
                        tabPageInfo.MakeDS = _recorderSetMainModel.GetPageData_PageEventFaceAlmView;
                        tabPageInfo.TabText = _recorderSetMainModel.GetWord((uint)WordIds.Tab_Recode_FaceMatchingAlarm);
                        tabPageInfo.PageType = typeof(PageEventFaceAlmView);
                        _propTabData.Add(tabPageInfo.ID, tabPageInfo);
                    }
                    break;
                case (int)TabPageID.PageEventFaceAlmNv2View:
                    {
                        tabPageInfo = new PropTabPage();
                        tabPageInfo.ID = (int)TabPageID.PageEventFaceAlmNv2View;
                        // Both face-alarm IDs share this data builder and caption; only the view
                        // type differs. The two IDs therefore present the same data set with
                        // different layouts.
                        tabPageInfo.MakeDS = _recorderSetMainModel.GetPageData_PageEventFaceAlmView;
                        tabPageInfo.TabText = _recorderSetMainModel.GetWord((uint)WordIds.Tab_Recode_FaceMatchingAlarm);
                        tabPageInfo.PageType = typeof(PageEventFaceAlmNV2View);
                        _propTabData.Add(tabPageInfo.ID, tabPageInfo);
                    }
                    break;
                case (int)TabPageID.PageEventAdvancedView:
                    {
                        tabPageInfo = new PropTabPage();
                        tabPageInfo.ID = (int)TabPageID.PageEventAdvancedView;
                        tabPageInfo.MakeDS = _recorderSetMainModel.GetPageData_PageEventAdvancedView;
                        tabPageInfo.TabText = _recorderSetMainModel.GetWord((uint)WordIds.Tab_Recode_Setting);
                        tabPageInfo.PageType = typeof(PageEventAdvancedView);
                        _propTabData.Add(tabPageInfo.ID, tabPageInfo);
                    }
                    break;
                case (int)TabPageID.PageMonitorMainMonitorView:
                    {
                        tabPageInfo = new PropTabPage();
                        tabPageInfo.ID = (int)TabPageID.PageMonitorMainMonitorView;
                        tabPageInfo.MakeDS = _recorderSetMainModel.GetPageData_PageMonitorMainMonitorView;
                        tabPageInfo.TabText = _recorderSetMainModel.GetWord((uint)WordIds.Tab_Monitor_Main);
                        tabPageInfo.PageType = typeof(PageMonitorMainMonitorView);
                        _propTabData.Add(tabPageInfo.ID, tabPageInfo);
                    }
                    break;
                case (int)TabPageID.PageMonitorLiveSequenceView:
                    {
                        tabPageInfo = new PropTabPage();
                        tabPageInfo.ID = (int)TabPageID.PageMonitorLiveSequenceView;
                        tabPageInfo.MakeDS = _recorderSetMainModel.GetPageData_PageMonitorLiveSequenceView;
                        tabPageInfo.TabText = _recorderSetMainModel.GetWord((uint)WordIds.Tab_Monitor_LiveSequence);
                        tabPageInfo.PageType = typeof(PageMonitorLiveSequenceView);
                        _propTabData.Add(tabPageInfo.ID, tabPageInfo);
                    }
                    break;
                case (int)TabPageID.PageMonitorSubMonitorView:
                    {
                        tabPageInfo = new PropTabPage();
                        tabPageInfo.ID = (int) TabPageID.PageMonitorSubMonitorView;
                        tabPageInfo.MakeDS = _recorderSetMainModel.GetPageData_PageMonitorSubMonitorView;
                        tabPageInfo.TabText = _recorderSetMainModel.GetWord((uint)WordIds.Tab_Monitor_Sub);
                        tabPageInfo.PageType = typeof(PageMonitorSubMonitorView);
                        _propTabData.Add(tabPageInfo.ID, tabPageInfo);
                    }
                    break;
                case (int)TabPageID.PageMonitorAdvancedView:
                    {
                        tabPageInfo = new PropTabPage();
                        tabPageInfo.ID = (int)TabPageID.PageMonitorAdvancedView;
                        tabPageInfo.MakeDS = _recorderSetMainModel.GetPageData_PageMonitorAdvancedView;
                        tabPageInfo.TabText = _recorderSetMainModel.GetWord((uint)WordIds.Tab_Monitor_Setting);
                        tabPageInfo.PageType = typeof(PageMonitorAdvancedView);
                        _propTabData.Add(tabPageInfo.ID, tabPageInfo);
                    }
                    break;
                case (int)TabPageID.PageNetworkBaseView:
                    {
                        tabPageInfo = new PropTabPage();
                        tabPageInfo.ID = (int)TabPageID.PageNetworkBaseView;
                        tabPageInfo.MakeDS = _recorderSetMainModel.GetPageData_PageNetworkBaseView;
                        tabPageInfo.TabText = _recorderSetMainModel.GetWord((uint)WordIds.Tab_Network_Basic);
                        tabPageInfo.PageType = typeof(PageNetworkBaseView);
                        _propTabData.Add(tabPageInfo.ID, tabPageInfo);
                    }
                    break;
                case (int)TabPageID.PageNetworkDDNSView:
                    {
                        tabPageInfo = new PropTabPage();
                        tabPageInfo.ID = (int)TabPageID.PageNetworkDDNSView;
                        tabPageInfo.MakeDS = _recorderSetMainModel.GetPageData_PageNetworkDDNSView;
                        tabPageInfo.TabText = _recorderSetMainModel.GetWord((uint)WordIds.Tab_Network_DDNS);
                        tabPageInfo.PageType = typeof(PageNetworkDDNSView);
                        _propTabData.Add(tabPageInfo.ID, tabPageInfo);
                    }
                    break;
                case (int)TabPageID.PageNetworkMailView:
                    {
                        tabPageInfo = new PropTabPage();
                        tabPageInfo.ID = (int)TabPageID.PageNetworkMailView;
                        tabPageInfo.MakeDS = _recorderSetMainModel.GetPageData_PageNetworkMailView;
                        tabPageInfo.TabText = _recorderSetMainModel.GetWord((uint)WordIds.Tab_Network_Mail);
                        tabPageInfo.PageType = typeof(PageNetworkMailView);
                        _propTabData.Add(tabPageInfo.ID, tabPageInfo);
                    }
                    break;
                case (int)TabPageID.PageNetworkAlmView:
                    {
                        tabPageInfo = new PropTabPage();
                        tabPageInfo.ID = (int)TabPageID.PageNetworkAlmView;
                        tabPageInfo.MakeDS = _recorderSetMainModel.GetPageData_PageNetworkAlmView;
                        tabPageInfo.TabText = _recorderSetMainModel.GetWord((uint)WordIds.Tab_Network_Alarm);
                        tabPageInfo.PageType = typeof(PageNetworkAlmView);
                        _propTabData.Add(tabPageInfo.ID, tabPageInfo);
                    }
                    break;
                case (int)TabPageID.PageNetworkNTPView:
                    {
                        tabPageInfo = new PropTabPage();
                        tabPageInfo.ID = (int)TabPageID.PageNetworkNTPView;
                        tabPageInfo.MakeDS = _recorderSetMainModel.GetPageData_PageNetworkNTPView;
                        tabPageInfo.TabText = _recorderSetMainModel.GetWord((uint)WordIds.Tab_Network_NTP);
                        tabPageInfo.PageType = typeof(PageNetworkNTPView);
                        _propTabData.Add(tabPageInfo.ID, tabPageInfo);
                    }
                    break;
                case (int)TabPageID.PageUserBaseView:
                    {
                        tabPageInfo = new PropTabPage();
                        tabPageInfo.ID = (int)TabPageID.PageUserBaseView;
                        tabPageInfo.MakeDS = _recorderSetMainModel.GetPageData_PageUserBaseView;
                        // Tab_Usermng_Basic shares its word ID with Tab_Network_Basic, so the user
                        // and network basic tabs show the same caption.
                        tabPageInfo.TabText = _recorderSetMainModel.GetWord((uint)WordIds.Tab_Usermng_Basic);
                        tabPageInfo.PageType = typeof(PageUserBaseView);
                        _propTabData.Add(tabPageInfo.ID, tabPageInfo);
                    }
                    break;
                case (int)TabPageID.PageUserEntryView:
                    {
                        tabPageInfo = new PropTabPage();
                        tabPageInfo.ID = (int)TabPageID.PageUserEntryView;
                        tabPageInfo.MakeDS = _recorderSetMainModel.GetPageData_PageUserEntryView;
                        tabPageInfo.TabText = _recorderSetMainModel.GetWord((uint)WordIds.Tab_Usermng_User);
                        tabPageInfo.PageType = typeof(PageUserEntryView);
                        _propTabData.Add(tabPageInfo.ID, tabPageInfo);
                    }
                    break;
                case (int)TabPageID.PageUserAdminSetupView:
                    {
                        tabPageInfo = new PropTabPage();
                        tabPageInfo.ID = (int)TabPageID.PageUserAdminSetupView;
                        tabPageInfo.MakeDS = _recorderSetMainModel.GetPageData_PageUserAdminSetupView;
                        tabPageInfo.TabText = _recorderSetMainModel.GetWord((uint)WordIds.Tab_Usermng_Admin);
                        tabPageInfo.PageType = typeof(PageUserAdminSetupView);    //Activatorで生成するためにタイプを登録しておく必要がある
                        _propTabData.Add(tabPageInfo.ID, tabPageInfo);
                    }
                    break;
                case (int)TabPageID.PageSystemManageView:
                    {
                        tabPageInfo = new PropTabPage();
                        tabPageInfo.ID = (int)TabPageID.PageSystemManageView;
                        tabPageInfo.MakeDS = _recorderSetMainModel.GetPageData_PageSystemManageView;
                        tabPageInfo.TabText = _recorderSetMainModel.GetWord((uint)WordIds.Tab_Maint_Sysmng);
                        tabPageInfo.PageType = typeof(PageSystemManageView);    //Activatorで生成するためにタイプを登録しておく必要がある
                        _propTabData.Add(tabPageInfo.ID, tabPageInfo);
                    }
                    break;
            }
            }
        }

        /// <summary>
        /// ページIDを引数にタブページを生成する
        /// </summary>
        /// <param name="iPageId"></param>
        protected void MakeTabPage(int iPageId)
        {
            // An ID that CreateTabPage has not registered returns without adding a tab. Otherwise
            // a new view is created by reflection from PageType, which needs a public
            // parameterless constructor. The ID goes into Tag so that TabChanged can find the
            // builder again. The tab is added to the settings area before its data is set.
            string tabName = string.Empty;
            PageBaseView pageView = null;

            PropTabPage pageData = new PropTabPage();

            if (!_propTabData.ContainsKey(iPageId))
            {
                return;
            }

            pageData = _propTabData[iPageId];
            tabName = pageData.TabText;

            // ビューの生成
            pageView = (PageBaseView)Activator.CreateInstance(pageData.PageType);
            pageView.Tag = iPageId;
            // タブページの設定＆表示ビューのデータ取込処理呼び出し
            _setupMainView.SetSettingTab(tabName, pageView);
            // MakeDS reads _recProp as it stands now, so the new tab shows the edits that
            // TabDeselecting stored from earlier pages.
            pageView.SetPageData(pageData.MakeDS(_recProp));
        }


        /// <summary>
        /// メニュー番号に対応するページを生成する
        /// </summary>
        protected virtual void MakeOneMenuPage(int pageIndex)
        {
        }

        #endregion

        #region protected

        /// <summary>
        /// メニュー表示する機種選択文字列を取得する
        /// </summary>
        /// <returns></returns>
        protected string GetModelName()
        {
            // Only NV300 and NV250 have a model-name word; any other type gives an empty string.
            // The result labels the version pane and is passed to the save dialog.
            string result = string.Empty;
            
            switch (_recType)
            {
                case Define.NvRecType.NV300:
                    result = _recorderSetMainModel.GetWord((uint)AcDocument.MasterWordFile.MAPPING_WORD_MODEL_NAME_NV30c);
                    break;
                case Define.NvRecType.NV250:
                    result = _recorderSetMainModel.GetWord((uint)AcDocument.MasterWordFile.MAPPING_WORD_MODEL_NAME_NV25c);
                    break;
                default:
                    break;
                    
            }

            return result;
        }

        /// <summary>
        /// メニュー表示する機種バージョン文字列を取得する
        /// </summary>
        /// <returns></returns>
        virtual protected string GetVersionName()
        {
            // Prefixes the model's display version with Ver., so a version of 1.2 gives Ver.1.2.
            // An empty version gives an empty string, not a bare prefix. SaveAsFile later turns
            // Ver. into v.
            string version = _recorderSetMainModel.GetDispVersion();
            if (version.Length <= 0)
            {
                return string.Empty;
            }
            
            return string.Format("Ver.{0}", version);
        }

        #endregion

            #region static

        /// <summary>
        /// 機種ごとにControllerを作る(下位が使う)
        /// </summary>
        /// <param name="version"></param>
        /// <returns></returns>
        public static PropEditorNVMainController CreateController(Define.NvRecVersion version)
        {
			return null;
        }


        /// <summary>
        /// 機種ごとにControllerを作る
        /// </summary>
        /// <param name="version"></param>
        /// <param name="actionMode"></param>
        /// <param name="colorMode"></param>
        /// <returns></returns>
        public static PropEditorNVMainController CreateController(string version, Define.ActionMode actionMode, int colorMode)
        {
            // Parses a version string. Its first three characters pick the recorder type, and the
            // whole text must be an NvRecVersion member name. An unknown prefix or an unparsable
            // name returns null. The two Latest names become Nv3V230 and are paired with the
            // newest bundled file. Versions where Is_120AndOver holds get the V12x controller, and
            // others get the V10x controller; both receive colorMode.
            PropEditorNVMainController controller = null;

            //受け取った機種名文字列から適宜モデル定義enumを決定する
            Define.NvRecType recType;
            // Substring throws ArgumentOutOfRangeException for a string shorter than three
            // characters. The comparison is ordinal and case-sensitive against
            // Define.ModelKeyNV300 and ModelKeyNV250.
            string modelKey = version.Substring(0, 3);
            if (Define.ModelKeyNV300 == modelKey)
            {
                recType = Define.NvRecType.NV300;
            }
            else if (Define.ModelKeyNV250 == modelKey)
            {
                recType = Define.NvRecType.NV250;
            }
            else
            {
                //機種定義ファイルの指定に誤りがある
                return controller;
            }
            
            //受け取った機種バージョン名文字列から適宜モデルバージョン定義enumを決定する
            Define.NvRecVersion recVersion;
            try
            {
                // This Enum.Parse overload is case-sensitive and also accepts a numeric string.
                // Any parse failure is caught and turned into a null return.
                recVersion = (Define.NvRecVersion)(Enum.Parse(typeof(Define.NvRecVersion), version));
            }
            catch (Exception)
            {
                //バージョン番号が適合しない場合
                return controller;
            }

            string initPath = string.Empty;
            // Both Latest values are mapped to Nv3V230, and initPath points to the newest file for
            // the type under DataPath. For any other version, initPath stays empty unless the mode
            // is Debug.
            if (recVersion == Define.NvRecVersion.Nv3VLatest)
            {
                recVersion = Define.NvRecVersion.Nv3V230;
                initPath = Path.Combine(SharedInstance.DataPath, GetLatestBinFile(recType));
            }
            if (recVersion == Define.NvRecVersion.Nv2VLatest)
            {
                recVersion = Define.NvRecVersion.Nv3V230;
                initPath = Path.Combine(SharedInstance.DataPath, GetLatestBinFile(recType));
            }
            // Debug mode loads the newest bundled file whatever version was requested, while
            // recVersion keeps the requested value.
            if (actionMode == Define.ActionMode.Debug)
            {
                // デバッグ用
                initPath = Path.Combine(SharedInstance.DataPath, GetLatestBinFile(recType));
            }

            //Controllerの生成
            if (!PropEditorNVMainModel.Is_120AndOver(recType, recVersion))
            {
                // For the Latest names, Is_120AndOver sees Nv3V230 rather than the Latest value,
                // because recVersion was replaced above.
                controller = new PropEditorNVMainControllerV10x(
                        recType,
                        recVersion,
                        actionMode,
                        colorMode
                        );
            }
            else
            {
                controller = new PropEditorNVMainControllerV12x(
                        recType,
                        recVersion,
                        actionMode,
                        colorMode
                        );
            }
            
			// Assigned after construction, so an empty initPath leaves InputBinPath empty.
			// OutPutBinPath, set empty by the base constructor, is not changed here.
			controller.InputBinPath = initPath;

            return controller;
        }
        /// <summary>
        /// 機種に対応した一番新しいバージョンのファイルパスを返す
        /// </summary>
        /// <returns></returns>
        private static string GetLatestBinFile(Define.NvRecType recType)
        {
            // Any type other than NV300 uses the NV250 pattern. string.Format fills placeholder
            // {0} with a destination code: J, P, G or CH. For a destination with no case, the
            // pattern is returned as it stands, unformatted.
            string path = string.Empty;
            
            if (recType == Define.NvRecType.NV300)
            {
                path = Define.LatestBinNV300;
            }
            else
            {
                path = Define.LatestBinNV250;
            }

            // 仕向先によって読込むファイル名を変える
            switch (SharedInstance.CountryDestinationType)
            {
                // For example, a pattern Name_{0}.bin becomes Name_J.bin for JAPAN and Name_CH.bin
                // for China.
                case SystemAdmin.CountryDestinationTypes.JAPAN:
                    path = string.Format(path, "J");
                    break;
					case SystemAdmin.CountryDestinationTypes.PAL:
                    path = string.Format(path, "P");
                    break;
                case SystemAdmin.CountryDestinationTypes.US:
                    path = string.Format(path, "G");
                    break;
                case SystemAdmin.CountryDestinationTypes.China:
                    path = string.Format(path, "CH");
                    break;
            }

            return path;
        }

        #endregion

        #region private

            #region ファイル関連

        /// <summary>
        /// bin設定ファイルをロードする
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private bool LoadBinFile(string path)
        {
            // Loads the same file twice, once into the edited object and once into the baseline,
            // so right after a load IsChangeItem finds no change. Both loads are attempted even
            // when the first fails, and each failure shows its own message, so a bad file can show
            // the error twice. The result is false if either load failed.
            bool blnResult = true;
            
            if (!_dataFileCtrl.Load((int)DataFileCtrl.FileType1.Bin, path, _recProp))
            {
                MessageBox.Show(_recorderSetMainModel.GetWord((int)MasterWordFile.BIN_LOAD_ERR), _recorderSetMainModel.GetWord((int)MasterWordFile.MAPPING_WORD_TITTLE_INFO));
                blnResult = false;
            }
            if (!_dataFileCtrl.Load((int)DataFileCtrl.FileType1.Bin, path, _recPropOrigin))
            {
                MessageBox.Show(_recorderSetMainModel.GetWord((int)MasterWordFile.BIN_LOAD_ERR), _recorderSetMainModel.GetWord((int)MasterWordFile.MAPPING_WORD_TITTLE_INFO));
                blnResult = false;
            }

            return blnResult;
        }


        /// <summary>
        /// bin設定ファイルを保存する
        /// </summary>
        /// <returns></returns>
        private bool SaveBinFile(string path)
        {
            // Only _recProp is written. The baseline changes only when the Save handler reloads
            // the file after a successful write. A failure shows a message and returns false.
            bool blnResult = true;
            
            if (!_dataFileCtrl.Save((int)DataFileCtrl.FileType1.Bin, path, _recProp))
            {
                MessageBox.Show(_recorderSetMainModel.GetWord((int)MasterWordFile.BIN_SAVE_ERR), _recorderSetMainModel.GetWord((int)MasterWordFile.MAPPING_WORD_TITTLE_INFO));
                blnResult = false;
            }

            return blnResult;
        }


        /// <summary>
        /// 開くファイル名で拡張子、機種・バージョンチェック
        /// 　設定ファイルチェック
        /// </summary>
        /// <param name="selectFile"></param>
        /// <returns></returns>
        private bool FileNameCheck(string selectFile)
        {
            // A path is accepted only if all of these hold: its extension is .BIN in any case,
            // IsSetupNameFormat does not return 10, its first part contains the model-name word,
            // and its version text matches an NvRecVersion member. Each rejection shows the same
            // message and returns false. On success _verNo and _fileVerNo are set; nothing is
            // loaded.
            string Extension = Path.GetExtension(selectFile);
            Extension = Extension.ToUpper(CultureInfo.CurrentCulture);
            if (Extension != ".BIN")
            {
                MessageBox.Show(_recorderSetMainModel.GetWord((int)WordIds.ErrFileText), _recorderSetMainModel.GetWord((int)WordIds.ErrTitle));
                return false;
            }

            string[] strFileName = null;
            // The name is split into parts returned through strFileName. Only a return of 10 is
            // rejected here. The later steps index parts 0 and 2, so at least three parts are
            // expected.
            UInt32 ret = AcCommon.CheckParam.IsSetupNameFormat(selectFile, ref strFileName);
            if (ret == 10)
            {
                MessageBox.Show(_recorderSetMainModel.GetWord((int)WordIds.ErrFileText), _recorderSetMainModel.GetWord((int)WordIds.ErrTitle));
                return false;
            }

            string modelKey = string.Empty;
            string version = string.Empty;
            string family = string.Empty;
            string modelPart = string.Empty;

            // ことば情報取得
            switch (_recType)
            {
                case Define.NvRecType.NV300:
                    family = _recorderSetMainModel.GetWord((int)MasterWordFile.MAPPING_WORD_MODEL_NAME_NV30c);
                    break;
                case Define.NvRecType.NV250:
                    family = _recorderSetMainModel.GetWord((int)MasterWordFile.MAPPING_WORD_MODEL_NAME_NV25c);
                    break;
            }

            // 先見
            modelPart = strFileName[(int)IndexParam.ExePath].ToUpper();

            // ファイル名と機種を比較
            if (0 <= modelPart.IndexOf(family))
            {
                // modelKey is characters 3 to 5 of the model name word, e.g. DEF for ABCDEFG, so
                // the word needs at least six characters. family is searched for as it stands
                // inside the upper-cased first part.
                modelKey = family.Substring(3, 3);
            }
            
            if (modelKey == string.Empty)
            {
                MessageBox.Show(_recorderSetMainModel.GetWord((int)WordIds.ErrFileText), _recorderSetMainModel.GetWord((int)WordIds.ErrTitle));
                return false;
            }

            string filterStr = null;

            // With fewer than four parts, part 2 has its last dot suffix removed by
            // GetFileNameWithoutExtension; with four or more, part 2 is used as it stands.
            if (strFileName.Length < 4)
            {
                filterStr = Path.GetFileNameWithoutExtension(strFileName[(int)IndexParam.Language]);
            }
            else
            {
                // 後見
                filterStr = strFileName[(int)IndexParam.Language];
            }

            // (P)_7.38.DAT　の場合は(P)部分は処理しない
            //「.」が付いていない場合
            //()_7.38.BIN　の場合は数字以降取得する
            
            int cntStr = filterStr.Length;

            // Finds the first digit, then rebuilds the tail as V, that digit, and the rest. For
            // example, 7.38 has length 4, so subVersion is 38, giving V738. The string 738 has
            // length 3, so subVersion is 38 again, giving V738. The string 7.3 gives .3 and so
            // V7.3. A tail shorter than two characters is kept without the V form. If no digit is
            // found, filterStr is unchanged.
            for (int i = 0; i < cntStr; i++)
            {
                if (Char.IsDigit(filterStr[i]))
                {
                    filterStr = filterStr.Substring(i);
                    if (filterStr.Length < 2)
                    {
                        break;
                    }
                    int mainVersion = 0;
                    string mainVersionTemp = filterStr.Substring(0, 1);
                    if (Char.IsDigit(mainVersionTemp[0]))
                    {
                        mainVersion = Convert.ToInt32(mainVersionTemp);
                    }

                    // Replaced by one of the two branches below in every case.
                    string subVersion = "00";

                    if (filterStr.Length == 4)
                    {
                        subVersion = filterStr.Substring(2, (filterStr.Length - 2));
                    }
                    else
                    {
                        subVersion = filterStr.Substring(1);
                    }
                    filterStr = string.Format("V{0}{1}", mainVersion, subVersion);
                    // Collapses a doubled dot, for example V7..3 becomes V7.3. modelKey is then
                    // put in front, so 738 ends up as modelKey + V738.
                    filterStr = filterStr.Replace("..", ".");
                    filterStr = modelKey + filterStr;

                    break;
                }
            }

            // 最終バージョン取得
            foreach (string name in Enum.GetNames(typeof(Define.NvRecVersion)))
            {
                // Enum.GetNames lists members in ascending value order, and Regex.IsMatch is
                // unanchored. So the first member whose upper-cased name occurs anywhere in
                // filterStr wins. For example, with modelKey NV3 the string NV3V230 matches
                // Nv3V230.
                string verName = name;
                // The pattern is the upper-cased member name, and filterStr is not upper-cased, so
                // lower-case letters in filterStr do not match.
                verName = verName.Replace(".", "\\.");
                if (Regex.IsMatch(filterStr, verName.ToUpper()))
                {
                    // version keeps the member name's own case, because only the argument to
                    // IsMatch was upper-cased.
                    version = verName;
                    break;
                }
            }

            if (version == string.Empty)
            {
                MessageBox.Show(_recorderSetMainModel.GetWord((int)WordIds.ErrFileText), _recorderSetMainModel.GetWord((int)WordIds.ErrTitle));
                return false;
            }

            // _verNo keeps the member name's own case, e.g. Nv3V230. _fileVerNo drops the
            // three-character modelKey prefix and lower-cases the rest, giving v230.
            _verNo = version;
            _fileVerNo = _verNo.Substring(modelKey.Length);
            _fileVerNo = _fileVerNo.ToLower();

            return true;
        }

        /// <summary>
        /// 他ツールを実行する
        /// </summary>
        /// <param name="otherApp"></param>
        public static void RunOtherApplication(PropEditorNVMainView.OtherAppIds otherApp)
        {
            // Builds a three-slot argument array: the tool path, the logging flag as text, and the
            // language as text. Logs selects LogDownload.exe and Upload selects PropUpload.exe.
            // For any other ID the path stays null; File.Exists returns false for null, so the
            // not-found warning is shown. The tool runs on a new thread that is joined at once, so
            // this call blocks until the tool exits.
            string[] otherProc = new string[3];

            if (otherApp == PropEditorNVMainView.OtherAppIds.Logs)
            {
                // LogDownload
                otherProc[(int)IndexParam.ExePath] = OtherAppPathFiles[(int)IndexParam.ExePath];
            }
            else if (PropEditorNVMainView.OtherAppIds.Upload == otherApp)
            {
                // PropUpload
                otherProc[(int)IndexParam.ExePath] = OtherAppPathFiles[(int)IndexParam.ExeOther];
            }

            // ログ出力設定
            otherProc[(int)IndexParam.EnaLogging] = SharedInstance.EnableLog.ToString();

            // 言語
            otherProc[(int)IndexParam.Language] = SharedInstance.Language.ToString();

            // 存在確認
            if (!File.Exists(otherProc[(int)IndexParam.ExePath]))
            {
                //「ログダウンロード、Upload/Download、Powershellツールを選択してください。」
                MessageBox.Show(
                    WordCtrl.GetWord((int)WordIds.msgErrLaunchApp),
                    WordCtrl.GetWord((int)WordIds.lblStartupError),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }

            // 実行
            OtherAppThread = new Thread(new ParameterizedThreadStart(RunOtherAppThread));
            // Join blocks the caller, which is the UI thread when invoked from the menu handler,
            // until RunOtherAppThread returns after the process exits.
            OtherAppThread.Start(otherProc);
            OtherAppThread.Join();
        }

        /// <summary>
        /// 他ツール起動用のスレッド
        /// </summary>
        /// <param name="param"></param>
        private static void RunOtherAppThread(object param)
        {
            string[] otherProc = (string[])param;

            // Process.Start with two strings takes the file name and one argument string, for
            // example True followed by a space and the language text. The start line is logged
            // only when logging is enabled. WaitForExit holds this thread until the tool ends, and
            // the Process object is disposed afterwards.
            var process = Process.Start(otherProc[(int)IndexParam.ExePath], otherProc[(int)IndexParam.EnaLogging] + " " + otherProc[(int)IndexParam.Language]);
            if (SharedInstance.EnableLog)
            {
                AppLog.WriteOldDebug("Starting : OtherApp-> Param [" + otherProc[(int)IndexParam.EnaLogging] + " " + otherProc[(int)IndexParam.Language] + "]");
            }

            process.WaitForExit();
            process.Dispose();
        }

        /// <summary>
        /// 開くファイルのダイアログを表示
        /// </summary>
        /// <returns></returns>
        private bool OpenAsFile()
        {
            bool result = false;

            // Returns false on cancel or when FileNameCheck rejects the name. The chosen path goes
            // into OpenFilePath, so a save on close still writes the file being edited, and no
            // file is loaded here.
            var openFileDialog = new OpenFileDialog()
            {
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                Filter = _recorderSetMainModel.GetWord((int)WordIds.FilterOpenFile)         //"BINファイル(*.BIN)|*.BIN"
            };

            // The file name is checked only when the dialog returns OK. When FileNameCheck fails,
            // it has already shown its message, and false is returned.
            if (DialogResult.OK == openFileDialog.ShowDialog())
            {
                if (FileNameCheck(openFileDialog.FileName))
                {
                    OpenFilePath = openFileDialog.FileName;
                    return true;
                }
            }

            return result;
        }

        /// <summary>
        /// 別名で保存するファイルのパスを取得
        /// </summary>
        /// <returns></returns>
        private bool SaveAsFile()
        {
            // Admin registration comes first; declining it returns false before the save dialog
            // appears. The dialog gets six words in a fixed order, the seven colors from
            // ColorListCreate, and the model name, IP address and version text. A result other
            // than OK returns false and leaves the output path unchanged.
            if (!AdminUserRegist())
            {
                return false;
            }
            
            bool result = false;

            var colors = ColorListCreate();
            var word = new List<String>();
                word.Add(_recorderSetMainModel.GetWord((uint)WordIds.SaveDialog_WinTitle));			// [名前をつけて保存]
                word.Add(_recorderSetMainModel.GetWord((uint)WordIds.SaveDialog_LblSaveFolder));	// [保存場所]
                word.Add(_recorderSetMainModel.GetWord((uint)WordIds.SaveDialog_LblSaveFile));		// [ファイル名]
                word.Add(_recorderSetMainModel.GetWord((uint)WordIds.SaveDialog_BtnBrowse));		// [参照]
                word.Add(_recorderSetMainModel.GetWord((uint)WordIds.SaveDialog_BtnOk));			// [保存]
                word.Add(_recorderSetMainModel.GetWord((uint)WordIds.SaveDialog_BtnCancel));		// [キャンセル]

            var dlg = new SaveDialogForm();
                dlg.SetMenuWord(word);
            dlg.SetMenuColor(colors);
            dlg.ModelName = GetModelName();
            dlg.IpAddress = _recProp.GetIpAddr();
            // Turns Ver.1.2 into v1.2. An empty version text stays empty.
            dlg.VerName = GetVersionName().Replace("Ver.", "v");

            DialogResult ret = dlg.ShowDialog();
            dlg.Dispose();
            if (DialogResult.OK == ret)
            {
                _outPutBinPath = dlg.SaveFileName;
                return true;
            }

            return result;
        }

        /// <summary>
        /// 管理者登録
        /// </summary>
        /// <returns>入力確定したらTrue 入力画面 OK か 上書き保存の処理</returns>
        private bool AdminUserRegist()
        {
            // バージョンチェック
            if (_recType == Define.NvRecType.NV300)
            {
                // NV300 before Nv3V130 and NV250 before Nv3V140 skip registration and count as
                // confirmed; the comparison uses the enum's numeric order. Every other type and
                // version goes on to the check below.
                if (_recVersion < Define.NvRecVersion.Nv3V130)
                {
                    return true;
                }
            }
            else if (_recType == Define.NvRecType.NV250)
            {
                if (_recVersion < Define.NvRecVersion.Nv3V140)
                {
                    return true;
                }
            }

            // The list is read as name at index 0 and password at index 1, so it needs at least
            // two entries. The dialog opens only when both are empty. If either is set, the method
            // returns true without asking.
            List<string> userAdmin = _recorderSetMainModel.UserAdminGet(_recProp);

            if ((userAdmin[0] == string.Empty) && (userAdmin[1] == string.Empty))
            {
                // Supplies the two callbacks the dialog calls: one applies text properties and one
                // checks the entered admin data.
                CommonMethodsClass cmc = new CommonMethodsClass();

                var word = new List<String>();
                word.Add(_recorderSetMainModel.GetWord((uint)WordIds.AdminRegiView_AdminName));		// [管理者名]
                word.Add(_recorderSetMainModel.GetWord((uint)WordIds.AdminRegiView_AdminPassword));		// [管理者パスワード]
                word.Add(_recorderSetMainModel.GetWord((uint)WordIds.AdminRegiView_Confirmation));		// [確認]
                word.Add(_recorderSetMainModel.GetWord((uint)WordIds.AdminRegiView_Save));		// [保存]
                word.Add(_recorderSetMainModel.GetWord((uint)WordIds.AdminRegiView_Cancel));			// [キャンセル]
                // Six words in this order. Only the first info text is included, unlike the
                // seven-word list from GetAdminRegistWord.
                word.Add(_recorderSetMainModel.GetWord((uint)WordIds.AdminRegiView_Info1));		// [注意文言]

                var colors = ColorListCreate();

                var User = _recorderSetMainModel.UserListCreate(_recProp);
                var TxtProp = _recorderSetMainModel.UserAdminTextProp(_recProp);

                var dlg = new UsrAdminRegistForm(User);
                dlg.SetMenuWord(word);
                dlg.SetMenuColor(colors);
                dlg.TextPropAdminUser = TxtProp[0];
                dlg.TextPropPass = TxtProp[1];
                dlg.SetTextProp = new UsrAdminRegistForm.SetTextProp_UserAdminRegist(cmc.SetTextProcData);
                dlg.SetTextProperty();   // 単体でも使える

                dlg.DataCheck = new UsrAdminRegistForm.DataCheck_UserAdminRegist(cmc.DataCheck_UserAdminRegist);
                

                DialogResult ret = dlg.ShowDialog();
                dlg.Dispose();
                // On OK, the name and password are written into _recProp and not into the
                // baseline, so the close check reports them as a change until the file is saved
                // and reloaded. Any other result returns false, which cancels the save.
                if (ret == DialogResult.OK)
                {
                    // User と [Pass] に [管理者名] [管理者パスワード] を保持させる
                    List<string> adminInfo = new List<string>();
                    adminInfo.Add(dlg.AdminUser);
                    adminInfo.Add(dlg.AdminPass);
                    _recorderSetMainModel.UserAdminSet(_recProp, adminInfo);
                }
                else
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Seven colors in a fixed order: area back and font, title back and font, config back and
        /// font, then black. ReadColorXml may have replaced the three back colors; the font colors
        /// come only from the settings.
        /// </summary>
        private List<Color> ColorListCreate()
        {
            var colors = new List<Color>
                {
                    Properties.Settings.Default.ConfigArea_BackColor,
                    Properties.Settings.Default.ConfigArea_FontColor,
                    Properties.Settings.Default.ConfigArea_Title_BackColor,
                    Properties.Settings.Default.ConfigArea_Title_FontColor,
                    Properties.Settings.Default.ConfigArea_Config_BackColor,
                    Properties.Settings.Default.ConfigArea_Config_FontColor,
					Color.Black
                };
            return colors;
        }

        /// <summary>
        /// 色情報XMLファイルを読込み、表示色を設定する
        /// </summary>
        private void ReadColorXml()
        {
            // If the file fails to load, every settings color keeps its earlier value. Otherwise
            // the tags are read in declaration order. The first missing or malformed value throws,
            // the exception is caught here, and any colors assigned before it stay set while the
            // rest keep their earlier values.
            XmlDoc xmlDoc = new XmlDoc();

            string fileName = XML_PROPEDITORCOLOR_FILENAME;
            if (ColorMode == 1)
            {
                fileName = XML_PROPEDITORCOLOR_WH_FILENAME;
            }
            else if (ColorMode == 2)
            {
                fileName = XML_PROPEDITORCOLOR_BL_FILENAME;
            }

            if (!xmlDoc.Load(Path.Combine(SharedInstance.DataPath, fileName)))
            {
                return;
            }

            try
            {
                // One colorText is shared by all eight calls, so whatever text GetText leaves in
                // it after a failed read is what gets parsed for that tag.
                string colorText = string.Empty;
                // BaseColor becomes ConfigArea_BackColor, and TitleColor and SettingColor become
                // the title and config back colors. ColorListCreate later hands these to the save
                // and admin dialogs.
                Properties.Settings.Default.ConfigArea_Menu_DispModelColor = ReadXmlColor(xmlDoc, XmlTagColorDispModelColor, ref colorText);
                Properties.Settings.Default.ConfigArea_Menu_BackColor = ReadXmlColor(xmlDoc, XmlTagColorMenuBaseColor, ref colorText);
                Properties.Settings.Default.ConfigArea_Menu_Sel_BackColor = ReadXmlColor(xmlDoc, XmlTagColorSelectMenuColor, ref colorText);
                Properties.Settings.Default.ConfigArea_Menu_NotSel_BackColor = ReadXmlColor(xmlDoc, XmlTagColorNoSelectMenuColor, ref colorText);
                Properties.Settings.Default.ConfigArea_BackgroundColor = ReadXmlColor(xmlDoc, XmlTagColorBackgroundColor, ref colorText);
                Properties.Settings.Default.ConfigArea_BackColor = ReadXmlColor(xmlDoc, XmlTagColorBaseColor, ref colorText);
                Properties.Settings.Default.ConfigArea_Title_BackColor = ReadXmlColor(xmlDoc, XmlTagColorTitleColor, ref colorText);
                Properties.Settings.Default.ConfigArea_Config_BackColor = ReadXmlColor(xmlDoc, XmlTagColorSettingColor, ref colorText);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 色情報タグ（"R,G,B"）を読込み色に変換する
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <param name="tagName"></param>
        /// <param name="colorText">読込んだ文字列（読込めない場合は前回の値のまま）</param>
        /// <returns></returns>
        private static Color ReadXmlColor(XmlDoc xmlDoc, string tagName, ref string colorText)
        {
            // Reads from the path Color/<tag>. The text needs at least three comma-separated
            // integers; extra fields are ignored. For example, 0,128,255 gives R 0, G 128, B 255.
            // Fewer fields throw IndexOutOfRangeException, non-numbers throw FormatException, and
            // values outside 0 to 255 make Color.FromArgb throw ArgumentException.
            xmlDoc.GetText(XmlTagColor + "/" + tagName, ref colorText);
            string[] rgb = colorText.Split(new char[] { ',' });
            return Color.FromArgb(int.Parse(rgb[0]), int.Parse(rgb[1]), int.Parse(rgb[2]));
        }

        /// <summary>
        /// 確定処理
        /// </summary>
        private bool DecidePage()
        {
            // Does the same read, check and store as TabDeselecting, but silently: no message and
            // no focus change. Returns false when there is no current page, when the page data
            // cannot be read or when the check fails. Only on true are the page values stored into
            // _recProp.
            PageBaseView pageView = _setupMainView.GetCurrentTabpage();
            if (pageView == null)
            {
                return false;
            }

            PageDataDS retData = new PageDataDS();
            if (!pageView.GetPageData(ref retData))
            {
                return false;
            }

            //入力エラーチェック
            int retFocus = 0;
            if (!_recorderSetMainModel.CheckRecProperties(_recProp, retData, ref retFocus))
            {
                return false;
            }

            //設定を退避
            _recorderSetMainModel.SetRecProperties(ref _recProp, retData);

            return true;
        }

        #endregion

            #region override Dispose

			/// <summary>
			/// 開放処理をオーバーロードする
			/// </summary>
			/// <param name="disposing"></param>
			protected virtual void Dispose(bool disposing)
			{
				{
					// マネージリソース解放
					if (disposing)
					{
                            // Acts only when disposing is true. Each view is disposed and then set
                            // to null, so a second call finds nulls and skips them.
                            if (_pageCameraRegistView != null)
                            {
                                _pageCameraRegistView.Dispose();
                                _pageCameraRegistView = null;
                            }

                            if (_pageRecordingSettingView != null)
                            {
                                _pageRecordingSettingView.Dispose();
                                _pageRecordingSettingView = null;
                            }

                            if (_menuSetupGroupView != null)
                            {
                                _menuSetupGroupView.Dispose();
                                _menuSetupGroupView = null;
                            }

                            if (_setupMainView != null)
                            {
                                _setupMainView.Dispose();
                                _setupMainView = null;
                            }

                            if (_menuDispVerView != null)
                            {
                                _menuDispVerView.Dispose();
                                _menuDispVerView = null;
                            }

                            if (_recorderSetMainView != null)
                            {
                                _recorderSetMainView.Dispose();
                                _recorderSetMainView = null;
                            }

						_recProp = null;
						_dataFileCtrl = null;
						_recorderSetMainModel = null;
						_menuIDMapDic = null;
                        _propTabData = null;
                        // These two fields are static, so disposing any one controller clears the
                        // tool thread and the tool paths for every instance.
                        m_otherAppThread = null;
                        m_otherAppPathFiles = null;
					}
				}
			}

        #endregion

        #region イベント処理（メニュー）
        /// <summary>
        /// 左メニュー選択時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickMenuEvent(object sender, EventArgs e)
        {
            // The current tab is validated and stored first. If that fails, the menu does not
            // change and the user stays on the page with the error. The sender must be a Button
            // whose Tag holds an int, or the casts throw. Clicking the button already selected
            // does nothing after the check.
            PropEditorNVEventArgs args = new PropEditorNVEventArgs();
            args.EventID = (int)PropEditorNVMainView.EventIds.EidTabSelecting;
            TabDeselecting(ref args);
            if (args.ResultBool == false)
            {
                return;
            }

            // メニューが呼び出した子画面に紐づいているタブのインデックスを切り替える
            int index = (int)((Button)sender).Tag;

            if (_currentMenuIndex != index)
            {
                _currentMenuIndex = index;

                // 左メニュー切り替え
                _menuSetupGroupView.ChangeMenuBtnColor(_currentMenuIndex);

                // 対象機種、機種ごとの表示色に基づいて パネル切替
                MakeOneMenuPage(_currentMenuIndex);
            }
        }
        #endregion

        #region イベント処理（下位ビュー→本体ビュー）

        /// <summary>
        /// 子Viewの通知イベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ViewNotificationEvent(object sender, PropEditorNVEventArgs e)
        {
            switch (e.EventID)
            {
                case (int)PropEditorNVMainView.EventIds.EidFormCloseing:      //画面Closeイベント
                    {
                        // The current page is stored silently first. If that fails, isChange stays
                        // true, so the user is asked. The cast needs _dataFileCtrl to be a
                        // DataFileCtrlNv. With no change, result stays No, so _isCancel is set and
                        // nothing is saved. Yes leaves _isCancel false, so ShowDialog saves after
                        // closing. The answer goes back in ResultInt, and the close flag is set
                        // for every answer, Cancel included.
                        DialogResult result = DialogResult.No;
                        bool isChange = true;
                        if (DecidePage())
                        {
                            isChange = ((DataFileCtrlNv)_dataFileCtrl).IsChangeItem(_recProp, _recPropOrigin);
                        }
                        if (isChange)
                        {
                            //「変更したデータを保存しますか？」
                            result = MessageBox.Show(
                                _recorderSetMainModel.GetWord((int)Define.MessageID.MsgSaveData),
                                _recorderSetMainModel.GetWord((int)MasterWordFile.MAPPING_WORD_TM_TITLE),
                                MessageBoxButtons.YesNoCancel,
                                MessageBoxIcon.Question);
                        }
                        if (result == DialogResult.No)  //保存せずに終了、
                        {
                            _isCancel = true;
                        }

                        e.ResultInt = (int)result;
                        _closeFlag = true;
                        break;
                    }
                case (int)PropEditorNVMainView.EventIds.EidFormRedraw:       //画面再描画イベント
                    {
                        TabDeselecting(ref e);
                        break;
                    }
                case (int)PropEditorNVMainView.EventIds.EidFileNew:         //メニューバー「新規設定ファイル」
                {
                    // Loads the template into both the edited and the baseline objects, replacing
                    // all edits, then rebuilds the current menu page. The load result is not
                    // checked; any failure has already shown its message.
                    LoadBinFile(NewSetFilePath);
					
                    MakeOneMenuPage(_currentMenuIndex);

                    break;
                    }
                case (int)PropEditorNVMainView.EventIds.EidFileOpen:        //メニューバー「開くファイル」
                    {
                        // Only validates the chosen file and records its path in OpenFilePath;
                        // nothing is loaded here. ResultBool tells the view whether a valid file
                        // was chosen, and the close flag is cleared.
                        e.ResultBool = OpenAsFile();

                        _closeFlag = false;
                        break;
                    }
                case (int)PropEditorNVMainView.EventIds.EidFileSave:       //メニューバー「保存」
                    {
                        // ResultBool reports whether admin registration and the Save As dialog
                        // were both confirmed, not whether the write succeeded.
                        e.ResultBool = SaveAsFile();
                        if (e.ResultBool)
                        {
                            // Reloading after a successful save makes the baseline equal to what
                            // was written, so a later close does not ask about changes already
                            // saved; after a failed write the edits stay. If Save As was declined,
                            // nothing is written. The current menu page is rebuilt, as after New.
                            if (SaveBinFile(OutPutBinPath))
                            {
                                LoadBinFile(OutPutBinPath);
                            }

                            MakeOneMenuPage(_currentMenuIndex);
                        }
                        
                        break;
                    }
                case (int)PropEditorNVMainView.EventIds.EidToolOtherChang:       //メニューバー「他ツール起動」
                    {
                            // Uses the tool ID that the main view keeps in its static m_otherApp.
                            // The call blocks until the tool exits.
                            RunOtherApplication(PropEditorNVMainView.m_otherApp);
                        break;
                    }
                #region SetupMainView TabChange

                case (int)PropEditorNVMainView.EventIds.EidTabSelecting:        //タブページの変更前
                    // Validates and stores the page about to be left. A false ResultBool tells the
                    // view to keep the current tab.
                    TabDeselecting(ref e);

                    break;
                case (int)PropEditorNVMainView.EventIds.EidTabChanged:          //タブページの変更
                    // Refreshes the newly shown page from _recProp when the page asks for fresh
                    // data.
                    TabChanged(ref e);

                    break;

                #endregion
                #region PageCameraRegistView

                case (int)PropEditorNVMainView.EventIds.EidPAGECAMREG_OPEN_MODAL:       //「登録/編集」ボタン選択イベント
                    {
                        // The editor is filled from _recProp before each opening, so it shows the
                        // current values. Only OK writes the edited camera list into _recProp and
                        // refreshes the list tab; any other result leaves _recProp unchanged. The
                        // refresh casts the current tab to the camera list view, so this event is
                        // handled on the assumption that the list tab is showing.
                        SubWindowView dlg = new SubWindowView((int)ActionMode);

                        //表示するデータの取得
                        PageDataDS inputData = _recorderSetMainModel.GetPageData_PageCameraRegistView(_recProp);
                        _pageCameraRegistView.SetPageData(inputData);

                        //タイトル名をセットして、ビュー情報のセット
                        dlg.SetView(_recorderSetMainModel.GetWord(2251001), _pageCameraRegistView);

                        //OKボタン選択時
                        if (dlg.ShowDialog() != DialogResult.OK)
                        {
                            break;
                        }

                        List<RegistCameraData> returnData = _pageCameraRegistView.GetInputCameraData();
                        _recorderSetMainModel.SetRecPropertiesCam(ref _recProp, returnData);

                        //テーブルのビュを更新する
                        PageCameraRegistListView pcrlv = (PageCameraRegistListView)_setupMainView.GetCurrentTabpage();
                        pcrlv.SetPageData(_recorderSetMainModel.GetPageData_PageCameraRegistListView(_recProp));

                        break;
                    }
                case (int)PropEditorNVMainView.EventIds.EidPAGECAMREG_CAM_COMBOCHANGED:
                    {
                        // ResultInt holds the column index of the changed camera. If the
                        // support-camera lookup finds nothing, Compression stays 0 when the
                        // compression choices are rebuilt. The microphone mode is set from the
                        // same camera index.
                        PageCameraRegistView pagecamv = (PageCameraRegistView)sender;
                        if (pagecamv == null)
                        {
                            break;
                        }

                        //iRowIndexにはColumnsの番号が設定されているの、ビュー内部でRowIndexに変換する。
                        int ColumnIndex = e.ResultInt;
                        int selectCamIndex = pagecamv.GetSelectCamIndex(ColumnIndex);

                        //ビューのCOMPRESSIONのアイテムを更新
                        int Compression = 0;
                        SupportCameraData SelectCam = _recorderSetMainModel.CamData.SearchSupportCam(selectCamIndex);
                        if (SelectCam != null)
                        {
                            Compression = SelectCam.Compression;
                        }

                        PageDataDS returnData = new PageDataDS();
                        PageDataDS.PageDataDTRow rowData = returnData.PageDataDT.NewPageDataDTRow();
                        _recorderSetMainModel.MakeCompressComboData(rowData, Compression, false);
                        pagecamv.ChangeCompressItem(ColumnIndex, rowData);

                        //ビューのマイクロフォンを更新
                        pagecamv.SetMicrophoneMode(ColumnIndex, _recorderSetMainModel.CamData.IsMicrophoneFormIndex(selectCamIndex));
                        break;
                    }
                case (int)PropEditorNVMainView.EventIds.EidPAGECAMREG_BTN_CAM_IPADDRESS_CHANGED:
                    {
                        PageCameraRegistView pagecamv = (PageCameraRegistView)sender;
                        if (pagecamv == null)
                        {
                            break;
                        }

                        //手動入力の場合のみ、チェックを掛ける
                        //　IPアドレスチェック
                        bool bchk = _recorderSetMainModel.CheckRecProperties_CamIPAddress(_recProp, pagecamv.CheckString);
                        if (!bchk)
                        {
                            MessageBox.Show(_recorderSetMainModel.GetWord((uint)MasterWordFile.MES_EDIT_ERROR), _recorderSetMainModel.GetWord((uint)AcDocument.MasterWordFile.MES_INCORRECT), MessageBoxButtons.OK);
                            e.ResultBool = false;
                        }
                        else
                        {
                            if (pagecamv.CheckString.Length <= 0)
                            {
                                MessageBox.Show(_recorderSetMainModel.GetWord((uint)MasterWordFile.MES_EDIT_ERROR), _recorderSetMainModel.GetWord((uint)AcDocument.MasterWordFile.MES_INCORRECT), MessageBoxButtons.OK);
                                e.ResultBool = false;
                            }
                        }

                        break;
                    }
                case (int)PropEditorNVMainView.EventIds.EidPAGECAMREG_BTN_CAM_USERNAME_CHANGED:
                    {
                        PageCameraRegistView pagecamv = (PageCameraRegistView)sender;
                        if (pagecamv == null)
                        {
                            break;
                        }

                        //カメラ編集のみ、チェックを掛ける
                        //　ユーザー名チェック
                        bool bchk = _recorderSetMainModel.CheckRecProperties_CamUserName(_recProp, pagecamv.CheckString);
                        if (!bchk)
                        {
                            MessageBox.Show(_recorderSetMainModel.GetWord((uint)MasterWordFile.MES_EDIT_ERROR), _recorderSetMainModel.GetWord((uint)AcDocument.MasterWordFile.MES_INCORRECT), MessageBoxButtons.OK);
                            e.ResultBool = false;
                        }

                        break;
                    }
                case (int)PropEditorNVMainView.EventIds.EidPAGECAMREG_BTN_CAM_PASSWORD_CHANGED:
                    {
                        PageCameraRegistView pagecamv = (PageCameraRegistView)sender;
                        if (pagecamv == null)
                        {
                            break;
                        }

                        //カメラ編集のみ、チェックを掛ける
                        //　パスワードチェック
                        bool bchk = _recorderSetMainModel.CheckRecProperties_CamPassword(_recProp, pagecamv.CheckString);
                        if (!bchk)
                        {
                            MessageBox.Show(_recorderSetMainModel.GetWord((uint)MasterWordFile.MES_EDIT_ERROR), _recorderSetMainModel.GetWord((uint)AcDocument.MasterWordFile.MES_INCORRECT), MessageBoxButtons.OK);
                            e.ResultBool = false;
                        }

                        break;
                    }
                case (int)PropEditorNVMainView.EventIds.EidPAGECAMREG_TEXT_CAM_HTTPPORTNUM_CHANGED:
                    {
                        PageCameraRegistView pagecamv = (PageCameraRegistView)sender;
                        if (pagecamv == null)
                        {
                            break;
                        }

                        //カメラ編集のみ、チェックを掛ける
                        //　HTTPポート番
                        bool bchk = _recorderSetMainModel.CheckRecProperties_CamPortNo(_recProp, pagecamv.CheckString);
                        if (!bchk)
                        {
                            MessageBox.Show(_recorderSetMainModel.GetWord((uint)MasterWordFile.MES_EDIT_ERROR), _recorderSetMainModel.GetWord((uint)AcDocument.MasterWordFile.MES_INCORRECT), MessageBoxButtons.OK);
                            e.ResultBool = false;
                        }

                        break;
                    }

                case (int)PropEditorNVMainView.EventIds.EidPAGECAMREG_TEXT_CAM_RTSPPORTNUM_CHANGED:
                    {
                        PageCameraRegistView pagecamv = (PageCameraRegistView)sender;
                        if (pagecamv == null)
                        {
                            break;
                        }

                        //カメラ編集のみ、チェックを掛ける
                        //　RTSPポート番
                        bool bchk = _recorderSetMainModel.CheckRecProperties_CamPortNo(_recProp, pagecamv.CheckString);
                        if (!bchk)
                        {
                            if (pagecamv.CheckString.Length > 0)
                            {
                                MessageBox.Show(_recorderSetMainModel.GetWord((uint)MasterWordFile.MES_EDIT_ERROR), _recorderSetMainModel.GetWord((uint)AcDocument.MasterWordFile.MES_INCORRECT), MessageBoxButtons.OK);
                            }
                            e.ResultBool = false;
                        }

                        break;
                    }

                #endregion
                #region PageRecordingSettingView
                case (int)PropEditorNVMainView.EventIds.EidPAGECAMREG_OPEN_MODAL_RECORDING:       //録画設定の「登録/編集」ボタン選択イベント
                    {
                        // Follows the same flow as the camera editor: fill from _recProp, open
                        // modally, and only on OK write the entries back and refresh the list tab,
                        // which is cast from the current tab.
                        SubWindowView dlg = new SubWindowView((int)ActionMode);

                        //表示するデータの取得
                        PageDataDS inputData = _recorderSetMainModel.GetPageData_PageRecordingSettingView(_recProp);
                        _pageRecordingSettingView.SetPageData(inputData);

                        //タイトル名をセットして、ビュー情報のセット
                        dlg.SetView(_recorderSetMainModel.GetWord(4000170), _pageRecordingSettingView);

                        //OKボタン選択時
                        if (dlg.ShowDialog() != DialogResult.OK)
                        {
                            break;
                        }

                        //返り値処理
                        List<RecordingSettingData> recordingSettingData = _pageRecordingSettingView.GetInputCameraData();
                        _recorderSetMainModel.SetRecPropertiesRecordingSetting(ref _recProp, recordingSettingData);

                        //テーブルのビュを更新する
                        PageRecordingSettingListView pcrlv = (PageRecordingSettingListView)_setupMainView.GetCurrentTabpage();
                        pcrlv.SetPageData(_recorderSetMainModel.GetPageData_PageRecordingSettingListView(_recProp));

                        break;
                    }
                case (int)PropEditorNVMainView.EventIds.EidPAGERECORDINGSETTING_RESOLUTION_CHANGED:
                    {
                        PageRecordingSettingView pagecamv = (PageRecordingSettingView)sender;
                        if (pagecamv == null)
                        {
                            break;
                        }

                        //iRowIndexにはColumnsの番号が設定されているの、ビュー内部でRowIndexに変換する。
                        int ColumnIndex = e.ResultInt;
                        // ResultInt is the column index, and the rate choices are rebuilt for the
                        // new resolution. If MakeRateComboData returns false, the view's rate
                        // items are left as they were.
                        var changedResolution = pagecamv.ChangeResolution;

                        //ビューのレートのアイテムを更新
                        PageDataDS returnData = new PageDataDS();
                        PageDataDS.PageDataDTRow rowData = returnData.PageDataDT.NewPageDataDTRow();
                        if (!_recorderSetMainModel.MakeRateComboData(ColumnIndex, changedResolution, rowData, _recProp))
                        {
                            break;
                        }
                        pagecamv.ChangeRateItem(ColumnIndex, rowData);

                        break;
                    }
                #endregion

                #region PageEventSetupView

                //アラーム出力モード
                case (int)PropEditorNVMainView.EventIds.EidPAGEEVNET_ALARM_OUTPUT_MODE_CHANGED:
                    {
                        int channel = e.ResultInt;
                        // ResultInt is the zero-based channel; the message shows it
                        // one-based, so 0 appears as 1.
                        bool result = _recorderSetMainModel.CheckRecProperties_AlarmMode(_recProp, channel);
                        // ResultBool is set only when the check fails, so on success it keeps
                        // whatever value the view passed in.
                        if (!result)
                        {
                            MessageBox.Show(string.Format(_recorderSetMainModel.GetWord((int)MasterWordFile.MES_OTHERDEVICE_ERROR), channel + 1), _recorderSetMainModel.GetWord((int)MasterWordFile.MES_INCORRECT), MessageBoxButtons.OK);
                            e.ResultBool = false;
                        }
                    }
                    break;

                //ベストショット条件
                case (int)PropEditorNVMainView.EventIds.EidPAGEEVNET_BEST_SHOT_COND_CHANGED:
                    {
                        int channel = e.ResultInt;
                        // Here ResultBool is read first, and true means the view wants a warning
                        // shown. It is then overwritten with the check result in every case. For
                        // example, true with a failed check shows the message and returns false,
                        // while false with a failed check returns false silently.
                        bool result = _recorderSetMainModel.CheckRecProperties_BestShot(_recProp, channel);
                        if (!result)
                        {
                            if (e.ResultBool)
                            {
                                //ビューチェンジできない時はメッセージ
                                MessageBox.Show(string.Format(_recorderSetMainModel.GetWord((int)MasterWordFile.MES_OTHERDEVICE_ERROR), channel + 1), _recorderSetMainModel.GetWord((int)MasterWordFile.MES_INCORRECT), MessageBoxButtons.OK);
                            }
                        }
                        e.ResultBool = result;
                    }
                    break;

                //Uni-S連動設定
                case (int)PropEditorNVMainView.EventIds.EidPAGEEVNET_EIDUNIS_CHANGED:
                    {
                        int channel = e.ResultInt;
                        // The check result goes straight back in ResultBool, with no message in
                        // either case.
                        e.ResultBool = _recorderSetMainModel.CheckRecProperties_BestShot_UniS(_recProp, channel);
                    }
                    break;

                #endregion

            }
        }

        /// <summary>
        /// タブページを違うのに変更する前に行う処理
        /// </summary>
        /// <param name="args"></param>
        private void TabDeselecting(ref PropEditorNVEventArgs args)
        {
            // With no current page, the method returns without touching ResultBool. Unreadable
            // page data sets ResultBool false and shows a message: the first admin info text on
            // the admin page, otherwise the page's own error or the generic error. Data that fails
            // the model check shows the generic error, moves focus and sets ResultBool false. Only
            // when both pass are the values stored into _recProp.
            PageBaseView pageView = _setupMainView.GetCurrentTabpage();
            if (pageView == null)
            {
                return;
            }

            //データエラーチェック
            PageDataDS retdata = new PageDataDS();
            if (!pageView.GetPageData(ref retdata))
            {
                if (pageView is PageUserAdminSetupView )
                {
                    MessageBox.Show(
                        _recorderSetMainModel.GetWord((int)WordIds.AdminRegiView_Info1),
                        _recorderSetMainModel.GetWord((int)MasterWordFile.MAPPING_WORD_TITTLE_INFO),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }
                else
                {
                    // ErrMessage_GetPageData must not be null, since its Length is read.
                    if (pageView.ErrMessage_GetPageData.Length <= 0)
                    {
                        //「正しい値を入力してください。」
                        MessageBox.Show(_recorderSetMainModel.GetWord((uint)MasterWordFile.MES_EDIT_ERROR), _recorderSetMainModel.GetWord((uint)AcDocument.MasterWordFile.MES_INCORRECT), MessageBoxButtons.OK);
                    }
                    else
                    {
                        MessageBox.Show(pageView.ErrMessage_GetPageData, _recorderSetMainModel.GetWord((uint)AcDocument.MasterWordFile.MES_INCORRECT), MessageBoxButtons.OK);
                    }
                }
                args.ResultBool = false;
                return;
            }

            //入力エラーチェック
            int retFocus = 0;
            if (!_recorderSetMainModel.CheckRecProperties(_recProp, retdata, ref retFocus))
            {
                MessageBox.Show(_recorderSetMainModel.GetWord((uint)MasterWordFile.MES_EDIT_ERROR), _recorderSetMainModel.GetWord((uint)AcDocument.MasterWordFile.MES_INCORRECT), MessageBoxButtons.OK);
                args.ResultBool = false;
                // Focus goes to the index the model check wrote into retFocus, which starts at 0.
                pageView.SetFocus(retFocus);
                return;
            }

            //設定を退避
            _recorderSetMainModel.SetRecProperties(ref _recProp, retdata);
        }

        /// <summary>
        /// タブページの変更処理
        /// </summary>
        /// <param name="args"></param>
        private void TabChanged(ref PropEditorNVEventArgs args)
        {
            // Only pages whose RemakePageData returns true are refilled; others keep the data they
            // got when created. The loop scans every entry and rebuilds from the one whose key
            // equals the Tag.
            PageBaseView pageView = _setupMainView.GetCurrentTabpage();
            if (pageView == null)
            {
                return;
            }

            //データの再作成が必要な時に更新
            if (pageView.RemakePageData())
            {
                // Entries are matched by the tab ID that MakeTabPage kept in the page's Tag, so
                // each ScheduleCtrl tab gets its own schedule builder only.
                foreach (var pageInfo in _propTabData)
                {
                    // Equals compares the int key with the boxed Tag, so it matches only when Tag
                    // holds an int equal to the key, as MakeTabPage stores it.
                    if (!pageInfo.Key.Equals(pageView.Tag))
                    {
                        continue;
                    }

                    //新規に取得
                    pageView.SetPageData(pageInfo.Value.MakeDS(_recProp));
                }
            }
        }
        #endregion
        
        /// <summary>
        /// 機種に応じた設定プロパティを生成する
        /// </summary>
        /// <param name="propObj"></param>
        private void CreateNewRecProperties(ref RecProperties propObj)
        {
            // Maps the recorder type and version to a property class and sets the static camera
            // count, face count and enhanced-security flag. It then creates the object and writes
            // the two counts into it. Any type other than NV300 takes the NV250 branch. A version
            // with no case leaves propObj null, while the static values are still assigned.
            Type infoType = null;

            //機種によりアクセスレイヤを選択して生成する
            propObj = null;
            if (_recType == Define.NvRecType.NV300)
            {
                switch (_recVersion)
                {
                    // Each group of cases shares one property class. The NV250 branch maps the
                    // same version values to other classes; for example, Nv3V121 uses V12x here
                    // but V13x for NV250.
                    case Define.NvRecVersion.Nv3V102:    //NV300V102   NV30.10.02.xx V102の最初期はV103と同じ内容
                    case Define.NvRecVersion.Nv3V103:    //NV300V103   NV30.10.03.xx
                        infoType = typeof(AcDocument.RecPropertiesNv3V10x);
                        break;
                    case Define.NvRecVersion.Nv3V110:    //NV300V110   NV30.11.00.xx
                        infoType = typeof(AcDocument.RecPropertiesNv3V11x);
                        break;
                    case Define.NvRecVersion.Nv3V120:    //NV300V120   NV30.12.00.xx
                    case Define.NvRecVersion.Nv3V121:    //NV300V121   NV30.12.01.xx
                        infoType = typeof(AcDocument.RecPropertiesNv3V12x);
                        break;
                    case Define.NvRecVersion.Nv3V130:    //NV300V130   NV30.13.00.xx
                        infoType = typeof(AcDocument.RecPropertiesNv3V13x);
                        break;
                    case Define.NvRecVersion.Nv3V140:    //NV300V140   NV30.14.00.xx
                    case Define.NvRecVersion.Nv3V150:    //NV300V150   NV30.15.00.xx
						infoType = typeof(AcDocument.RecPropertiesNv3V14x);
                        break;
                    case Define.NvRecVersion.Nv3V160:    //NV300V160   NV30.16.00.xx
                        infoType = typeof(AcDocument.RecPropertiesNv3V16x);
                        break;
                    case Define.NvRecVersion.Nv3V170:    //NV300V170   NV30.17.00.xx
                    case Define.NvRecVersion.Nv3V180:    //NV300V180   NV30.18.00.xx
                    case Define.NvRecVersion.Nv3V190:    //NV300V190   NV30.19.00.xx
                    case Define.NvRecVersion.Nv3V200:    //NV300V200   NV30.20.00.xx
                    case Define.NvRecVersion.Nv3V210:    //NV300V210   NV30.21.00.xx
                    case Define.NvRecVersion.Nv3V220:    //NV300V220   NV30.22.00.xx
                    case Define.NvRecVersion.Nv3V230:    //NV300V230   NV30.23.00.xx
                        infoType = typeof(AcDocument.RecPropertiesNv3V17x);
                        break;
                }

                // Assigned before the object exists, because SetValue below copies these static
                // values into it. NV300 has 32 cameras and 1 face channel, or 2 when Is_130AndOver
                // holds.
                Define.RecCamNum = 32;  // NV30x はカメラ数32のみ
                if (!PropEditorNVMainModel.Is_130AndOver(_recType, _recVersion))
                {
                    Define.RecFaceNum = 1;
                }
                else
                {
                    Define.RecFaceNum = 2;  //v.13以降は顔照合2CHまで
                }

                // The flag is reassigned in both branches, so it never carries over from an
                // earlier controller of another model.
                if (PropEditorNVMainModel.Is_150AndOver(_recType, _recVersion))
                {
                    Define.IsEnhancedSecurity = true;
                }
                else
                {
                    Define.IsEnhancedSecurity = false;
                }
            }
            else
            {
                switch (_recVersion)
                {
                    // Nv3V102 is the only version that uses the separate NV25 V10x class. From
                    // Nv3V103 on, this branch reuses the Nv3 classes, shifted against the NV300
                    // mapping.
                    case Define.NvRecVersion.Nv3V102:   //INS006705
                        infoType = typeof(AcDocument.RecPropertiesNv25V10x);
                        break;
                    case Define.NvRecVersion.Nv3V103:    //NV25V103    NV30.10.03.xx
                    case Define.NvRecVersion.Nv3V110:    //NV25V110    NV30.11.00.xx
						infoType = typeof(AcDocument.RecPropertiesNv3V11x);
                        break;
                    case Define.NvRecVersion.Nv3V120:    //NV25V120    NV30.12.00.xx
                        infoType = typeof(AcDocument.RecPropertiesNv3V12x);
                        break;
                    case Define.NvRecVersion.Nv3V121:    //NV25V121    NV30.12.01.xx
                        infoType = typeof(AcDocument.RecPropertiesNv3V13x);
                        break;
                    case Define.NvRecVersion.Nv3V130:    //NV25V130    NV30.13.00.xx
                    case Define.NvRecVersion.Nv3V140:    //NV25V140    NV30.14.00.xx
						infoType = typeof(AcDocument.RecPropertiesNv3V14x);
                        break;
                    case Define.NvRecVersion.Nv3V150:    //NV25V150    NV30.15.00.xx
                    case Define.NvRecVersion.Nv3V160:    //NV25V160    NV30.16.00.xx
                        infoType = typeof(AcDocument.RecPropertiesNv3V16x);
                        break;
                    case Define.NvRecVersion.Nv3V170:    //NV25V170    NV30.17.00.xx
                    case Define.NvRecVersion.Nv3V180:    //NV25V180    NV30.18.00.xx
                    case Define.NvRecVersion.Nv3V190:    //NV25V190    NV30.19.00.xx
                    case Define.NvRecVersion.Nv3V200:    //NV25V200    NV30.20.00.xx
                    case Define.NvRecVersion.Nv3V210:    //NV25V210    NV30.21.00.xx
                    case Define.NvRecVersion.Nv3V220:    //NV25V220    NV30.22.00.xx
                    case Define.NvRecVersion.Nv3V230:    //NV25V230    NV30.23.00.xx
                        infoType = typeof(AcDocument.RecPropertiesNv3V17x);
                        break;
                }

                // NV250 always gets 24 cameras and 1 face channel, whatever the version.
                Define.RecCamNum = 24;  // NV25x はカメラ数24
                Define.RecFaceNum = 1;  // NV25x は顔照合1CH
                if (PropEditorNVMainModel.Is_150AndOver(_recType, _recVersion))
                {
                    Define.IsEnhancedSecurity = true;
                }
                else
                {
                    Define.IsEnhancedSecurity = false;
                }
            }

            if (infoType != null)
            {
                // The instance comes from its parameterless constructor. InitFuncs(true) runs
                // before the two model values are set, and the counts written are the static ones
                // just assigned, for example 32 and 2 for an NV300 where Is_130AndOver holds.
                propObj = (AcDocument.RecProperties)Activator.CreateInstance(infoType);
                propObj.InitFuncs(true);
				
                // モデルにより変わるパラメーターを設定する
                propObj.SetValue((uint)Define.DEFMODELPARAMETER.MODEL_VALUE_CAM_QTY, Define.RecCamNum);    //  機種によるカメラチャンネル数
                propObj.SetValue((uint)Define.DEFMODELPARAMETER.MODEL_VALUE_FACE_MAXQTY, Define.RecFaceNum);    //  顔照合数
            }
        }

        /// <summary>
        /// 機種にあわせてファイルのフォーマットが異なるので切り替える
        /// </summary>
        /// <param name="fileCtrl"></param>
        private void CreateNewDataFileCtrl(ref DataFileCtrl fileCtrl)
        {
            //機種によりアクセスレイヤを選択して生成する
            fileCtrl = null;
            // Picks the file-format class by type and version. For NV300, every version from
            // Nv3V140 to Nv3V230 shares DataFileNv30v14x. A version with no case leaves fileCtrl
            // null. LoadBinFile, SaveBinFile and the close handler all call through this
            // controller, so they need it non-null.
            if (_recType == Define.NvRecType.NV300)
            {
                switch (_recVersion)
                {
                    case Define.NvRecVersion.Nv3V102:    //NV30.10.02.xx V102の最初期はV103と同じ内容
                    case Define.NvRecVersion.Nv3V103:    //NV30.10.03.xx
                        fileCtrl = new DataFileNv30v10x();
                        break;
                    case Define.NvRecVersion.Nv3V110:    //NV30.11.00.xx
                        fileCtrl = new DataFileNv30v11x();
                        break;
                    case Define.NvRecVersion.Nv3V120:	// NV30.12.00.xx
					case Define.NvRecVersion.Nv3V121:    // NV30.12.01.xx
						fileCtrl = new DataFileNv30v12x();
                        break;
					case Define.NvRecVersion.Nv3V130:    // NV30.13.00.xx
						fileCtrl = new DataFileNv30v13x();
                        break;
					case Define.NvRecVersion.Nv3V140:    // NV30.14.00.xx
					case Define.NvRecVersion.Nv3V150:    // NV30.15.00.xx
					case Define.NvRecVersion.Nv3V160:    // NV30.16.00.xx
					case Define.NvRecVersion.Nv3V170:    // NV30.17.00.xx
					case Define.NvRecVersion.Nv3V180:    // NV30.18.00.xx
					case Define.NvRecVersion.Nv3V190:    // NV30.19.00.xx
					case Define.NvRecVersion.Nv3V200:    // NV30.20.00.xx
					case Define.NvRecVersion.Nv3V210:    // NV30.21.00.xx
					case Define.NvRecVersion.Nv3V220:    // NV30.22.00.xx
					case Define.NvRecVersion.Nv3V230:    // NV30.23.00.xx
						fileCtrl = new DataFileNv30v14x();
						break;
				}
            }
            else
            {
                // Any type other than NV300 uses the NV25 classes. Here, every version from
                // Nv3V130 on shares DataFileNv25v14x, while NV300 starts sharing one class only at
                // Nv3V140.
                switch (_recVersion)
                {
                    case Define.NvRecVersion.Nv3V102:
                        fileCtrl = new DataFileNv25v10x();
                        break;
                    case Define.NvRecVersion.Nv3V103:    //    NV30.10.03.xx
                    case Define.NvRecVersion.Nv3V110:    //    NV30.11.00.xx
						fileCtrl = new DataFileNv25v11x();
                        break;
                    case Define.NvRecVersion.Nv3V120:	// NV30.12.00.xx
						fileCtrl = new DataFileNv25v12x();
                        break;
					case Define.NvRecVersion.Nv3V121:    // NV30.12.01.xx
						fileCtrl = new DataFileNv25v13x();
                        break;
					case Define.NvRecVersion.Nv3V130:    // NV30.13.00.xx
					case Define.NvRecVersion.Nv3V140:	// NV30.14.01.xx
					case Define.NvRecVersion.Nv3V150:	// NV30.15.01.xx
					case Define.NvRecVersion.Nv3V160:    // NV30.16.00.xx
					case Define.NvRecVersion.Nv3V170:    // NV30.17.00.xx
					case Define.NvRecVersion.Nv3V180:    // NV30.18.00.xx
					case Define.NvRecVersion.Nv3V190:    // NV30.19.00.xx
					case Define.NvRecVersion.Nv3V200:    // NV30.20.00.xx
					case Define.NvRecVersion.Nv3V210:    // NV30.21.00.xx
					case Define.NvRecVersion.Nv3V220:    // NV30.22.00.xx
					case Define.NvRecVersion.Nv3V230:    // NV30.23.00.xx
						fileCtrl = new DataFileNv25v14x();
						break;
				}
            }
        }
        #endregion
        #endregion
    }
}
