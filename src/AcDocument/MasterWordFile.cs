namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// 共通文言. The values are word IDs of words_Common.csv.
    /// </summary>
    public enum MasterWordFile
    {
        BIN_LOAD_ERR = 110100001,                   // 設定ファイル読込エラー
        BIN_SAVE_ERR = 110100002,                   // 設定ファイル保存エラー
        MAPPING_WORD_MODEL_NAME_NV25c = 110100003,  // 機種名 NV250 (at least six characters)
        MAPPING_WORD_MODEL_NAME_NV30c = 110100004,  // 機種名 NV300 (at least six characters)
        MAPPING_WORD_TITTLE_INFO = 110100005,       // 情報
        MAPPING_WORD_TM_TITLE = 110100006,          // 設定編集
        MES_EDIT_ERROR = 110100007,                 // 「正しい値を入力してください。」
        MES_INCORRECT = 110100008,                  // 入力エラー
        MES_OTHERDEVICE_ERROR = 110100009,          // 対応していないカメラ ({0}: channel)
    }
}
