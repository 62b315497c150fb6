namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// 対応カメラ (one entry of the model choice list)
    /// </summary>
    public class SupportCameraData
    {
        /// <summary>インデックス (general 1-10000, face 10001-20000, best shot 20001-30000; 0: none)</summary>
        public int Index { get; set; }

        /// <summary>機種名</summary>
        public string ModelName { get; set; }

        /// <summary>圧縮方式 (bit mask: 1 = MJPEG, 2 = H.264)</summary>
        public int Compression { get; set; }
    }
}
