using System;
using System.IO;
using System.Windows.Forms;

using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// 起動: PropEditorNV.exe VERSION FILE [Debug] [COLOURMODE], as the admin console starts the
    /// editor. VERSION is a Define.NvRecVersion name (Nv3VLatest and Nv2VLatest start from the
    /// model's newest template), FILE the settings file to edit and save, Debug the debug mode and
    /// COLOURMODE 0 (default), 1 (white) or 2 (black).
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("Usage: PropEditorNV.exe VERSION FILE [Debug] [COLOURMODE]");
                return 1;
            }

            string version = args[0];
            string file = args[1];
            Define.ActionMode actionMode = Define.ActionMode.Normal;
            int colorMode = 0;
            for (int i = 2; i < args.Length; i++)
            {
                if (args[i] == Define.ActionMode.Debug.ToString())
                {
                    actionMode = Define.ActionMode.Debug;
                }
                else
                {
                    int.TryParse(args[i], out colorMode);
                }
            }

            Application.EnableVisualStyles();
            SharedInstance.CountryDestinationType = SystemAdmin.CountryDestinationTypes.JAPAN;

            // The editor starts again on the file chosen with File > Open, with that file's version.
            while (true)
            {
                PropEditorNVMainController controller = PropEditorNVMainController.CreateController(version, actionMode, colorMode);
                if (controller == null)
                {
                    Console.Error.WriteLine("Unknown version: " + version);
                    return 1;
                }

                controller.OutPutBinPath = file;
                string template = version.StartsWith(Define.ModelKeyNV300) ? Define.LatestBinNV300 : Define.LatestBinNV250;
                controller.NewSetFilePath = Path.Combine(SharedInstance.DataPath, string.Format(template, "J"));
                controller.Initialize();
                controller.ShowDialog();

                string openVersion = controller.VerNo;
                file = controller.OpenFilePath;
                controller.Dispose();
                if (openVersion == null)
                {
                    return 0;
                }
                version = openVersion;
            }
        }
    }
}
