/*
 * Resolves recorder property kind IDs and fills editor page rows with option lists and current
 * values read from a RecProperties store. Each kind getter picks its ID from RecVersion, and a few
 * also from RecType, so one setting maps to an older ID before 1.20 and a newer ID from 1.20 on.
 * The schedule read and write methods use these getters to move a whole ScheduleDataClass in or
 * out of the store. LoadCamData builds the camera catalog from the SQLite model table into
 * CamData. The model-list, rate, microphone and compression helpers then read the CamData lists
 * that LoadCamData has filled, together with per-channel model IDs from the store.
 */
namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    using System;
    using System.Data;
    using System.Linq;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Lorvolin.Bus.AdminConsole.AcDocument;
    using Lorvolin.Bus.AdminConsole.AcForms;
    using Lorvolin.Bus.AdminConsole.dbAccess;
    using Lorvolin.Bus.AdminConsole.AcCommon;
    using static Lorvolin.Bus.AdminConsole.PropEditorNV.RecordingSettingDataClass;

    /// <summary>
    /// Model of Utility-PropEditorNV
    /// </summary>
    public partial class PropEditorNVMainModel
    {
        /// <summary>
        /// 「330、550」「120以上」NVにて通報スイッチチェック時動画記録(Alm)
        /// </summary>
        /// <returns>KindID</returns>
        public int GetKind_RECEvtSiteAlmToukeiModeNv3()
        {
            // The result depends only on RecVersion. Versions below 1.20 get the older kind 542
            // and versions from 1.20 on get 813. The gap of 271 between the two IDs is the same
            // for most getters in this series.
            if (Is_120AndOver(RecType, RecVersion))
            {
                return 813;
            }
            return 542;
        }
        /// <summary>
        /// 「330、550」「120以上」NVにて通報スイッチチェック時記録把握(Alm)
        /// </summary>
        /// <returns>KindID</returns>
        public int GetKind_RECEvtSiteAlmLogWriteNv3()
        {
            if (Is_120AndOver(RecType, RecVersion))
            {
                return 814;
            }
            return 543;
        }
        /// <summary>
        /// 「330、550」「120以上」NVにて通報スイッチチェック時接点出力(Alm)
        /// </summary>
        /// <returns>KindID</returns>
        public int GetKind_RECEvtSiteAlmAlmNoAlmOutNv3()
        {
            if (Is_120AndOver(RecType, RecVersion))
            {
                return 815;
            }
            return 544;
        }
        /// <summary>
        /// 「330、550」「120以上」NVにて通報スイッチチェック時センサー連動(Alm)
        /// </summary>
        /// <returns>KindID</returns>
        public int GetKind_RECEvtSiteAlmAlmNoAlmInNv3()
        {
            if (Is_120AndOver(RecType, RecVersion))
            {
                return 816;
            }
            return 545;
        }
        /// <summary>
        /// 「330、550」「120以上」NVにて通報スイッチチェック時動画記録(Alm)
        /// </summary>
        /// <returns>KindID</returns>
        public int GetKind_RECEvtSiteAlmAlmNoCamRecNv3()
        {
            if (Is_120AndOver(RecType, RecVersion))
            {
                return 817;
            }
            return 546;
        }
        /// <summary>
        /// 「330、550」「120以上」NVにて通報スイッチチェック時プリセット移動(Alm)
        /// </summary>
        /// <returns>KindID</returns>
        public int GetKind_RECEvtSiteAlmAlmNoCamPresetNv3()
        {
            if (Is_120AndOver(RecType, RecVersion))
            {
                return 818;
            }
            return 547;
        }
        /// <summary>
        /// 「330、550」「120以上」NVにてCMD接点入力チェック時アラームモード(Alm)
        /// </summary>
        /// <returns>KindID</returns>
        public int GetKind_RECEvtCmdAlmAlmModeNv3()
        {
            if (Is_120AndOver(RecType, RecVersion))
            {
                return 819;
            }
            return 548;
        }
        /// <summary>
        /// 「330、550」「120以上」NVにてCMD接点入力チェック時統計データ動画記録(Alm)
        /// </summary>
        /// <returns>KindID</returns>
        public int GetKind_RECEvtCmdAlmToukeiModeNv3()
        {
            if (Is_120AndOver(RecType, RecVersion))
            {
                return 820;
            }
            return 549;
        }
        /// <summary>
        /// 「330、550」「120以上」NVにてCMD接点入力チェック時記録把握(Alm)
        /// </summary>
        /// <returns>KindID</returns>
        public int GetKind_RECEvtCmdAlmLogWriteNv3()
        {
            if (Is_120AndOver(RecType, RecVersion))
            {
                return 821;
            }
            return 550;
        }
        /// <summary>
        /// 「330、550」「120以上」NVにてCMD接点入力チェック時接点出力(Alm)
        /// </summary>
        /// <returns>KindID</returns>
        public int GetKind_RECEvtCmdAlmAlmNoAlmOutNv3()
        {
            if (Is_120AndOver(RecType, RecVersion))
            {
                return 822;
            }
            return 551;
        }
        /// <summary>
        /// 「330、550」「120以上」NVにてCMD接点入力チェック時センサー連動(Alm)
        /// </summary>
        /// <returns>KindID</returns>
        public int GetKind_RECEvtCmdAlmAlmNoAlmInNv3()
        {
            if (Is_120AndOver(RecType, RecVersion))
            {
                return 823;
            }
            return 552;
        }
        /// <summary>
        /// 「330、550」「120以上」NVにてCMD接点入力チェック時動画記録(Alm)
        /// </summary>
        /// <returns>KindID</returns>
        public int GetKind_RECEvtCmdAlmAlmNoCamRecNv3()
        {
            if (Is_120AndOver(RecType, RecVersion))
            {
                return 824;
            }
            return 553;
        }
        /// <summary>
        /// 「330、550」「120以上」NVにてCMD接点入力チェック時プリセット移動(Alm)
        /// </summary>
        /// <returns>KindID</returns>
        public int GetKind_RECEvtCmdAlmAlmNoCamPresetNv3()
        {
            if (Is_120AndOver(RecType, RecVersion))
            {
                return 825;
            }
            return 554;
        }
        /// <summary>
        /// 「330、550」「120以上」NVにて顔認識チェック時アラームモード(Alm)
        /// </summary>
        /// <returns>KindID</returns>
        public int GetKind_RECEvtFaceAlmAlmModeNv3()
        {
            // NV300 and other recorder types use separate ID sets. Within each set there are three
            // tiers: below 1.20, the versions Is_120Equal accepts, and later versions. For
            // example, NV300 at Nv3V130 passes Is_120AndOver, fails Is_120Equal and returns 839,
            // while a non-NV300 recorder at the same version returns 840.
            if (RecType == Define.NvRecType.NV300)
            {
                if (Is_120AndOver(RecType, RecVersion))
                {
                    // The equality test must come after the at-or-over test. A version that is
                    // 1.20-or-later but not accepted by Is_120Equal falls through to the
                    // later-version ID.
                    if (Is_120Equal(RecType, RecVersion))
                    {
                        return 826;
                    }
                    return 839;
                }
                return 555;
            }
            // Only recorder types other than NV300 reach this branch, so they never share the 555,
            // 826 or 839 IDs used above.
            if (Is_120AndOver(RecType, RecVersion))
            {
                if (Is_120Equal(RecType, RecVersion))
                {
                    return 827;
                }
                return 840;
            }
            return 556;
        }
        /// <summary>
        /// 「330、550」「120以上」NVにて顔認識チェック時統計データ動画記録(Alm)
        /// </summary>
        /// <returns>KindID</returns>
        public int GetKind_RECEvtFaceAlmToukeiModeNv3()
        {
            // The face-recognition getters below follow the same three tiers, but unlike the
            // alarm-mode getter they do not split by recorder type. Below 1.20 this returns 557,
            // at versions Is_120Equal accepts it returns 828, and at later versions it returns
            // 841.
            if (Is_120AndOver(RecType, RecVersion))
            {
                if (Is_120Equal(RecType, RecVersion))
                {
                    return 828;
                }
                return 841;
            }
            return 557;
        }
        /// <summary>
        /// 「330、550」「120以上」NVにて顔認識チェック時記録把握(Alm)
        /// </summary>
        /// <returns>KindID</returns>
        public int GetKind_RECEvtFaceAlmLogWriteNv3()
        {
            if (Is_120AndOver(RecType, RecVersion))
            {
                if (Is_120Equal(RecType, RecVersion))
                {
                    return 829;
                }
                return 842;
            }
            return 558;
        }
        /// <summary>
        /// 「330、550」「120以上」NVにて顔認識チェック時接点出力(Alm)
        /// </summary>
        /// <returns>KindID</returns>
        public int GetKind_RECEvtFaceAlmAlmNoAlmOutNv3()
        {
            if (Is_120AndOver(RecType, RecVersion))
            {
                if (Is_120Equal(RecType, RecVersion))
                {
                    return 830;
                }
                return 843;
            }
            return 559;
        }
        /// <summary>
        /// 「330、550」「120以上」NVにて顔認識チェック時センサー連動(Alm)
        /// </summary>
        /// <returns>KindID</returns>
        public int GetKind_RECEvtFaceAlmAlmNoAlmInNv3()
        {
            if (Is_120AndOver(RecType, RecVersion))
            {
                if (Is_120Equal(RecType, RecVersion))
                {
                    return 831;
                }
                return 844;
            }
            return 560;
        }
        /// <summary>
        /// 「330、550」「120以上」NVにて顔認識チェック時動画記録(Alm)
        /// </summary>
        /// <returns>KindID</returns>
        public int GetKind_RECEvtFaceAlmAlmNoCamRecNv3()
        {
            // Camera recording and preset movement for face recognition have only two tiers. Every
            // version from 1.20 on shares 832, and no separate ID exists for versions after 1.20.
            if (Is_120AndOver(RecType, RecVersion))
            {
                return 832;
            }
            return 561;
        }
        /// <summary>
        /// 「330、550」「120以上」NVにて顔認識チェック時プリセット移動(Alm)
        /// </summary>
        /// <returns>KindID</returns>
        public int GetKind_RECEvtFaceAlmAlmNoCamPresetNv3()
        {
            if (Is_120AndOver(RecType, RecVersion))
            {
                return 833;
            }
            return 562;
        }
        /// <summary>
        /// 「330、550」「120以上」NVにてイベントコマンド入力チェック時動画記録(Evnt)
        /// </summary>
        /// <returns>KindID</returns>
        public int GetKind_RECEvtEvntCommRecModeNv3()
        {
            if (Is_120AndOver(RecType, RecVersion))
            {
                return 834;
            }
            return 563;
        }
        /// <summary>
        /// 「330、550」「120以上」NVにてイベントコマンド入力チェック時ALM保持(Evnt)
        /// </summary>
        /// <returns>KindID</returns>
        public int GetKind_RECEvtEvntCommAlmHoldNv3()
        {
            if (Is_120AndOver(RecType, RecVersion))
            {
                return 835;
            }
            return 564;
        }
        /// <summary>
        /// 「330、550」「120以上」NVにてイベントコマンド入力チェック時ALMポート機能(Evnt)
        /// </summary>
        /// <returns>KindID</returns>
        public int GetKind_RECEvtEvntCommSiteAlmPortNv3()
        {
            if (Is_120AndOver(RecType, RecVersion))
            {
                return 836;
            }
            return 565;
        }
        /// <summary>
        /// 「330、550」「120以上」NVにてCMD接点入力チェック時プリセット移動(Alm)
        /// </summary>
        /// <returns>KindID</returns>
        public int GetKind_RECEvtTrmAlmAlmNoCamPresetDispNv3()
        {
            // The Disp variants use a small block of their own in which the 1.20-and-over ID is
            // the older one plus 3 (855 to 858, 856 to 859, 857 to 860), not the +271 pattern.
            if (Is_120AndOver(RecType, RecVersion))
            {
                return 858;
            }
            return 855;
        }
        /// <summary>
        /// 「330、550」「120以上」NVにて通報スイッチチェック時プリセット移動(Alm)
        /// </summary>
        /// <returns>KindID</returns>
        public int GetKind_RECEvtSiteAlmAlmNoCamPresetDispNv3()
        {
            if (Is_120AndOver(RecType, RecVersion))
            {
                return 859;
            }
            return 856;
        }
        /// <summary>
        /// 「330、550」「120以上」NVにてCMD接点入力チェック時プリセット移動(Alm)
        /// </summary>
        /// <returns>KindID</returns>
        public int GetKind_RECEvtCmdAlmAlmNoCamPresetNv3Disp()
        {
            if (Is_120AndOver(RecType, RecVersion))
            {
                return 860;
            }
            return 857;
        }
        /// <summary>
        /// 「330、550」「120以上」NVにて画面上動き検知時spot分割画面(ForSpecificMosaic)検知エリア・除外エリア（Mosaic）
        /// </summary>
        /// <returns>KindID</returns>
        public int GetKind_RECEvtntMainMoniSpotNv3()
        {
            // This getter does not call Is_120AndOver. Only NV300 with a RecVersion whose integer
            // value is at most 2 gets 533; every other combination, including any other recorder
            // type at any version, gets 762.
            if (RecType == Define.NvRecType.NV300 && (int)RecVersion <= 2)
            {
                return 533;
            }
            return 762;
        }
        /// <summary>
        /// 「330、550」「120以上」NVにて発報設定のアラーム出力時間(Evnt)
        /// </summary>
        /// <returns>KindID</returns>
        public int GetKind_RECEvtEvntAlmOutTimeNv3()
        {
            // Not fixed by any caller: these kinds continue the neighbouring series, the
            // newer ID being the older one plus 271 as for every pair above.
            if (Is_120AndOver(RecType, RecVersion))
            {
                return 800;
            }
            return 529;
        }
        /// <summary>
        /// 「330、550」「120以上」NVにて発報設定のブザー(Evnt)
        /// </summary>
        /// <returns>KindID</returns>
        public int GetKind_RECEvtEvntAlmBuzzNv3()
        {
            if (Is_120AndOver(RecType, RecVersion))
            {
                return 801;
            }
            return 530;
        }
        /// <summary>
        /// 「330、550」「120以上」NVにて発報設定の自動復帰(Evnt)
        /// </summary>
        /// <returns>KindID</returns>
        public int GetKind_RECEvtEvntAlmAutoResetNv3()
        {
            if (Is_120AndOver(RecType, RecVersion))
            {
                return 802;
            }
            return 531;
        }
        /// <summary>
        /// 「330、550」「120以上」NVにて発報設定のメッセージ表示(Evnt)
        /// </summary>
        /// <returns>KindID</returns>
        public int GetKind_RECEvtEvntAlmMessageNv3()
        {
            if (Is_120AndOver(RecType, RecVersion))
            {
                return 803;
            }
            return 532;
        }
        /// <summary>
        /// 「330、550」「120以上」NVにてターミナル入力チェック時アラームモード(Alm)
        /// </summary>
        /// <returns>KindID</returns>
        public int GetKind_RECEvtTrmAlmAlmModeNv3()
        {
            if (Is_120AndOver(RecType, RecVersion))
            {
                return 805;
            }
            return 534;
        }
        /// <summary>
        /// 「330、550」「120以上」NVにてターミナル入力チェック時記録把握(Alm)
        /// </summary>
        /// <returns>KindID</returns>
        public int GetKind_RECEvtTrmAlmLogWriteNv3()
        {
            if (Is_120AndOver(RecType, RecVersion))
            {
                return 807;
            }
            return 536;
        }
        /// <summary>
        /// 「330、550」「120以上」NVにてターミナル入力チェック時接点出力(Alm)
        /// </summary>
        /// <returns>KindID</returns>
        public int GetKind_RECEvtTrmAlmAlmNoAlmOutNv3()
        {
            if (Is_120AndOver(RecType, RecVersion))
            {
                return 808;
            }
            return 537;
        }
        /// <summary>
        /// 「330、550」「120以上」NVにてターミナル入力チェック時センサー連動(Alm)
        /// </summary>
        /// <returns>KindID</returns>
        public int GetKind_RECEvtTrmAlmAlmNoAlmInNv3()
        {
            if (Is_120AndOver(RecType, RecVersion))
            {
                return 809;
            }
            return 538;
        }
        /// <summary>
        /// 「330、550」「120以上」NVにてターミナル入力チェック時動画記録(Alm)
        /// </summary>
        /// <returns>KindID</returns>
        public int GetKind_RECEvtTrmAlmAlmNoCamRecNv3()
        {
            if (Is_120AndOver(RecType, RecVersion))
            {
                return 810;
            }
            return 539;
        }
        /// <summary>
        /// 「330、550」「120以上」NVにてターミナル入力チェック時プリセット移動(Alm)
        /// </summary>
        /// <returns>KindID</returns>
        public int GetKind_RECEvtTrmAlmAlmNoCamPresetNv3()
        {
            if (Is_120AndOver(RecType, RecVersion))
            {
                return 811;
            }
            return 540;
        }
        /// <summary>
        /// 「330、550」「120以上」NVにて通報スイッチチェック時アラームモード(Alm)
        /// </summary>
        /// <returns>KindID</returns>
        public int GetKind_RECEvtSiteAlmAlmModeNv3()
        {
            if (Is_120AndOver(RecType, RecVersion))
            {
                return 812;
            }
            return 541;
        }
        /// <summary>
        /// 「330、550」「120以上」NVにてスケジュールの録画曜日(Sch)
        /// </summary>
        /// <returns>KindID</returns>
        public int GetKind_RECEvtSchAdvschDateLayoutNv3()
        {
            if (Is_120AndOver(RecType, RecVersion))
            {
                return 782;
            }
            return 511;
        }
        /// <summary>
        /// 「330、550」「120以上」NVにてスケジュールの録画タイマー設定ポスト(Sch)
        /// </summary>
        /// <returns>KindID</returns>
        public int GetKind_RECEvtSchAdvschPosttimeNv3()
        {
            if (Is_120AndOver(RecType, RecVersion))
            {
                return 783;
            }
            return 512;
        }
        /// <summary>
        /// 「330、550」「120以上」NVにてスケジュールの録画タイマー設定プリ(Sch)
        /// </summary>
        /// <returns>KindID</returns>
        public int GetKind_RECEvtSchAdvschPreTimeNv3()
        {
            if (Is_120AndOver(RecType, RecVersion))
            {
                return 784;
            }
            return 513;
        }
        /// <summary>
        /// 「330、550」「120以上」NVにてスケジュールの定刻録画開始時(Sch)
        /// </summary>
        /// <returns>KindID</returns>
        public int GetKind_RECEvtSchAdvschTimeSchTblStHourNv3()
        {
            if (Is_120AndOver(RecType, RecVersion))
            {
                return 785;
            }
            return 514;
        }
        /// <summary>
        /// 「330、550」「120以上」NVにてスケジュールの定刻録画開始分(Sch)
        /// </summary>
        /// <returns>KindID</returns>
        public int GetKind_RECEvtSchAdvschTimeSchTblStMinNv3()
        {
            if (Is_120AndOver(RecType, RecVersion))
            {
                return 786;
            }
            return 515;
        }
        /// <summary>
        /// 「330、550」「120以上」NVにてスケジュールの定刻録画終了時(Sch)
        /// </summary>
        /// <returns>KindID</returns>
        public int GetKind_RECEvtSchAdvschTimeSchTblEnHourNv3()
        {
            if (Is_120AndOver(RecType, RecVersion))
            {
                return 787;
            }
            return 516;
        }
        /// <summary>
        /// 「330、550」「120以上」NVにてスケジュールの定刻録画終了分(Sch)
        /// </summary>
        /// <returns>KindID</returns>
        public int GetKind_RECEvtSchAdvschTimeSchTblEnMinNv3()
        {
            if (Is_120AndOver(RecType, RecVersion))
            {
                return 788;
            }
            return 517;
        }
        /// <summary>
        /// 「330、550」「120以上」NVにてスケジュールのイベント録画開始時(Sch)
        /// </summary>
        /// <returns>KindID</returns>
        public int GetKind_RECEvtSchAdvschTimeEvtTblStHourNv3()
        {
            if (Is_120AndOver(RecType, RecVersion))
            {
                return 789;
            }
            return 518;
        }
        /// <summary>
        /// 「330、550」「120以上」NVにてスケジュールのイベント録画開始分(Sch)
        /// </summary>
        /// <returns>KindID</returns>
        public int GetKind_RECEvtSchAdvschTimeEvtTblStMinNv3()
        {
            if (Is_120AndOver(RecType, RecVersion))
            {
                return 790;
            }
            return 519;
        }
        /// <summary>
        /// 「330、550」「120以上」NVにてスケジュールのイベント録画終了時(Sch)
        /// </summary>
        /// <returns>KindID</returns>
        public int GetKind_RECEvtSchAdvschTimeEvtTblEnHourNv3()
        {
            if (Is_120AndOver(RecType, RecVersion))
            {
                return 791;
            }
            return 520;
        }
        /// <summary>
        /// 「330、550」「120以上」NVにてスケジュールのイベント録画終了分(Sch)
        /// </summary>
        /// <returns>KindID</returns>
        public int GetKind_RECEvtSchAdvschTimeEvtTblEnMinNv3()
        {
            if (Is_120AndOver(RecType, RecVersion))
            {
                return 792;
            }
            return 521;
        }
        /// <summary>
        /// 「330、550」「120以上」NVにてスケジュールのイベント録画時メール通知(Sch)
        /// </summary>
        /// <returns>KindID</returns>
        public int GetKind_RECEvtSchAdvschTimeEvtTblAlmMailSendNv3()
        {
            if (Is_120AndOver(RecType, RecVersion))
            {
                return 793;
            }
            return 522;
        }
        /// <summary>
        /// 「330、550」「120以上」NVにてスケジュールのイベント録画時アラーム出力(Sch)
        /// </summary>
        /// <returns>KindID</returns>
        public int GetKind_RECEvtSchAdvschTimeEvtTblPANPSendNv3()
        {
            if (Is_120AndOver(RecType, RecVersion))
            {
                return 794;
            }
            return 523;
        }
        /// <summary>
        /// 「330、550」「120以上」NVにてカメラ毎の録画設定(Sch)
        /// </summary>
        /// <param name="item">0: 解像度, 1: コマ数, 2: 画質, 3: 音声</param>
        /// <returns>KindID</returns>
        private int GetKind_RECEvtSchAdvRecCamNv3(int item)
        {
            // The four per-camera items sit at consecutive kind IDs after a base that depends on
            // the version. For example, item 2 (画質) gives 795 + 2 = 797 from 1.20 on, and 524 + 2
            // = 526 before. item is not range-checked, so values outside 0..3 land on neighbouring
            // kinds.
            return (Is_120AndOver(RecType, RecVersion) ? 795 : 524) + item;
        }
        /// <summary>
        /// 「330、550」「120以上」NVにてカメラ毎の録画解像度を設定(Sch)
        /// </summary>
        /// <param name="recProp">レコーダプロパティ</param>
        /// <param name="ch">チャンネル番号</param>
        /// <param name="value">解像度</param>
        public void SetValue_RECEvtSchAdvRecCamResolveNv3(RecProperties recProp, int ch, int value)
        {
            // The setters differ only in the item offset passed to the private helper: 0 for
            // resolution here, then 1, 2 and 3 below. They write through recProp with the channel
            // as the one index.
            recProp.SetValue(GetKind_RECEvtSchAdvRecCamNv3(0), ch, value);
        }
        /// <summary>
        /// 「330、550」「120以上」NVにてカメラ毎の録画コマ数を設定(Sch)
        /// </summary>
        /// <param name="recProp">レコーダプロパティ</param>
        /// <param name="ch">チャンネル番号</param>
        /// <param name="value">コマ数</param>
        public void SetValue_RECEvtSchAdvRecCamRateNv3(RecProperties recProp, int ch, int value)
        {
            recProp.SetValue(GetKind_RECEvtSchAdvRecCamNv3(1), ch, value);
        }
        /// <summary>
        /// 「330、550」「120以上」NVにてカメラ毎の録画画質を設定(Sch)
        /// </summary>
        /// <param name="recProp">レコーダプロパティ</param>
        /// <param name="ch">チャンネル番号</param>
        /// <param name="value">画質</param>
        public void SetValue_RECEvtSchAdvRecCamQualityNv3(RecProperties recProp, int ch, int value)
        {
            recProp.SetValue(GetKind_RECEvtSchAdvRecCamNv3(2), ch, value);
        }
        /// <summary>
        /// 「330、550」「120以上」NVにてカメラ毎の録画音声を設定(Sch)
        /// </summary>
        /// <param name="recProp">レコーダプロパティ</param>
        /// <param name="ch">チャンネル番号</param>
        /// <param name="value">音声</param>
        public void SetValue_RECEvtSchAdvRecCamAudioNv3(RecProperties recProp, int ch, int value)
        {
            recProp.SetValue(GetKind_RECEvtSchAdvRecCamNv3(3), ch, value);
        }
        /// <summary>
        /// バージョン 1.20 以上か
        /// </summary>
        public static bool Is_120AndOver(Define.NvRecType recType, Define.NvRecVersion recVersion)
        {
            // recType is accepted but not consulted. The test relies on the ordering of the
            // NvRecVersion enum values, so any later version declared with a higher value counts
            // as 1.20-or-over.
            return recVersion >= Define.NvRecVersion.Nv3V120;
        }
        /// <summary>
        /// バージョン 1.20 か (1.21 is a revision of 1.20 with the same settings)
        /// </summary>
        public static bool Is_120Equal(Define.NvRecType recType, Define.NvRecVersion recVersion)
        {
            // Unlike the at-or-over tests, this one is an exact match on the two listed enum
            // values, so any other version above them returns false.
            return recVersion == Define.NvRecVersion.Nv3V120 || recVersion == Define.NvRecVersion.Nv3V121;
        }
        /// <summary>
        /// バージョン 1.30 以上か
        /// </summary>
        public static bool Is_130AndOver(Define.NvRecType recType, Define.NvRecVersion recVersion)
        {
            // This is the same enum-order comparison as Is_120AndOver, with the 1.30 value as the
            // threshold; recType is again unused.
            return recVersion >= Define.NvRecVersion.Nv3V130;
        }
        /// <summary>
        /// バージョン 1.50 以上か
        /// </summary>
        public static bool Is_150AndOver(Define.NvRecType recType, Define.NvRecVersion recVersion)
        {
            // This is the same enum-order comparison with the 1.50 value as the threshold.
            return recVersion >= Define.NvRecVersion.Nv3V150;
        }
        /// <summary>
        /// コンボボックス用データ生成処理
        /// </summary>
        /// <param name="comboIdx">項目Index</param>
        /// <param name="row">データテーブルのROW情報</param>
        /// <param name="recProp">レコーダプロパティ</param>
        /// <param name="isBool">BOOL型設定</param>
        /// <param name="isListOnly">リストのみ生成</param>
        /// <param name="_iIdx">データ取得時の1次元Index</param>
        /// <param name="_iIdx2">データ取得時の2次元Index</param>
        private void MakeComboData(int comboIdx, PageDataDS.PageDataDTRow row, RecProperties recProp, bool isBool, bool isListOnly = false, int _iIdx = -1, int _iIdx2 = -1)
        {
            // GetOption is expected to fill this by ref. The loop below reads optidx.Length, so a
            // null left here throws before the row is touched.
            int[] optidx = null;

            List<ComboItemInfo> itemList = new List<ComboItemInfo>();

            //リストボックス項目セット
            recProp.GetOption(comboIdx, ref optidx);
            // Each option value becomes one combo item. Its display text comes from GetString for
            // the same kind and value, and the list keeps the order in which GetOption returns the
            // options.
            for (int i = 0; i < optidx.Length; i++)
            {
                ComboItemInfo item = new ComboItemInfo();
                item.Value = optidx[i];
                item.ValueString = recProp.GetString(comboIdx, optidx[i]);
                itemList.Add(item);
            }
            // The option list is assigned before any value is read. With isListOnly the row
            // therefore still gets its full list, even though its value stays at the default.
            row.SelectedRange = itemList;

            //現在値-取得
            // Default
            if (isBool)
            {
                // The bool path reads only the plain kind; _iIdx and _iIdx2 are ignored here, so
                // indexed bool combos cannot be read through this method.
                bool bSt = true;
                // When isListOnly is set, no value is read and the row gets the default: true for
                // bool and 0 for int.
                if (false == isListOnly)
                {
                    recProp.GetValue(comboIdx, ref bSt);
                }

                row.Value = bSt;
            }
            else
            {
                int iSt = 0;
                if (false == isListOnly)
                {
                    // The index arguments select the overload. A negative _iIdx means a plain
                    // read, a negative _iIdx2 means a one-index read, and otherwise a two-index
                    // read. Passing _iIdx = -1 with _iIdx2 = 3 still does a plain read, because
                    // _iIdx is tested first.
                    if (0 > _iIdx)
                    {
                        recProp.GetValue(comboIdx, ref iSt);
                    }
                    else if (0 > _iIdx2)
                    {
                        recProp.GetValue(comboIdx, _iIdx, ref iSt);
                    }
                    else
                    {
                        recProp.GetValue(comboIdx, _iIdx, _iIdx2, ref iSt);
                    }
                }

                row.Value = iSt;
            }
        }

        /// <summary>
        /// テキストボックス用データ生成処理
        /// </summary>
        /// <param name="textIdx">項目Index</param>
        /// <param name="row">データテーブルのROW情報</param>
        /// <param name="recProp">レコーダプロパティ</param>
        /// <param name="isText">テキスト型の場合TRUE であること</param>
        /// <param name="_iIdx">データ取得時の1次元Index</param>
        /// <param name="_iIdx2">データ取得時の2次元Index</param>
        private void MakeTextData(int textIdx, PageDataDS.PageDataDTRow row, RecProperties recProp, bool isText, int _iIdx = -1, int _iIdx2 = -1)
        {

           // For strings, only the plain and one-index forms are used; _iIdx2 has no effect when
           // isText is true.
           if (isText)
            {
                string strSt = string.Empty;

                // If GetValue leaves the string unchanged, the row receives string.Empty.
                if (0 > _iIdx)
                {
                    recProp.GetValue(textIdx, ref strSt);
                }
                else
                {
                    recProp.GetValue(textIdx, _iIdx, ref strSt);
                }
  
                row.Value = strSt;
            }
            else
            {
                // The int path uses the same three-way index dispatch as MakeComboData, and the
                // value stays 0 if GetValue does not write it.
                int iSt = 0;
                if (0 > _iIdx)
                {
                    recProp.GetValue(textIdx, ref iSt);
                }
                else if (0 > _iIdx2)
                {
                    recProp.GetValue(textIdx, _iIdx, ref iSt);
                }
                else
                {
                    recProp.GetValue(textIdx, _iIdx, _iIdx2, ref iSt);
                }

                row.Value = iSt;
            }
        }

        /// <summary>
        /// チェックボックス用データ生成処理
        /// </summary>
        /// <param name="chkboxIdx">項目Index</param>
        /// <param name="row">データテーブルのROW情報</param>
        /// <param name="recProp">レコーダプロパティ</param>
        /// <param name="isBool">BOOL型設定</param>
        /// <param name="_iIdx">データ取得時の1次元Index</param>
        /// <param name="_iIdx2">データ取得時の2次元Index</param>
        private void MakeCheckBoxData(int chkboxIdx, PageDataDS.PageDataDTRow row, RecProperties recProp, bool isBool, int _iIdx = -1, int _iIdx2 = -1)
        {
            // Default
            if (isBool)
            {
                // The defaults are true for bool and 0 for int; they stay in the row if the store
                // does not overwrite them.
                bool bSt = true;
                if (0 > _iIdx)
                {
                    recProp.GetValue(chkboxIdx, ref bSt);
                }
                else if (0 > _iIdx2)
                {
                    recProp.GetValue(chkboxIdx, _iIdx, ref bSt);
                }
                else
                {
                    recProp.GetValue(chkboxIdx, _iIdx, _iIdx2, ref bSt);
                }

                row.Value = bSt;
            }
            else
            {
                int iSt = 0;
                if (0 > _iIdx)
                {
                    recProp.GetValue(chkboxIdx, ref iSt);
                }
                else if (0 > _iIdx2)
                {
                    recProp.GetValue(chkboxIdx, _iIdx, ref iSt);
                }
                else
                {
                    recProp.GetValue(chkboxIdx, _iIdx, _iIdx2, ref iSt);
                }

                row.Value = iSt;
            }

            return;
        }

        /// <summary>
        /// バイナリ配列-データ生成処理
        /// </summary>
        /// <param name="binIdx">項目Index</param>
        /// <param name="row">データテーブルのROW情報</param>
        /// <param name="recProp">レコーダプロパティ</param>
        /// <param name="_iIdx">データ取得時の1次元Index</param>
        private void MakeByteArray(int binIdx, PageDataDS.PageDataDTRow row, RecProperties recProp, int _iIdx = -1)
        {
            // Default
            Byte[] ary = new Byte[4];
            // A 4-byte buffer is passed by ref, so the store can fill it or replace it with an
            // array of another length. Whatever array comes back is put into the row as is.
            if (0 > _iIdx)
            {
                recProp.GetValue(binIdx, ref ary);
            }
            else
            {
                recProp.GetValue(binIdx, _iIdx, ref ary);
            }

            row.Value = ary;

            return;
        }

        /// <summary>
        /// テキスト属性用データ生成処理
        /// </summary>
        /// <param name="_iProp">項目Index</param>
        /// <param name="row">データテーブルのROW情報</param>
        /// <param name="recProp">レコーダプロパティ</param>
        private void MakeTextProp(int _iProp, PageDataDS.PageDataDTRow row, RecProperties recProp)
        {
            // The row receives a TextProperty only on a zero status. Any nonzero return from
            // GetTextProperty throws a plain Exception with the message "MakeTextProp" and leaves
            // row.TextProp untouched.
            TextProperty txtSt = new TextProperty();

            int iSt = recProp.GetTextProperty(_iProp, ref txtSt);
            if (0 != iSt)
            {
                throw new Exception("MakeTextProp");
            }

            row.TextProp = txtSt;
        }

        /// <summary>
        /// カメラリストコンボボックス用データ生成処理
        /// </summary>
        /// <param name="row">データテーブルのROW情報</param>
        private void MakeModelComboData(PageDataDS.PageDataDTRow row)
        {
            List<ComboItemInfo> itemList = new List<ComboItemInfo>();
            foreach (SupportCameraData camData in CamData.SupportCamDataList)
            {
                // The cut-off at 10000 keeps the index-0 placeholder and the general cameras
                // numbered 1 to 10000 by LoadCamData. It drops the face-alarm entries from 10001
                // and the best-shot entries from 20001.
                if (10000 >= camData.Index)
                {
                    ComboItemInfo item = new ComboItemInfo();
                    item.Value = camData.Index;
                    item.ValueString = camData.ModelName;
                    itemList.Add(item);
                }
            }
            row.SelectedRange = itemList;
            return;
        }

        /// <summary>
        /// 圧縮コンボボックス用データ生成処理
        /// </summary>
        /// <param name="row">データテーブルのROW情報</param>
        /// <param name="compressMode">圧縮モード</param>
        /// <param name="needSpace">空欄を追加するかどうか</param>
        public void MakeCompressComboData(PageDataDS.PageDataDTRow row, int compressMode, bool needSpace)
        {
            List<ComboItemInfo> itemList = new List<ComboItemInfo>();

            // compressMode is a bit set in which bit 2 stands for H.264 and bit 1 for MJPEG, the
            // same values LoadCamData ORs into SupportCameraData.Compression. H.264 is always
            // listed before MJPEG. For example, 3 yields H.264 then MJPEG.
            if (2 == (compressMode & 2))
            {
                ComboItemInfo item = new ComboItemInfo();
                item.Value = 2;
                item.ValueString = Define.CompressString_H264;
                itemList.Add(item);
            }
            if (1 == (compressMode & 1))
            {
                ComboItemInfo item = new ComboItemInfo();
                item.Value = 1;
                item.ValueString = Define.CompressString_MJPEG;
                itemList.Add(item);
            }

            // A blank item with value 0 is appended last when requested or when neither bit was
            // set. compressMode 0 therefore always yields a one-item list with just the blank, so
            // the combo is never empty.
            if (true == needSpace || 0 >= itemList.Count())
            {
                ComboItemInfo item = new ComboItemInfo();
                item.Value = 0;
                item.ValueString = String.Empty;

                itemList.Add(item);
            }

            row.SelectedRange = itemList;
            return;
        }

        /// <summary>
        /// 解像度コンボボックス用データ生成処理
        /// </summary>
        /// <param name="row">データテーブルのROW情報</param>
        /// <param name="supportResol">対応解像度</param>
        public void MakeResolutionComboData(PageDataDS.PageDataDTRow row, string supportResol)
        {
            // ConvertResolution returns pairs of a stored value and a word ID. Each pair becomes
            // an item whose text is looked up through GetWord, in the order the list gives.
            List<KeyValuePair<int, int>> suppResol = ConvertResolution(supportResol);
            List<ComboItemInfo> itemList = new List<ComboItemInfo>();

            foreach (KeyValuePair<int, int> pair in suppResol)
            {
                ComboItemInfo item = new ComboItemInfo();
                item.Value = pair.Key;
                item.ValueString = GetWord(pair.Value);

                itemList.Add(item);
            }

            row.SelectedRange = itemList;
            return;
        }

        /// <summary>
        /// コマ数コンボボックス用データ生成処理
        /// </summary>
        /// <param name="row">データテーブルのROW情報</param>
        /// <param name="supportRate">対応レコーダーコマ数</param>
        public void MakeRateComboData(PageDataDS.PageDataDTRow row, int supportRate)
        {
            // This overload builds rates from the recorder-wide supportRate through ConvertRate,
            // in the same way the resolution list is built. The overload below instead derives the
            // rates per channel from the capacity table.
            List<KeyValuePair<int, int>> suppRate = ConvertRate(supportRate);
            List<ComboItemInfo> itemList = new List<ComboItemInfo>();

            foreach (KeyValuePair<int, int> pair in suppRate)
            {
                ComboItemInfo item = new ComboItemInfo();
                item.Value = pair.Key;
                item.ValueString = GetWord(pair.Value);

                itemList.Add(item);
            }

            row.SelectedRange = itemList;
            return;
        }

        /// <summary>
        /// コマ数コンボボックス用データ生成処理
        /// </summary>
        /// <param name="channel">チャンネル番号</param>
        /// <param name="resolution">解像度</param>
        /// <param name="row">データテーブルのROW情報</param>
        /// <param name="recProp">レコーダプロパティ</param>
        /// <returns>true:成功, false:失敗</returns>
        public bool MakeRateComboData(int channel, int resolution, 
                PageDataDS.PageDataDTRow row, RecProperties recProp)
        {
            // The value read from kind 488 for this channel is the camera model ID. Zero or a
            // negative value means nothing can be looked up, so the method returns false without
            // touching the row.
            int modelId = 0;
            int compMode = 0;
            recProp.GetValue(488, channel, ref modelId);
            if (modelId <= 0)
            {
                return false;
            }

            // A model ID that is missing from the loaded catalog also returns false and leaves
            // SelectedRange unchanged.
            CameraData camData = CamData.SearchCameraData(modelId);
            if (null == camData)
            {
                return false;
            }

            // Only an exact match on the MJPEG string selects 1. Any other compression text,
            // including an empty one, is treated as H.264 (2) in the capacity query.
            if (Define.CompressString_MJPEG == camData.Compression)
            {
                compMode = 1;
            }
            else
            {
                compMode = 2;
            }

            // t_capacity is matched on the localized resolution word, not on the numeric
            // resolution, so the word lookup must give the same text that the table stores.
            string word = GetWord(RecordingSettingDataClass.GetWordID_Resolution(resolution));

            // Single quotes are doubled so that a name or word containing an apostrophe stays
            // inside the SQL string literal. GetStringNullConvert turns a null into "" first, so
            // Replace is never called on null.
            string sqlModelName = GetStringNullConvert(camData.ModelName).Replace("'", "''");
            string sqlWord = GetStringNullConvert(word).Replace("'", "''");

            // DB検索
            string strSql = string.Format("select * from t_capacity where model_name = '{0}' and compression = {1} and resolution = '{2}'",
                    sqlModelName, compMode, sqlWord);

            DataTable dtTemp = new DataTable();
            ((SQLiteAccess)_objDB).SelectDB(dtTemp, strSql);
            
            // When there is no exact row, the query is retried with the letter A appended to the
            // model name. Only if that also finds nothing does the method return false.
            if (0 >= dtTemp.Rows.Count)
            {
                string strSql2 = string.Format("select * from t_capacity where model_name = '{0}A' and compression = {1} and resolution = '{2}'",
                    sqlModelName, compMode, sqlWord);

                DataTable dtTemp2 = new DataTable();
                ((SQLiteAccess)_objDB).SelectDB(dtTemp2, strSql2);
                if (0 < dtTemp2.Rows.Count)
                {
                    dtTemp = dtTemp2;
                }
                else
                {
                    return false;
                }
            }

            List<ComboItemInfo> itemList = new List<ComboItemInfo>();
            // If several capacity rows match, each adds its own items, so the same rate can appear
            // more than once. A column whose value is null turns into an empty string here, which
            // int.Parse rejects with an exception.
            foreach (DataRow record in dtTemp.Rows)
            {
                // Each ipsN column greater than zero adds a rate whose stored value is N × 100.
                // For example, a row with ips5 = 1 and ips30 = 0 adds 500 but not 3000. Items
                // follow the fixed column order, not the row's contents.
                if (0 < int.Parse(record["ips1"].ToString()))
                {
                    ComboItemInfo item = new ComboItemInfo();
                    item.Value = 100;
                    item.ValueString = GetWord(GetWordID_Rate(item.Value));

                    itemList.Add(item);
                }

                if (0 < int.Parse(record["ips3"].ToString()))
                {
                    ComboItemInfo item = new ComboItemInfo();
                    item.Value = 300;
                    item.ValueString = GetWord(GetWordID_Rate(item.Value));

                    itemList.Add(item);
                }

                if (0 < int.Parse(record["ips5"].ToString()))
                {
                    ComboItemInfo item = new ComboItemInfo();
                    item.Value = 500;
                    item.ValueString = GetWord(GetWordID_Rate(item.Value));

                    itemList.Add(item);
                }

                if (0 < int.Parse(record["ips10"].ToString()))
                {
                    ComboItemInfo item = new ComboItemInfo();
                    item.Value = 1000;
                    item.ValueString = GetWord(GetWordID_Rate(item.Value));

                    itemList.Add(item);
                }

                if (0 < int.Parse(record["ips15"].ToString()))
                {
                    ComboItemInfo item = new ComboItemInfo();
                    item.Value = 1500;
                    item.ValueString = GetWord(GetWordID_Rate(item.Value));

                    itemList.Add(item);
                }

                if (0 < int.Parse(record["ips30"].ToString()))
                {
                    ComboItemInfo item = new ComboItemInfo();
                    item.Value = 3000;
                    item.ValueString = GetWord(GetWordID_Rate(item.Value));

                    itemList.Add(item);
                }

                if (0 < int.Parse(record["ips60"].ToString()))
                {
                    ComboItemInfo item = new ComboItemInfo();
                    item.Value = 6000;
                    item.ValueString = GetWord(GetWordID_Rate(item.Value));

                    itemList.Add(item);
                }
            }

            // SelectedRange is replaced even when every ips column is zero, so a successful return
            // can leave the combo with an empty list.
            row.SelectedRange = itemList;
            return true;
        }

        /// <summary>
        /// 画質コンボボックス用データ生成処理
        /// </summary>
        /// <param name="row">データテーブルのROW情報</param>
        /// <param name="compMode">圧縮形式</param>
        public void MakeQualityComboData(PageDataDS.PageDataDTRow row, string compMode)
        {
            // The quality choices depend only on the compression string passed in, converted to
            // value and word-ID pairs by ConvertQuality.
            List<KeyValuePair<int, int>> suppQuality = ConvertQuality(compMode);
            List<ComboItemInfo> itemList = new List<ComboItemInfo>();

            foreach (KeyValuePair<int, int> pair in suppQuality)
            {
                ComboItemInfo item = new ComboItemInfo();
                item.Value = pair.Key;
                item.ValueString = GetWord(pair.Value);

                itemList.Add(item);
            }

            row.SelectedRange = itemList;
            return;
        }

        /// <summary>
        /// 外部モニタASP定周期キャプチャ音声接続コンボボックス用データ生成処理
        /// </summary>
        /// <param name="channel">チャンネル番号</param>
        /// <param name="row">データテーブルのROW情報</param>
        /// <param name="recProp">レコーダプロパティ</param>
        /// <remarks>指向性音声が内蔵されて居ない機種は、除去する。</remarks>
        public void MakeMicroAudioComboData(int channel, PageDataDS.PageDataDTRow row, RecProperties recProp)
        {
            int modelId = 0;
            List<ComboItemInfo> itemList = new List<ComboItemInfo>();

            // The item with value 0 is always present and always first. It also serves as the
            // fallback selection when the stored value matches no other entry.
            ComboItemInfo item = new ComboItemInfo();

            item.Value = 0;
            item.ValueString = GetWord(GetWordID_Audio(item.Value));
            itemList.Add(item);

            // Every camera slot is scanned, not just the requested channel. A slot is offered as
            // value loop + 1 only when its model is in the catalog and its Omni_mic flag is
            // exactly 1. For example, slot 2 with such a camera adds value 3.
            for (int loop = 0; loop < Define.RecCamNum; loop++)
            {
                recProp.GetValue(488, loop, ref modelId);

                //指向性確認
                CameraData camData = null;
                if (modelId > 0)
                {
                    camData = _camData.SearchCameraData(modelId);
                }
                // camData is reset to null on every pass, so a slot with no model ID cannot reuse
                // the previous slot's camera.
                if ((null != camData) && (1 == camData.Omni_mic))
                {
                    item = new ComboItemInfo();

                    item.Value = loop + 1;
                    item.ValueString = GetWord(GetWordID_MicroAudio(item.Value));
                    itemList.Add(item);
                }
            }

            row.SelectedRange = itemList;

            // modelId is reused here to hold the channel's stored microphone selection from kind
            // 765, not a model ID.
            recProp.GetValue(765, channel, ref modelId);
            row.Value = 0;
            // The stored value is kept only if it appears in the list just built. A selection
            // pointing at a slot whose camera has no suitable microphone resets the row to 0.
            foreach(var val in itemList)
            {
                if(val.Value == modelId)
                {
                    row.Value = modelId;
                    break;
                }
            }
            

            return;
        }
        /// <summary>
        /// スケージュールファイルからスケジュールデータ取得
        /// </summary>
        /// <param name="scheIndex">データからとるスケジュールのインデックス</param>
        /// <param name="recProp">レコーダプロパティ</param>
        /// <returns>スケジュールデータ</returns>
        ScheduleDataClass GetScheduleData(int scheIndex, RecProperties recProp)
        {
            // Every field is read through the version-selected kind getters, so the same method
            // serves recorders before and after 1.20. tmp is reused for all reads and carries the
            // last value forward if a GetValue call does not write it.
            ScheduleDataClass scheData = new ScheduleDataClass();
            int tmp = 0;
            // This list maps store day index i (0 to 6) to RecordingDay[i + 1]. RecordingDay must
            // therefore hold at least 8 elements, and element 0 is never read or written here.
            List<int> listDayToIndex = new List<int>
                {1,2,3,4,5,6,7};
            //曜日フラグ
            for (int i = 0; i < 7; i++)
            {
                // Day flags use a two-index read: the schedule number, then the day position.
                recProp.GetValue(GetKind_RECEvtSchAdvschDateLayoutNv3(), scheIndex, i, ref tmp);
                scheData.RecordingDay[listDayToIndex[i]] = tmp;
            }
            //録画タイマー設定ポストVideo
            recProp.GetValue(GetKind_RECEvtSchAdvschPosttimeNv3(), scheIndex, ref tmp);
            scheData.EventRecordingTime = tmp;
            //録画タイマー設定プリVideo
            recProp.GetValue(GetKind_RECEvtSchAdvschPreTimeNv3(), scheIndex, ref tmp);
            scheData.PreRecordingTime = tmp;

            // The six time slots are stored as 2 groups of 3. For example, loop 4 gives kind = 1
            // and index = 1, so slot 4 of each range array comes from group 1, entry 1 in the
            // store.
            for (int loop = 0; loop < 6; loop++)
            {
                //アドバンスドスケジュール
                int kind = loop / 3;
                int index = loop % 3;
                TimeRangeData inclTemp = new TimeRangeData();
                //定刻設定1 or 2
                recProp.GetValue(GetKind_RECEvtSchAdvschTimeSchTblStHourNv3(), scheIndex, kind,
                    index, ref tmp);
                // The raw store values pass through ToHourIndex and ToMinuteIndex before being
                // kept as integers, so TimeRangeData holds index values rather than raw hours and
                // minutes.
                inclTemp.StTime.Hour = (int)TimeRangeData.ToHourIndex(tmp);
                recProp.GetValue(GetKind_RECEvtSchAdvschTimeSchTblStMinNv3(), scheIndex, kind,
                    index, ref tmp);
                inclTemp.StTime.Minute = (int)TimeRangeData.ToMinuteIndex(tmp);
                recProp.GetValue(GetKind_RECEvtSchAdvschTimeSchTblEnHourNv3(), scheIndex, kind,
                    index, ref tmp);
                inclTemp.EdTime.Hour = (int)TimeRangeData.ToHourIndex(tmp);
                recProp.GetValue(GetKind_RECEvtSchAdvschTimeSchTblEnMinNv3(), scheIndex, kind,
                    index, ref tmp);
                inclTemp.EdTime.Minute = (int)TimeRangeData.ToMinuteIndex(tmp);
                scheData.ScheduleRecordRange[loop] = inclTemp;

                //イベントスケジュール
                inclTemp = new TimeRangeData();
                //定刻設定1 or 2
                recProp.GetValue(GetKind_RECEvtSchAdvschTimeEvtTblStHourNv3(), scheIndex, kind, 
                    index, ref tmp);    
                inclTemp.StTime.Hour = (int)TimeRangeData.ToHourIndex(tmp);
                recProp.GetValue(GetKind_RECEvtSchAdvschTimeEvtTblStMinNv3(), scheIndex, kind,
                  index, ref tmp);
                inclTemp.StTime.Minute = (int)TimeRangeData.ToMinuteIndex(tmp);
                recProp.GetValue(GetKind_RECEvtSchAdvschTimeEvtTblEnHourNv3(), scheIndex, kind,
                   index, ref tmp);
                inclTemp.EdTime.Hour = (int)TimeRangeData.ToHourIndex(tmp);
                recProp.GetValue(GetKind_RECEvtSchAdvschTimeEvtTblEnMinNv3(), scheIndex, kind, 
                    index, ref tmp);
                inclTemp.EdTime.Minute = (int)TimeRangeData.ToMinuteIndex(tmp);
                scheData.EventRecordRange[loop] = inclTemp;

                // Mail and alarm-output flags are copied raw without conversion, at the same group
                // and entry as the time range for this slot.
                recProp.GetValue(GetKind_RECEvtSchAdvschTimeEvtTblAlmMailSendNv3(),
                    scheIndex, kind, index, ref tmp);
                scheData.EventRecordMail[loop] = tmp;

                recProp.GetValue(GetKind_RECEvtSchAdvschTimeEvtTblPANPSendNv3(),
                    scheIndex, kind, index, ref tmp);
                scheData.EventRecordAlarm[loop] = tmp;
            }
            return scheData;
        }
        /// <summary>
        /// スケージュールファイルからスケジュールデータ設定
        /// </summary>
        /// <param name="scheIndex">データをとるスケジュールのインデックス</param>
        /// <param name="recProp">レコーダプロパティ</param>
        /// <param name="scheData">参照するスケジュールデータ</param>
        void SetScheduleData(int scheIndex, ref RecProperties recProp, ScheduleDataClass scheData)
        {
            // This is the inverse of GetScheduleData: RecordingDay[i + 1] is written to store day
            // index i, so element 0 of RecordingDay is ignored.
            List<int> listDayToIndex = new List<int>
                {1,2,3,4,5,6,7};
            //曜日フラグ
            for (int i = 0; i < 7; i++)
            {
                recProp.SetValue(GetKind_RECEvtSchAdvschDateLayoutNv3(), scheIndex, i,
                    scheData.RecordingDay[listDayToIndex[i]]);
            }
            //録画タイマー設定ポストVideo
            recProp.SetValue(GetKind_RECEvtSchAdvschPosttimeNv3(), scheIndex,
                scheData.EventRecordingTime);
            //録画タイマー設定プリVideo
            recProp.SetValue(GetKind_RECEvtSchAdvschPreTimeNv3(), scheIndex,
                scheData.PreRecordingTime);

            // The loop uses the same 2 × 3 split as the read side. Slot 4 goes back to group 1,
            // entry 1, so a schedule read and then written returns each value to the kind and
            // indices it came from.
            for (int loop = 0; loop < 6; loop++)
            {
                //アドバンスドスケジュール
                int kind = loop / 3;
                int index = loop % 3;
                // Hours and minutes are cast back to HourIndex and MinuteIndex and converted with
                // ToIntHour and ToIntMinute, reversing the conversion done on read.
                TimeRangeData inclTemp = scheData.ScheduleRecordRange[loop];
                //定刻設定1 or 2
                recProp.SetValue(GetKind_RECEvtSchAdvschTimeSchTblStHourNv3(), scheIndex, kind,
                    index, TimeRangeData.ToIntHour((HourIndex)inclTemp.StTime.Hour));
                recProp.SetValue(GetKind_RECEvtSchAdvschTimeSchTblStMinNv3(), scheIndex, kind,
                    index, TimeRangeData.ToIntMinute((MinuteIndex)inclTemp.StTime.Minute));
                recProp.SetValue(GetKind_RECEvtSchAdvschTimeSchTblEnHourNv3(), scheIndex, kind,
                    index, TimeRangeData.ToIntHour((HourIndex)inclTemp.EdTime.Hour));
                recProp.SetValue(GetKind_RECEvtSchAdvschTimeSchTblEnMinNv3(), scheIndex, kind,
                    index, TimeRangeData.ToIntMinute((MinuteIndex)inclTemp.EdTime.Minute));

                //イベントスケジュール
                inclTemp = scheData.EventRecordRange[loop];
                //定刻設定1 or 2
                recProp.SetValue(GetKind_RECEvtSchAdvschTimeEvtTblStHourNv3(), scheIndex, kind,
                    index, TimeRangeData.ToIntHour((HourIndex)inclTemp.StTime.Hour));
                recProp.SetValue(GetKind_RECEvtSchAdvschTimeEvtTblStMinNv3(), scheIndex, kind,
                    index, TimeRangeData.ToIntMinute((MinuteIndex)inclTemp.StTime.Minute));
                recProp.SetValue(GetKind_RECEvtSchAdvschTimeEvtTblEnHourNv3(), scheIndex, kind,
                    index, TimeRangeData.ToIntHour((HourIndex)inclTemp.EdTime.Hour));
                recProp.SetValue(GetKind_RECEvtSchAdvschTimeEvtTblEnMinNv3(), scheIndex, kind,
                    index, TimeRangeData.ToIntMinute((MinuteIndex)inclTemp.EdTime.Minute));

                //メール通知タイマー設定
                recProp.SetValue(GetKind_RECEvtSchAdvschTimeEvtTblAlmMailSendNv3(), scheIndex, kind,
                    index, scheData.EventRecordMail[loop]);

                //アラーム出力タイマー設定
                recProp.SetValue(GetKind_RECEvtSchAdvschTimeEvtTblPANPSendNv3(), scheIndex, kind,
                    index, scheData.EventRecordAlarm[loop]);
            }
        }

        /// <summary>
        /// 対応カメラデータのロード
        /// </summary>
        public void LoadCamData()
        {
            //■以下対応カメラデータを取得
            {
                // The placeholder with index 0 is added first, ahead of any database row. Nothing
                // here clears CamData's lists, so each call appends a further placeholder and
                // further entries.
                SupportCameraData temp = new SupportCameraData();

                // 0=対応カメラなし
                temp.Index = 0;
                temp.ModelName = string.Empty;
                temp.Compression = 0;

                CamData.SupportCamDataList.Add(temp);
            }

            // 対応カメラリスト（一般=000x、顔認識=100x、顔厳選=200x）,
            string strSql = string.Format(
                "select * from t_models where id_models = {0} and id_version = {1} order by disporder;",
                    (int)RecType, (int)RecVersion);

            // Models are limited to the current RecType and RecVersion and processed in disporder.
            // That order decides both the numbering within each index range and which row creates
            // a model's support entry.
            DataTable dt = new DataTable();
            ((SQLiteAccess)_objDB).SelectDB(dt, strSql);

            // Each category numbers its entries from its own base: general cameras 1 to 10000,
            // face alarm 10001 to 20000 and best shot 20001 to 30000. MakeModelComboData relies on
            // the first range.
            int generalCamIndex = 1;       // 対応カメラ(DB mainListIndex=1)
            int faceAlmIndex = 10001; // 対応カメラ(DB mainListIndex=2)
            int bestShotIndex = 20001;  // 対応カメラ(DB mainListIndex=3)

            // currentIndex, indexMin and indexMax are reassigned on every row before use, so
            // nothing carries over between rows.
            int currentIndex = 0;
            int indexMin = 0;
            int indexMax = 0;
            int compressMode = 0;
            // A null column becomes an empty string through ToString, which int.Parse rejects with
            // an exception, so a missing numeric value stops the load partway.
            foreach (DataRow row in dt.Rows)
            {
                CameraData camData = new CameraData();
                camData.ModelID = int.Parse(row["id_cam_models"].ToString());
                camData.ModelName = row["model_name"].ToString();
                camData.Compression = row["compression"].ToString();
                camData.Resolution = row["resolution"].ToString();
                camData.Rate = int.Parse(row["rate"].ToString());
                camData.Omni_mic = int.Parse(row["omni_mic"].ToString());
                camData.Icon = int.Parse(row["icon"].ToString());
                camData.DefaultResol = int.Parse(row["default_resolution"].ToString());
                camData.BrandID = int.Parse(row["id_brand"].ToString());
                camData.FaceAlm = int.Parse(row["facealm"].ToString());
                camData.BestShot = int.Parse(row["bestshot"].ToString());

                // 3000型はカメラを登録しないことがある
                if (IsEnableEntryCamera(camData.BrandID) || camData.FaceAlm == 1)
                {
                    // Cameras enabled for this destination, or flagged for face alarm, go into
                    // CamDataList. A best-shot-only row from a disabled brand is left out there
                    // but still gets a support entry below.
                    CamData.CamDataList.Add(camData);
                }

                // As in the rate lookup, only the exact MJPEG string gives bit 1, and any other
                // compression text gives bit 2 (H.264).
                if (Define.CompressString_MJPEG == camData.Compression)
                {
                    compressMode = 1;
                }
                else
                {
                    compressMode = 2;
                }

                // 3000型はカメラを登録しないことがある
                if (IsEnableEntryCamera(camData.BrandID))
                {
                    // The category is chosen in priority order: enabled brand first, then face
                    // alarm, otherwise best shot. A face-alarm model from an enabled brand is
                    // therefore numbered as a general camera.
                    currentIndex = generalCamIndex;
                    generalCamIndex++;
                    indexMin = 1;
                    indexMax = 10000;
                }
                else if (camData.FaceAlm == 1)
                {
                    currentIndex = faceAlmIndex;
                    faceAlmIndex++;
                    indexMin = 10001;
                    indexMax = 20000;
                }
                else
                {
                    currentIndex = bestShotIndex;
                    bestShotIndex++;
                    indexMin = 20001;
                    indexMax = 30000;
                }


                // The search is limited to the current category's range, so the same model name
                // can have one support entry in each range. The placeholder at index 0 never
                // matches, because every indexMin is at least 1.
                SupportCameraData[] sameModelData = CamData.SupportCamDataList.Where(data => ((data.ModelName == camData.ModelName) 
                    && indexMin <= data.Index) && !(data.Index > indexMax)).ToArray();

                if(0 < sameModelData.Count())
                {
                    // A repeated model only ORs its compression bit into the first entry. The
                    // counter was still advanced above, which leaves a gap. For example, general
                    // rows A (MJPEG), A (H.264) and B give A index 1 with Compression 3, and B
                    // index 3.
                    sameModelData[0].Compression |= compressMode;
                }
                else
                {
                    SupportCameraData temp = new SupportCameraData();

                    temp.Index = currentIndex;
                    temp.ModelName = camData.ModelName;
                    temp.Compression = compressMode;

                    CamData.SupportCamDataList.Add(temp);
                }
            }
        }

        /// <summary>
        /// Decides from one decimal digit of brandID whether a brand's cameras are registered as
        /// general cameras. A zero digit means they are not.
        /// </summary>
        private bool IsEnableEntryCamera(int brandID)
        {
            bool bRes = true;
            // 3000型はカメラを登録しないことがある
            if (SharedInstance.CountryDestinationType == SystemAdmin.CountryDestinationTypes.NA)
            {//国内仕向け
                // For the NA destination, the hundreds digit is tested. For example, brandID 1203
                // gives 1203 / 100 % 10 = 2, so it is enabled, while 1053 gives 0 and is not.
                if ((brandID / 100 % 10) == 0)
                {
                    bRes = false;
                }
            }
            else
            {
                // For every other destination, the tens digit is tested. 1203 / 10 % 10 = 0, so
                // the same brand that is enabled for NA is disabled here.
                if ((brandID / 10 % 10) == 0)
                {
                    bRes = false;
                }
            }

            return bRes;
        }

        /// <summary>
        /// Maps the single-bit compression codes used in LoadCamData back to display strings. A
        /// combined value such as 3, or 0, has no single string and gives an empty result.
        /// </summary>
        private string ConvertCompressModeToString(int comp)
        {
            if (comp == 2)
            {
                return Define.CompressString_H264;
            }

            if (comp == 1)
            {
                return Define.CompressString_MJPEG;
            }

            return string.Empty;
        }

        /// <summary>
        /// stringがnullの場合は、string.empty に変換する
        /// </summary>
        /// <returns>string.empty あるいは not null</returns>
        public string GetStringNullConvert(string str)
        {
            string returnStr = string.Empty;
            if (null != str)
            {
                returnStr = str;
            }
            return returnStr;
        }

        /// <summary>
        /// 表示用バージョンを返却します
        /// </summary>
        /// <returns>表示用バージョン</returns>
        public string GetDispVersion()
        {
            string dispVer = string.Empty;

            // t_version,
            string strSql = string.Format("select * from t_version where id_models={0} and id_version={1};",
                    (int)RecType, (int)RecVersion);

            DataTable dt = new DataTable();
            ((SQLiteAccess)_objDB).SelectDB(dt, strSql);

            // If several rows match, the last one's ver_data wins. If none match, the method
            // returns string.Empty.
            foreach (var row in dt.Rows)
            {
                dispVer = ((DataRow)row)["ver_data"].ToString();
            }

            return dispVer;
        }

        /// <summary>
        /// カメラ圧縮のモード表示を戻します
        /// </summary>
        /// <param name="ch">チャンネル番</param>
        /// <param name="recProp">レコーダープロパティ</param>
        /// <returns>圧縮モード文字列</returns>
        private string GetEntryCamCompressionString(int ch, RecProperties recProp)
        {
            string compStr = string.Empty;
            int modelId = 0;
            // As elsewhere, kind 488 by channel gives the model ID. A channel with no model (zero
            // or negative) returns an empty string.
            recProp.GetValue(488, ch, ref modelId);
            if (modelId > 0)
            {
                if (null != CamData.SearchCameraData(modelId))
                {
                    // カメラ用マイク型の場合、圧縮モード取得しない
                    if (!CamData.IsMicrophoneFormModelID(modelId))
                    {
                        // The compression text is the second word of the kind-464 string for this
                        // model. Anything that does not split into exactly two space-separated
                        // parts leaves the result empty.
                        string[] sArry = recProp.GetString(464, modelId).Split(' ');
                        if (sArry.Count() == 2)
                        {
                            compStr = sArry[1];
                        }
                    }
                }
                else
                {
                    // A positive model ID that is not in the loaded catalog is reported as
                    // CompressString_None. This differs from an empty channel, which gives the
                    // empty string.
                    compStr = Define.CompressString_None;
                }
            }
            return compStr;
        }
    }
}
