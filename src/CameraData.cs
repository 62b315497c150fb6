namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// カメラ機種データ (one row of t_models)
    /// </summary>
    public class CameraData
    {
        /// <summary>未知の機種の機種ID</summary>
        public const int UnknownModelID = 999999;

        /// <summary>機種ID (one per model and compression)</summary>
        public int ModelID { get; set; }
        /// <summary>機種名</summary>
        public string ModelName { get; set; }
        /// <summary>圧縮方式 (Define.CompressString_MJPEG or _H264)</summary>
        public string Compression { get; set; }
        /// <summary>対応解像度 (codes separated by ',', e.g. "1,2,3")</summary>
        public string Resolution { get; set; }
        /// <summary>最大コマ数 (ips × 100)</summary>
        public int Rate { get; set; }
        /// <summary>無指向性マイク (1: built in)</summary>
        public int Omni_mic { get; set; }
        /// <summary>アイコン (2: camera-shaped microphone)</summary>
        public int Icon { get; set; }
        /// <summary>既定解像度</summary>
        public int DefaultResol { get; set; }
        /// <summary>ブランドID</summary>
        public int BrandID { get; set; }
        /// <summary>顔照合 (1: the face camera of a model)</summary>
        public int FaceAlm { get; set; }
        /// <summary>ベストショット (0: none, 1: best shot with Uni-S, 2: best shot only)</summary>
        public int BestShot { get; set; }

        /// <summary>
        /// 未知の機種のデータ: a camera registered with a model this editor does not know.
        /// </summary>
        /// <param name="name">表示名</param>
        public static CameraData GetUnknownData(string name)
        {
            CameraData data = new CameraData();
            data.ModelID = UnknownModelID;
            data.ModelName = name;
            data.Compression = string.Empty;
            data.Resolution = string.Empty;
            return data;
        }
    }
}
