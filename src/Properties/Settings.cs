using System.Drawing;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV.Properties
{
    /// <summary>
    /// 表示色の設定. The menu and area colours are replaced from the colour file at start
    /// (PropEditorNVMainController.ReadColorXml); the views read them when they are built.
    /// </summary>
    public sealed class Settings
    {
        /// <summary>既定のインスタンス</summary>
        public static Settings Default { get; } = new Settings();

        public Color ConfigArea_Menu_DispModelColor { get; set; } = Color.FromArgb(32, 56, 100);
        public Color ConfigArea_Menu_BackColor { get; set; } = Color.FromArgb(48, 80, 130);
        public Color ConfigArea_Menu_Sel_BackColor { get; set; } = Color.FromArgb(255, 170, 40);
        public Color ConfigArea_Menu_NotSel_BackColor { get; set; } = Color.FromArgb(200, 215, 235);
        public Color ConfigArea_BackgroundColor { get; set; } = Color.FromArgb(230, 236, 245);
        public Color ConfigArea_BackColor { get; set; } = Color.White;
        public Color ConfigArea_FontColor { get; set; } = Color.Black;
        public Color ConfigArea_Title_BackColor { get; set; } = Color.FromArgb(48, 80, 130);
        public Color ConfigArea_Title_FontColor { get; set; } = Color.White;
        public Color ConfigArea_Config_BackColor { get; set; } = Color.White;
        public Color ConfigArea_Config_FontColor { get; set; } = Color.Black;
    }
}
