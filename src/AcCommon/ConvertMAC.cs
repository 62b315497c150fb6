using System;

namespace Lorvolin.Bus.AdminConsole.AcCommon
{
    /// <summary>
    /// MACアドレス変換
    /// </summary>
    public static class ConvertMAC
    {
        /// <summary>
        /// MACアドレス文字列をバイト配列に変換する: "00:80:45:12:34:56" (or with '-') to six bytes;
        /// an empty text gives six zero bytes.
        /// </summary>
        /// <param name="mac">MACアドレス</param>
        /// <returns>バイト配列</returns>
        public static byte[] ToByteArray(string mac)
        {
            byte[] bytes = new byte[6];
            if (string.IsNullOrEmpty(mac))
            {
                return bytes;
            }
            string[] hex = mac.Split(':', '-');
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = Convert.ToByte(hex[i], 16);
            }
            return bytes;
        }
    }
}
