/*
 * Tests for the File and Tool menus, run on a TestController that each test opens in a using block
 * and disposes at its end. Some tests reach the controller's private FileNameCheck, SaveBinFile
 * and LoadBinFile by reflection, and check the record, the page and the file afterwards. The save
 * test calls the model's UserAdminSet itself instead of answering the dialogs, then saves, reloads
 * and rebuilds the page. Tests that need files or folders create them under the temp path with
 * random names and delete them at the end.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.PropEditorNV;
using Xunit;

namespace PropEditorNV.Tests
{
    /// <summary>
    /// The File and Tool menus: New, the Open path's name check, the administrator check and the
    /// save dialog of Save, and the other tools.
    /// </summary>
    public class FileMenuTests
    {
        [Fact]
        public void NewLoadsTheTemplate()
        {
            using (var controller = new TestController())
            {
                // New loads from the file named here, built by formatting Define.LatestBinNV300
                // with "J" inside SharedInstance.DataPath.
                controller.NewSetFilePath = Path.Combine(SharedInstance.DataPath, string.Format(Define.LatestBinNV300, "J"));
                controller.Show();
                // The item is set to 2 first, so reading 0 afterwards shows New replaced the
                // record rather than leaving the edit in place.
                controller.RecProp.SetValue(20, 2);
                // Clicks the first item of the one tool strip that is not the MenuStrip, taken
                // here as New. Single throws if a second such strip is added.
                controller.MainView.Controls.OfType<ToolStrip>().Single(bar => !(bar is MenuStrip)).Items[0].PerformClick();

                // Starts at -1, so a GetValue that leaves the variable untouched cannot pass as 0.
                int dateFormat = -1;
                controller.RecProp.GetValue(20, ref dateFormat);
                Assert.Equal(0, dateFormat);
                // The first combo box on the current page must also show 0, so New rebuilds the
                // page as well as the record.
                Assert.Equal(0, ((ComboItemInfo)controller.CurrentPage.Controls.OfType<ComboBox>().First().SelectedItem).Value);
            }
        }

        [Fact]
        public void OpenTakesTheVersionFromTheFileName()
        {
            // FileNameCheck is private, so it is found by name. A rename leaves this null and the
            // Invoke calls throw.
            MethodInfo fileNameCheck = typeof(PropEditorNVMainController).GetMethod("FileNameCheck", BindingFlags.NonPublic | BindingFlags.Instance);
            using (var controller = new TestController())
            {
                // The version in the file name, "v2.30", becomes VerNo "Nv3V230" and FileVerNo
                // "v230", with the dot dropped.
                Assert.True((bool)fileNameCheck.Invoke(controller, new object[] { "/tmp/LV-NV300_192.168.0.250_v2.30.bin" }));
                Assert.Equal("Nv3V230", controller.VerNo);
                Assert.Equal("v230", controller.FileVerNo);
                // Text after the version and an upper-case ".BIN" extension are still accepted,
                // and "v1.02" gives "Nv3V102".
                Assert.True((bool)fileNameCheck.Invoke(controller, new object[] { "/tmp/LV-NV300_10.0.0.1_v1.02_copy.BIN" }));
                Assert.Equal("Nv3V102", controller.VerNo);
            }
            // A controller for NV250 gives the "Nv2" prefix where NV300 gives "Nv3".
            using (var controller = new TestController(Define.NvRecType.NV250))
            {
                Assert.True((bool)fileNameCheck.Invoke(controller, new object[] { "/tmp/LV-NV250_192.168.0.250_v2.30.bin" }));
                Assert.Equal("Nv2V230", controller.VerNo);
            }
        }

        [Fact]
        public void AdministratorCheckRefusesBadEntries()
        {
            using (new TestController())
            {
                // The check runs on its own CommonMethodsClass while the controller is alive. An
                // empty string back means the entry is accepted.
                var check = new CommonMethodsClass();
                // Names of other users. An administrator name found in this list gives the
                // "already used" message.
                var users = new List<string> { "user2" };
                var userProp = new TextProperty { MaxLength = 16, CharClass = "alnum" };
                var passProp = new TextProperty { MaxLength = 16, CharClass = "ascii" };
                // A space in the password passes the "ascii" class. The same space in the name, as
                // in "ad min" below, fails the "alnum" class.
                Assert.Equal(string.Empty, check.DataCheck_UserAdminRegist(users, userProp, passProp, "admin", "pass word", "pass word"));
                Assert.Equal("Enter the administrator name.", check.DataCheck_UserAdminRegist(users, userProp, passProp, string.Empty, "p", "p"));
                Assert.Equal("The password and its confirmation differ.", check.DataCheck_UserAdminRegist(users, userProp, passProp, "admin", "p", "q"));
                // Only the start of this message is fixed, so StartsWith is used.
                Assert.StartsWith("The administrator name or password", check.DataCheck_UserAdminRegist(users, userProp, passProp, "ad min", "p", "p"));
                Assert.Equal("This name is already used by another user.", check.DataCheck_UserAdminRegist(users, userProp, passProp, "user2", "p", "p"));
            }
        }

        [Fact]
        public void TheNamedUsersBesideTheAdministratorAreTheUserList()
        {
            using (var controller = new TestController())
            {
                RecProperties recProp = controller.RecProp;
                // Item 623 takes one name, while item 627 is indexed and gets its element 1. The
                // list comes back in that order, user2 then user5.
                recProp.SetValue(623, "user2");
                recProp.SetValue(627, 1, "user5");
                Assert.Equal(new[] { "user2", "user5" }, controller.Model.UserListCreate(recProp));
            }
        }

        [Fact]
        public void AdministratorRegisteredOnSaveSurvivesTheAdministratorTabsCommit()
        {
            // Random file name under the temp path, deleted once the controller is disposed.
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".bin");
            using (var controller = new TestController())
            {
                controller.Show();
                // Opens menu 6 at tab 2, so the later rebuild and tab switches start from a page
                // that is already shown.
                controller.ClickMenu(6);
                controller.SelectTab(2);
                // What the save does once its dialogs are answered: the registration's store, the
                // file written and read back, the menu's page rebuilt.
                controller.Model.UserAdminSet(controller.RecProp, new List<string> { "boss", "pw12" });
                // Saves and then loads the same file, so the record checked below is the one read
                // back from disk.
                foreach (string step in new[] { "SaveBinFile", "LoadBinFile" })
                {
                    typeof(PropEditorNVMainController).GetMethod(step, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(controller, new object[] { file });
                }
                // Rebuilds menu 6 and moves from tab 2 to tab 0. Leaving the administrator tab
                // must not overwrite the stored name and password.
                controller.Show(6);
                controller.SelectTab(2);
                controller.SelectTab(0);

                Assert.Equal(new[] { "boss", "pw12" }, controller.Model.UserAdminGet(controller.RecProp));
                // After the reload the record equals RecPropOrigin, so nothing counts as changed.
                Assert.False(new DataFileCtrlNv().IsChangeItem(controller.RecProp, controller.RecPropOrigin));
            }
            File.Delete(file);
        }

        [Fact]
        public void SaveDialogOffersAndAcceptsTheSetupFileName()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            using (new TestController())
            using (var dialog = new SaveDialogForm { ModelName = "LV-NV300", IpAddress = "192.168.0.250", VerName = "v2.30" })
            {
                // The Save button is found below by its text, so the fifth word must stay "Save".
                dialog.SetMenuWord(new List<string> { "Save As", "Save in", "File name", "Browse...", "Save", "Cancel" });
                dialog.Show();
                List<TextBox> boxes = dialog.Controls.OfType<TextBox>().ToList();
                // Boxes are in control-collection order: boxes[0] is the folder and boxes[1] the
                // file name. The offered name is ModelName_IpAddress_VerName.bin.
                Assert.Equal("LV-NV300_192.168.0.250_v2.30.bin", boxes[1].Text);
                boxes[0].Text = folder;
                // With an existing folder entered, Save gives DialogResult.OK and a SaveFileName
                // made of the folder joined with the offered name.
                dialog.Controls.OfType<Button>().Single(button => button.Text == "Save").PerformClick();
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                Assert.Equal(Path.Combine(folder, "LV-NV300_192.168.0.250_v2.30.bin"), dialog.SaveFileName);
            }
            Directory.Delete(folder, true);
        }

        [Fact]
        public void OtherToolGetsTheLoggingFlagAndLanguage()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            string tool = Path.Combine(folder, "LogDownload.exe");
            // A shell script that writes its arguments to a file beside itself,
            // "LogDownload.exe.args". chmod makes it runnable, so this test needs a Unix shell.
            File.WriteAllText(tool, "#!/bin/sh\necho \"$@\" > \"$0.args\"\n");
            System.Diagnostics.Process.Start("chmod", "+x " + tool).WaitForExit();
            // AppLog and EnableLog are shared static state. The old log is kept here and restored
            // in finally, so later tests do not log into the deleted folder.
            AppLogCtrl appLog = SharedInstance.AppLog;
            try
            {
                using (new TestController())
                {
                    SharedInstance.AppLog = new AppLogCtrl(Path.Combine(folder, "log.txt"));
                    SharedInstance.EnableLog = true;
                    // Points slot 0 of the static path array at the script, which
                    // RunOtherApplication starts for the Logs id.
                    PropEditorNVMainController.OtherAppPathFiles[0] = tool;
                    PropEditorNVMainController.RunOtherApplication(PropEditorNVMainView.OtherAppIds.Logs);
                    // The tool gets the logging flag first and then the language number: "True 0".
                    Assert.Equal("True 0", File.ReadAllText(tool + ".args").Trim());
                    // The app log's last line records the same parameters.
                    Assert.EndsWith("Starting : OtherApp-> Param [True 0]", File.ReadAllText(Path.Combine(folder, "log.txt")).Trim());
                }
            }
            finally
            {
                SharedInstance.EnableLog = false;
                SharedInstance.AppLog = appLog;
                Directory.Delete(folder, true);
            }
        }
    }
}
