namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// 登録カメラデータ (one camera of the camera registration)
    /// </summary>
    public class RegistCameraData
    {
        /// <summary>機種選択リストのインデックス (0: none, 999999: unknown model)</summary>
        public int Index { get; set; }
        /// <summary>圧縮方式 (1 = MJPEG, 2 = H.264)</summary>
        public int Compression { get; set; }
        /// <summary>機種ID</summary>
        public int ModelID { get; set; }
        /// <summary>機種名</summary>
        public string ModelName { get; set; }
        /// <summary>IPアドレス</summary>
        public string Address { get; set; }
        /// <summary>ユーザー名</summary>
        public string UserName { get; set; }
        /// <summary>パスワード</summary>
        public string Password { get; set; }
        /// <summary>HTTPポート番号</summary>
        public int PortNo { get; set; }
        /// <summary>RTSPポート番号</summary>
        public int RtspPortNo { get; set; }
        /// <summary>解像度</summary>
        public int Resolution { get; set; }
        /// <summary>コマ数</summary>
        public int Rate { get; set; }
        /// <summary>画質</summary>
        public int Quality { get; set; }
        /// <summary>音声</summary>
        public int Audio { get; set; }
    }
}
