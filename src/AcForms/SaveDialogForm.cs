using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
    /// <summary>
    /// 名前をつけて保存ダイアログ
    /// </summary>
    public class SaveDialogForm : Form
    {
        public string ModelName { get; set; }
        public string IpAddress { get; set; }
        public string VerName { get; set; }
        public string SaveFileName { get; private set; }

        public void SetMenuWord(List<string> word)
        {
        }

        public void SetMenuColor(List<Color> colors)
        {
        }
    }
}
