using System;
using System.IO;

namespace Lorvolin.Bus.AdminConsole.AcCommon
{
    /// <summary>
    /// ログ出力
    /// </summary>
    public class AppLogCtrl
    {
        /// <summary>ログファイル</summary>
        public string FilePath { get; private set; }

        public AppLogCtrl(string filePath)
        {
            FilePath = filePath;
        }

        /// <summary>
        /// デバッグログを出力する: appends one time-stamped line to the log file.
        /// </summary>
        /// <param name="message">メッセージ</param>
        public void WriteOldDebug(string message)
        {
            File.AppendAllText(FilePath, DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss ") + message + Environment.NewLine);
        }
    }
}
