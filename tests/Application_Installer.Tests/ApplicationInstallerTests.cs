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
        static readonly string Desktop = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

        /// <summary>Opens the installer from the launcher on the given tab.</summary>
        static ApplicationInstaller OpenTab(int tab)
        {
            DravidorInstaller launcher = new DravidorInstaller();
            launcher.Show();
            Ui.Click(launcher, "btnAdvancedRx");
            ApplicationInstaller installer = Application.OpenForms.OfType<ApplicationInstaller>().Single();
            Ui.Get<TabControl>(installer, "tabControl1").SelectedIndex = tab;
            Application.DoEvents();
            return installer;
        }

        /// <summary>The payload every tab needs: .NET 3.5 on the C: drive, the Crystal runtime package.</summary>
        static Payload CommonPayload()
        {
            Payload p = new Payload();
            string dotnet = Payload.Drive(@"C:\Applications\Dot Net Framework\NetFramework3.5.msi");
            Directory.CreateDirectory(Path.GetDirectoryName(dotnet));
            File.WriteAllText(dotnet, "#!/bin/sh\necho \"$(basename \"$0\") $*\" >> '" + p.Log + "'\n");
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
            foreach (string name in new[] { "AdvancedRx", "RxAutoTransmit", "AdvancedRxWindowService", "AdvRxClientConnect", "RxAutoRefill" })
                p.Package(name, name + ".exe");
            string external = Path.Combine(p.Folder, "external");
            Directory.CreateDirectory(external);
            using (Servers.Sql())
            using (Servers.Ftp(p.Folder))
            {
                Payload.AdvancedRxDatabase();
                Ui.Run(() =>
                {
                    Ui.Answer(f =>
                    {
                        if (f is PharmacyDetails) f.DialogResult = DialogResult.OK;
                        else if (Ui.IsMessageBox(f)) Ui.Press(f, "Yes");
                        else Ui.Press(f, "OK");
                    });
                    ApplicationInstaller installer = OpenTab(0);
                    Ui.Get<FolderBrowserDialog>(installer, "folderBrowserDialog1").SelectedPath = external;
                    Ui.Click(installer, "btnSSI");
                });
                Assert.Equal("", Payload.Query("SELECT Name FROM RX_Pharmacy", "AdvancedRx").Rows[0][0]);
                Assert.Equal(2, Payload.Query("SELECT * FROM UserRights JOIN RX_User ON UserRights.userid = RX_User.RecordID WHERE RX_User.UserID = 'TU'", "AdvancedRx").Rows.Count);
                Assert.Empty(Payload.Query("SELECT * FROM rx_ConfigSetting", "AdvancedRx").Rows);
            }
            foreach (string folder in new[] { "Barcode", "DBBackup", "DrugImage", "ScanRx" })
                Assert.True(Directory.Exists(Payload.Drive(@"C:\AdvancedRx\AdvancedRxShared\" + folder)));
            Assert.True(Directory.Exists(Path.Combine(external, "AdvancedRxBackup/EsignImage")));
            Assert.True(Directory.Exists(Path.Combine(external, "AdvancedRxBackup/ScanRx")));
            string[] config = File.ReadAllLines(Payload.Drive(@"C:\AdvancedRx\advrxconfig.txt"));
            Assert.Equal("dbconfig|#|" + frmeMedzPOS.EncodePassword(Environment.MachineName), config[0]);
            Assert.Equal("AdvancedRxBackup|#|" + external, config[2]);
            Assert.True(File.Exists(Payload.Drive(@"C:\AdvancedRx\RxAutoRefill\RxAutoRefill.exe")));
            Assert.Contains("NetFramework3.5.msi /qb /norestart", p.Ran);
            Assert.Contains("CRRedist2008_x64.msi /qb", p.Ran);
            Assert.Contains(p.Ran, l => l.StartsWith("SQLEXPR_x64_ENU.exe /QS"));
            Assert.True(p.WaitRan("AdvancedRx.exe"));
        }
    }
}
