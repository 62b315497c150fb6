namespace Lorvolin.Bus.AdminConsole.AcCommon
{
    /// <summary>
    /// 共通定義
    /// </summary>
    public static class Define
    {
        #region 列挙型

        /// <summary>
        /// 機種. The value is id_models in the database tables.
        /// </summary>
        public enum NvRecType
        {
            NV300 = 0,
            NV250 = 1,
        }

        /// <summary>
        /// 機種バージョン. Numbered from 0 in firmware order; the value is id_version in the database
        /// tables. The two Latest members are aliases that CreateController maps to Nv3V230. The
        /// NV250 names Nv2V102 ... Nv2V230 share the values of their Nv3V counterparts.
        /// </summary>
        public enum NvRecVersion
        {
            Nv3V102 = 0,
            Nv3V103,
            Nv3V110,
            Nv3V120,
            Nv3V121,
            Nv3V130,
            Nv3V140,
            Nv3V150,
            Nv3V160,
            Nv3V170,
            Nv3V180,
            Nv3V190,
            Nv3V200,
            Nv3V210,
            Nv3V220,
            Nv3V230,
            Nv3VLatest,
            Nv2VLatest,
            Nv2V102 = Nv3V102,
            Nv2V103 = Nv3V103,
            Nv2V110 = Nv3V110,
            Nv2V120 = Nv3V120,
            Nv2V121 = Nv3V121,
            Nv2V130 = Nv3V130,
            Nv2V140 = Nv3V140,
            Nv2V150 = Nv3V150,
            Nv2V160 = Nv3V160,
            Nv2V170 = Nv3V170,
            Nv2V180 = Nv3V180,
            Nv2V190 = Nv3V190,
            Nv2V200 = Nv3V200,
            Nv2V210 = Nv3V210,
            Nv2V220 = Nv3V220,
            Nv2V230 = Nv3V230,
        }

        /// <summary>
        /// 起動モード
        /// </summary>
        public enum ActionMode
        {
            Normal = 0,
            Debug = 1,
        }

        /// <summary>
        /// 機種により変わるパラメーター. The values are kinds of the kinds table.
        /// </summary>
        public enum DEFMODELPARAMETER
        {
            MODEL_VALUE_CAM_QTY = 1,        // カメラチャンネル数
            MODEL_VALUE_FACE_MAXQTY = 2,    // 顔照合数
        }

        /// <summary>
        /// メッセージ. The values are word IDs.
        /// </summary>
        public enum MessageID
        {
            MsgSaveData = 110100010,        // 「変更したデータを保存しますか？」
        }

        #endregion

        #region 機種パラメーター

        /// <summary>カメラチャンネル数 (set by the controller for the model being edited)</summary>
        public static int RecCamNum = 32;

        /// <summary>顔照合数</summary>
        public static int RecFaceNum = 1;

        /// <summary>セキュリティ強化版</summary>
        public static bool IsEnhancedSecurity = false;

        #endregion

        #region 定数

        /// <summary>Prefixes of the NvRecVersion names of each model</summary>
        public const string ModelKeyNV300 = "Nv3";
        public const string ModelKeyNV250 = "Nv2";

        /// <summary>Template file names; {0} is the destination code (J, P, G or CH)</summary>
        public const string LatestBinNV300 = "NV300_Latest_{0}.bin";
        public const string LatestBinNV250 = "NV250_Latest_{0}.bin";

        /// <summary>SQL scripts that create and fill the in-memory database</summary>
        public const string DBCreate = "PropEditorNV_Create.sql";
        public const string DBInsert = "PropEditorNV_Insert.sql";

        /// <summary>Compression names, as t_models.compression holds them</summary>
        public const string CompressString_H264 = "H.264";
        public const string CompressString_MJPEG = "MJPEG";
        public const string CompressString_None = "-";

        #endregion
    }
}
