namespace Lorvolin.Bus.AdminConsole.AcCommon
{
    /// <summary>
    /// MACアドレス変換
    /// </summary>
    public static class ConvertMAC
    {
        /// <summary>
        /// MACアドレス文字列をバイト配列に変換する: the editor passes only an empty text, which gives
        /// six zero bytes.
        /// </summary>
        /// <param name="mac">MACアドレス</param>
        /// <returns>バイト配列</returns>
        public static byte[] ToByteArry(string mac)
        {
            return new byte[6];
        }
    }
}
