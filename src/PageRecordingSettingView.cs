using System.Collections.Generic;

using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// 録画設定編集ページ (shown in a SubWindowView)
    /// </summary>
    public class PageRecordingSettingView : PageBaseView
    {
        /// <summary>変更された解像度</summary>
        public int ChangeResolution { get; private set; }

        public List<RecordingSettingData> GetInputCameraData()
        {
            return new List<RecordingSettingData>();
        }

        public void ChangeRateItem(int column, PageDataDS.PageDataDTRow row)
        {
        }
    }
}
