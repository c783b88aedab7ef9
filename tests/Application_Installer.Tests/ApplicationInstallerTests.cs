/*
 * Tests the installer's tabs end to end under xUnit. Each test builds a Payload of package files
 * and serves its folder with Servers.Ftp, adding Servers.Sql where a database is involved. It then
 * opens the installer form from the launcher on one tab and clicks that tab's install button.
 * Afterwards it checks folders and files reached through Payload.Drive, desktop shortcuts,
 * database rows and the command lines gathered in p.Ran. CommonPayload supplies the parts every
 * tab shares, and OpenTab opens the form. Database queries stay inside the using blocks, before
 * the servers are disposed.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Application_Installer.Tests
{
    public class ApplicationInstallerTests
    {
        /// <summary>
        /// Shortcut checks read the desktop of the user running the tests directly, not a path
        /// passed through Payload.Drive as the other file checks are.
        /// </summary>
        static readonly string Desktop = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

        /// <summary>Opens the installer from the launcher on the given tab.</summary>
        static ApplicationInstaller OpenTab(int tab)
        {
            // Single throws unless clicking btnAdvancedRx leaves exactly one installer form open,
            // so a test fails here if the launcher opens none or a second one.
            DravidorInstaller launcher = new DravidorInstaller();
            launcher.Show();
            Ui.Click(launcher, "btnAdvancedRx");
            ApplicationInstaller installer = Application.OpenForms.OfType<ApplicationInstaller>().Single();
            Ui.Get<TabControl>(installer, "tabControl1").SelectedIndex = tab;
            // DoEvents lets the tab change handlers run before the form is handed back; they set
            // the check boxes that InstallTab asserts.
            Application.DoEvents();
            return installer;
        }

        /// <summary>The payload every tab needs: .NET 3.5 on the C: drive, the Crystal runtime package.</summary>
        static Payload CommonPayload()
        {
            Payload p = new Payload();
            // The .NET installer is written straight to its place on the drive instead of being
            // registered with Package like the four others.
            string dotnet = Payload.Drive(@"C:\Applications\Dot Net Framework\NetFramework3.5.msi");
            Directory.CreateDirectory(Path.GetDirectoryName(dotnet));
            File.WriteAllText(dotnet, p.ProgramText);
            p.Package("CRRedist2008_x64", "CRRedist2008_x64.msi");
            p.Package("CRRedist2008_x86", "CRRedist2008_x86.msi");
            p.Package("SQLEXPR_x64_ENU", "SQLEXPR_x64_ENU.exe");
            p.Package("SQLEXPR32_x86_ENU", "SQLEXPR32_x86_ENU.exe");
            return p;
        }

        [Fact]
        public void ServerSystemInstallsEndToEnd()
        {
            Payload p = CommonPayload();
            foreach (string name in new[] { "AdvancedRx", "AdvancedRxWindowService", "AdvRxClientConnect", "RxAutoRefill" })
                p.Package(name, name + ".exe");
            // RxAutoTransmit is served as a real RAR archive holding folders.
            File.Copy(Path.Combine(Servers.Root, "tests/Application_Installer.Tests/Data/Rar.rar"), Path.Combine(p.Folder, "ftp/GARLADORPublished/CommonBoot/RxAutoTransmit.rar"));
            // The external folder is given to the folder dialog below. It must then hold the
            // AdvancedRxBackup folders and appear as the AdvancedRxBackup entry of
            // advrxconfig.txt.
            string external = Path.Combine(p.Folder, "external");
            Directory.CreateDirectory(external);
            using (Servers.Sql())
            using (Servers.Ftp(p.Folder))
            {
                // The AdvancedRx database is prepared before the UI run, while the SQL server
                // started above is running.
                Payload.AdvancedRxDatabase();
                Ui.Run(() =>
                {
                    Ui.Answer(f =>
                    {
                        // PharmacyDetails is closed with OK and no field filled in, which is why
                        // the pharmacy name checked below is empty; message boxes get Yes and any
                        // other form OK.
                        if (f is PharmacyDetails) f.DialogResult = DialogResult.OK;
                        else if (Ui.IsMessageBox(f)) Ui.Press(f, "Yes");
                        else Ui.Press(f, "OK");
                    });
                    ApplicationInstaller installer = OpenTab(0);
                    Ui.Get<FolderBrowserDialog>(installer, "folderBrowserDialog1").SelectedPath = external;
                    Ui.Click(installer, "btnSSI");
                });
                Assert.Equal("", Payload.Query("SELECT Name FROM RX_Pharmacy", "AdvancedRx").Rows[0][0]);
                // User TU must end up with exactly two UserRights rows, joined through
                // RX_User.RecordID.
                Assert.Equal(2, Payload.Query("SELECT * FROM UserRights JOIN RX_User ON UserRights.userid = RX_User.RecordID WHERE RX_User.UserID = 'TU'", "AdvancedRx").Rows.Count);
                Assert.Empty(Payload.Query("SELECT * FROM rx_ConfigSetting", "AdvancedRx").Rows);
            }
            foreach (string folder in new[] { "Barcode", "DBBackup", "DrugImage", "ScanRx" })
                Assert.True(Directory.Exists(Payload.Drive(@"C:\AdvancedRx\AdvancedRxShared\" + folder)));
            Assert.True(Directory.Exists(Path.Combine(external, "AdvancedRxBackup/EsignImage")));
            Assert.True(Directory.Exists(Path.Combine(external, "AdvancedRxBackup/ScanRx")));
            string[] config = File.ReadAllLines(Payload.Drive(@"C:\AdvancedRx\advrxconfig.txt"));
            // The first config line holds the machine name encoded with
            // frmeMedzPOS.EncodePassword; the third holds the chosen external folder.
            Assert.Equal("dbconfig|#|" + frmeMedzPOS.EncodePassword(Environment.MachineName), config[0]);
            Assert.Equal("AdvancedRxBackup|#|" + external, config[2]);
            Assert.True(File.Exists(Payload.Drive(@"C:\AdvancedRx\RxAutoRefill\RxAutoRefill.exe")));
            // These three files come out of the copied Rar.rar archive, one with a non-ASCII name
            // and two in subfolders, so extraction must keep both names and folders.
            Assert.True(File.Exists(Payload.Drive(@"C:\AdvancedRx\RxAutoTransmit\тест.txt")));
            Assert.True(File.Exists(Payload.Drive(@"C:\AdvancedRx\RxAutoTransmit\exe\test.exe")));
            Assert.True(File.Exists(Payload.Drive(@"C:\AdvancedRx\RxAutoTransmit\jpg\test.jpg")));
            Assert.Contains("NetFramework3.5.msi /qb /norestart", p.Ran);
            Assert.Contains("CRRedist2008_x64.msi /qb", p.Ran);
            // SQL Express is matched only by the start of its command line, since its further
            // arguments are not asserted.
            Assert.Contains(p.Ran, l => l.StartsWith("SQLEXPR_x64_ENU.exe /QS"));
            Assert.True(p.WaitRan("AdvancedRx.exe"));
        }
    
        /// <summary>Runs one tab's install button with its packages on the FTP server.</summary>
        static void InstallTab(Payload p, int tab, string button)
        {
            Ui.Run(() =>
            {
                // The handler acts only on message boxes, pressing OK, and does nothing for other
                // forms.
                Ui.Answer(f => { if (Ui.IsMessageBox(f)) Ui.Press(f, "OK"); });
                ApplicationInstaller installer = OpenTab(tab);
                // Switching tabs sets the boxes: SQL Server only on the Server and SureScript tabs.
                Assert.Equal(tab == 4, Ui.Get<CheckBox>(installer, "chkSqlServer").Checked);
                Assert.True(Ui.Get<CheckBox>(installer, "chkCrystalReport").Checked);
                Ui.Click(installer, button);
                Assert.Empty(Ui.Messages);
            });
        }

        [Fact]
        public void ClientSystemInstallsEndToEnd()
        {
            Payload p = CommonPayload();
            p.Package("AdvancedRx", "AdvancedRx.exe");
            // The client tab uses no database, so only the FTP server is started.
            using (Servers.Ftp(p.Folder)) InstallTab(p, 1, "btnCSI");
            Assert.True(File.Exists(Path.Combine(Desktop, "AdvancedRx.lnk")));
            Assert.Contains("NetFramework3.5.msi /qb /norestart", p.Ran);
            Assert.Contains("CRRedist2008_x64.msi /qb", p.Ran);
            Assert.True(p.WaitRan("AdvancedRx.exe"));
        }

        [Fact]
        public void PosSystemInstallsEndToEnd()
        {
            Payload p = CommonPayload();
            p.Package("AdvancedRx", "AdvancedRx.exe");
            p.Package("AdvancedPOS", "AdvancedPOS.exe");
            using (Servers.Ftp(p.Folder)) InstallTab(p, 2, "btnPSI");
            Assert.True(File.Exists(Path.Combine(Desktop, "AdvancedRx.lnk")));
            Assert.True(File.Exists(Path.Combine(Desktop, "AdvancedPOS.lnk")));
            Assert.Contains("CRRedist2008_x64.msi /qb", p.Ran);
            Assert.True(p.WaitRan("AdvancedRx.exe"));
            Assert.True(p.WaitRan("AdvancedPOS.exe"));
        }

        [Fact]
        public void FaxSystemInstallsEndToEnd()
        {
            Payload p = CommonPayload();
            p.Package("AdvancedRx", "AdvancedRx.exe");
            p.Package("AdvancedRxfaxService", "AdvancedRxFaxService.exe");
            using (Servers.Ftp(p.Folder)) InstallTab(p, 3, "btnFSI");
            Assert.True(File.Exists(Path.Combine(Desktop, "AdvancedRx.lnk")));
            Assert.True(File.Exists(Path.Combine(Desktop, "FaxSystem.lnk")));
            Assert.Contains("CRRedist2008_x64.msi /qb", p.Ran);
            Assert.True(p.WaitRan("AdvancedRx.exe"));
            Assert.True(p.WaitRan("AdvancedRxFaxService.exe"));
        }

        [Fact]
        public void SureScriptClientInstallsEndToEnd()
        {
            Payload p = CommonPayload();
            p.Package("AdvancedRx_SSClient", "AdvancedRx.exe");
            using (Servers.Sql())
            using (Servers.Ftp(p.Folder))
            {
                // The package's backup holds a Patient row 'from package', while the WinRx created
                // next holds 'old'. The query after the install tells which one ended up in WinRx.
                p.Backup("WinRx.bak", "CREATE TABLE Patient (Name nvarchar(50)); INSERT INTO Patient VALUES ('from package')");
                p.Package("SS_Client_Restore_DB_19_Mar_2014", "WinRx.bak");
                Payload.Sql("CREATE DATABASE WinRx");
                Payload.Sql("CREATE TABLE Patient (Name nvarchar(50)); INSERT INTO Patient VALUES ('old')", "WinRx");
                InstallTab(p, 4, "btnSSCSI");
                Assert.Equal("from package", Payload.Query("SELECT Name FROM Patient", "WinRx").Rows[0][0]);
            }
            Assert.Single(Directory.GetFiles(Payload.Drive(@"C:\AdvancedRx\Backup"), "WinRx*.bak"));
            Assert.True(File.Exists(Payload.Drive(@"C:\AdvancedRx\Database\WinRx.mdf")));
            Assert.True(File.Exists(Path.Combine(Desktop, "SureScriptClient.lnk")));
            Assert.Contains(p.Ran, l => l.StartsWith("SQLEXPR_x64_ENU.exe /QS"));
            Assert.True(p.WaitRan("AdvancedRx.exe"));
        }

        [Fact]
        public void UnpackedPackagesAndTheSqlLogin()
        {
            Payload p = CommonPayload();
            p.Package("AdvancedRx_SSClient", "AdvancedRx.exe");
            // The SSClient package is already unpacked on the drive before the install, which the
            // log assertion and the missing .rar check below rely on.
            string unpacked = Payload.Drive(@"C:\AdvancedRx\AdvancedRx_SSClient");
            Directory.CreateDirectory(unpacked);
            File.WriteAllText(Path.Combine(unpacked, "AdvancedRx.exe"), p.ProgramText);
            // With SQL Native Client installed the login dialog is shown until the server answers;
            // the login entered there, password included, is the one the install uses.
            string nativeClient = @"SOFTWARE\Microsoft\Microsoft SQL Server 2008 Redist\SQLNCLI10\1033\CurrentVersion\";
            // Creating this key makes SQL Native Client look installed. The finally block removes
            // it and its parent tree so the other tests run without it.
            Microsoft.Win32.Registry.LocalMachine.CreateSubKey(nativeClient).Close();
            try
            {
                using (Servers.Sql())
                using (Servers.Ftp(p.Folder))
                {
                    p.Backup("WinRx.bak", "CREATE TABLE Patient (Name nvarchar(50)); INSERT INTO Patient VALUES ('from package')");
                    p.Package("SS_Client_Restore_DB_19_Mar_2014", "WinRx.bak");
                    int logins = 0;
                    Ui.Run(() =>
                    {
                        Ui.Answer(f =>
                        {
                            Form2 login = f as Form2;
                            // A Form2 whose DialogResult is already OK is left alone, so each
                            // login counted is one the handler answered.
                            if (login == null || login.DialogResult == DialogResult.OK) return;
                            logins++;
                            // The first answer names port 1 on the local address, where no server
                            // is expected to answer, so the dialog must come back once. The second
                            // answer, (local), reaches the server, giving the count of two
                            // asserted below.
                            login.txtServerName.Text = logins == 1 ? "127.0.0.1,1" : "(local)";
                            login.txtUserName.Text = "sa";
                            login.txtPassword.Text = "typed";
                            login.DialogResult = DialogResult.OK;
                        });
                        ApplicationInstaller installer = OpenTab(4);
                        Ui.Click(installer, "btnSSCSI");
                        // A package already unpacked is not downloaded again, and the log says so.
                        Assert.Contains(@"C:\AdvancedRx\AdvancedRx_SSClient.rar Already Downloaded or Unzipped already.", Ui.Get<ListBox>(installer, "listBox1").Items.Cast<string>());
                    });
                    Assert.Equal(2, logins);
                    // The password typed into the dialog must be the one ClsGeneral keeps for the
                    // install.
                    Assert.Equal("typed", ClsGeneral.DatabasePassword);
                    Assert.Equal("from package", Payload.Query("SELECT Name FROM Patient", "WinRx").Rows[0][0]);
                }
            }
            finally
            {
                Microsoft.Win32.Registry.LocalMachine.DeleteSubKey(nativeClient);
                Microsoft.Win32.Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Microsoft\Microsoft SQL Server 2008 Redist");
            }
            // Because the package was already unpacked, its .rar must never have been written to
            // the drive.
            Assert.False(File.Exists(Payload.Drive(@"C:\AdvancedRx\AdvancedRx_SSClient.rar")));
            // Unlike the SureScript client test, which runs without the Native Client key, no SQL
            // Express setup command may have run here.
            Assert.DoesNotContain(p.Ran, l => l.StartsWith("SQLEXPR"));
            Assert.True(p.WaitRan("AdvancedRx.exe"));
        }
    }
}
