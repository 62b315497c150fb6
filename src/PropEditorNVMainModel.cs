/*
 * Loads localized wording and font settings into shared state, builds an in-memory database from
 * two script files under the data path, and holds camera model data for later lookups. Its
 * validation methods pass editor values to RecProperties checks keyed by numeric kinds and treat
 * any nonzero return as a failure. CheckRecProperties walks the page-data rows, maps each known
 * item ID to a kind, and stops at the first failing row, reporting that row's ID. The
 * channel-based checks read a channel's selected camera type through kind 488, convert it with the
 * camera data, and treat a zero at any step as failure. The constructor prepares wording before
 * anything else, because GetWord and the font settings read from SharedInstance.Wording.
 */
using System;
using System.Windows.Forms;

using Lorvolin.Bus.AdminConsole.dbAccess;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcFileIO;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// PropEditorNVのModelクラス
    /// </summary>
    public partial class PropEditorNVMainModel
    {
        /// <summary>DB</summary>
        private DBAccess _objDB;
        /// <summary>カメラデータ</summary>
        private PropEditorCameraData _camData;

        /// <summary>文言コントロール</summary>
        private WordingCtrl WordCtrl
        {
            // The shared instance is read on every access, so when SetupWordEnvironment replaces
            // SharedInstance.Wording, this model and any other code using it see the new language
            // at once.
            get { return SharedInstance.Wording; }
        }

        /// <summary>DB</summary>
        public DBAccess ObjDB
        {
            get { return _objDB; }
        }

        /// <summary>カメラデータ</summary>
        public PropEditorCameraData CamData
        {
            get { return _camData; }
        }

        /// <summary>記録形態</summary>
        public Define.NvRecType RecType;

        /// <summary>記録形態</summary>
        public Define.NvRecVersion RecVersion;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PropEditorNVMainModel()
        {
            // Language 0 is loaded only when no shared wording exists yet, so a wording set up
            // earlier, in any language, is reused and not reloaded.
            if (WordCtrl == null)
            {
                //default setting
                SetupWordEnvironment(0);
            }

            // Each model gets its own in-memory database. The create script runs before the insert
            // script because the inserts need the tables to exist. The casts hold because the
            // field was just assigned a DBMemAccess.
            _objDB = new DBMemAccess();
            ((DBMemAccess)_objDB).ExecFromFile(System.IO.Path.Combine(SharedInstance.DataPath, Define.DBCreate));
            ((DBMemAccess)_objDB).ExecFromFile(System.IO.Path.Combine(SharedInstance.DataPath, Define.DBInsert));

            // The channel checks below reach this camera data through CamData.
            _camData = new PropEditorCameraData();
        }

        /// <summary>
		/// 文言を取得
		/// </summary>
        /// <param name="wordID">文言番号</param>
        /// <returns>文言</returns>
		public string GetWord(int wordID)
        {
            // Only delegates to the shared wording object, so it depends on that object having
            // been set up by the constructor or SetupWordEnvironment.
            return WordCtrl.GetWord(wordID);
        }

        /// <summary>
        /// 文言を取得
        /// </summary>
        /// <param name="wordID">文言番号</param>
        /// <returns>文言</returns>
        public string GetWord(uint wordID)
        {
            // The cast does not range-check, so in the default unchecked context a value above
            // int.MaxValue wraps to a negative ID; for example 4294967295 becomes -1.
            return WordCtrl.GetWord((int)wordID);
        }

        /// <summary>
        /// 文言環境設定処理
        /// </summary>
        /// <param name="nLangID">言語ID</param>
        public void SetupWordEnvironment(int nLangID)
        {
            // A new shared wording object replaces the old one, so every reader of
            // SharedInstance.Wording switches to nLangID, not just this model.
            SharedInstance.Wording = new WordingCtrl();
            // All three word files are loaded together for the same language, in the order listed.
            string[] arrWordFileName = new string[]
            {
                System.IO.Path.Combine(SharedInstance.DataPath, "words_Common.csv"),
                System.IO.Path.Combine(SharedInstance.DataPath, "words_prop_editor.csv"),
                System.IO.Path.Combine(SharedInstance.DataPath, "words_PSICT.csv")
            };
            WordCtrl.LoadFile(nLangID, arrWordFileName);

            // The standard font face and size are stored as wording entries, so they follow the
            // selected language.
            SharedInstance.StdFontFaceName = WordCtrl.GetWord(110000000);
            try
            {
                // The size entry is parsed as text; "12" gives 12f, while text that is not a
                // number throws and lands in one of the handlers below.
                SharedInstance.StdFontSize = Convert.ToSingle(WordCtrl.GetWord(110000001));
            }
            catch (System.InvalidCastException)
            {
                // When the size entry is not usable, a fixed size of 13 is stored so that
                // StdFontSize always gets a value.
                SharedInstance.StdFontSize = 13f;
            }
            catch (System.Exception)
            {
                // This handler catches any other exception, such as a FormatException for
                // non-numeric text, and uses the same 13 fallback.
                SharedInstance.StdFontSize = 13f;
            }
        }

        /// <summary>
        /// 記録プロパティ属性チェックの為の呼出インタフェース
        /// </summary>
        /// <param name="recProp">レコーディングプロパティクラス</param>
        /// <param name="pageDataDS">項目情報ＤＳ</param>
        /// <param name="errItemID">エラー項目ID</param>
        /// <returns>成功:true / 失敗:false</returns>
        public bool CheckRecProperties(RecProperties recProp, PageDataDS pageDataDS, ref int errItemID)
        {
            // The flag starts true, so an empty table, or rows whose ItemID matches no case, pass
            // validation.
            bool bRet = true;                   //判定フラグ
            //項目情報DT分ループ
            foreach (PageDataDS.PageDataDTRow row in pageDataDS.PageDataDT.Rows)
            {
                // The value is reset to empty for each row, so a DBNull cell in the string cases
                // is checked as an empty string and no earlier row's value carries over.
                string _wkValue = string.Empty; //値
                //項目ID判定
                switch (row.ItemID)
                {
                    //------------------------カメラ共通画面----------------------------
                    #region カメラ共通画面
                    //カメラ号機番号
                    case 169:
                        // Unlike the string cases, this one has no DBNull guard. The cell must
                        // hold a boxed Int32, which is converted to text before checking; for
                        // example 3 becomes "3".
                        _wkValue = ((Int32)row.Value).ToString();
                        // The kind comes from GetKind_RECEvtEvntCommSiteAlmPortNv3 and is not a
                        // fixed number like the other cases.
                        if (recProp.CheckValue(GetKind_RECEvtEvntCommSiteAlmPortNv3(), _wkValue) != 0)
                        {
                            // errItemID is written only on failure. If every row passes, the
                            // caller's value is left unchanged, so the caller should read it only
                            // after a false result.
                            errItemID = row.ItemID;
                            bRet = false;
                        }
                        break;
                    #endregion
                    //------------------------カメラ機種ごとの画面（ユーザー情報系）----------------------------
                    #region カメラ機種ごとの画面（ユーザー情報系）
                    //ニックネーム1
                    case 256:
                    //ニックネーム2
                    case 257:
                    //ニックネーム3
                    case 258:
                    //ニックネーム4
                    case 259:
                    //ニックネーム5
                    case 260:
                    //ニックネーム6
                    case 261:
                    //ニックネーム7
                    case 262:
                    //ニックネーム8
                    case 263:
                        // All eight nickname items fall through to this block and are checked
                        // against the same kind, 632.
                        if (!row.Value.Equals(DBNull.Value)) { _wkValue = (String)row.Value; }
                        if (recProp.CheckValue(632, _wkValue) != 0)
                        {
                            errItemID = row.ItemID;
                            bRet = false;
                        }
                        break;
                    //ユーザー名1
                    case 228:
                        if (!row.Value.Equals(DBNull.Value)) { _wkValue = (String)row.Value; }
                        // The kind comes from KindAdminUser. The password item uses KindAdminPass
                        // in the next case.
                        if (recProp.CheckValue(KindAdminUser, _wkValue) != 0)
                        {
                            errItemID = row.ItemID;
                            bRet = false;
                        }
                        break;
                    //ログインパスワード1
                    case 231:
                        if (!row.Value.Equals(DBNull.Value)) { _wkValue = (String)row.Value; }
                        if (recProp.CheckValue(KindAdminPass, _wkValue) != 0)
                        {
                            errItemID = row.ItemID;
                            bRet = false;
                        }
                        break;
                    //ユーザー名2
                    case 233:
                        if (!row.Value.Equals(DBNull.Value)) { _wkValue = (String)row.Value; }
                        if (recProp.CheckValue(623, _wkValue) != 0)
                        {
                            errItemID = row.ItemID;
                            bRet = false;
                        }
                        break;
                    //ログインパスワード2
                    case 235:
                        if (!row.Value.Equals(DBNull.Value)) { _wkValue = (String)row.Value; }
                        // This item is checked with CheckValueEx instead of CheckValue, but the
                        // result is read the same way: nonzero means failure.
                        if (recProp.CheckValueEx(624, _wkValue) != 0)
                        {
                            errItemID = row.ItemID;
                            bRet = false;
                        }
                        break;
                    //ユーザー名3
                    case 236:
                        if (!row.Value.Equals(DBNull.Value)) { _wkValue = (String)row.Value; }
                        // User name 3 uses CheckValueEx with kind 625.
                        if (recProp.CheckValueEx(625, _wkValue) != 0)
                        {
                            errItemID = row.ItemID;
                            bRet = false;
                        }
                        break;
                    //ログインパスワード3
                    case 237:
                        if (!row.Value.Equals(DBNull.Value)) { _wkValue = (String)row.Value; }
                        if (recProp.CheckValue(626, _wkValue) != 0)
                        {
                            errItemID = row.ItemID;
                            bRet = false;
                        }
                        break;
                    //ユーザー名4
                    case 240:
                    //ユーザー名5
                    case 243:
                    //ユーザー名6
                    case 246:
                    //ユーザー名7
                    case 249:
                        // User names 4 to 7 fall through to this block and share kind 627.
                        if (!row.Value.Equals(DBNull.Value)) { _wkValue = (String)row.Value; }
                        if (recProp.CheckValue(627, _wkValue) != 0)
                        {
                            errItemID = row.ItemID;
                            bRet = false;
                        }
                        break;
                    //コメント表示位置X
                    case 266:
                        // Both display-position items are read as strings, not numbers, and kinds
                        // 634 and 635 are used to check them as text.
                        if (!row.Value.Equals(DBNull.Value)) { _wkValue = (String)row.Value; }
                        if (recProp.CheckValue(634, _wkValue) != 0)
                        {
                            errItemID = row.ItemID;
                            bRet = false;
                        }
                        break;
                    //コメント表示位置Y
                    case 267:
                        if (!row.Value.Equals(DBNull.Value)) { _wkValue = (String)row.Value; }
                        if (recProp.CheckValue(635, _wkValue) != 0)
                        {
                            errItemID = row.ItemID;
                            bRet = false;
                        }
                        break;
                    //ネットワーク起動ログインパス
                    case 269:
                        // The four items from 269 to 272 all use CheckValueEx, each with its own
                        // kind: 636, 638, 639 and 637.
                        if (!row.Value.Equals(DBNull.Value)) { _wkValue = (String)row.Value; }
                        if (recProp.CheckValueEx(636, _wkValue) != 0)
                        {
                            errItemID = row.ItemID;
                            bRet = false;
                        }
                        break;
                    //ネットワーク起動管理者パス
                    case 270:
                        if (!row.Value.Equals(DBNull.Value)) { _wkValue = (String)row.Value; }
                        if (recProp.CheckValueEx(638, _wkValue) != 0)
                        {
                            errItemID = row.ItemID;
                            bRet = false;
                        }
                        break;
                    // Items 271 and 272 are checked the same way as the neighbouring password
                    // items, with kinds 639 and 637.
                    case 271:
                        if (!row.Value.Equals(DBNull.Value)) { _wkValue = (String)row.Value; }
                        if (recProp.CheckValueEx(639, _wkValue) != 0)
                        {
                            errItemID = row.ItemID;
                            bRet = false;
                        }
                        break;
                    case 272:
                        if (!row.Value.Equals(DBNull.Value)) { _wkValue = (String)row.Value; }
                        if (recProp.CheckValueEx(637, _wkValue) != 0)
                        {
                            errItemID = row.ItemID;
                            bRet = false;
                        }
                        break;
                    #endregion
                }

                // もしエラーだった場合はループを抜ける
                if (!bRet) { break; }
            }
            // On failure this is false, and errItemID holds the first failing row's ID; rows after
            // it are not checked.
            return bRet;
        }
        /// <summary>
        /// IPアドレスの記録プロパティ属性チェックの為の呼出インタフェース
        /// </summary>
        /// <param name="recProp">レコーディングプロパティクラス</param>
        /// <param name="value">IPアドレス</param>
        /// <returns>成功:true / 失敗:false</returns>
        public bool CheckRecProperties_CamIPAddress(RecProperties recProp, String value)
        {
            bool bRet = true;                   //判定フラグ

            // Each of these single-value wrappers checks one editor value against one fixed kind.
            // Any nonzero result from CheckValue means failure.
            if (recProp.CheckValue(489, value) != 0)
            {
                //失敗
                bRet = false;
            }
            return bRet;
        }
        /// <summary>
        /// カメラユーザー名の記録プロパティ属性チェックの為の呼出インタフェース
        /// </summary>
        /// <param name="recProp">レコーディングプロパティクラス</param>
        /// <param name="value">カメラユーザー名</param>
        /// <returns>成功:true / 失敗:false</returns>
        public bool CheckRecProperties_CamUserName(RecProperties recProp, String value)
        {
            bool bRet = true;                   //判定フラグ

            // Same pattern as the IP address check, using kind 492 for the camera user name.
            if (recProp.CheckValue(492, value) != 0)
            {
                //失敗
                bRet = false;
            }
            return bRet;
        }
        /// <summary>
        /// カメラパスワードの記録プロパティ属性チェックの為の呼出インタフェース
        /// </summary>
        /// <param name="recProp">レコーディングプロパティクラス</param>
        /// <param name="value">カメラパスワード</param>
        /// <returns>成功:true / 失敗:false</returns>
        public bool CheckRecProperties_CamPassword(RecProperties recProp, String value)
        {
            bool bRet = true;                   //判定フラグ

            // Same pattern, using kind 493 for the camera password.
            if (recProp.CheckValue(493, value) != 0)
            {
                //失敗
                bRet = false;
            }
            return bRet;
        }
        /// <summary>
        /// ポート番号の記録プロパティ属性チェックの為の呼出インタフェース
        /// </summary>
        /// <param name="recProp">レコーディングプロパティクラス</param>
        /// <param name="value">ポート番号</param>
        /// <returns>成功:true / 失敗:false</returns>
        public bool CheckRecProperties_CamPortNo(RecProperties recProp, String value)
        {
            bool bRet = true;                   //判定フラグ

            // Same pattern, using kind 491 for the port number. The port value is passed as a
            // string and is not parsed here.
            if (recProp.CheckValue(491, value) != 0)
            {
                //失敗
                bRet = false;
            }
            return bRet;
        }
        /// <summary>
        /// 通常カメラ記録プロパティ属性チェックの為の呼出インタフェース
        /// </summary>
        /// <param name="recProp">レコーディングプロパティクラス</param>
        /// <param name="ch">チャンネル番号</param>
        /// <returns>成功:true / 失敗:false</returns>
        public bool CheckRecProperties_AlarmMode(RecProperties recProp, int ch)
        {
            bool bRet = true;                   //判定フラグ

            int _selCamTypes = 0;
            // The stored camera type for the channel is read into _selCamTypes. A zero result is
            // treated as meaning no type is selected.
            recProp.GetValue(488, ch, ref _selCamTypes);
            if (_selCamTypes == 0)
            {
                return false;
            }
            // The conversion result is used only to test for zero and is not kept. A nonzero
            // result lets the check pass.
            if (CamData.Convert_NormalCamToFaceCam(_selCamTypes) == 0)
            {
                return false;
            }

            // bRet is never changed in this method, so reaching this line always returns true.
            return bRet;
        }
        /// <summary>
        /// Best Shot Control記録プロパティ属性チェックの為の呼出インタフェース
        /// </summary>
        /// <param name="recProp">レコーディングプロパティクラス</param>
        /// <param name="ch">チャンネル番号</param>
        /// <returns>成功:true / 失敗:false</returns>
        public bool CheckRecProperties_BestShot(RecProperties recProp, int ch)
        {
            bool bRet = true;                   //判定フラグ

            //選択機種をＩＤで取得
            int _selCamTypes = 0;
            recProp.GetValue(488, ch, ref _selCamTypes);
            if (_selCamTypes == 0)
            {
                return false;
            }
            // Unlike the alarm-mode check, the converted type is kept here, because it is the key
            // for the camera data lookup below.
            _selCamTypes = CamData.Convert_NormalCamToFaceCam(_selCamTypes);
            if (_selCamTypes == 0)
            {
                return false;
            }
            // Any nonzero BestShot value passes. For example, both 1 and 2 reach the true return.
            if (CamData.SearchCameraData(_selCamTypes).BestShot == 0)
            {
                return false;
            }

            return bRet;
        }

        /// <summary>
        /// Best Shot Control記録プロパティ属性チェックの為の呼出インタフェース
        /// </summary>
        /// <param name="recProp">レコーディングプロパティクラス</param>
        /// <param name="ch">チャンネル番号</param>
        /// <returns>成功:true / 失敗:false</returns>
        public bool CheckRecProperties_BestShot_UniS(RecProperties recProp, int ch)
        {
            //選択機種をＩＤで取得
            int _selCamTypes = 0;
            recProp.GetValue(488, ch, ref _selCamTypes);
            if (_selCamTypes == 0)
            {
                return false;
            }
            _selCamTypes = CamData.Convert_NormalCamToFaceCam(_selCamTypes);
            if (_selCamTypes == 0)
            {
                return false;
            }
            // This check is stricter than CheckRecProperties_BestShot: only BestShot equal to 1
            // returns true, so a value of 2 passes the other check but fails here.
            if (CamData.SearchCameraData(_selCamTypes).BestShot == 1)
            {
                return true;
            }

            // A zero selection, a zero conversion, or any BestShot value other than 1 ends with
            // false.
            return false;
        }
    }
}
