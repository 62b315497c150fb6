namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// 録画設定データ (one camera of the recording settings)
    /// </summary>
    public class RecordingSettingData
    {
    }
}
