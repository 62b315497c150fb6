using System.IO;

namespace Lorvolin.Bus.AdminConsole.AcCommon
{
    /// <summary>
    /// パラメーターチェック
    /// </summary>
    public static class CheckParam
    {
        /// <summary>
        /// セットアップファイル名の形式チェック: MODEL_ADDRESS_VERSION.bin, split at '_'.
        /// </summary>
        /// <param name="fileName">ファイル名 (a path; only its file name is checked)</param>
        /// <param name="parts">分割した名前 (0: model, 1: address, 2: version and what follows)</param>
        /// <returns>0: 正常 / 10: 形式エラー (fewer than three parts)</returns>
        public static uint IsSetupNameFormat(string fileName, ref string[] parts)
        {
            parts = Path.GetFileName(fileName).Split('_');
            if (parts.Length < 3)
            {
                return 10;
            }
            return 0;
        }
    }
}
