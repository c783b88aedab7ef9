/*
 * Drives three installer wizards through their real forms, a user's way. Each test builds a
 * Payload of bundled files and starts a SQL server through Servers. It then opens the launcher and
 * wizard inside Ui.Run, where a timer-driven callback from Ui.Answer fills the login dialog and
 * presses message-box buttons. Once the UI thread ends, the assertions read the database, the
 * drive folders, the desktop shortcuts and the payload's run log. The answer callback has to be
 * registered before the first click, because each modal box blocks that click until a timer tick
 * answers it.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Application_Installer.Tests
{
    public class WizardTests
    {
        /// <summary>
        /// Shortcuts are checked on this real desktop folder, while program and config paths go
        /// through Payload.Drive.
        /// </summary>
        static readonly string Desktop = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

        /// <summary>Answers the login dialog with user sa and the prefilled server and password.</summary>
        static void LoginAndConfirm(Form f)
        {
            // "as" yields null for message boxes and every other form. Those fall to the else
            // branch, where a box whose text mentions Exit gets Yes and any other box gets OK; a
            // form that is neither is left for a later tick.
            Form2 login = f as Form2;
            if (login != null)
            {
                login.txtUserName.Text = "sa";
                // Setting DialogResult on a modal form ends its ShowDialog with OK, so the next
                // tick no longer finds it as the top modal form.
                login.DialogResult = DialogResult.OK;
            }
            else if (Ui.IsMessageBox(f)) Ui.Press(f, Ui.MessageText(f).Contains("Exit") ? "Yes" : "OK");
        }

        /// <summary>Walks a wizard from the launcher through every page, as a user does.</summary>
        static void RunWizard<T>(string launcherButton, Action<T> onSqlPage = null) where T : Form
        {
            // Ui.Run gives the forms an STA thread and rethrows any assertion failure together
            // with the collected message-box texts.
            Ui.Run(() =>
            {
                // Registered before the launcher opens, so every login or confirmation box raised
                // during the clicks below is answered while Click pumps messages.
                Ui.Answer(LoginAndConfirm);
                DravidorInstaller launcher = new DravidorInstaller();
                launcher.Show();
                Ui.Click(launcher, launcherButton);
                // Single fails if the launcher opened no wizard of type T, or more than one.
                T wizard = Application.OpenForms.OfType<T>().Single();
                // Accepting the terms first is required; without it btnTermNext only shows the
                // terms message, as TermsMustBeAcceptedBeforeNext shows.
                Ui.Get<CheckBox>(wizard, "checkBox1").Checked = true;
                Ui.Click(wizard, "btnTermNext");
                Ui.Get<CheckBox>(wizard, "chkService").Checked = true;
                Ui.Click(wizard, "btnNextServiceType");
                // The first click runs the system check and turns the caption to Next, as the
                // assert checks; only the second click leaves the page.
                Ui.Click(wizard, "btnNextCheckSystem");
                Assert.Equal("Next", Ui.Get<Button>(wizard, "btnNextCheckSystem").Text);
                Ui.Click(wizard, "btnNextCheckSystem");
                Ui.Click(wizard, "btnNextInstalSql");
                // The message of this assert is the SQL page's log, so a failed SQL step reports
                // what the wizard wrote there.
                Assert.True("Next" == Ui.Get<Button>(wizard, "btnNextInstalSql").Text, Ui.Get<RichTextBox>(wizard, "txtInstalSql").Text);
                Ui.Click(wizard, "btnNextInstalSql");
                // As on the earlier pages, the first Finish-page click does the install and sets
                // the caption to Finish; the second click ends the wizard.
                Ui.Click(wizard, "btnFinishInstallPos");
                Assert.Equal("Finish", Ui.Get<Button>(wizard, "btnFinishInstallPos").Text);
                Ui.Click(wizard, "btnFinishInstallPos");
                // Messages holds the exact texts of the boxes seen, so this box must read exactly
                // "Installation Complete.".
                Assert.Contains("Installation Complete.", Ui.Messages);
            });
        }

        /// <summary>A payload for one wizard: bundled installers, programs, configs with the marker.</summary>
        static Payload WizardPayload(string product, string version, string exe)
        {
            Payload p = new Payload();
            p.Program("Applications/Dot Net Framework/dotnetfx35.exe");
            p.Program("Applications/Crystal Report 2008/CRRedist2008_x64.msi");
            p.Program("Applications/Crystal Report 2008/CRRedist2008_x86.msi");
            p.Program("Applications/Support/TeamViewer.exe");
            p.Program("Applications/DravidorPOSConnect/DravidorPOSConnect.exe");
            // Each config holds the #DravidorPOSCon# marker in its value; the install replaces it
            // with the encoded connection string that InstallsEndToEnd looks for.
            p.File_("Applications/DravidorPOSConnect/1.0.1.24/DravidorPOSConnect.exe.config", "<add name=\"con\" value=\"#DravidorPOSCon#\"/>");
            p.Program("Applications/" + product + "/Application/" + exe);
            // The program sits in the product's Application folder, while its config sits one
            // level down in the version folder; the install keeps the same layout under
            // C:\DravidorSolutions.
            p.File_("Applications/" + product + "/Application/" + version + "/" + exe + ".config", "<add name=\"con\" value=\"#DravidorPOSCon#\"/>");
            return p;
        }

        /// <summary>
        /// J2-J4: on a 2008 R2 server with an existing database, the wizard backs it up, restores
        /// the payload's backup in its place, copies the programs, fills the configs, makes the
        /// shortcuts and starts the programs.
        /// </summary>
        static void InstallsEndToEnd<T>(string launcherButton, string product, string version, string exe, string database, string backupPrefix, string password, Func<string, string> encode) where T : Form
        {
            Payload p = WizardPayload(product, version, exe);
            using (Servers.Sql())
            {
                // The payload's backup holds one row, 'from payload'. The database created next
                // holds 'old', so reading 'from payload' afterwards proves the restore replaced
                // the existing database.
                p.Backup("Applications/" + product + "/Database/" + product + ".bak", "CREATE TABLE Item (Name nvarchar(50)); INSERT INTO Item VALUES ('from payload')");
                Payload.Sql("CREATE DATABASE " + database);
                Payload.Sql("CREATE TABLE Item (Name nvarchar(50)); INSERT INTO Item VALUES ('old')", database);

                RunWizard<T>(launcherButton);

                Assert.Equal("from payload", Payload.Query("SELECT Name FROM Item", database).Rows[0][0]);
                // The restored data file may keep the database's name or take another name; in
                // that case the folder must hold exactly one .mdf.
                Assert.True(File.Exists(Payload.Drive(@"C:\DravidorSolutions\" + product + @"\Database\" + database + ".mdf")) || Directory.GetFiles(Payload.Drive(@"C:\DravidorSolutions\" + product + @"\Database"), "*.mdf").Length == 1);
            }
            // Checked after the server is disposed: exactly one backup with the product prefix
            // means the old database was backed up once before the restore.
            Assert.Single(Directory.GetFiles(Payload.Drive(@"C:\DravidorSolutions\Backup"), backupPrefix + "*.bak"));
            // The expected text is built plainly and then passed through the wizard's own encode
            // function. For the POS case the plain text reads "Data
            // Source=<HOST>\SQLEXPRESS;Initial Catalog=DravidorPOS;user=sa;password=...;".
            string connection = encode("Data Source=" + Environment.MachineName.ToUpperInvariant() + "\\SQLEXPRESS;Initial Catalog=" + database + ";user=sa;password=" + password + ";");
            Assert.Contains(connection, File.ReadAllText(Payload.Drive(@"C:\DravidorSolutions\" + product + @"\Application\" + version + @"\" + exe + ".config")));
            Assert.Contains(connection, File.ReadAllText(Payload.Drive(@"C:\DravidorSolutions\DravidorPOSConnect\1.0.1.24\DravidorPOSConnect.exe.config")));
            Assert.True(File.Exists(Payload.Drive(@"C:\DravidorSolutions\" + product + @"\Application\" + exe)));
            Assert.True(File.Exists(Payload.Drive(@"C:\DravidorSolutions\Support\TeamViewer.exe")));
            Assert.True(File.Exists(Path.Combine(Desktop, Path.GetFileNameWithoutExtension(exe) + ".lnk")));
            Assert.True(File.Exists(Path.Combine(Desktop, "Support.lnk")));
            // WaitRan waits for the program's start to show up in the payload's run log, because
            // the wizard launches it without waiting.
            Assert.True(p.WaitRan(exe));
            Assert.True(p.WaitRan("DravidorPOSConnect.exe"));
            // The setup programs must be run with their quiet, no-restart switches, so no install
            // step waits on a person.
            Assert.Contains("dotnetfx35.exe /qb /norestart", p.Ran);
            Assert.Contains("CRRedist2008_x64.msi /qb", p.Ran);
        }

        /// <summary>Opens the DravidorPOS wizard from the launcher and walks it to the SQL page.</summary>
        static frmeMedzPOS PosWizardOnSqlPage()
        {
            DravidorInstaller launcher = new DravidorInstaller();
            launcher.Show();
            Ui.Click(launcher, "btnDravidorPOS");
            frmeMedzPOS wizard = Application.OpenForms.OfType<frmeMedzPOS>().Single();
            Ui.Get<CheckBox>(wizard, "checkBox1").Checked = true;
            Ui.Click(wizard, "btnTermNext");
            // Unlike RunWizard, chkService stays unchecked here; the SQL-step tests start from
            // this page without it.
            Ui.Click(wizard, "btnNextServiceType");
            Ui.Click(wizard, "btnNextCheckSystem");
            Ui.Click(wizard, "btnNextCheckSystem");
            Assert.True(Ui.Get<Panel>(wizard, "pnlInstallSql").Visible);
            return wizard;
        }

        /// <summary>
        /// The caption of btnNextInstalSql shows the SQL step's state: Start before it has run,
        /// Next once it has succeeded.
        /// </summary>
        static string SqlButton(frmeMedzPOS wizard)
        {
            return Ui.Get<Button>(wizard, "btnNextInstalSql").Text;
        }

        [Fact]
        public void TermsMustBeAcceptedBeforeNext()
        {
            Ui.Run(() =>
            {
                Ui.Answer(f => { if (Ui.IsMessageBox(f)) Ui.Press(f, "OK"); });
                // Built directly rather than through the launcher, because only the terms page is
                // exercised.
                frmeMedzPOS wizard = new frmeMedzPOS();
                wizard.Show();
                Ui.Click(wizard, "btnTermNext");
                Assert.Contains("Please Accept Term and Conditions.", Ui.Messages);
                // After the refusal the terms panel must still show and the next panel must stay
                // hidden.
                Assert.True(Ui.Get<Panel>(wizard, "pnlTermCondition").Visible);
                Assert.False(Ui.Get<Panel>(wizard, "pnlServiceType").Visible);
            });
        }

        [Fact]
        public void SqlStepBranches()
        {
            // One payload serves all four server setups below; files are added to it as the cases
            // need them.
            Payload p = WizardPayload("DravidorPos", "1.0.1.136", "DravidorPos.exe");
            using (Servers.Sql())
            {
                p.Backup("Applications/DravidorPos/Database/DravidorPos.bak", "CREATE TABLE Item (Name nvarchar(50)); INSERT INTO Item VALUES ('from payload')");
                Payload.Sql("CREATE DATABASE DravidorPOS");
                Payload.Sql("CREATE TABLE Item (Name nvarchar(50)); INSERT INTO Item VALUES ('old')", "DravidorPOS");
                // Cancel in the login dialog, with a user name typed, restores nothing: on Start
                // the step stays on Start and asks to restore by hand, "Restore Sql2008R2" stays on
                // the page. "Restore Sql2008R2" with a login then restores and moves to the last page.
                Ui.Run(() =>
                {
                    // Counts the login dialogs. The first two are cancelled and the third is
                    // accepted: the Start click gets login 1, the first btnRestoreSqlDB click gets
                    // login 2, and the second gets login 3, which restores.
                    int logins = 0;
                    Ui.Answer(f =>
                    {
                        Form2 login = f as Form2;
                        // Checking DialogResult.None skips a dialog that was already answered but
                        // is still shown on the next tick, so no login is counted twice.
                        if (login != null && login.DialogResult == DialogResult.None)
                        {
                            login.txtUserName.Text = "sa";
                            if (++logins < 3) Ui.Press(login, "Cancel");
                            else login.DialogResult = DialogResult.OK;
                        }
                        else if (Ui.IsMessageBox(f)) Ui.Press(f, "OK");
                    });
                    frmeMedzPOS wizard = PosWizardOnSqlPage();
                    Ui.Click(wizard, "btnNextInstalSql");
                    Assert.Equal("Start", SqlButton(wizard));
                    Assert.Contains("Restore Database manually.", Ui.Get<RichTextBox>(wizard, "txtInstalSql").Text);
                    Ui.Click(wizard, "btnRestoreSqlDB");
                    Assert.True(Ui.Get<Panel>(wizard, "pnlInstallSql").Visible);
                    // No Backup folder proves that the cancelled login took no backup, and the
                    // 'old' row proves nothing was restored.
                    Assert.False(Directory.Exists(Payload.Drive(@"C:\DravidorSolutions\Backup")));
                    Assert.Equal("old", Payload.Query("SELECT Name FROM Item", "DravidorPOS").Rows[0][0]);
                    Ui.Click(wizard, "btnRestoreSqlDB");
                    Assert.True(Ui.Get<Panel>(wizard, "pnlInstallPos").Visible);
                });
                Assert.Equal("from payload", Payload.Query("SELECT Name FROM Item", "DravidorPOS").Rows[0][0]);
            }

            // An older server: Yes to the upgrade question runs the bundled 2008 R2 setup.
            p.Program("Applications/Sql Express 2008r2/SQLEXPRADV_x86_ENU.exe");
            p.File_("Applications/DravidorPos/Database/DBStruct/DravidorPos.sql", "CREATE TABLE Item (Name nvarchar(50))");
            // A server reporting an older version makes the wizard ask about a new installation
            // instead of restoring directly.
            using (Servers.Sql("10.00.1600.22"))
            {
                // No to the upgrade and Yes to the scripts: the query tool is started on the
                // first DBStruct script.
                Ui.Run(() =>
                {
                    Ui.Answer(f =>
                    {
                        Form2 login = f as Form2;
                        // "new installation" gets No, so no setup runs; "Manually" gets Yes, which
                        // takes the script route.
                        if (login != null) { login.txtUserName.Text = "sa"; login.DialogResult = DialogResult.OK; }
                        else if (Ui.IsMessageBox(f)) Ui.Press(f, Ui.MessageText(f).Contains("new installation") ? "No" : Ui.MessageText(f).Contains("Manually") ? "Yes" : "OK");
                    });
                    frmeMedzPOS wizard = PosWizardOnSqlPage();
                    Ui.Click(wizard, "btnNextInstalSql");
                    string log = Ui.Get<RichTextBox>(wizard, "txtInstalSql").Text;
                    Assert.Contains("DravidorPos.sql and ", log);
                    Assert.DoesNotContain("Cannot find", log);
                    Assert.Equal("Next", SqlButton(wizard));
                });
                // Same older server, but Yes to the new installation: the bundled setup runs, and
                // the run log must record it with its quiet install switches.
                Ui.Run(() =>
                {
                    Ui.Answer(f => { if (Ui.IsMessageBox(f)) Ui.Press(f, Ui.MessageText(f).Contains("new installation") ? "Yes" : "OK"); });
                    frmeMedzPOS wizard = PosWizardOnSqlPage();
                    Ui.Click(wizard, "btnNextInstalSql");
                    Assert.Contains(Ui.Messages, m => m.Contains("Other Sql Server is already installed"));
                    Assert.Equal("Next", SqlButton(wizard));
                });
                Assert.Contains(p.Ran, l => l.StartsWith("SQLEXPRADV_x86_ENU.exe /QS /ACTION=Install"));
                Assert.Equal("from payload", Payload.Query("SELECT Name FROM Item", "DravidorPOS").Rows[0][0]);
            }

            // An older local server, and a login naming a 2008 R2 server: with No to the upgrade
            // and Yes to the scripts, DravidorPOS is created there and the step turns to Next.
            Servers older = Servers.Sql("10.00.1600.22"), newer = null;
            try
            {
                Ui.Run(() =>
                {
                    Ui.Answer(f =>
                    {
                        Form2 login = f as Form2;
                        if (login != null)
                        {
                            // The first login swaps the older server for a default-version one, so
                            // the wizard connects to a 2008 R2 server after asking. The null check
                            // makes any later login keep that server.
                            if (newer == null) { older.Dispose(); newer = Servers.Sql(); }
                            login.txtUserName.Text = "sa";
                            login.DialogResult = DialogResult.OK;
                        }
                        else if (Ui.IsMessageBox(f)) Ui.Press(f, Ui.MessageText(f).Contains("new installation") ? "No" : Ui.MessageText(f).Contains("Manually") ? "Yes" : "OK");
                    });
                    frmeMedzPOS wizard = PosWizardOnSqlPage();
                    Ui.Click(wizard, "btnNextInstalSql");
                    Assert.True("Next" == SqlButton(wizard), Ui.Get<RichTextBox>(wizard, "txtInstalSql").Text);
                });
                // Queried on whichever server is running now; exactly one row shows DravidorPOS
                // was created there.
                Assert.Single(Payload.Query("SELECT name FROM sys.databases WHERE name = 'DravidorPOS'").Rows);
            }
            finally
            {
                older.Dispose();
                if (newer != null) newer.Dispose();
            }

            // No server: the bundled SQL Express setup (here it starts the stand-in), then the restore.
            string pid = Path.Combine(p.Folder, "server.pid");
            // Replaces the setup program with a shell script. It logs its own call to p.Log and
            // starts the server program in the background on C\SqlSetup. It then probes port 1433
            // up to 300 times, 0.1 s apart (about 30 s), and exits as soon as the port answers.
            p.File_("Applications/Sql Express 2008r2/SQLEXPRADV_x86_ENU.exe", "#!/bin/bash\necho \"$(basename \"$0\") $*\" >> '" + p.Log + "'\n" +
                "mono '" + Path.Combine(Servers.Root, "stubs/SqlServer/bin/Debug/net48/SqlServer.exe") + "' --data '" + Path.Combine(Servers.Drives, "C", "SqlSetup") + "' >/dev/null 2>&1 &\n" +
                "echo $! > '" + pid + "'\nfor i in $(seq 300); do (echo > /dev/tcp/127.0.0.1/1433) 2>/dev/null && exit 0; sleep 0.1; done\n");
            // Drops pooled connections to the servers stopped above, so new connections reach the
            // server that the script starts.
            System.Data.SqlClient.SqlConnection.ClearAllPools();
            try
            {
                Ui.Run(() =>
                {
                    // Only message boxes are answered, since this case expects to get through the
                    // step with no login dialog.
                    Ui.Answer(f => { if (Ui.IsMessageBox(f)) Ui.Press(f, "OK"); });
                    frmeMedzPOS wizard = PosWizardOnSqlPage();
                    Ui.Click(wizard, "btnNextInstalSql");
                    Assert.True("Next" == SqlButton(wizard), Ui.Get<RichTextBox>(wizard, "txtInstalSql").Text);
                });
                Assert.Equal("from payload", Payload.Query("SELECT Name FROM Item", "DravidorPOS").Rows[0][0]);
            }
            finally
            {
                // The pid file exists only if the script ran; the server it started is killed so
                // it does not outlive the test.
                if (File.Exists(pid)) System.Diagnostics.Process.GetProcessById(int.Parse(File.ReadAllText(pid).Trim())).Kill();
            }
        }

        [Fact]
        public void DravidorPosInstallsEndToEnd()
        {
            // Each fact passes the wizard's own EncodePassword and the password that wizard
            // writes, so the expected config text is encoded exactly as that wizard encodes it.
            InstallsEndToEnd<frmeMedzPOS>("btnDravidorPOS", "DravidorPos", "1.0.1.136", "DravidorPos.exe", "DravidorPOS", "DravidorPos_", "YOUR_SA_PASSWORD", frmeMedzPOS.EncodePassword);
        }

        [Fact]
        public void DravidorWhInstallsEndToEnd()
        {
            // The warehouse wizard uses its own folder, version, backup prefix and encoder.
            InstallsEndToEnd<frmeMedzWH>("btnDravidorWH", "DravidorWH", "1.0.0.1", "DravidorWH.exe", "DravidorWH", "DravidorWH_", "SA_PASSWORD_PLACEHOLDER", frmeMedzWH.EncodePassword);
        }

        [Fact]
        public void ERetailInstallsEndToEnd()
        {
            // The retail product's folder, program and database names differ from each other, so
            // each is passed separately.
            InstallsEndToEnd<frmeRetail>("btneRetail", "SoftbizeRetail", "1.0.1.12", "eRetail.exe", "DravidoreRetail", "SoftbizeRetail_", "<sa-password>", frmeRetail.EncodePassword);
        }
    }
}
