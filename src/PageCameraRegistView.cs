using System.Collections.Generic;

using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// カメラ登録編集ページ (shown in a SubWindowView)
    /// </summary>
    public class PageCameraRegistView : PageBaseView
    {
        /// <summary>チェックする入力文字列</summary>
        public string CheckString { get; private set; } = string.Empty;

        public List<RegistCameraData> GetInputCameraData()
        {
            return new List<RegistCameraData>();
        }

        public int GetSelectCamIndex(int column)
        {
            return 0;
        }

        public void ChangeCompressItem(int column, PageDataDS.PageDataDTRow row)
        {
        }

        public void SetMicrophoneMode(int column, bool isMicrophone)
        {
        }
    }
}
