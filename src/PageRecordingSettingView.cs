using System.Collections.Generic;
using System.Linq;

using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// 録画設定編集ページ (shown in a SubWindowView): one line a registered camera.
    /// </summary>
    public class PageRecordingSettingView : PageCameraGridView
    {
        /// <summary>列: 機種, 解像度, コマ数, 画質, 音声</summary>
        public const int ColModel = 1, ColResolution = 2, ColRate = 3, ColQuality = 4, ColAudio = 5;

        /// <summary>列見出しの文言ID (shared with the list page)</summary>
        internal static readonly int[] HeaderWordIds = { 2000129, 5410010, 5410018, 5410019, 5410020, 5410021 };
        /// <summary>列の幅</summary>
        internal static readonly int[] Widths = { 80, 150, 100, 90, 90, 100 };

        /// <summary>変更された解像度</summary>
        public int ChangeResolution { get; private set; }

        public PageRecordingSettingView()
            : base(HeaderWordIds, Widths, null)
        {
        }

        /// <summary>
        /// 入力された録画設定: one a camera shown
        /// </summary>
        public List<RecordingSettingData> GetInputCameraData()
        {
            return GetChannels().Select(channel => new RecordingSettingData
            {
                Channel = channel,
                Resolution = (int)GetCellValue(channel, ColResolution),
                Rate = (int)GetCellValue(channel, ColRate),
                Quality = (int)GetCellValue(channel, ColQuality),
                Audio = (int)GetCellValue(channel, ColAudio),
            }).ToList();
        }

        /// <summary>
        /// コマ数の選択肢を入替える
        /// </summary>
        public void ChangeRateItem(int channel, PageDataDS.PageDataDTRow row)
        {
            ReplaceChoices(channel, ColRate, row.SelectedRange);
        }

        /// <summary>
        /// 解像度の変更: the controller refills the rates
        /// </summary>
        protected override void OnCellChanged(int channel, int column)
        {
            if (column == ColResolution)
            {
                ChangeResolution = (int)GetCellValue(channel, column);
                RaisePageBaseViewEvent(new PropEditorNVEventArgs { EventID = (int)PropEditorNVMainView.EventIds.EidPAGERECORDINGSETTING_RESOLUTION_CHANGED, ResultInt = channel });
            }
        }
    }
}
