using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Application_Installer.Tests
{
    public class WizardTests
    {
        static readonly string Desktop = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

        /// <summary>Answers the login dialog with user sa and the prefilled server and password.</summary>
        static void LoginAndConfirm(Form f)
        {
            Form2 login = f as Form2;
            if (login != null)
            {
                login.txtUserName.Text = "sa";
                login.DialogResult = DialogResult.OK;
            }
            else if (Ui.IsMessageBox(f)) Ui.Press(f, Ui.MessageText(f).Contains("Exit") ? "Yes" : "OK");
        }

        /// <summary>Walks a wizard from the launcher through every page, as a user does.</summary>
        static void RunWizard<T>(string launcherButton, Action<T> onSqlPage = null) where T : Form
        {
            Ui.Run(() =>
            {
                Ui.Answer(LoginAndConfirm);
                DravidorInstaller launcher = new DravidorInstaller();
                launcher.Show();
                Ui.Click(launcher, launcherButton);
                T wizard = Application.OpenForms.OfType<T>().Single();
                Ui.Get<CheckBox>(wizard, "checkBox1").Checked = true;
                Ui.Click(wizard, "btnTermNext");
                Ui.Click(wizard, "btnNextServiceType");
                Ui.Click(wizard, "btnNextCheckSystem");
                Assert.Equal("Next", Ui.Get<Button>(wizard, "btnNextCheckSystem").Text);
                Ui.Click(wizard, "btnNextCheckSystem");
                Ui.Click(wizard, "btnNextInstalSql");
                Assert.True("Next" == Ui.Get<Button>(wizard, "btnNextInstalSql").Text, Ui.Get<RichTextBox>(wizard, "txtInstalSql").Text);
                Ui.Click(wizard, "btnNextInstalSql");
                Ui.Click(wizard, "btnFinishInstallPos");
                Assert.Equal("Finish", Ui.Get<Button>(wizard, "btnFinishInstallPos").Text);
                Ui.Click(wizard, "btnFinishInstallPos");
                Assert.Contains("Installation Complete.", Ui.Messages);
            });
        }

        [Fact]
        public void DravidorPosInstallsEndToEnd()
        {
            Payload p = new Payload();
            p.Program(@"Applications/Dot Net Framework/dotnetfx35.exe");
            p.Program(@"Applications/Crystal Report 2008/CRRedist2008_x64.msi");
            p.Program(@"Applications/Crystal Report 2008/CRRedist2008_x86.msi");
            p.Program(@"Applications/Support/TeamViewer.exe");
            p.Program(@"Applications/DravidorPOSConnect/DravidorPOSConnect.exe");
            p.File_(@"Applications/DravidorPOSConnect/1.0.1.24/DravidorPOSConnect.exe.config", "<add name=\"con\" value=\"#DravidorPOSCon#\"/>");
            p.Program(@"Applications/DravidorPos/Application/DravidorPos.exe");
            p.File_(@"Applications/DravidorPos/Application/1.0.1.136/DravidorPos.exe.config", "<add name=\"con\" value=\"#DravidorPOSCon#\"/>");
            using (Servers.Sql())
            {
                p.Backup(@"Applications/DravidorPos/Database/DravidorPos.bak", "CREATE TABLE Item (Name nvarchar(50)); INSERT INTO Item VALUES ('from payload')");
                Payload.Sql("CREATE DATABASE DravidorPos");
                Payload.Sql("CREATE TABLE Item (Name nvarchar(50)); INSERT INTO Item VALUES ('old')", "DravidorPos");

                RunWizard<frmeMedzPOS>("btnDravidorPOS");

                Assert.Equal("from payload", Payload.Query("SELECT Name FROM Item", "DravidorPos").Rows[0][0]);
                Assert.True(File.Exists(Payload.Drive(@"C:\DravidorSolutions\DravidorPos\Database\DravidorPos.mdf")));
            }
            Assert.Single(Directory.GetFiles(Payload.Drive(@"C:\DravidorSolutions\Backup"), "DravidorPos_*.bak"));
            string connection = frmeMedzPOS.EncodePassword("Data Source=" + Environment.MachineName.ToUpperInvariant() + "\\SQLEXPRESS;Initial Catalog=DravidorPOS;user=sa;password=YOUR_SA_PASSWORD;");
            Assert.Contains(connection, File.ReadAllText(Payload.Drive(@"C:\DravidorSolutions\DravidorPos\Application\1.0.1.136\DravidorPos.exe.config")));
            Assert.Contains(connection, File.ReadAllText(Payload.Drive(@"C:\DravidorSolutions\DravidorPOSConnect\1.0.1.24\DravidorPOSConnect.exe.config")));
            Assert.True(File.Exists(Payload.Drive(@"C:\DravidorSolutions\Support\TeamViewer.exe")));
            Assert.True(File.Exists(Path.Combine(Desktop, "DravidorPos.lnk")));
            Assert.True(File.Exists(Path.Combine(Desktop, "Support.lnk")));
            Assert.True(p.WaitRan("DravidorPos.exe"));
            Assert.True(p.WaitRan("DravidorPOSConnect.exe"));
            Assert.Contains("dotnetfx35.exe /qb /norestart", p.Ran);
            Assert.Contains("CRRedist2008_x64.msi /qb", p.Ran);
        }
    }
}
