/*
 * Copies the property editor's page data into a recorder's RecProperties and prepares per-channel
 * camera settings. SetRecProperties walks the page-data rows once. It writes each recognised item
 * straight into recProp slots and buffers the terminal, site, command and face alarm rows. After
 * the loop it expands those buffers into per-channel record and preset values and converts camera
 * models between face and normal types. SetRecPropertiesCam first completes each registered camera
 * entry with model-derived defaults, then writes connection data into the per-channel slots,
 * pushing recording settings only when the model changes. SetRecProperties also reads RecType and
 * RecVersion through Is_130AndOver for the face-alarm slots.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcCommon;
namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    public partial class PropEditorNVMainModel
    {
        /// <summary>
        /// 録画機DSにデータを格納
        /// </summary>
        /// <param name="recProp">録画機DS</param>
        /// <param name="pageDataDS">ページデータDS</param>
        public void SetRecProperties(ref RecProperties recProp, PageDataDS pageDataDS)
        {
            // Each row is dispatched by its ItemID to one or more RecProperties slots. The flags
            // below, and the face flag further down, record whether rows 136, 145, 153 and 159
            // were seen. Those tables are expanded only after every row has been read, so their
            // companion rows may appear in any order in the table.
            bool setEventData_Trm = false;          //発報収録アラーム
            bool setEventData_Site = false;         //発報サイトアラーム
            bool setEventData_Cmd = false;          //発報コマンドアラーム
            // The terminal, site and command alarm rows each write into their own buffers: 9
            // entries for terminal, Define.RecCamNum for site, 128 for command.
            int[] nos = new int[1];
            // These length-1 arrays are replaced by the cases that read them. The expansion after
            // the loop indexes them up to 8, Define.RecCamNum - 1 or 127, so each companion row
            // has to be present whenever its table's flag is set.
            int[] regCamNos = new int[1];
            int[] alrmOutNos = new int[1];
            int[] alrmInNos = new int[1];
            int[] siteNos = new int[1], siteRegCamNos = new int[1], siteAlrmOutNos = new int[1];
            int[] cmdNos = new int[1], cmdRegCamNos = new int[1], cmdAlrmOutNos = new int[1];
            // fcamUseFlgs, faceAlrmOutNos and flgs are later assigned the row's own arrays by
            // reference, so their lengths come from the page data; the loops read only as many
            // entries as their bounds name.
            bool[] fcamUseFlgs = new bool[Define.RecFaceNum];
            int[] faceAlrmOutNos = new int[Define.RecFaceNum];
            bool[] flgs = new bool[Define.RecCamNum];
            // resolList, addList, portList, userList, passList and autoAdjs are likewise
            // reassigned to the row's own list objects before any of them is indexed, so the
            // initial empty lists are never read.
            List<int> resolList = new List<int>() { };
            List<string> addList = new List<string>();
            List<string> portList = new List<string>() { };
            List<int> userList = new List<int>() { };
            List<int> passList = new List<int>() { };
            // Scratch integer reused by several cases and by every expansion after the loop; no
            // value is carried from one use to the next.
            int tmpNum;
            // Holds the model id read back from slot 488 during the face-camera conversion.
            int camModelId = 0;
            List<bool> autoAdjs = new List<bool>();     //自動調整設定内容バッファ
            // Used the same way as the three alarm flags: set by row 159 and checked after the
            // loop.
            bool setEventData_Fce = false;      // 発報顔認証アラーム

            // Every case casts or unboxes row.Value directly. A row whose Value has another type
            // throws InvalidCastException and stops the copy part-way, leaving the earlier writes
            // in recProp.
            foreach (PageDataDS.PageDataDTRow row in pageDataDS.PageDataDT.Rows)
            {
                // An ItemID with no matching case falls out of the switch without touching
                // recProp.
                int itemId = row.ItemID;
                switch (itemId)
                {
                    //基本設定
                    case 2: recProp.SetValue(20, (int)row.Value); break;
                    case 3: recProp.SetValue(22, (int)row.Value); break;
                    case 5: recProp.SetValue(441, (int)row.Value); break;
                    case 6: recProp.SetValue(483, (bool)row.Value); break;
                    case 40: recProp.SetValue(461, (int)row.Value); break;
                    

                    //スケジュールサマリー
                    //　画質
                    case 9: recProp.SetValue(26, (int)row.Value); break;

                    //録画動作確認画面
                    //　解像度上限制限
                    case 18:                            //[通常]カメラ1
                        // Each resolution case copies exactly the first 10 entries of the row's
                        // list into one indexed slot. A list shorter than 10 throws
                        // ArgumentOutOfRangeException, and extra entries are ignored. The slot
                        // order does not follow the camera order: camera 1 normal goes to 28,
                        // camera 3 normal to 27.
                        resolList = ((List<int>)row.Value);
                        for (int i = 0; i < 10; i++)
                        {
                            recProp.SetValue(28, i, resolList[i]);
                        }
                        break;
                    case 19:                            //[高画質]カメラ1
                        resolList = ((List<int>)row.Value);
                        for (int i = 0; i < 10; i++)
                        {
                            recProp.SetValue(33, i, resolList[i]);
                        }
                        break;
                    case 20:                            //[通常]カメラ2
                        resolList = ((List<int>)row.Value);
                        for (int i = 0; i < 10; i++)
                        {
                            recProp.SetValue(29, i, resolList[i]);
                        }
                        break;
                    case 21:                            //[高画質]カメラ2
                        resolList = ((List<int>)row.Value);
                        for (int i = 0; i < 10; i++)
                        {
                            recProp.SetValue(34, i, resolList[i]);
                        }
                        break;
                    case 22:                            //[通常]カメラ3
                        resolList = ((List<int>)row.Value);
                        for (int i = 0; i < 10; i++)
                        {
                            recProp.SetValue(27, i, resolList[i]);
                        }
                        break;
                    case 23:                            //[高画質]カメラ3
                        resolList = ((List<int>)row.Value);
                        for (int i = 0; i < 10; i++)
                        {
                            recProp.SetValue(32, i, resolList[i]);
                        }
                        break;
                    case 24:                            //[通常]カメラ4
                        resolList = ((List<int>)row.Value);
                        for (int i = 0; i < 10; i++)
                        {
                            recProp.SetValue(30, i, resolList[i]);
                        }
                        break;
                    case 25:                            //[高画質]カメラ4
                        resolList = ((List<int>)row.Value);
                        for (int i = 0; i < 10; i++)
                        {
                            recProp.SetValue(35, i, resolList[i]);
                        }
                        break;
                    case 26:                            //[通常]カメラ5
                        resolList = ((List<int>)row.Value);
                        for (int i = 0; i < 10; i++)
                        {
                            recProp.SetValue(31, i, resolList[i]);
                        }
                        break;
                    case 27:                            //[高画質]カメラ5
                        resolList = ((List<int>)row.Value);
                        for (int i = 0; i < 10; i++)
                        {
                            recProp.SetValue(36, i, resolList[i]);
                        }
                        break;

                    //スケジュール
                    case 57: SetScheduleData(0, ref recProp, (ScheduleDataClass)row.Value); break;
                    // Rows 57 to 60 pass schedule index 0, 1, 2 and 3 to SetScheduleData, together
                    // with recProp by reference.
                    case 58: SetScheduleData(1, ref recProp, (ScheduleDataClass)row.Value); break;
                    case 59: SetScheduleData(2, ref recProp, (ScheduleDataClass)row.Value); break;
                    case 60: SetScheduleData(3, ref recProp, (ScheduleDataClass)row.Value); break;

                    //発報設定
                    case 120: recProp.SetValue(GetKind_RECEvtEvntAlmOutTimeNv3(), (int)row.Value); break;
                    case 121: recProp.SetValue(GetKind_RECEvtEvntAlmBuzzNv3(), (int)row.Value); break;
                    case 122: recProp.SetValue(GetKind_RECEvtEvntAlmAutoResetNv3(), (int)row.Value); break;
                    case 123: recProp.SetValue(GetKind_RECEvtEvntAlmMessageNv3(), (int)row.Value); break;
                    case 124: recProp.SetValue(GetKind_RECEvtntMainMoniSpotNv3(), (int)row.Value); break;
                    // Rows 126 to 129 each write one bool element of slot 764, at index 0 to 3.
                    case 126: recProp.SetValue(764, 0, (bool)row.Value); break;
                    case 127: recProp.SetValue(764, 1, (bool)row.Value); break;
                    case 128: recProp.SetValue(764, 2, (bool)row.Value); break;
                    case 129: recProp.SetValue(764, 3, (bool)row.Value); break;
                    case 130: recProp.SetValue(763, (int)row.Value); break;
                    case 132: recProp.SetValue(GetKind_RECEvtTrmAlmAlmModeNv3(), (int)row.Value); break;
                    case 133: recProp.SetValue(GetKind_RECEvtTrmAlmLogWriteNv3(), (int)row.Value); break;
                    // Row 136 sets the terminal flag and copies 9 input numbers. The copy loop
                    // reads the row's int[] on each pass, so an array shorter than 9 throws.
                    case 136:
                        setEventData_Trm = true;
                        nos = new int[9];                          //入力端子No.
                        for (int i = 0; i < 9; i++)
                        {
                            nos[i] = ((int[])row.Value)[i];
                        }
                        break;
                    // Rows 137 to 139 only fill buffers and write nothing to recProp themselves.
                    // Their values reach recProp only if row 136 also appeared.
                    case 137:                                       //対応表(収録端子No.)
                        regCamNos = new int[9];
                        for (int i = 0; i < 9; i++)
                        {
                            regCamNos[i] = ((int[])row.Value)[i];
                        }
                        break;
                    case 138:                                       //対応表(警報端子No.)
                        alrmOutNos = new int[9];
                        for (int i = 0; i < 9; i++)
                        {
                            alrmOutNos[i] = ((int[])row.Value)[i];
                        }
                        break;
                    case 139:                                       //対応表(入力端子No)
                        alrmInNos = new int[9];
                        for (int i = 0; i < 9; i++)
                        {
                            alrmInNos[i] = ((int[])row.Value)[i];
                        }
                        break;
                    case 141: recProp.SetValue(GetKind_RECEvtSiteAlmAlmModeNv3(), (int)row.Value); break;
                    case 142: recProp.SetValue(GetKind_RECEvtSiteAlmLogWriteNv3(), (int)row.Value); break;

                    // Row 145 sets the site flag. Rows 146 and 147 are read only by the site
                    // expansion, which has no input-terminal table, unlike the terminal one.
                    case 145:
                        setEventData_Site = true;
                        // The site-alarm tables, kept apart from the terminal and command tables.
                        siteNos = new int[Define.RecCamNum];                          //入力端子No.
                        for (int i = 0; i < Define.RecCamNum; i++)
                        {
                            siteNos[i] = ((int[])row.Value)[i];
                        }
                        break;
                    case 146:                                       //対応表(収録端子No.)
                        siteRegCamNos = new int[Define.RecCamNum];
                        for (int i = 0; i < Define.RecCamNum; i++)
                        {
                            siteRegCamNos[i] = ((int[])row.Value)[i];
                        }
                        break;
                    case 147:                                       //対応表(警報端子No.)
                        siteAlrmOutNos = new int[Define.RecCamNum];
                        for (int i = 0; i < Define.RecCamNum; i++)
                        {
                            siteAlrmOutNos[i] = ((int[])row.Value)[i];
                        }
                        break;

                    case 149: recProp.SetValue(GetKind_RECEvtCmdAlmAlmModeNv3(), (int)row.Value); break;
                    case 150: recProp.SetValue(GetKind_RECEvtCmdAlmLogWriteNv3(), (int)row.Value); break;

                    // Row 153 sets the command flag. Rows 153 to 155 each need at least 128
                    // entries, or the copy loop throws.
                    case 153:
                        setEventData_Cmd = true;
                        // The command-alarm tables, kept apart from the terminal and site tables.
                        cmdNos = new int[128];                          //入力端子No.
                        for (int i = 0; i < 128; i++)
                        {
                            cmdNos[i] = ((int[])row.Value)[i];
                        }
                        break;
                    case 154:                                       //対応表(収録端子No.)
                        cmdRegCamNos = new int[128];
                        for (int i = 0; i < 128; i++)
                        {
                            cmdRegCamNos[i] = ((int[])row.Value)[i];
                        }
                        break;
                    case 155:                                       //対応表(警報端子No.)
                        cmdAlrmOutNos = new int[128];
                        for (int i = 0; i < 128; i++)
                        {
                            cmdAlrmOutNos[i] = ((int[])row.Value)[i];
                        }
                        break;
                    // The Setup tab's per-channel face settings (alarm output, best shot, Uni-S),
                    // each kept only when the controller's check of the channel's camera passes.
                    case 156:
                    // Rows 156, 157 and 158 share one body. The kind is 870 + itemId - 156, so 156
                    // writes slot 870, 157 slot 871 and 158 slot 872, with one bool per camera
                    // channel taken from the row's array.
                    case 157:
                    case 158:
                        flgs = (bool[])row.Value;
                        for (int i = 0; i < Define.RecCamNum; i++)
                        {
                            recProp.SetValue(870 + itemId - 156, i, flgs[i]);
                        }
                        break;
                    //発報顔認証アラーム
                    case 159:
                     // Row 159 writes the face alarm mode and sets the flag that triggers the
                     // model conversion after the loop. That conversion reads the mode back from
                     // recProp, not from this row.
                     setEventData_Fce = true;
                     recProp.SetValue(GetKind_RECEvtFaceAlmAlmModeNv3(), (int)row.Value); break;
                    case 160: recProp.SetValue(GetKind_RECEvtFaceAlmLogWriteNv3(), (int)row.Value); break;
                    // The entry/exit test camera that the face-camera conversion reads from 1.30 on.
                    case 161: recProp.SetValue(841, (int)row.Value); break;
                    // Row 162's flags go to slot 847, which the conversion checks per face channel
                    // when slot 841 holds 2.
                    case 162:
                        flgs = (bool[])row.Value;
                        for (int i = 0; i < Define.RecFaceNum; i++)
                        {
                            recProp.SetValue(847, i, flgs[i]);
                        }
                        break;
                    case 163:   //入力端子選択
                        // The row must hold at least Define.RecFaceNum flags. Slot 844 is read back
                        // after the loop when the alarm mode is 4.
                        fcamUseFlgs = (bool[])row.Value;
                        for (int i = 0; i < Define.RecFaceNum; i++)
                        {
                            recProp.SetValue(844, i, fcamUseFlgs[i]);
                        }
                        break;
                    case 164:   //警報端子選択
                        // Row 164 turns each alarm output number into an on/off value: 0 means off
                        // and any other number means on. When Is_130AndOver is true for RecType
                        // and RecVersion the slot receives a bool, otherwise an int 0 or 1. For
                        // example, entry 5 becomes true or 1.
                        faceAlrmOutNos = (int[])row.Value;
                        for (int i = 0; i < Define.RecFaceNum; i++)
                        {
                            if (faceAlrmOutNos[i] == 0)         //なし
                            {
                                if (Is_130AndOver(RecType, RecVersion))
                                {
                                    recProp.SetValue(GetKind_RECEvtFaceAlmAlmNoAlmOutNv3(), i, false);
                                }
                                else
                                {
                                    recProp.SetValue(GetKind_RECEvtFaceAlmAlmNoAlmOutNv3(), i, 0);
                                }
                            }
                            else                            //あり
                            {
                                if (Is_130AndOver(RecType, RecVersion))
                                {
                                    recProp.SetValue(GetKind_RECEvtFaceAlmAlmNoAlmOutNv3(), i, true);
                                }
                                else
                                {
                                    recProp.SetValue(GetKind_RECEvtFaceAlmAlmNoAlmOutNv3(), i, 1);
                                }
                            }
                        }
                        break;
                    case 165:   //警報端子No.
                        // Row 165 points faceAlrmOutNos at its own array and writes the raw
                        // numbers to slot 845 unchanged, independent of what row 164 stored.
                        faceAlrmOutNos = (int[])row.Value;
                        for (int i = 0; i < Define.RecFaceNum; i++)
                        {
                            recProp.SetValue(845, i, faceAlrmOutNos[i]);
                        }
                        break;


                    //VCS連携⇒通信設定
                    case 166: recProp.SetValue(GetKind_RECEvtEvntCommRecModeNv3(), (int)row.Value); break;
                    case 168: recProp.SetValue(GetKind_RECEvtEvntCommAlmHoldNv3(), (int)row.Value); break;
                    case 169: recProp.SetValue(GetKind_RECEvtEvntCommSiteAlmPortNv3(), (int)row.Value); break;

                    //FTP連携
                    case 171: recProp.SetValue(566, (int)row.Value); break;
                    case 172: recProp.SetValue(567, (int)row.Value); break;
                    case 175:
                        // The list must hold at least Define.RecCamNum folder names, one per
                        // channel, or the loop throws.
                        addList = (List<string>)row.Value;
                        for (int i = 0; i < Define.RecCamNum; i++)
                        { //フォルダ名は種別配下を前提とした値としてセットする。
                            recProp.SetValue(568, i, addList[i]);
                        }
                        break;

                    //音声警報機能
                    case 177: recProp.SetValue(848, (int)row.Value); break;
                    case 178: recProp.SetValue(851, (int)row.Value); break;
                    case 179: recProp.SetValue(849, (int)row.Value); break;
                    case 182:
                        // Rows 182 and 189 turn each bool into 1 or 0 before storing, and loop to
                        // the list's own Count, so the number of entries written follows the page
                        // data. Row 193 below stores its bools as they are.
                        autoAdjs = (List<bool>)row.Value;
                        for (int i = 0; i < autoAdjs.Count; i++)
                        {
                            if (autoAdjs[i]) { tmpNum = 1; }
                            else { tmpNum = 0; }
                            recProp.SetValue(850, i, tmpNum);
                        }
                        break;
                    case 184: recProp.SetValue(569, (int)row.Value); break;
                    case 185: recProp.SetValue(852, (int)row.Value); break;
                    case 186: recProp.SetValue(571, (int)row.Value); break;
                    case 189:
                        autoAdjs = (List<bool>)row.Value;
                        for (int i = 0; i < autoAdjs.Count; i++)
                        {
                            if (autoAdjs[i]) { tmpNum = 1; }
                            else { tmpNum = 0; }
                            recProp.SetValue(573, i, tmpNum);
                        }
                        break;
                    case 190: recProp.SetValue(572, (bool)row.Value); break;

                    //お知らせ機能
                    case 191: recProp.SetValue(578, (int)row.Value); break;
                    case 193:
                        autoAdjs = (List<bool>)row.Value;
                        for (int i = 0; i < autoAdjs.Count; i++)
                        {
                            recProp.SetValue(586, i, autoAdjs[i]);
                        }
                        break;
                    case 195: recProp.SetValue(580, (bool)row.Value); break;
                    case 196: recProp.SetValue(579, (bool)row.Value); break;
                    case 197: recProp.SetValue(581, (bool)row.Value); break;
                    case 198: recProp.SetValue(582, (bool)row.Value); break;
                    case 199: recProp.SetValue(583, (bool)row.Value); break;
                    case 200: recProp.SetValue(584, (bool)row.Value); break;
                    case 201: recProp.SetValue(585, (bool)row.Value); break;
                    case 202: recProp.SetValue(837, (int)row.Value); break;
                    case 203: recProp.SetValue(838, (int)row.Value); break;

                    //後処理設定
                    case 224: recProp.SetValue(604, (int)row.Value); break;
                    case 227: recProp.SetValue(612, (int)row.Value); break;
                    // Rows 228 and 231 use the KindAdminUser and KindAdminPass members as kinds
                    // instead of literal numbers, and store the strings as given.
                    case 228: recProp.SetValue(KindAdminUser, (string)row.Value); break;
                    case 229: recProp.SetValue(616, (int)row.Value); break;
                    case 231: recProp.SetValue(KindAdminPass, (string)row.Value); break;
                    case 232: recProp.SetValue(619, (int)row.Value); break;
                    case 233: recProp.SetValue(623, (string)row.Value); break;
                    case 234: recProp.SetValue(620, (int)row.Value); break;
                    case 235: recProp.SetValue(624, (string)row.Value); break;
                    case 236: recProp.SetValue(625, (string)row.Value); break;
                    case 237: recProp.SetValue(626, (string)row.Value); break;
                    case 238: recProp.SetValue(621, (int)row.Value); break;
                    // Rows 240 to 251 come in threes: a string for slot 627, then ints for 628 and
                    // 629, at indexes 0, 1, 2 and 3 in turn.
                    case 240: recProp.SetValue(627, 0, (string)row.Value); break;
                    case 241: recProp.SetValue(628, 0, (int)row.Value); break;
                    case 242: recProp.SetValue(629, 0, (int)row.Value); break;
                    case 243: recProp.SetValue(627, 1, (string)row.Value); break;
                    case 244: recProp.SetValue(628, 1, (int)row.Value); break;
                    case 245: recProp.SetValue(629, 1, (int)row.Value); break;
                    case 246: recProp.SetValue(627, 2, (string)row.Value); break;
                    case 247: recProp.SetValue(628, 2, (int)row.Value); break;
                    case 248: recProp.SetValue(629, 2, (int)row.Value); break;
                    case 249: recProp.SetValue(627, 3, (string)row.Value); break;
                    case 250: recProp.SetValue(628, 3, (int)row.Value); break;
                    case 251: recProp.SetValue(629, 3, (int)row.Value); break;
                    case 253: recProp.SetValue(630, (int)row.Value); break;
                    case 254: recProp.SetValue(631, (int)row.Value); break;
                    // Rows 256 to 263 fill indexes 0 to 7 of slot 632, one string per row.
                    case 256: recProp.SetValue(632, 0, (string)row.Value); break;
                    case 257: recProp.SetValue(632, 1, (string)row.Value); break;
                    case 258: recProp.SetValue(632, 2, (string)row.Value); break;
                    case 259: recProp.SetValue(632, 3, (string)row.Value); break;
                    case 260: recProp.SetValue(632, 4, (string)row.Value); break;
                    case 261: recProp.SetValue(632, 5, (string)row.Value); break;
                    case 262: recProp.SetValue(632, 6, (string)row.Value); break;
                    case 263: recProp.SetValue(632, 7, (string)row.Value); break;
                    case 265:
                        // A nonzero value maps to true and zero to false; for example, 2 stores
                        // true. Rows 275, 277, 280 and 325 follow the same rule for slots 652,
                        // 653, 655 and 687.
                        tmpNum = (int)row.Value;
                        if (tmpNum == 0) { recProp.SetValue(633, false); }
                        else { recProp.SetValue(633, true); }
                        break;
                    case 266: recProp.SetValue(634, (string)row.Value); break;
                    case 267: recProp.SetValue(635, (string)row.Value); break;
                    case 269: recProp.SetValue(636, (string)row.Value); break;
                    case 270: recProp.SetValue(638, (string)row.Value); break;
                    case 271: recProp.SetValue(639, (string)row.Value); break;
                    case 272: recProp.SetValue(637, (string)row.Value); break;
                    case 275:
                        tmpNum = (int)row.Value;
                        if (tmpNum == 0) { recProp.SetValue(652, false); }
                        else { recProp.SetValue(652, true); }
                        break;
                    
                    case 276:
                        // An empty value is replaced by whatever slot 665 index 0 holds at this
                        // moment. Row 311 writes that slot, so the copy sees row 311's text only
                        // if that row was processed earlier in the table; otherwise it gets the
                        // value recProp held before.
                        if ((string)row.Value == string.Empty)
                        {
                            string strTmp = string.Empty;
                            recProp.GetValue(665, 0, ref strTmp);
                            recProp.SetValue(676, strTmp);
                        }
                        else
                        {
                            recProp.SetValue(676, (string)row.Value);
                        }
                        break;
                    case 277:
                        tmpNum = (int)row.Value;
                        if (tmpNum == 0) { recProp.SetValue(653, false); }
                        else { recProp.SetValue(653, true); }
                        break;
                    case 278: recProp.SetValue(654, (int)row.Value); break;
                    case 280:
                        tmpNum = (int)row.Value;
                        if (tmpNum == 0) { recProp.SetValue(655, false); }
                        else { recProp.SetValue(655, true); }
                        break;
                    case 287:
                        // The row's array must hold at least 4 flags.
                        flgs = (bool[])row.Value;
                        for (int i = 0; i < 4; i++)
                        {
                            recProp.SetValue(657, i, flgs[i]);
                        }
                        break;
                    case 288:
                        // Rows 288 to 293 repeat the four-flag copy for slots 658 to 663, so each
                        // of their arrays also needs at least 4 entries.
                        flgs = (bool[])row.Value;
                        for (int i = 0; i < 4; i++)
                        {
                            recProp.SetValue(658, i, flgs[i]);
                        }
                        break;
                    case 289:
                        flgs = (bool[])row.Value;
                        for (int i = 0; i < 4; i++)
                        {
                            recProp.SetValue(659, i, flgs[i]);
                        }
                        break;
                    case 290:
                        flgs = (bool[])row.Value;
                        for (int i = 0; i < 4; i++)
                        {
                            recProp.SetValue(660, i, flgs[i]);
                        }
                        break;
                    case 291:
                        flgs = (bool[])row.Value;
                        for (int i = 0; i < 4; i++)
                        {
                            recProp.SetValue(661, i, flgs[i]);
                        }
                        break;
                    case 292:
                        flgs = (bool[])row.Value;
                        for (int i = 0; i < 4; i++)
                        {
                            recProp.SetValue(662, i, flgs[i]);
                        }
                        break;
                    case 293:
                        flgs = (bool[])row.Value;
                        for (int i = 0; i < 4; i++)
                        {
                            recProp.SetValue(663, i, flgs[i]);
                        }
                        break;
                    case 295:
                        // Row 295 must hold a bool[,] of at least 4 by Define.RecCamNum. Element
                        // [i, j] goes to slot 664 with index i and channel j.
                        bool[,] workflgs = (bool[,])row.Value;
                        for (int i = 0; i < 4; i++)
                        {
                            for (int j = 0; j < Define.RecCamNum; j++)
                            {
                                recProp.SetValue(664, i, j, workflgs[i, j]);
                            }
                        }
                        break;
                    case 303:
                        // Rows 303 to 306 always write all 16 entries. Positions inside the list
                        // get its values; the rest get false and empty text, empty text, 0, or 33
                        // respectively. With 3 addresses, entries 0 to 2 are enabled in slot 672
                        // and entries 3 to 15 are disabled, and a list longer than 16 is cut at
                        // 16.
                        addList = (List<string>)row.Value;
                        for (int i = 0; i < 16; i++)
                        {
                            if (i < addList.Count)
                            {
                                recProp.SetValue(672, i, true);
                                recProp.SetValue(670, i, addList[i]);
                            }
                            else
                            {
                                recProp.SetValue(672, i, false);
                                recProp.SetValue(670, i, string.Empty);
                            }
                        }
                        break;
                    case 304:
                        portList = (List<string>)row.Value;
                        for (int i = 0; i < 16; i++)
                        {
                            if (i < portList.Count)
                            {
                                recProp.SetValue(671, i, portList[i]);
                            }
                            else
                            {
                                recProp.SetValue(671, i, string.Empty);
                            }
                        }
                        break;
                    case 305:
                        userList = (List<int>)row.Value;
                        for (int i = 0; i < 16; i++)
                        {
                            if (i < userList.Count)
                            {
                                recProp.SetValue(673, i, userList[i]);
                            }
                            else
                            {
                                recProp.SetValue(673, i, 0);
                            }

                        }
                        break;
                    case 306:
                        passList = (List<int>)row.Value;
                        for (int i = 0; i < 16; i++)
                        {
                            if (i < passList.Count)
                            {
                                recProp.SetValue(674, i, passList[i]);
                            }
                            else
                            {
                                recProp.SetValue(674, i, 33);
                            }
                        }
                        break;
                    // Row 311 sets flag slot 667 index 0 to true whenever the row is present, then
                    // stores its text in slot 665 index 0. Row 276 copies from that slot when its
                    // own text is empty.
                    case 311: recProp.SetValue(667, 0, true); recProp.SetValue(665, 0, (string)row.Value); break;
                    case 312: recProp.SetValue(666, 0, (string)row.Value); break;
                    case 315: recProp.SetValue(668, 0, (int)row.Value); break;
                    case 316: recProp.SetValue(669, 0, (int)row.Value); break;

                    //記憶媒体設定
                    case 320: recProp.SetValue(682, (int)row.Value); break;
                    case 321: recProp.SetValue(681, (int)row.Value); break;
                    case 322: recProp.SetValue(683, (int)row.Value); break;
                    case 323: recProp.SetValue(684, (int)row.Value); break;
                    case 324: recProp.SetValue(685, (int)row.Value); break;
                    case 325:
                        tmpNum = (int)row.Value;
                        if (tmpNum == 0) { recProp.SetValue(687, false); }
                        else { recProp.SetValue(687, true); }
                        break;

                    //本体IPアドレス・モニター
                    case 880: recProp.SetValue(651, (byte[])row.Value); break;
                    case 881: recProp.SetValue(881, (int)row.Value); break;
                    case 882: recProp.SetValue(882, (bool)row.Value); break;
                    case 883: recProp.SetValue(883, (bool)row.Value); break;
                }
            }

            //当アプリ独自仕様・・・。
            if (setEventData_Trm)
            {
                // For each of the 9 terminal inputs, nos[i] decides which channels record. 0
                // clears every channel's record and preset slots. 99 turns recording on for all
                // channels with preset regCamNos[i]. Any other value n turns on only channel n-1.
                // For example, nos[2] = 4 sets record 1 and preset regCamNos[2] on channel 3, and
                // zero on every other channel.
                for (int i = 0; i < 9; i++)
                {
                    //対応カメラ番号（収録）
                    if (nos[i] == 0)
                    {
                        tmpNum = 0;
                        for (int j = 0; j < Define.RecCamNum; j++)
                        {
                            recProp.SetValue(GetKind_RECEvtTrmAlmAlmNoCamRecNv3(), i, j, tmpNum);//全てOFFで良しなにする
                            recProp.SetValue(GetKind_RECEvtTrmAlmAlmNoCamPresetNv3(), i, j, tmpNum);
                        }
                    }
                    else if (nos[i] == 99)
                    {           //「全て」選択
                        for (int j = 0; j < Define.RecCamNum; j++)
                        {
                            tmpNum = 1;//全てON
                            recProp.SetValue(GetKind_RECEvtTrmAlmAlmNoCamRecNv3(), i, j, tmpNum);
                            recProp.SetValue(GetKind_RECEvtTrmAlmAlmNoCamPresetNv3(), i, j, regCamNos[i]);
                        }
                    }
                    else
                    {            //カメラ選択
                        // A number above Define.RecCamNum that is not 99 matches no channel, so
                        // every channel ends with record and preset 0, the same result as 0.
                        int tmp = nos[i];
                        for (int j = 0; j < Define.RecCamNum; j++)
                        {
                            if (tmp == j + 1)
                            {                      //「1」→「カメラ1」など対応取り
                                tmpNum = 1;
                                recProp.SetValue(GetKind_RECEvtTrmAlmAlmNoCamRecNv3(), i, j, tmpNum);
                                recProp.SetValue(GetKind_RECEvtTrmAlmAlmNoCamPresetNv3(), i, j, regCamNos[i]);
                            }
                            else
                            {
                                tmpNum = 0;
                                recProp.SetValue(GetKind_RECEvtTrmAlmAlmNoCamRecNv3(), i, j, tmpNum);
                                recProp.SetValue(GetKind_RECEvtTrmAlmAlmNoCamPresetNv3(), i, j, tmpNum);
                            }
                        }
                    }

                    //警報出力端子
                    recProp.SetValue(GetKind_RECEvtTrmAlmAlmNoAlmOutNv3(), i, alrmOutNos[i]);

                    //入力端子
                    recProp.SetValue(GetKind_RECEvtTrmAlmAlmNoAlmInNv3(), i, alrmInNos[i]);
                }
            }
            if (setEventData_Site)
            {
                // The site expansion applies the terminal rule to Define.RecCamNum inputs with
                // siteNos and siteRegCamNos. Afterwards it writes only the alarm output number; no
                // input-terminal slot is set here.
                for (int i = 0; i < Define.RecCamNum; i++)
                {
                    //対応カメラ番号（収録）
                    if (siteNos[i] == 0)
                    {
                        tmpNum = 0;
                        for (int j = 0; j < Define.RecCamNum; j++)
                        {
                            recProp.SetValue(GetKind_RECEvtSiteAlmAlmNoCamRecNv3(), i, j, tmpNum);//全てOFFで良しなにする
                            recProp.SetValue(GetKind_RECEvtSiteAlmAlmNoCamPresetNv3(), i, j, tmpNum);
                        }
                    }
                    else if (siteNos[i] == 99)
                    {           //「全て」選択
                        for (int j = 0; j < Define.RecCamNum; j++)
                        {
                            tmpNum = 1;//全てON
                            recProp.SetValue(GetKind_RECEvtSiteAlmAlmNoCamRecNv3(), i, j, tmpNum);
                            recProp.SetValue(GetKind_RECEvtSiteAlmAlmNoCamPresetNv3(), i, j, siteRegCamNos[i]);
                        }
                    }
                    else
                    {            //カメラ選択
                        int tmp = siteNos[i];
                        for (int j = 0; j < Define.RecCamNum; j++)
                        {
                            if (tmp == j + 1)
                            {                      //「1」→「カメラ1」など対応取り
                                tmpNum = 1;
                                recProp.SetValue(GetKind_RECEvtSiteAlmAlmNoCamRecNv3(), i, j, tmpNum);
                                recProp.SetValue(GetKind_RECEvtSiteAlmAlmNoCamPresetNv3(), i, j, siteRegCamNos[i]);
                            }
                            else
                            {
                                tmpNum = 0;
                                recProp.SetValue(GetKind_RECEvtSiteAlmAlmNoCamRecNv3(), i, j, tmpNum);
                                recProp.SetValue(GetKind_RECEvtSiteAlmAlmNoCamPresetNv3(), i, j, tmpNum);
                            }
                        }
                    }

                    //警報出力端子
                    recProp.SetValue(GetKind_RECEvtSiteAlmAlmNoAlmOutNv3(), i, siteAlrmOutNos[i]);

                }
            }
            if (setEventData_Cmd)
            {
                // The same expansion is done for 128 command inputs, from the 128-entry arrays
                // of rows 153 to 155.
                for (int i = 0; i < 128; i++)
                {
                    //対応カメラ番号（収録）
                    if (cmdNos[i] == 0)
                    {
                        tmpNum = 0;
                        for (int j = 0; j < Define.RecCamNum; j++)
                        {
                            recProp.SetValue(GetKind_RECEvtCmdAlmAlmNoCamRecNv3(), i, j, tmpNum);//全てOFFで良しなにする
                            recProp.SetValue(GetKind_RECEvtCmdAlmAlmNoCamPresetNv3(), i, j, tmpNum);
                        }
                    }
                    else if (cmdNos[i] == 99)
                    {           //「全て」選択
                        for (int j = 0; j < Define.RecCamNum; j++)
                        {
                            tmpNum = 1;//全てON
                            recProp.SetValue(GetKind_RECEvtCmdAlmAlmNoCamRecNv3(), i, j, tmpNum);
                            recProp.SetValue(GetKind_RECEvtCmdAlmAlmNoCamPresetNv3(), i, j, cmdRegCamNos[i]);
                        }
                    }
                    else
                    {            //カメラ選択
                        // As in the other two expansions, a value outside 1 to Define.RecCamNum
                        // that is not 99 leaves all channels at record and preset 0.
                        int tmp = cmdNos[i];
                        for (int j = 0; j < Define.RecCamNum; j++)
                        {
                            if (tmp == j + 1)
                            {                      //「1」→「カメラ1」など対応取り
                                tmpNum = 1;
                                recProp.SetValue(GetKind_RECEvtCmdAlmAlmNoCamRecNv3(), i, j, tmpNum);
                                recProp.SetValue(GetKind_RECEvtCmdAlmAlmNoCamPresetNv3(), i, j, cmdRegCamNos[i]);
                            }
                            else
                            {
                                tmpNum = 0;
                                recProp.SetValue(GetKind_RECEvtCmdAlmAlmNoCamRecNv3(), i, j, tmpNum);
                                recProp.SetValue(GetKind_RECEvtCmdAlmAlmNoCamPresetNv3(), i, j, tmpNum);
                            }
                        }
                    }

                    //警報出力端子
                    recProp.SetValue(GetKind_RECEvtCmdAlmAlmNoAlmOutNv3(), i, cmdAlrmOutNos[i]);
                }
            }

            //顔認証カメラ ⇔ 通常カメラの機種変換
            if (setEventData_Fce)
            {
                // Runs only when row 159 appeared. For each face channel i, isFaceCam starts false
                // and is set from the alarm mode read out of recProp. Mode 3 marks only channel 0.
                // Mode 4 marks the channels whose slot 844 flag, filled by row 163, is true. Other
                // modes mark none.
                for (int i = 0; i < Define.RecFaceNum; i++)
                {
                    int convModelId = 0;
                    bool isFaceCam = false;

                    int almMode = 0;
                    // The mode is read again on every pass. The loop never writes it, so each
                    // channel sees the same value.
                    recProp.GetValue(GetKind_RECEvtFaceAlmAlmModeNv3(), ref almMode);
                    if (almMode == 3)
                    {
                        if (i == 0)
                        {
                            isFaceCam = true;
                        }
                    }
                    else if (almMode == 4)
                    {
                        bool causeUseFlg = false;
                        recProp.GetValue(844, i, ref causeUseFlg);
                        if (causeUseFlg)
                        {
                            isFaceCam = true;
                        }
                    }

                    //130以降の場合は...
                    if (Is_130AndOver(RecType, RecVersion))
                    {
                        // When Is_130AndOver holds, slot 841 (row 161) can also mark a channel: 1
                        // marks channel 0, and 2 marks the channels whose slot 847 flag (row 162)
                        // is true. These checks only add to the alarm-mode result; they never
                        // clear isFaceCam.
                        int dCamCase = 0;
                        recProp.GetValue(841, ref dCamCase);
                        if (dCamCase == 1)
                        {
                            if (i == 0)
                            {
                                isFaceCam = true;
                            }
                        }
                        else if (dCamCase == 2)
                        {
                            bool isDCamCauseFlg = false;
                            recProp.GetValue(847, i, ref isDCamCauseFlg);
                            if (isDCamCauseFlg)
                            {
                                isFaceCam = true;
                            }
                        }
                    }

                    // The model in slot 488 decides the direction of conversion. A channel with
                    // model 0 is left alone, a marked channel is converted to the face model, and
                    // an unmarked one is converted back to the normal model. A conversion result
                    // of 0, or the same id, leaves the slot untouched.
                    recProp.GetValue(488, i, ref camModelId);
                    if (camModelId != 0)
                    {
                        if (isFaceCam)
                        {
                            //入退室用顔認証カメラなら...
                            convModelId = CamData.Convert_NormalCamToFaceCam(camModelId);
                            if (convModelId != 0 && convModelId != camModelId)
                            {
                                // Converting to a face model also forces resolution 2, rate 500
                                // and quality 1 through the SetValue_RECEvtSchAdvRecCam helpers.
                                // Converting back restores none of these.
                                recProp.SetValue(488, i, convModelId);
                                //解像度固定
                                SetValue_RECEvtSchAdvRecCamResolveNv3(recProp, i, 2);
                                //画質固定
                                SetValue_RECEvtSchAdvRecCamRateNv3(recProp, i, 500);
                                //品位固定
                                SetValue_RECEvtSchAdvRecCamQualityNv3(recProp, i, 1);

                            }
                        }
                        else
                        {
                            convModelId = CamData.Convert_FaceCamToNormalCam(camModelId);
                            if (convModelId != 0 && convModelId != camModelId)
                            {
                                recProp.SetValue(488, i, convModelId);
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// 録画機DSにカメラデータ格納（アドバンス必須項目）
        /// </summary>
        /// <param name="recProp">録画機DS</param>
        /// <param name="regDataList">登録カメラデータ</param>
        public void SetRecPropertiesCam(ref RecProperties recProp, List<RegistCameraData> regDataList)
        {
            // Works in two passes over regDataList. The first pass fills model-derived defaults
            // into each entry whose Index is above 0, changing those entries in place. The second
            // writes the first Define.RecCamNum entries into recProp's per-channel camera slots,
            // so the list must hold at least that many entries or the second pass throws.
            string compressMode;
            // getData is assigned on both branches before it is tested, so a value from an earlier
            // entry never carries over.
            CameraData getData = null;
            //未登録項目だけ、初期値を格納
            foreach (RegistCameraData curData in regDataList)
            {
                // Entries with Index 0 or below keep whatever Resolution, Rate, Quality and Audio
                // they already hold.
                if (curData.Index > 0)  //未登録以上
                {
                    // A microphone index forces Compression to 2 before the lookup below, so the
                    // compression text passed to SearchCameraData follows the forced value.
                    if (CamData.IsMicrophoneFormIndex(curData.Index))
                    {
                        curData.Compression = 2;
                    }
                    //2024/01/26,[Judge brand model by index]Add Start ( Bug 37740 Ver6.0 BA05_0004 6.0.20）
                    if (curData.Index == 999999)
                    {
                        // Index 999999 skips the compression-based search and takes the entry that
                        // CameraData.GetUnknownData builds from GetWord's text.
                        getData = CameraData.GetUnknownData(GetWord(4000884));
                    }
                    else
                    {
                        //機種名を、インデックス＆方式から取得する。（とりあえず）
                        compressMode = ConvertCompressModeToString(curData.Compression);
                        // The search key is the index plus the compression mode as text. A null
                        // result sends the entry to the fixed defaults below.
                        getData = CamData.SearchCameraData(curData.Index, compressMode);
                    }
                    //機種マスターから機種由来データを格納

                    //2024/01/26,[Judge brand model by index]Add End ( Bug 37740 Ver6.0 BA05_0004 6.0.20）
                    if (getData != null)
                    {
                        curData.ModelID = getData.ModelID;
                        curData.ModelName = getData.ModelName;

                        //既定解像が非選択(RecordingSetting.CamResol)に含まれない場合、
                        //位置が最小の解像を割当てる
                        int tmp = 0;
                        // When IsSupportedResolution returns true the model's DefaultResol is
                        // used; otherwise the value it wrote into tmp is used.
                        if (RecordingSettingDataClass.IsSupportedResolution(getData.DefaultResol, getData.Resolution, ref tmp))
                        {
                            curData.Resolution = getData.DefaultResol;
                        }
                        else
                        {
                            curData.Resolution = tmp;
                        }

                        // Rate defaults to 1000 and drops to 500 when the model's Rate is below
                        // 1000. For example, a model rate of 750 gives 500, and a rate of 1000 or
                        // more keeps 1000.
                        curData.Rate = 1000;
                        if (getData.Rate < 1000)
                        {
                            curData.Rate = 500;
                        }
                        curData.Quality = 2;
                        curData.Audio = 0;
                    }
                    else
                    {
                        //機種データが取得できない場合は既定値を設定する。
                        curData.Resolution = 1;
                        curData.Rate = 1000;
                        curData.Quality = 2;
                        curData.Audio = 0;
                    }
                }
            }

            //カメラ設定情報格納
            for (int i = 0; i < Define.RecCamNum; i++)
            {
                // overwriteCamSettings stays true only when the model stored in slot 488 differs
                // from the entry's model and the entry's model is not UnknownModelID. For example,
                // stored 12 with entry 15 gives true; stored 15 with entry 15 gives false.
                RegistCameraData regData = regDataList[i];
                int procModelID = 0;
                bool overwriteCamSettings = true;

                recProp.GetValue(488, i, ref procModelID);
                if (procModelID == regData.ModelID || regData.ModelID == CameraData.UnknownModelID)
                {
                    overwriteCamSettings = false;
                }

                // With an unknown model, slots 488 and 487 keep the previously stored model id and
                // name.
                if (regData.ModelID != CameraData.UnknownModelID)
                {
                    recProp.SetValue(488, i, regData.ModelID);
                    recProp.SetValue(487, i, regData.ModelName);
                }

                // Address, credentials and ports are written for every channel whatever the model,
                // and slot 490 is rewritten from ConvertMAC.ToByteArray each time.
                recProp.SetValue(489, i, regData.Address);
                recProp.SetValue(490, i, ConvertMAC.ToByteArray(string.Empty));
                recProp.SetValue(492, i, regData.UserName);
                recProp.SetValue(493, i, regData.Password);
                recProp.SetValue(491, i, regData.PortNo);
                recProp.SetValue(494, i, regData.RtspPortNo);

                //機種が変わった場合は、カメラ設定を初期値で上書きする
                if (overwriteCamSettings)
                {
                    // Only a model change pushes the entry's Resolution, Rate, Quality and Audio,
                    // which the first pass set from the model data. Otherwise the channel keeps
                    // its current recording settings.
                    SetValue_RECEvtSchAdvRecCamResolveNv3(recProp, i, regData.Resolution);
                    SetValue_RECEvtSchAdvRecCamRateNv3(recProp, i, regData.Rate);
                    SetValue_RECEvtSchAdvRecCamQualityNv3(recProp, i, regData.Quality);
                    SetValue_RECEvtSchAdvRecCamAudioNv3(recProp, i, regData.Audio);

                    var tmpCam = i + 1;         //Dケース入退室テスト用カメラはカメラ番号で取得しているため、１足す必要がある。
                    //別のカメラ番号が、本カメラをDケース入退室テスト用カメラと判定していたら、いったん未使用に戻す。
                    for (int j = 0; j < Define.RecCamNum; j++)
                    {
                        // procModelID is reused here as scratch for slot 765 values. For i = 2,
                        // tmpCam is 3, and the first channel j whose slot 765 holds 3 is reset to
                        // 0. Because of the break, any later channel also holding 3 keeps it.
                        recProp.GetValue(765, j, ref procModelID);
                        if (procModelID == tmpCam)
                        {
                            recProp.SetValue(765, j, 0);
                            break;
                        }
                    }
                    //カメラ機種＝未設定の場合は、強制的にオフ
                    recProp.SetValue(765, i, 0);
                }
            }
        }
    }
}
