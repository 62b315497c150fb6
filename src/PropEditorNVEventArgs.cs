using System;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// ビュー通知イベントの引数
    /// </summary>
    public class PropEditorNVEventArgs : EventArgs
    {
        /// <summary>イベントID (PropEditorNVMainView.EventIds)</summary>
        public int EventID { get; set; }

        /// <summary>結果 (starts true; a handler sets false to refuse)</summary>
        public bool ResultBool { get; set; } = true;

        /// <summary>結果・引数の数値</summary>
        public int ResultInt { get; set; }
    }
}
