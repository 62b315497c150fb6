/*
 * Shows a model name in a larger bold font above a version line, on a 64-pixel-high panel whose
 * colors come from the application settings. Callers can replace either text at any time through
 * SetModelName and SetVersion, and neither text is checked or formatted.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// 機種・バージョン表示ビュー
    /// </summary>
    public class MenuDispVerView : UserControl
    {
        private readonly Label _modelName = new Label();
        private readonly Label _version = new Label();

        public MenuDispVerView()
        {
            Height = 64;
            BackColor = Properties.Settings.Default.ConfigArea_Menu_DispModelColor;
            ForeColor = Properties.Settings.Default.ConfigArea_Title_FontColor;
            _modelName.SetBounds(10, 8, 170, 24);
            // The size is given in pixels (GraphicsUnit.Pixel) rather than points, and the family
            // follows the control's own font.
            _modelName.Font = new Font(Font.FontFamily, 14f, FontStyle.Bold, GraphicsUnit.Pixel);
            _version.SetBounds(10, 36, 170, 20);
            Controls.Add(_modelName);
            Controls.Add(_version);
        }

        /// <summary>
        /// 機種名を表示する
        /// </summary>
        public void SetModelName(string name)
        {
            _modelName.Text = name;
        }

        /// <summary>
        /// バージョンを表示する
        /// </summary>
        public void SetVersion(string version)
        {
            _version.Text = version;
        }
    }
}
