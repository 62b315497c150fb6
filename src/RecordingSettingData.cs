namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// 録画設定データ (one camera of the recording settings)
    /// </summary>
    public class RecordingSettingData
    {
        /// <summary>カメラ (0-based)</summary>
        public int Channel { get; set; }
        /// <summary>解像度</summary>
        public int Resolution { get; set; }
        /// <summary>コマ数 (ips × 100)</summary>
        public int Rate { get; set; }
        /// <summary>画質</summary>
        public int Quality { get; set; }
        /// <summary>音声 (the camera whose microphone is recorded, 1-based; 0: none)</summary>
        public int Audio { get; set; }
    }
}
