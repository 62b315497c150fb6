using System.Collections.Generic;

using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// PropEditorNVのModelクラス: the data builders of the camera registration and recording settings.
    /// </summary>
    public partial class PropEditorNVMainModel
    {
        public PageDataDS GetPageData_PageCameraRegistListView(RecProperties recProp)
        {
            return new PageDataDS();
        }

        public PageDataDS GetPageData_PageCameraRegistView(RecProperties recProp)
        {
            return new PageDataDS();
        }

        public PageDataDS GetPageData_PageRecordingSettingListView(RecProperties recProp)
        {
            return new PageDataDS();
        }

        public PageDataDS GetPageData_PageRecordingSettingView(RecProperties recProp)
        {
            return new PageDataDS();
        }

        public void SetRecPropertiesRecordingSetting(ref RecProperties recProp, List<RecordingSettingData> settingList)
        {
        }
    }
}
