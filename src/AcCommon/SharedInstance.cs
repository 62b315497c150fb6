using System;
using System.IO;

namespace Lorvolin.Bus.AdminConsole.AcCommon
{
    /// <summary>
    /// アプリケーション共有情報
    /// </summary>
    public static class SharedInstance
    {
        /// <summary>文言コントロール (null until the first model sets up the wording)</summary>
        public static WordingCtrl Wording { get; set; }

        /// <summary>ログ</summary>
        public static AppLogCtrl AppLog { get; set; } = new AppLogCtrl(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PropEditorNV.log"));

        /// <summary>データフォルダ: the folder Data beside the executable</summary>
        public static string DataPath { get; set; } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");

        /// <summary>仕向先</summary>
        public static SystemAdmin.CountryDestinationTypes CountryDestinationType { get; set; } = SystemAdmin.CountryDestinationTypes.JAPAN;

        /// <summary>ログ出力</summary>
        public static bool EnableLog { get; set; }

        /// <summary>言語ID</summary>
        public static int Language { get; set; }

        /// <summary>標準フォント名</summary>
        public static string StdFontFaceName { get; set; }

        /// <summary>標準フォントサイズ (pixels)</summary>
        public static float StdFontSize { get; set; }
    }
}
