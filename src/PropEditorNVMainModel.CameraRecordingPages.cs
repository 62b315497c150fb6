/*
 * Builds the PageDataDS shown by the camera registration and recording setting pages from
 * RecProperties, and writes edited recording settings back. Each builder walks channels 0 to
 * Define.RecCamNum − 1 and reads the channel's model ID from kind 488. It adds one row per grid
 * cell through AddCellRow, whose item ID combines channel and column. The recording list and edit
 * pages share GetRecordingCameraData, and its isEdit flag sets them apart.
 * SetRecPropertiesRecordingSetting takes the RecordingSettingData list that the edit page returns.
 */
using System.Collections.Generic;
using System.Linq;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcForms;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// PropEditorNVのModelクラス: the data builders of the camera registration and recording settings.
    /// </summary>
    public partial class PropEditorNVMainModel
    {
        #region カメラ登録

        /// <summary>
        /// カメラ登録一覧ページのデータ: one line a camera (model name, compression, address, user, HTTP port)
        /// </summary>
        public PageDataDS GetPageData_PageCameraRegistListView(RecProperties recProp)
        {
            PageDataDS pageDataDS = new PageDataDS();
            for (int ch = 0; ch < Define.RecCamNum; ch++)
            {
                int modelId = 0;
                recProp.GetValue(488, ch, ref modelId);
                // Column 1 is added even for model 0, so an empty channel still gets a line
                // holding only this cell.
                MakeTextData(487, AddCellRow(pageDataDS, ch, 1), recProp, true, ch);
                if (modelId == 0)
                {
                    continue;
                }
                AddCellRow(pageDataDS, ch, 2).Value = GetEntryCamCompressionString(ch, recProp);
                MakeTextData(489, AddCellRow(pageDataDS, ch, 3), recProp, true, ch);
                MakeTextData(492, AddCellRow(pageDataDS, ch, 4), recProp, true, ch);
                MakeTextData(491, AddCellRow(pageDataDS, ch, 5), recProp, false, ch);
            }
            return pageDataDS;
        }

        /// <summary>
        /// カメラ登録編集ページのデータ: per camera the model (999999: a model the database does not
        /// know; a face camera as its own entry, so that an unchanged one stays), compression, microphone
        /// form, address, user, password, HTTP and RTSP port
        /// </summary>
        public PageDataDS GetPageData_PageCameraRegistView(RecProperties recProp)
        {
            PageDataDS pageDataDS = new PageDataDS();
            int[] textKinds = { 489, 492, 493, 491, 494 };      // columns 4-8
            for (int ch = 0; ch < Define.RecCamNum; ch++)
            {
                int modelId = 0;
                recProp.GetValue(488, ch, ref modelId);
                CameraData camData = CamData.SearchCameraData(modelId);
                // The support entry is the first one whose index, together with the camera's own
                // compression, finds this same camData. SearchCameraData counts indexes 10001 to
                // 20000 as face cameras, so a face model can match only there.
                SupportCameraData support = (camData == null) ? null : CamData.SupportCamDataList.FirstOrDefault(data => CamData.SearchCameraData(data.Index, camData.Compression) == camData);
                PageDataDS.PageDataDTRow row = AddCellRow(pageDataDS, ch, PageCameraRegistView.ColModel);
                MakeModelComboData(row);
                row.Value = (support == null) ? 0 : support.Index;
                // An index above 10000 is added as a choice of its own, so an unchanged face
                // camera stays selected.
                if (support != null && support.Index > 10000)
                {
                    row.SelectedRange.Add(new ComboItemInfo { Value = support.Index, ValueString = support.ModelName });
                }
                // A registered model with no support entry, for example one that CamData lacks, is
                // shown and selected as choice 999999.
                if (modelId > 0 && support == null)
                {
                    row.SelectedRange.Add(new ComboItemInfo { Value = 999999, ValueString = GetWord(4000884) });
                    row.Value = 999999;
                }

                row = AddCellRow(pageDataDS, ch, PageCameraRegistView.ColCompression);
                MakeCompressComboData(row, (support == null) ? 0 : support.Compression, false);
                // support is non-null only when camData was found, so camData can be read here.
                // The value is 0 for none, 1 for MJPEG and 2 for any other compression.
                row.Value = (support == null) ? 0 : (camData.Compression == Define.CompressString_MJPEG) ? 1 : 2;
                // Gives an empty cell for an unknown model, because IsMicrophoneFormModelID is
                // false when no CameraData exists.
                AddCellRow(pageDataDS, ch, PageCameraRegistView.ColMicrophone).Value = CamData.IsMicrophoneFormModelID(modelId) ? GetWord(PageCameraRegistView.WordMicrophone) : string.Empty;

                // For i = 0, column ColAddress takes kind 489. For i = 3, kind 491 goes to
                // ColAddress + 3 with false and no text property, and kind 494 is handled the same
                // way.
                for (int i = 0; i < textKinds.Length; i++)
                {
                    row = AddCellRow(pageDataDS, ch, PageCameraRegistView.ColAddress + i);
                    MakeTextData(textKinds[i], row, recProp, i < 3, ch);
                    if (i < 3)
                    {
                        MakeTextProp(textKinds[i], row, recProp);
                    }
                }
            }
            return pageDataDS;
        }

        #endregion

        #region 録画設定

        /// <summary>
        /// 録画設定一覧ページのデータ: the summary items (quality 9, resolution limits 18-27), then
        /// one line a registered camera
        /// </summary>
        public PageDataDS GetPageData_PageRecordingSettingListView(RecProperties recProp)
        {
            // Adds the camera rows first, then the summary items 9 and 18 to 27 that the list page
            // labels.
            PageDataDS pageDataDS = GetRecordingCameraData(recProp, false);
            MakeComboData(26, AddPageDataRow(pageDataDS, 9), recProp, false);      // 画質
            int[] limitKinds = { 28, 33, 29, 34, 27, 32, 30, 35, 31, 36 };          // 解像度上限制限: items 18-27
            // Pass i fills item 18 + i from limitKinds[i]: item 18 reads kind 28 and item 27 reads
            // kind 36.
            for (int i = 0; i < limitKinds.Length; i++)
            {
                PageDataDS.PageDataDTRow row = AddPageDataRow(pageDataDS, 18 + i);
                MakeComboData(limitKinds[i], row, recProp, false, true);
                // ToList runs the query at once, while i still holds this pass's value. A deferred
                // query would read i after the loop, at 10, past the end of limitKinds. The value
                // is the ten entries of the kind, indexes 0 to 9.
                row.Value = Enumerable.Range(0, 10).Select(index =>
                {
                    int value = 0;
                    recProp.GetValue(limitKinds[i], index, ref value);
                    return value;
                }).ToList();
            }
            return pageDataDS;
        }

        /// <summary>
        /// 録画設定編集ページのデータ
        /// </summary>
        public PageDataDS GetPageData_PageRecordingSettingView(RecProperties recProp)
        {
            // Gives the same camera lines as the list page, with capacity-based rate choices and
            // without the summary items.
            return GetRecordingCameraData(recProp, true);
        }

        /// <summary>
        /// 録画機DSに録画設定を格納
        /// </summary>
        /// <param name="recProp">録画機DS</param>
        /// <param name="settingList">録画設定 (one a camera shown)</param>
        public void SetRecPropertiesRecordingSetting(ref RecProperties recProp, List<RecordingSettingData> settingList)
        {
            // Writes only the channels in settingList, so an empty list changes nothing.
            foreach (RecordingSettingData data in settingList)
            {
                SetValue_RECEvtSchAdvRecCamResolveNv3(recProp, data.Channel, data.Resolution);
                SetValue_RECEvtSchAdvRecCamRateNv3(recProp, data.Channel, data.Rate);
                SetValue_RECEvtSchAdvRecCamQualityNv3(recProp, data.Channel, data.Quality);
                SetValue_RECEvtSchAdvRecCamAudioNv3(recProp, data.Channel, data.Audio);
                // Stores the audio value under kind 765 for the channel, in addition to the audio
                // setter above.
                recProp.SetValue(765, data.Channel, data.Audio);
            }
        }

        /// <summary>
        /// 登録カメラの録画設定の行: model, resolution, rate, quality, audio of every camera whose model
        /// the database knows. The edit page offers the rates t_capacity has for the resolution (else
        /// those up to the model's maximum); the list names any rate.
        /// </summary>
        private PageDataDS GetRecordingCameraData(RecProperties recProp, bool isEdit)
        {
            PageDataDS pageDataDS = new PageDataDS();
            for (int ch = 0; ch < Define.RecCamNum; ch++)
            {
                int modelId = 0;
                recProp.GetValue(488, ch, ref modelId);
                CameraData camData = CamData.SearchCameraData(modelId);
                // A channel whose model ID has no CameraData gets no rows, so neither grid shows a
                // line for it.
                if (camData == null)
                {
                    continue;
                }
                // Kind 464 is read by model ID, not by channel.
                AddCellRow(pageDataDS, ch, PageRecordingSettingView.ColModel).Value = recProp.GetString(464, modelId);
                PageDataDS.PageDataDTRow row = AddCellRow(pageDataDS, ch, PageRecordingSettingView.ColResolution);
                MakeResolutionComboData(row, camData.Resolution);
                // The resolution is read before the rate cell is built because the edit page's
                // rate choices depend on it.
                int resolution = GetRecCamValue(recProp, ch, 0);
                row.Value = resolution;
                row = AddCellRow(pageDataDS, ch, PageRecordingSettingView.ColRate);
                // On the list page the channel overload is skipped, and int.MaxValue lets any rate
                // be named. On the edit page, if that overload returns false, the choices run up
                // to camData.Rate.
                if (!isEdit || !MakeRateComboData(ch, resolution, row, recProp))
                {
                    MakeRateComboData(row, isEdit ? camData.Rate : int.MaxValue);
                }
                row.Value = GetRecCamValue(recProp, ch, 1);
                row = AddCellRow(pageDataDS, ch, PageRecordingSettingView.ColQuality);
                MakeQualityComboData(row, camData.Compression);
                row.Value = GetRecCamValue(recProp, ch, 2);
                MakeMicroAudioComboData(ch, AddCellRow(pageDataDS, ch, PageRecordingSettingView.ColAudio), recProp);
            }
            return pageDataDS;
        }

        /// <summary>
        /// カメラ毎の録画設定値 (the kinds of SetValue_RECEvtSchAdvRecCam*Nv3)
        /// </summary>
        /// <param name="item">0: resolution, 1: rate, 2: quality</param>
        private int GetRecCamValue(RecProperties recProp, int ch, int item)
        {
            int value = 0;
            // GetKind_RECEvtSchAdvRecCamNv3 turns item 0, 1 or 2 into a kind; for example, item 1
            // with ch 3 reads channel 3's rate.
            recProp.GetValue(GetKind_RECEvtSchAdvRecCamNv3(item), ch, ref value);
            return value;
        }

        #endregion

        /// <summary>
        /// カメラ行のセルを追加する (PageCameraGridView)
        /// </summary>
        private PageDataDS.PageDataDTRow AddCellRow(PageDataDS pageDataDS, int ch, int column)
        {
            // Each cell is its own row: CellItemID combines ch and column into the row's item ID.
            return AddPageDataRow(pageDataDS, PageCameraGridView.CellItemID(ch, column));
        }
    }
}
