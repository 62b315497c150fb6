/*
 * Turns the event settings held in a RecProperties into one PageDataDS per event page (detection,
 * terminal, camera-site, command and face alarms, and advanced settings). Each public builder
 * creates a fresh dataset, adds rows by item ID through AddPageDataRow, and fills each row with
 * combo, text or range data or with an array read straight from recProp. The three numbered alarm
 * pages share AddAlarmTableRows, which rebuilds one camera selection per input from a grid of
 * per-camera switches. GetFlags and GetInt are the shared readers; the face page also branches on
 * the model's RecType and RecVersion.
 */
using System.Collections.Generic;
using System.Linq;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcForms;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// PropEditorNVのModelクラス: the data builders of the Event tabs.
    /// </summary>
    public partial class PropEditorNVMainModel
    {
        #region 発報設定

        /// <summary>
        /// 検知設定ページのデータ
        /// </summary>
        public PageDataDS GetPageData_PageEventSetupView(RecProperties recProp)
        {
            PageDataDS pageDataDS = new PageDataDS();
            // C# evaluates the arguments left to right, so AddPageDataRow has already added the
            // row to the dataset before MakeComboData fills it.
            MakeComboData(GetKind_RECEvtEvntAlmOutTimeNv3(), AddPageDataRow(pageDataDS, 120), recProp, false);     // アラーム出力時間
            MakeComboData(GetKind_RECEvtEvntAlmBuzzNv3(), AddPageDataRow(pageDataDS, 121), recProp, false);        // ブザー
            MakeComboData(GetKind_RECEvtEvntAlmAutoResetNv3(), AddPageDataRow(pageDataDS, 122), recProp, false);   // 自動復帰
            MakeComboData(GetKind_RECEvtEvntAlmMessageNv3(), AddPageDataRow(pageDataDS, 123), recProp, false);     // メッセージ表示
            // Per channel: face alarm output (870), best shot (871), Uni-S link (872); the page
            // has each choice checked by the controller.
            for (int itemId = 156; itemId <= 158; itemId++)
            {
                // The kind is derived from the item ID: 156 gives 870, 157 gives 871 and 158 gives
                // 872. Each row holds a bool array with one entry per camera (Define.RecCamNum).
                AddPageDataRow(pageDataDS, itemId).Value = GetFlags(recProp, 870 + itemId - 156, Define.RecCamNum);
            }
            return pageDataDS;
        }

        #endregion

        #region アラーム

        /// <summary>
        /// ターミナルアラームページのデータ (9 inputs)
        /// </summary>
        public PageDataDS GetPageData_PageEventTrmAlmView(RecProperties recProp)
        {
            PageDataDS pageDataDS = new PageDataDS();
            MakeComboData(GetKind_RECEvtTrmAlmAlmModeNv3(), AddPageDataRow(pageDataDS, 132), recProp, false);
            MakeComboData(GetKind_RECEvtTrmAlmLogWriteNv3(), AddPageDataRow(pageDataDS, 133), recProp, false);
            // Nine terminal inputs, so the table rows 136, 137 and 138 (selection, preset, output)
            // each hold nine entries.
            AddAlarmTableRows(pageDataDS, recProp, 136, 9, GetKind_RECEvtTrmAlmAlmNoCamRecNv3(), GetKind_RECEvtTrmAlmAlmNoCamPresetNv3(), GetKind_RECEvtTrmAlmAlmNoAlmOutNv3());
            PageDataDS.PageDataDTRow row = AddPageDataRow(pageDataDS, 139);     // 対応表(入力端子No)
            // Value is assigned after MakeComboData, so the row ends up holding the array of nine
            // input-terminal numbers.
            MakeComboData(GetKind_RECEvtTrmAlmAlmNoAlmInNv3(), row, recProp, false, true);
            // GetInt is called with the second index omitted, so indexes 0 to 8 of the
            // one-dimensional kind are read.
            row.Value = Enumerable.Range(0, 9).Select(i => GetInt(recProp, GetKind_RECEvtTrmAlmAlmNoAlmInNv3(), i)).ToArray();
            return pageDataDS;
        }

        /// <summary>
        /// カメラサイトアラームページのデータ (one input a camera)
        /// </summary>
        public PageDataDS GetPageData_PageEventSiteAlmView(RecProperties recProp)
        {
            PageDataDS pageDataDS = new PageDataDS();
            MakeComboData(GetKind_RECEvtSiteAlmAlmModeNv3(), AddPageDataRow(pageDataDS, 141), recProp, false);
            MakeComboData(GetKind_RECEvtSiteAlmLogWriteNv3(), AddPageDataRow(pageDataDS, 142), recProp, false);
            // One input per camera, so the table rows 145 to 147 each hold Define.RecCamNum
            // entries.
            AddAlarmTableRows(pageDataDS, recProp, 145, Define.RecCamNum, GetKind_RECEvtSiteAlmAlmNoCamRecNv3(), GetKind_RECEvtSiteAlmAlmNoCamPresetNv3(), GetKind_RECEvtSiteAlmAlmNoAlmOutNv3());
            return pageDataDS;
        }

        /// <summary>
        /// コマンドアラームページのデータ (128 commands)
        /// </summary>
        public PageDataDS GetPageData_PageEventCmdAlmView(RecProperties recProp)
        {
            PageDataDS pageDataDS = new PageDataDS();
            MakeComboData(GetKind_RECEvtCmdAlmAlmModeNv3(), AddPageDataRow(pageDataDS, 149), recProp, false);
            MakeComboData(GetKind_RECEvtCmdAlmLogWriteNv3(), AddPageDataRow(pageDataDS, 150), recProp, false);
            // The 128 command inputs fill the table rows 153 to 155.
            AddAlarmTableRows(pageDataDS, recProp, 153, 128, GetKind_RECEvtCmdAlmAlmNoCamRecNv3(), GetKind_RECEvtCmdAlmAlmNoCamPresetNv3(), GetKind_RECEvtCmdAlmAlmNoAlmOutNv3());
            return pageDataDS;
        }

        /// <summary>
        /// 顔照合アラームページのデータ (both face tabs; RecFaceNum inputs)
        /// </summary>
        public PageDataDS GetPageData_PageEventFaceAlmView(RecProperties recProp)
        {
            PageDataDS pageDataDS = new PageDataDS();
            MakeComboData(GetKind_RECEvtFaceAlmAlmModeNv3(), AddPageDataRow(pageDataDS, 159), recProp, false);
            MakeComboData(GetKind_RECEvtFaceAlmLogWriteNv3(), AddPageDataRow(pageDataDS, 160), recProp, false);
            // The entry/exit test camera (841, 847) is read by the face-camera conversion from 1.30 on only.
            if (Is_130AndOver(RecType, RecVersion))
            {
                // Before 1.30 neither item 161 nor item 162 is added, so the dataset then has no
                // such rows at all.
                MakeComboData(841, AddPageDataRow(pageDataDS, 161), recProp, false);
                AddPageDataRow(pageDataDS, 162).Value = GetFlags(recProp, 847, Define.RecFaceNum);
            }
            // One flag per face input, read from kind 844.
            AddPageDataRow(pageDataDS, 163).Value = GetFlags(recProp, 844, Define.RecFaceNum);     // 入力端子選択

            // 警報端子選択: held as a bool from 1.30 on, as 0/1 before (as SetRecProperties writes it)
            int outKind = GetKind_RECEvtFaceAlmAlmNoAlmOutNv3();
            PageDataDS.PageDataDTRow row = AddPageDataRow(pageDataDS, 164);
            MakeComboData(outKind, row, recProp, false, true);
            int[] outs = new int[Define.RecFaceNum];
            for (int i = 0; i < Define.RecFaceNum; i++)
            {
                bool flag = false;
                // This is the same version test as above and gives the same result on every pass;
                // it chooses between the bool and the int overload of GetValue.
                if (Is_130AndOver(RecType, RecVersion))
                {
                    recProp.GetValue(outKind, i, ref flag);
                    // The bool is turned into 1 or 0, so the row holds an int array on both
                    // version paths.
                    outs[i] = flag ? 1 : 0;
                }
                else
                {
                    // Before 1.30 the int is read straight into the array element by ref.
                    recProp.GetValue(outKind, i, ref outs[i]);
                }
            }
            row.Value = outs;

            row = AddPageDataRow(pageDataDS, 165);      // 警報端子No.
            MakeComboData(845, row, recProp, false, true);
            // The terminal number for each face input, read from kind 845 by index.
            row.Value = Enumerable.Range(0, Define.RecFaceNum).Select(i => GetInt(recProp, 845, i)).ToArray();
            return pageDataDS;
        }

        /// <summary>
        /// 発報カメラ対応表の行: the per-input camera selection (0 none, 99 all, else camera n), its
        /// preset and the alarm output terminal, rebuilt from the per-camera switches and presets
        /// that SetRecProperties expands the selection into.
        /// </summary>
        /// <param name="firstItemId">項目ID of the selection; the preset and the terminal follow it</param>
        /// <param name="inputs">入力数</param>
        private void AddAlarmTableRows(PageDataDS pageDataDS, RecProperties recProp, int firstItemId, int inputs, int recKind, int presetKind, int outKind)
        {
            // New int arrays start at zero, so an input with no switch on keeps selection 0 (none)
            // and preset 0.
            int[] nos = new int[inputs];
            int[] presets = new int[inputs];
            for (int i = 0; i < inputs; i++)
            {
                // This collects the zero-based indexes of the cameras whose switch recKind[i, j]
                // is non-zero. For example, with only index 2 on, cams is [2] and the selection
                // becomes 3.
                List<int> cams = Enumerable.Range(0, Define.RecCamNum).Where(j => GetInt(recProp, recKind, i, j) != 0).ToList();
                if (cams.Count > 0)
                {
                    // Several but not all switches on (not written by this editor): the first camera.
                    nos[i] = (cams.Count == Define.RecCamNum) ? 99 : cams[0] + 1;
                    // The preset always comes from the first switched camera, which is index 0
                    // when the selection is 99.
                    presets[i] = GetInt(recProp, presetKind, i, cams[0]);
                }
            }

            PageDataDS.PageDataDTRow row = AddPageDataRow(pageDataDS, firstItemId);
            // The choices are 0 labelled by word 5000003, then 1 to RecCamNum formatted with word
            // 5100111, then 99 labelled by word 5000004. These values match the codes written into
            // nos.
            List<ComboItemInfo> choices = new List<ComboItemInfo> { new ComboItemInfo { Value = 0, ValueString = GetWord(5000003) } };
            for (int cam = 1; cam <= Define.RecCamNum; cam++)
            {
                choices.Add(new ComboItemInfo { Value = cam, ValueString = string.Format(GetWord(5100111), cam) });
            }
            choices.Add(new ComboItemInfo { Value = 99, ValueString = GetWord(5000004) });
            // SelectedRange gets these hand-built choices.
            row.SelectedRange = choices;
            row.Value = nos;

            row = AddPageDataRow(pageDataDS, firstItemId + 1);
            // The preset row sits at firstItemId + 1 and its values come from the switched camera,
            // not from a per-input read.
            MakeComboData(presetKind, row, recProp, false, true);
            row.Value = presets;

            row = AddPageDataRow(pageDataDS, firstItemId + 2);
            // The output terminal row sits at firstItemId + 2 and is read directly for each input,
            // without going through the switches.
            MakeComboData(outKind, row, recProp, false, true);
            row.Value = Enumerable.Range(0, inputs).Select(i => GetInt(recProp, outKind, i)).ToArray();
        }

        #endregion

        #region 詳細設定

        /// <summary>
        /// 詳細設定ページのデータ (communication, FTP, voice alarm)
        /// </summary>
        public PageDataDS GetPageData_PageEventAdvancedView(RecProperties recProp)
        {
            PageDataDS pageDataDS = new PageDataDS();
            MakeComboData(GetKind_RECEvtEvntCommRecModeNv3(), AddPageDataRow(pageDataDS, 166), recProp, false);
            MakeComboData(GetKind_RECEvtEvntCommAlmHoldNv3(), AddPageDataRow(pageDataDS, 168), recProp, false);
            PageDataDS.PageDataDTRow row = AddPageDataRow(pageDataDS, 169);     // カメラ号機番号
            MakeTextData(GetKind_RECEvtEvntCommSiteAlmPortNv3(), row, recProp, false);
            // The port row gets both its text and its allowed range from the same kind.
            MakeValueRange(GetKind_RECEvtEvntCommSiteAlmPortNv3(), row, recProp);

            MakeComboData(566, AddPageDataRow(pageDataDS, 171), recProp, false);
            MakeComboData(567, AddPageDataRow(pageDataDS, 172), recProp, false);
            row = AddPageDataRow(pageDataDS, 175);                              // フォルダ名 (one a camera)
            // The text properties come from kind 568; Value is then set to a list of the folder
            // strings, one per camera index.
            MakeTextProp(568, row, recProp);
            List<string> folders = new List<string>();
            for (int i = 0; i < Define.RecCamNum; i++)
            {
                // Each folder starts as an empty string before it is passed by ref.
                string folder = string.Empty;
                recProp.GetValue(568, i, ref folder);
                folders.Add(folder);
            }
            row.Value = folders;

            MakeComboData(848, AddPageDataRow(pageDataDS, 177), recProp, false);
            MakeComboData(851, AddPageDataRow(pageDataDS, 178), recProp, false);
            MakeComboData(849, AddPageDataRow(pageDataDS, 179), recProp, false);
            // Nine flags from kind 850, turned into a List<bool> rather than left as a bool array.
            AddPageDataRow(pageDataDS, 182).Value = GetFlags(recProp, 850, 9).ToList();
            MakeComboData(569, AddPageDataRow(pageDataDS, 184), recProp, false);
            MakeComboData(852, AddPageDataRow(pageDataDS, 185), recProp, false);
            MakeComboData(571, AddPageDataRow(pageDataDS, 186), recProp, false);
            // Nine flags from kind 573, also returned as a List<bool>.
            AddPageDataRow(pageDataDS, 189).Value = GetFlags(recProp, 573, 9).ToList();
            MakeCheckBoxData(572, AddPageDataRow(pageDataDS, 190), recProp, true);
            return pageDataDS;
        }

        #endregion

        #region 値の取得

        /// <summary>
        /// 1次元の値を bool で取得 (an int kind gives value ≠ 0)
        /// </summary>
        private static bool[] GetFlags(RecProperties recProp, int kind, int count)
        {
            // A new bool array starts all false; each element is then passed by ref to the
            // one-index overload of GetValue.
            bool[] flags = new bool[count];
            for (int i = 0; i < count; i++)
            {
                recProp.GetValue(kind, i, ref flags[i]);
            }
            return flags;
        }

        /// <summary>
        /// 配列の値を取得 (one index per dimension)
        /// </summary>
        private static int GetInt(RecProperties recProp, int kind, int i0, int i1 = -1)
        {
            int value = 0;
            // A negative i1, which is the default, picks the one-index overload. GetInt(recProp,
            // k, 3) reads GetValue(k, 3), while GetInt(recProp, k, 3, 5) reads GetValue(k, 3, 5).
            // Any second index of 0 or more reads two dimensions.
            if (i1 < 0)
            {
                recProp.GetValue(kind, i0, ref value);
            }
            else
            {
                recProp.GetValue(kind, i0, i1, ref value);
            }
            // The value starts at 0, so it stays 0 unless GetValue writes it.
            return value;
        }

        #endregion
    }
}
