// Stand-in for the admin console's other tools, LogDownload.exe and PropUpload.exe. Those are
// separate programs that are not part of this project; the build copies this one program beside
// PropEditorNV.exe under both names. It only says which tool was started and with which arguments
// (the logging flag and the language, as RunOtherApplication passes them), on standard output, in
// <tool>.log beside it, and in a message box, and ends when the box is closed.
using System;
using System.IO;
using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.Stubs
{
    /// <summary>
    /// 他ツールの代替プログラム
    /// </summary>
    public static class OtherTool
    {
        [STAThread]
        public static void Main(string[] args)
        {
            string tool = Path.GetFileNameWithoutExtension(Application.ExecutablePath);
            string text = string.Format("{0}: {1}", tool, string.Join(" ", args));

            Console.WriteLine(text);
            File.AppendAllText(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), tool + ".log"), text + Environment.NewLine);
            MessageBox.Show(text, tool);
        }
    }
}
