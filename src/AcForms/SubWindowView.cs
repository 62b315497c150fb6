using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
    /// <summary>
    /// 子画面: a modal window that hosts one page.
    /// </summary>
    public class SubWindowView : Form
    {
        public SubWindowView(int actionMode)
        {
        }

        public void SetView(string title, UserControl view)
        {
            Text = title;
        }
    }
}
