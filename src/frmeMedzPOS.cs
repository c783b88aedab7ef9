/*
 * Runs a borderless, panel-based setup wizard that installs a point-of-sale application with its
 * runtime prerequisites and SQL Server database. The panels go in this order: terms, service type,
 * system check, SQL, application install. The Previous buttons step back, and each Start button
 * first runs its step and then renames itself to Next. The form fields hold the state that the
 * steps share: the install drive, the SQL version flags, and the connection parts (server,
 * database, user, password), which the login dialog and the instance lookup overwrite along the
 * way. The SQL step needs the install drive found by the system check, because the database
 * restore also copies program files and writes a backup under that drive.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.IO;
using System.Threading;
using System.Diagnostics;
using System.Data.SqlClient;
using IWshRuntimeLibrary;
using Microsoft.Win32;
using System.Management;


namespace Application_Installer
{
    public partial class frmeMedzPOS : Form
    {
        /// <summary>
        /// Set to 64 or 32 by the system check and used to choose the x64 or x86 report-runtime
        /// installer; it stays 0 until then.
        /// </summary>
        int oSVersion = 0;
        /// <summary>
        /// Root of the target drive, such as "D:\\", with its trailing backslash, because folder
        /// names are appended to it directly. It is empty until the system-check Start runs, so the
        /// later steps depend on that step having run first.
        /// </summary>
        string installtionDrive = "";
        string currentDir = "";

        /// <summary>
        /// Both prerequisite flags are set only inside the system check, and each decides whether
        /// the matching bundled installer is launched.
        /// </summary>
        bool IsNetFrameworkIstalled = false;
        bool IsCrystalRuntimeInstalled = false;

        /// <summary>
        /// The outcome of the last ShowMyDialogBox call: true only when server, user and password
        /// were all non-blank. The restore routine reads it to decide whether to go on.
        /// </summary>
        bool isPreviousTaskValid = false;

        /// <summary>
        /// In the SQL step, isSqlReady becomes true only when an existing 2008 R2 server (version
        /// 10.5x) answers. That case restores straight away after a login prompt; any other case
        /// installs SQL Server or runs scripts instead.
        /// </summary>
        bool isSqlReady = false;
        bool isSqlInstalledSuccessfully = false;
        bool isDatabaseRestored = false;

        /// <summary>
        /// Connection parts shared by every method that builds "Data Source=...;Initial
        /// Catalog=...;user=...;password=..." strings. The dialog and GetLocalInstanceName replace
        /// them in place, so later strings use whatever was set last.
        /// </summary>
        string serverName = "(local)";
        string databaseName = "Master";
        /// <summary>
        /// Logical data-file name read from the first row of RESTORE FILELISTONLY. The restore's
        /// MOVE clauses use it, with "_log" appended for the log file.
        /// </summary>
        string BackupdatabaseName = "Master";
        string databaseUserName = "sa";
        /// <summary>
        /// Read from the app settings key; if the key is absent this is null and the concatenated
        /// strings contain an empty password.
        /// </summary>
        string DatabasePassword = System.Configuration.ConfigurationManager.AppSettings["DravidorPosSaPassword"];
        /// <summary>
        /// Connection string of the last successful database creation, kept as a fallback when the
        /// restore cannot find a local instance name.
        /// </summary>
        string databaseConnString = "";

        /// <summary>
        /// SQL Server version flags taken from SERVERPROPERTY('ProductVersion'): "9.00"/"10.00" set
        /// the 2005 flag and "10.5" sets the 2008 R2 flag.
        /// </summary>
        bool isSQl2005Installed = false;
        bool isSQl2008R2Installed = false;

        /// <summary>
        /// Full path of the backup file chosen for the restore, which is the first file listed in
        /// the bundled Database folder.
        /// </summary>
        string bkpname = "";

        DataTable dtServerInstance = new DataTable();


        public frmeMedzPOS()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hides all the wizard panels and then shows only the terms panel, so the wizard always
        /// starts at the first step, whatever panel visibility the designer left.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            VisibilityOfPannel();
            pnlTermCondition.Visible = true;
            pnlTermCondition.BringToFront();
            pnlTermCondition.Focus();
        }

        /// <summary>
        /// Moves the bar and mirrors the value in the label, e.g. 40 shows "40 %". ProgressBar
        /// keeps its default range of 0 to 100 here, and a value outside that range throws, so
        /// callers pass only fixed steps from 10 to 100.
        /// </summary>
        public void updateprogressbar(int Progressvalue)
        {
            progressBar1.Value = Progressvalue;
            label1.Text = progressBar1.Value.ToString() + " %";
        }

        /// <summary>
        /// Used for 2005/2008 servers that are not R2: it launches the SQL management tool on a
        /// script from the bundled DBStruct folder, with Windows authentication (-E) against the
        /// given server. It does nothing and returns false unless the 2005 flag is set and the
        /// folder exists.
        /// </summary>
        private bool Execute2005Files(string connString, string servername)
        {
            if (isSQl2005Installed)
            {
                if (Directory.Exists(Directory.GetCurrentDirectory().ToString() + "\\Applications\\DravidorPos\\Database\\DBStruct"))
                {
                    try
                    {
                        string[] dbfilesList = Directory.GetFiles(Directory.GetCurrentDirectory().ToString() + "\\Applications\\DravidorPos\\Database\\DBStruct", "*.*");
                        if (dbfilesList != null && dbfilesList.Length != 0)
                        {
                            foreach (string filePath in dbfilesList)
                            {
                                // Inside the loop both branches return, so only the first
                                // non-empty file path is launched: true once ssmsee.exe starts,
                                // false after falling back to ssms.exe.
                                if (filePath != "")
                                {
                                    try
                                    {
                                        ApplicationLog(txtInstalSql, filePath + " and " + servername);
                                        System.Diagnostics.Process.Start("ssmsee.exe", "-S \"" + servername + "\" -E \"" + filePath + "\"");
                                        return true;
                                    }
                                    catch (Exception EX)
                                    {
                                        // ssms.exe is tried only after ssmsee.exe fails to start;
                                        // an exception here goes to the outer catch, which logs it
                                        // and returns false.
                                        ApplicationLog(txtInstalSql, EX.Message);
                                        System.Diagnostics.Process.Start("ssms.exe", "-S \"" + servername + "\" -E \"" + filePath + "\"");
                                        return false;
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        ApplicationLog(txtInstalSql, e.Message);
                        return false;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Asks SQL Server for its own name through the integrated-security connection that
        /// ReturnConnString finds, e.g. "PC01" for a default instance or "PC01\\SQLEXPRESS" for a
        /// named one. It returns "" if the query fails, so callers keep their earlier serverName
        /// when they see "".
        /// </summary>
        private string GetLocalInstanceName()
        {
            try
            {
                string instance = "";
                DataTable dt = GetDataTable("SELECT SERVERPROPERTY('ServerName') as 'SERVERNAME'", "");
                if (dt.Rows.Count > 0)
                {
                    instance = dt.Rows[0]["SERVERNAME"].ToString();
                }
                return instance;
            }
            catch (Exception ex)
            {
                ApplicationLog(txtInstalSql, ex.Message+"catchgetlocal");
                return "";
            }
        }

        /// <summary>
        /// Chooses the second fixed drive in enumeration order, or "C:\\" when there is only one.
        /// For example, C: fixed, D: optical and E: fixed gives "E:\\"; the loop stops at the first
        /// match.
        /// </summary>
        private string GetinstalltionDirectory()
        {
            int FixedDriveCounter = 0;
            string installDriveOnHarddisk = "C:\\";

            DriveInfo[] drives = DriveInfo.GetDrives();

            foreach (DriveInfo d in drives)
            {
                // DriveType is an enum, so its ToString gives the member name; "Fixed" excludes
                // removable, network and optical drives.
                if (d.DriveType.ToString() == "Fixed")
                {
                    FixedDriveCounter++;
                    if (FixedDriveCounter > 1)
                    {
                        installDriveOnHarddisk = d.Name.ToString();
                        break;
                    }
                }
            }
            ApplicationLog(txtInstallPOS, "Installtion Drive : " + installDriveOnHarddisk);
            return installDriveOnHarddisk;
        }

        /// <summary>
        /// True only when the directory exists and holds at least one file at its top level;
        /// subfolders do not count. Any IO or permission exception also gives false, which makes
        /// callers skip the copy.
        /// </summary>
        private bool FileExistsAtDirectory(string Path)
        {
            try
            {
                DirectoryInfo Dir = new DirectoryInfo(Path);
                if (Dir.Exists)
                {
                    FileInfo[] fileListIn = Dir.GetFiles();
                    if (fileListIn.Length == 0)
                    {
                        return false;
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Builds the folder tree under the install drive and copies bundled files into it from
        /// .\\Applications beside the working directory. Some folders (Support, the connect
        /// service, Controls) are filled only when they are created here, while the application and
        /// its versioned folder are recopied on every run. The versioned config files get a
        /// placeholder replaced by an encrypted connection string, and this also updates the shared
        /// serverName and databaseName.
        /// </summary>
        private void ProgramFiles(string installtionDrive)
        {
            string SourceDir = "";
            string TargetDir = "";

            //Installing Dravidor POS at dravidor directory

            if (!Directory.Exists(installtionDrive + "DravidorSolutions"))
            {
                Directory.CreateDirectory(installtionDrive + "DravidorSolutions");
            }
            // Files are copied only when this call created the folder, so a second run leaves
            // existing Support files as they are.
            if (!Directory.Exists(installtionDrive + "DravidorSolutions\\Support"))
            {
                Directory.CreateDirectory(installtionDrive + "DravidorSolutions\\Support");
                if (FileExistsAtDirectory(Directory.GetCurrentDirectory().ToString() + "\\Applications\\Support"))
                {
                    SourceDir = Directory.GetCurrentDirectory().ToString() + "\\Applications\\Support";
                    TargetDir = installtionDrive + "DravidorSolutions\\Support";
                    CopyFiles(SourceDir, TargetDir);
                }
            }

            // This Backup folder must exist before DatabaseInstallation writes its pre-restore
            // .bak file into it.
            if (!Directory.Exists(installtionDrive + "DravidorSolutions\\Backup"))
            {
                Directory.CreateDirectory(installtionDrive + "DravidorSolutions\\Backup");
            }
            //DravidorPOSConnect service
            if (chkService.Checked)
            {
                // The connect-service files are installed only while the service checkbox is
                // ticked; the Finish step checks the same box before launching the service.
                if (!Directory.Exists(installtionDrive + "DravidorSolutions\\DravidorPOSConnect"))
                {
                    Directory.CreateDirectory(installtionDrive + "DravidorSolutions\\DravidorPOSConnect");
                    if (FileExistsAtDirectory(Directory.GetCurrentDirectory().ToString() + "\\Applications\\DravidorPOSConnect"))
                    {
                        SourceDir = Directory.GetCurrentDirectory().ToString() + "\\Applications\\DravidorPOSConnect";
                        TargetDir = installtionDrive + "DravidorSolutions\\DravidorPOSConnect";
                        CopyFiles(SourceDir, TargetDir);
                    }
                }
                // The versioned service folder is copied and its config rewritten only when the
                // folder is new, so a rerun keeps the existing config.
                if (!Directory.Exists(installtionDrive + "DravidorSolutions\\DravidorPOSConnect\\1.0.1.24"))
                {
                    Directory.CreateDirectory(installtionDrive + "DravidorSolutions\\DravidorPOSConnect\\1.0.1.24");
                    if (FileExistsAtDirectory(Directory.GetCurrentDirectory().ToString() + "\\Applications\\DravidorPOSConnect\\1.0.1.24"))
                    {
                        SourceDir = Directory.GetCurrentDirectory().ToString() + "\\Applications\\DravidorPOSConnect\\1.0.1.24";
                        TargetDir = installtionDrive + "DravidorSolutions\\DravidorPOSConnect\\1.0.1.24";
                        CopyFiles(SourceDir, TargetDir);
                        string instance = GetLocalInstanceName();
                        if (instance != "")
                        {
                            serverName = instance;
                            databaseName = "DravidorPOS";
                        }
                        // The whole config file is read as text and every "#DravidorPOSCon#"
                        // marker is replaced with the encrypted connection string; a missing
                        // config file throws to the caller.
                        string configFile = System.IO.File.ReadAllText(TargetDir + "\\DravidorPOSConnect.exe.config");
                        configFile = configFile.Replace("#DravidorPOSCon#", EncodePassword("Data Source=" + serverName + ";Initial Catalog=" + databaseName + ";user=" + databaseUserName + ";password=" + DatabasePassword + ";"));
                        System.IO.File.WriteAllText(TargetDir + "\\DravidorPOSConnect.exe.config", configFile);
                    }
                }

            }

            if (!Directory.Exists(installtionDrive + "DravidorSolutions\\DravidorPos\\Application"))
            {
                Directory.CreateDirectory(installtionDrive + "DravidorSolutions\\DravidorPos\\Application");
            }
            // Unlike the versioned folders, the top-level application files are copied on every
            // call, overwriting what is there.
            if (FileExistsAtDirectory(Directory.GetCurrentDirectory().ToString() + "\\Applications\\DravidorPos\\Application"))
            {
                SourceDir = Directory.GetCurrentDirectory().ToString() + "\\Applications\\DravidorPos\\Application";
                TargetDir = installtionDrive + "DravidorSolutions\\DravidorPos\\Application";
                CopyFiles(SourceDir, TargetDir);
            }
            if (!Directory.Exists(installtionDrive + "DravidorSolutions\\DravidorPos\\Application\\1.0.1.136"))
            {
                Directory.CreateDirectory(installtionDrive + "DravidorSolutions\\DravidorPos\\Application\\1.0.1.136");
            }
            // Here the versioned folder is recopied and its config regenerated on every run
            // whenever the source has files, even if the folder already existed.
            if (FileExistsAtDirectory(Directory.GetCurrentDirectory().ToString() + "\\Applications\\DravidorPos\\Application\\1.0.1.136"))
            {
                SourceDir = Directory.GetCurrentDirectory().ToString() + "\\Applications\\DravidorPos\\Application\\1.0.1.136";
                TargetDir = installtionDrive + "DravidorSolutions\\DravidorPos\\Application\\1.0.1.136";
                CopyFiles(SourceDir, TargetDir);
                string instance = GetLocalInstanceName();
                if (instance != "")
                {
                    serverName = instance;
                    databaseName = "DravidorPOS";
                }
                //Modify config file.
                string configFile = System.IO.File.ReadAllText(TargetDir + "\\DravidorPos.exe.config");
                // The connection string uses the instance name just looked up, when there is one;
                // otherwise it keeps the serverName and databaseName from earlier steps.
                configFile = configFile.Replace("#DravidorPOSCon#", EncodePassword("Data Source=" + serverName + ";Initial Catalog=" + databaseName + ";user=" + databaseUserName + ";password=" + DatabasePassword + ";"));
                System.IO.File.WriteAllText(TargetDir + "\\DravidorPos.exe.config", configFile);
            }
            // Controls are copied only when the folder is new, and this runs after the versioned
            // folder above exists.
            if (!Directory.Exists(installtionDrive + "DravidorSolutions\\DravidorPos\\Application\\1.0.1.136\\Controls"))
            {
                Directory.CreateDirectory(installtionDrive + "DravidorSolutions\\DravidorPos\\Application\\1.0.1.136\\Controls");
                if (FileExistsAtDirectory(Directory.GetCurrentDirectory().ToString() + "\\Applications\\DravidorPos\\Application\\1.0.1.136\\Controls"))
                {
                    SourceDir = Directory.GetCurrentDirectory().ToString() + "\\Applications\\DravidorPos\\Application\\1.0.1.136\\Controls";
                    TargetDir = installtionDrive + "DravidorSolutions\\DravidorPos\\Application\\1.0.1.136\\Controls";
                    CopyFiles(SourceDir, TargetDir);
                }
            }
            // Gives the restore a target folder for the .mdf and .ldf files named in its MOVE
            // clauses.
            if (!Directory.Exists(installtionDrive + "DravidorSolutions\\DravidorPos\\Database")) Directory.CreateDirectory(installtionDrive + "DravidorSolutions\\DravidorPos\\Database");
            ApplicationLog(txtInstallPOS, "Application Directory Created & Files Copied Sucessfully !");
        }

        /// <summary>
        /// Copies only the top-level files, not subfolders, and overwrites existing targets. Each
        /// target path is made by swapping the source prefix, e.g.
        /// "X\\Applications\\Support\\a.exe" becomes "E:\\...\\Support\\a.exe"; if the prefix text
        /// appears again later in the path, that copy is swapped too.
        /// </summary>
        private void CopyFiles(string sourcePath, string targetPath)
        {
            string[] ListOfFile = Directory.GetFiles(sourcePath);
            foreach (var file in ListOfFile)
            {
                System.IO.File.Copy(file, file.Replace(sourcePath, targetPath), true);
            }
        }

        /// <summary>
        /// Shows the Form2 login dialog modally, filled with the local instance name and the
        /// configured password. When all three fields are non-blank after trimming, it stores them
        /// in the shared connection fields and sets isPreviousTaskValid; otherwise it clears the
        /// flag, which callers treat as the user giving up.
        /// </summary>
        public void ShowMyDialogBox()
        {
            Cursor.Current = Cursors.Arrow;
            Form2 testDialog = new Form2();
            string instance = GetLocalInstanceName();
            testDialog.txtServerName.Text = instance;
            testDialog.txtPassword.Text = DatabasePassword;
            testDialog.ShowDialog();
            // A blank user name alone makes the result invalid, even when the server and password
            // are filled in.
            if (testDialog.txtServerName.Text.Trim() != "" && testDialog.txtUserName.Text.Trim() != "" && testDialog.txtPassword.Text.Trim() != "")
            {
                Cursor.Current = Cursors.WaitCursor;
                isPreviousTaskValid = true;
                serverName = testDialog.txtServerName.Text.Trim();
                databaseUserName = testDialog.txtUserName.Text.Trim();
                DatabasePassword = testDialog.txtPassword.Text.Trim();
            }
            else
            {
                Cursor.Current = Cursors.Arrow;
                isPreviousTaskValid = false;
            }
            testDialog.Dispose();
        }

        /// <summary>
        /// Starts an external installer and blocks until it exits. Every 250 ms it pumps the
        /// message loop so the window keeps repainting and the log keeps updating. It returns true
        /// whatever exit code the installer gives; it returns false only when the process cannot be
        /// started.
        /// </summary>
        private bool InstallApplication(string filePath, string applicationArguments, RichTextBox txt)
        {
            try
            {
                Process myProcess = System.Diagnostics.Process.Start(filePath, applicationArguments);
                // DoEvents also lets buttons be clicked while this loop runs, so other handlers
                // can run nested inside the wait.
                while (!myProcess.HasExited)
                {
                    System.Windows.Forms.Application.DoEvents();
                    Thread.Sleep(250);
                }
                return true;
            }
            catch (Exception ex)
            {
                ApplicationLog(txt, "Error : " + ex.Message.ToString() + "\r\nInstalling Application : " + filePath);
                return false;
            }
        }

        /// <summary>
        /// Looks for a local server with Windows authentication: first the named instance
        /// (local)\\SQLEXPRESS, then the default instance (local). It returns the first string that
        /// opens. If neither opens, it still returns the default-instance string, so the caller's
        /// own query surfaces the failure.
        /// </summary>
        private string ReturnConnString(string query)
        {
            string conString = @"Data Source=(local)\SQLEXPRESS;Integrated Security=True;";
            try
            {
                SqlConnection con = new SqlConnection(conString);
                SqlCommand com = new SqlCommand(query, con);
                com.CommandTimeout = 500;
                try
                {
                    con.Open();
                    return conString;
                }
                catch
                {
                    // The fallback builds a new connection; the finally below closes whichever
                    // connection was assigned last.
                    conString = @"Data Source=(local);Integrated Security=True;";
                    con = new SqlConnection(conString);
                    com = new SqlCommand(query, con);
                    com.CommandTimeout = 500;
                    try
                    {
                        con.Open();
                        return conString;
                    }
                    catch
                    {
                    }
                }
                finally
                {
                    con.Close();
                }
                return conString;
            }
            catch
            {
                return conString;
            }
        }
        /// <summary>
        /// Runs a non-query command and returns true on success. On failure it logs the error into
        /// the SQL panel and returns false instead of throwing. An empty connection string means
        /// the integrated-security discovery in ReturnConnString is used.
        /// </summary>
        private bool ExecuteQuery(string query, string conString)
        {
            if (conString == "")
            {
                conString = ReturnConnString(query);
            }
            SqlConnection con = new SqlConnection(conString);
            SqlCommand com = new SqlCommand(query, con);
            com.CommandTimeout = 500;
            try
            {
                con.Open();
                com.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                ApplicationLog(txtInstalSql, "Error : " + ex.Message.ToString());
                return false;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Same connection rules as ExecuteQuery, but it fills and returns a DataTable. Failures
        /// are rethrown without being logged, so every caller wraps it in try/catch.
        /// </summary>
        private DataTable GetDataTable(string query, string conString)
        {
            if (conString == "")
            {
                conString = ReturnConnString(query);
            }
            DataTable dt = new DataTable();
            SqlConnection cn = new SqlConnection(conString);
            SqlCommand cmd = new SqlCommand(query, cn);
            SqlDataAdapter Adp = new SqlDataAdapter(cmd);
            cmd.CommandTimeout = 500;
            try
            {
                cn.Open();
                Adp.Fill(dt);
                return dt;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                cn.Close();
            }
        }

        /// <summary>
        /// Escapes a value for use inside a single-quoted T-SQL literal by doubling the quotes,
        /// e.g. "a'b" becomes "a''b"; null becomes "".
        /// </summary>
        private static string SqlLiteral(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Appends the line both to the hidden richTextBox1, which collects the whole log across
        /// panels, and to the visible box of the current step. DoEvents and the 100 ms pause let
        /// the text show while long synchronous work is still running.
        /// </summary>
        private void ApplicationLog(RichTextBox txt, string appLog)
        {
            richTextBox1.Text = richTextBox1.Text + "\r\n" + appLog;

            txt.Text = txt.Text + "\r\n" + appLog;
            System.Windows.Forms.Application.DoEvents();
            Thread.Sleep(100);
        }

        /// <summary>
        /// Creates a .lnk on the current user's desktop through the Windows Script Host COM shell,
        /// setting its target, working folder and description.
        /// </summary>
        private void CreateApplicationShortCut(string LinkName, string AppPath, string AppNameWithPath, string AppDescrition)
        {
            string deskTopPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            IWshRuntimeLibrary.WshShell wshShell = new IWshRuntimeLibrary.WshShellClass();
            string linkPath = deskTopPath + "\\" + LinkName;
            IWshShortcut shortcut = (IWshShortcut)wshShell.CreateShortcut(linkPath);
            shortcut.Description = AppDescrition;
            shortcut.WorkingDirectory = AppPath;
            shortcut.TargetPath = AppNameWithPath;
            shortcut.Save();
        }

        /// <summary>
        /// Encrypts text with Rijndael in its default CBC mode and returns Base64. Key and IV come
        /// from PasswordDeriveBytes over a fixed passphrase, and the salt is the ASCII digits of
        /// the passphrase length (a 12-character passphrase gives "12"). Text that is blank after
        /// trimming comes back unchanged. Anything that decrypts the result must repeat the same
        /// passphrase, salt, UTF-16 encoding and derivation order.
        /// </summary>
        public static string EncodePassword(string TextToBeEncrypted)
        {
            if (TextToBeEncrypted.Trim() == "") return TextToBeEncrypted;
            RijndaelManaged RijndaelCipher = new RijndaelManaged();
            string Passphrase = "YOUR_PASSPHRASE";
            byte[] PlainText = System.Text.Encoding.Unicode.GetBytes(TextToBeEncrypted);
            // The salt depends only on the passphrase length, so each call derives the same key
            // and IV, and equal inputs always give equal Base64 output.
            byte[] Salt = Encoding.ASCII.GetBytes(Passphrase.Length.ToString());
            PasswordDeriveBytes SecretKey = new PasswordDeriveBytes(Passphrase, Salt);

            //Creates a symmetric encryptor object.
            ICryptoTransform Encryptor = RijndaelCipher.CreateEncryptor(SecretKey.GetBytes(32), SecretKey.GetBytes(16));
            MemoryStream memoryStream = new MemoryStream();

            //Defines a stream that links data streams to cryptographic transformations
            CryptoStream cryptoStream = new CryptoStream(memoryStream, Encryptor, CryptoStreamMode.Write);

            cryptoStream.Write(PlainText, 0, PlainText.Length);
            // FlushFinalBlock writes the padded last block; without it the memory stream would
            // miss the final 16 bytes of ciphertext.
            cryptoStream.FlushFinalBlock();

            byte[] CipherBytes = memoryStream.ToArray();
            memoryStream.Close();
            cryptoStream.Close();

            //Converts ciphered bytes into a string
            string EncryptedData = Convert.ToBase64String(CipherBytes);
            return EncryptedData;
        }

        private void progressBar1_Click(object sender, EventArgs e)
        {

        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// ------------------------- Button Click Event ------------------------- ///

        private void btnExit_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Dou you want to Exit (Y/N)", "Exit", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                Application.Exit();
            }
        }
        /// <summary>
        /// Each Cancel or Close button in the wizard asks the same Yes/No question and ends the
        /// application only on Yes; No leaves the current panel as it was.
        /// </summary>
        private void btnTermCancel_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to Exit (Y/N)", "Exit", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {

                Application.Exit();
            }
        }

        private void btnCancelServiceType_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to Exit (Y/N)", "Exit", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {

                Application.Exit();
            }
        }

        private void btnCancelCheckSystem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to Exit (Y/N)", "Exit", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {

                Application.Exit();
            }
        }

        private void btnCancelInstalSql_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to Exit (Y/N)", "Exit", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                Application.Exit();
            }
        }

        private void btnCancelInstallPos_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to Exit (Y/N)", "Exit", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                Application.Exit();
            }
        }
        /// <summary>
        /// Hides all five step panels; every navigation handler calls this first and then shows
        /// exactly one panel, so no two steps are visible at once.
        /// </summary>
        private void VisibilityOfPannel()
        {
            pnlTermCondition.Visible = false;
            pnlServiceType.Visible = false;
            pnlCheckingSystem.Visible = false;
            pnlInstallSql.Visible = false;
            pnlInstallPos.Visible = false;
        }

        /// <summary>
        /// Moves on to the service-type panel only while the terms checkbox is ticked; otherwise it
        /// warns and puts focus back on the checkbox.
        /// </summary>
        private void btnTermNext_Click(object sender, EventArgs e)
        {
            if (checkBox1.Checked)
            {
                VisibilityOfPannel();
                pnlServiceType.Visible = true;
                pnlServiceType.BringToFront();
                btnNextServiceType.Focus();
            }
            else
            {
                MessageBox.Show("Please Accept Term and Conditions.");
                checkBox1.Focus();
                checkBox1.Select();
            }
        }

        /// <summary>
        /// The checkboxes on the service-type panel are read later, so this handler only moves on.
        /// It resets the next button's caption to "Start" so the system check runs again when the
        /// user revisits it.
        /// </summary>
        private void btnNextServiceType_Click(object sender, EventArgs e)
        {
            VisibilityOfPannel();
            pnlCheckingSystem.Visible = true;
            pnlCheckingSystem.BringToFront();
            btnNextCheckSystem.Text = "Start";
            btnNextCheckSystem.Focus();
        }

        /// <summary>
        /// Two-phase button: with caption "Start" it runs the prerequisite checks and then changes
        /// the caption to "Next"; any other caption moves to the SQL panel. An exception resets the
        /// caption to "Start", so the user can run the checks again.
        /// </summary>
        private void btnNextCheckSystem_Click(object sender, EventArgs e)
        {
            try
            {
                if (btnNextCheckSystem.Text.ToLower() == "start")
                {
                    ApplicationLog(txtCheckingSystem, "\r\nChecking System Configurations.....\r\n________________________________________________________________________");
                    installtionDrive = GetinstalltionDirectory();
                    currentDir = Directory.GetCurrentDirectory();
                    // IntPtr.Size is 8 in a 64-bit process and 4 in a 32-bit one.
                    if (IntPtr.Size == 8) oSVersion = 64;
                    else oSVersion = 32;

                    ApplicationLog(txtCheckingSystem, "Operating System : " + oSVersion + " Bit");
                    //Check .net framework
                    try
                    {
                        ApplicationLog(txtCheckingSystem, "\r\n________________________________________________________________________\r\nChecking .Net Framework 3.5....\r\n");
                        // If the NDP key is missing, rk is null and GetSubKeyNames throws; the
                        // catch below then treats the framework as absent and the bundled
                        // installer runs.
                        RegistryKey rk = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP");
                        string[] StrDotnet = rk.GetSubKeyNames();
                        if (StrDotnet != null)
                        {
                            string dotNetFramework = "";
                            foreach (string sDot in StrDotnet)
                            {
                                try
                                {
                                    if (sDot.Trim() == "")
                                    {
                                        continue;
                                    }
                                    dotNetFramework += sDot + ",";
                                }
                                catch
                                {
                                }
                            }
                            // Only the last subkey name is parsed, after its leading character is
                            // removed, e.g. "v3.5" gives 3.5 and "v4" gives 4. A name that does
                            // not parse as a number throws and counts as not installed.
                            double vers = Convert.ToDouble(StrDotnet[StrDotnet.Length - 1].Remove(0, 1), System.Globalization.CultureInfo.InvariantCulture);
                            ApplicationLog(txtCheckingSystem, ".Net Framework : " + dotNetFramework + " is Already Exist.");
                            // Check Version
                            if (vers >= 3.5)
                            {
                                IsNetFrameworkIstalled = true;
                            }
                            else
                            {
                                IsNetFrameworkIstalled = false;
                            }
                        }
                        else
                        {
                            IsNetFrameworkIstalled = false;
                        }
                    }
                    catch
                    {
                        IsNetFrameworkIstalled = false;
                    }


                    if (!IsNetFrameworkIstalled)
                    {
                        try
                        {
                            ApplicationLog(txtCheckingSystem, "\r\n________________________________________________________________________\r\nInstalling .Net Framework 3.5....\r\n");
                            // Installs silently with a basic progress UI and no reboot; a false
                            // result means only that the installer could not be started.
                            if (InstallApplication(Directory.GetCurrentDirectory().ToString() + "\\Applications\\Dot Net Framework\\dotnetfx35.exe", "/qb /norestart", txtCheckingSystem))
                            {
                                ApplicationLog(txtCheckingSystem, ".Net Framework Installed Successfully..");
                            }
                            else
                            {
                                ApplicationLog(txtCheckingSystem, "Install .Net Framework Manually..");
                            }
                        }
                        catch (Exception ex)
                        {
                            ApplicationLog(txtCheckingSystem, "Error : " + ex.Message.ToString());
                            ApplicationLog(txtCheckingSystem, "Install .Net Framework Manually..");
                        }
                    }
                    updateprogressbar(10);
                    //check crystal report
                    ApplicationLog(txtCheckingSystem, "\r\n________________________________________________________________________\r\nChecking Crystal Engine for .Net Framework 3.5....\r\n");
                    // The report runtime counts as present when its bin folder exists under
                    // Program Files or Program Files (x86) on drive C; no registry check is made.
                    if (Directory.Exists("C:\\Program Files\\Business Objects\\Common\\2.8\\bin"))
                    {
                        IsCrystalRuntimeInstalled = true;
                        ApplicationLog(txtCheckingSystem, "Crystal Engine for .Net Framework 3.5 is already installed...");
                    }
                    else if (Directory.Exists("C:\\Program Files (x86)\\Business Objects\\Common\\2.8\\bin"))
                    {
                        IsCrystalRuntimeInstalled = true;
                        ApplicationLog(txtCheckingSystem, "Crystal Engine for .Net Framework 3.5 is already installed...");
                    }
                    if (!IsCrystalRuntimeInstalled)
                    {
                        try
                        {
                            ApplicationLog(txtCheckingSystem, "\r\n________________________________________________________________________\r\nInstalling Crystal Engine for .Net Framework 3.5....\r\n");
                            // The installer's architecture follows oSVersion, which was set from
                            // the process pointer size above.
                            if (oSVersion == 64)
                            {
                                if (InstallApplication(Directory.GetCurrentDirectory().ToString() + "\\Applications\\Crystal Report 2008\\CRRedist2008_x64.msi", "/qb", txtCheckingSystem))
                                {
                                    ApplicationLog(txtCheckingSystem, "Crystal Engine for .Net Framework 3.5 Installed successfully...");
                                }
                                else
                                {
                                    ApplicationLog(txtCheckingSystem, "Install Crystal Engine for .Net Framework 3.5 Manually...");
                                }
                            }
                            else
                            {
                                if (InstallApplication(Directory.GetCurrentDirectory().ToString() + "\\Applications\\Crystal Report 2008\\CRRedist2008_x86.msi", "/qb", txtCheckingSystem))
                                {
                                    ApplicationLog(txtCheckingSystem, "Crystal Engine for .Net Framework 3.5 Installed successfully...");
                                }
                                else
                                {
                                    ApplicationLog(txtCheckingSystem, "Install Crystal Engine for .Net Framework 3.5 Manually...");
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            ApplicationLog(txtCheckingSystem, "Error : " + ex.Message.ToString());
                            ApplicationLog(txtCheckingSystem, "Install Crystal Engine for .Net Framework 3.5 Manually....");
                        }
                    }
                    updateprogressbar(20);
                    // Renaming the button is what moves the wizard on; the next click takes the
                    // else branch to the SQL panel.
                    btnNextCheckSystem.Text = "Next";
                }
                else
                {
                    VisibilityOfPannel();
                    pnlInstallSql.Visible = true;
                    pnlInstallSql.BringToFront();
                    btnNextInstalSql.Focus();
                }
            }
            catch (Exception ex)
            {
                btnNextCheckSystem.Text = "Start";
                ApplicationLog(txtCheckingSystem, ex.Message);
                btnNextCheckSystem.Focus();
                btnNextCheckSystem.Select();
            }
        }
        /// <summary>
        /// With caption "Start" and the SQL checkbox ticked, it finds any existing server and
        /// chooses a path. If it is 2008 R2, it restores after a login prompt. If it is 2005/2008,
        /// the user picks between installing R2 and running scripts. If there is no server, it
        /// installs R2 and then restores without a prompt. Only a successful database step changes
        /// the caption to "Next". With the checkbox cleared it goes straight to the application
        /// panel.
        /// </summary>
        private void btnNextInstalSql_Click(object sender, EventArgs e)
        {
            try
            {
                if (btnNextInstalSql.Text.ToLower() == "start" && chkSql.Checked)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    ApplicationLog(txtInstalSql, "Checking Sql server.....\r\n________________________________________________________________________\r\n");
                    try
                    {
                        //check sql server happy to exec sql query wen sql server is already exist.   .. ..
                        isSqlReady = false;
                        // The flags are reset on every Start, so a repeated click detects the
                        // server again instead of reusing the last result.
                        isSQl2005Installed = false;
                        isSQl2008R2Installed = false;
                        // Both queries use the integrated-security discovery. If no server
                        // answers, the exception is swallowed and all flags stay false, which
                        // leads to the fresh-install branch.
                        DataTable dt = GetDataTable("SELECT SERVERPROPERTY ('ProductVersion') as 'Version'", "");
                        if (dt.Rows.Count > 0)
                        {
                            try
                            {
                                DataTable dt1 = GetDataTable("SELECT SERVERPROPERTY ('ServerName') as 'Server'", "");
                                if (dt1.Rows.Count > 0)
                                {
                                    ApplicationLog(txtInstalSql, dt1.Rows[0]["Server"].ToString());
                                    if (dt.Rows[0]["Version"].ToString() != "")
                                    {
                                        // "9.00" is SQL Server 2005 and "10.00" is 2008; both need
                                        // the manual-script path. "10.5" (e.g. "10.50.1600.1") is
                                        // 2008 R2, the only version the automatic restore accepts.
                                        if (dt.Rows[0]["Version"].ToString().StartsWith("9.00") || dt.Rows[0]["Version"].ToString().StartsWith("10.00"))
                                        {
                                            isSQl2005Installed = true;
                                            isSqlReady = false;// as it is sql 2005 or 2008 not 2008 R2 , we nee to run query manually.
                                        }
                                        else if (dt.Rows[0]["Version"].ToString().StartsWith("10.5"))
                                        {
                                            isSQl2008R2Installed = true;
                                            isSqlReady = true;// sql com and login is now ready to connect other wise is sqlexp istall failed .
                                            ApplicationLog(txtInstalSql, "SQl2008R2 is already Installed");
                                        }
                                    }

                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                    catch
                    {
                    }
                    Boolean SoftbiPosDbExist = false;
                    ApplicationLog(txtInstalSql, "\r\n________________________________________________________________________\r\nInstalling Sql server.....\r\n________________________________________________________________________\r\n");
                    // The true argument makes the restore ask for credentials first, because an
                    // existing server's login is not known.
                    if (isSqlReady && isSQl2008R2Installed)
                    {
                        SoftbiPosDbExist = CreateAndRestoreSql2008R2DataBase(true);

                    }
                    else if (!isSqlReady && isSQl2005Installed)
                    {
                        if (MessageBox.Show("Other Sql Server is already installed, would you like to do a new installation of Sql Server 2008 R2 ?", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            if (InstallSql2008R2())
                            {
                                SoftbiPosDbExist = CreateAndRestoreSql2008R2DataBase(false);
                            }
                            else
                            {
                                ApplicationLog(txtInstalSql, "Installation of Sql Server 2008R2 Failed.\r\nInstall Sql2008 R2 Manually,and Restore Database manually.");
                            }
                        }
                        else
                        {
                            // The second prompt runs only after the user declines a new R2
                            // install; declining both just logs the manual instructions.
                            if (MessageBox.Show("Would you like to execute sql Query Manually For Creation of database ?", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                if (ExecuteQueryAndCreateDatabaseForOtherSql())
                                {
                                    SoftbiPosDbExist = true;
                                }
                                else
                                {
                                    ApplicationLog(txtInstalSql, "Restore Database manually.");
                                }
                            }
                            else
                            {
                                ApplicationLog(txtInstalSql, "Install Sql2008 R2 and Restore Database manually.");
                            }
                        }
                    }
                    else if (!isSqlReady)
                    {
                        // A server installed just now was set up with the configured sa password,
                        // so the restore skips the login dialog by passing false.
                        if (InstallSql2008R2())
                        {
                            SoftbiPosDbExist = CreateAndRestoreSql2008R2DataBase(false);
                        }
                        else
                        {
                            ApplicationLog(txtInstalSql, "Install Sql2008 R2 and Restore Database manually.");
                        }
                    }
                    else
                    {
                        ApplicationLog(txtInstalSql, "Install Sql2008 R2 and Restore Database manually.");
                    }
                    updateprogressbar(40);
                    Cursor.Current = Cursors.Arrow;
                    // After the script path succeeds, the SQL checkbox has been cleared, so the
                    // next click moves on even while the caption still reads "Start".
                    if (SoftbiPosDbExist) btnNextInstalSql.Text = "Next";
                    else
                    {
                        ApplicationLog(txtInstalSql, "Install Sql2008 R2 and Restore Database manually.");
                    }
                }
                else
                {
                    // This also runs when the SQL checkbox is cleared, skipping any database work.
                    VisibilityOfPannel();
                    pnlInstallPos.Visible = true;
                    pnlInstallPos.BringToFront();
                    btnFinishInstallPos.Focus();
                }
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Arrow;
                // Resetting the caption lets the user retry the whole SQL step after an unexpected
                // exception.
                btnNextInstalSql.Text = "Start";
                ApplicationLog(txtInstalSql, ex.Message);
                btnNextInstalSql.Focus();
                btnNextInstalSql.Select();
            }
            finally
            {
                Cursor.Current = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Restores the bundled backup into the database. With SqlExist true it first asks for a
        /// login until one connects, and gives up when the user leaves a field blank. It then picks
        /// the first file in the bundled Database folder and reads the file's logical name. The
        /// actual restore is done by DatabaseInstallation, so true means the files were copied and
        /// the restore succeeded.
        /// </summary>
        private bool CreateAndRestoreSql2008R2DataBase(bool SqlExist)
        {
            try
            {
                string connectionString = "";
                if (SqlExist)
                {
                    // The loop repeats only after a failed connection; a blank dialog result or a
                    // successful open ends it.
                    while (true)
                    {
                        ShowMyDialogBox();
                        if (isPreviousTaskValid)
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            connectionString = "Data Source=" + serverName + ";Initial Catalog=" + databaseName + ";user=" + databaseUserName + ";password=" + DatabasePassword + ";";
                            SqlConnection con = new SqlConnection(connectionString);
                            try
                            {
                                con.Open();
                                // This creates the database if missing using the connection just
                                // opened, but ExecuteQuery opens its own connection and only logs
                                // its own failures.
                                ExecuteQuery("IF Not EXISTS ( SELECT [name] FROM sys.databases WHERE [name] = 'DravidorPos') begin Create Database DravidorPOS end " + "", connectionString);
                                con.Close();
                                break;
                            }
                            catch (Exception ex)
                            {
                                Cursor.Current = Cursors.Arrow;
                                MessageBox.Show("Error : " + ex.Message.ToString() + "\r\n invalid Server Name or Password");
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                }
                else isPreviousTaskValid = true;
                Cursor.Current = Cursors.WaitCursor;
                // With SqlExist false the flag was set to true just above, so only the dialog path
                // can stop here.
                if (isPreviousTaskValid)
                {
                    if (Directory.Exists(Directory.GetCurrentDirectory().ToString() + "\\Applications\\DravidorPos\\Database"))
                    {
                        try
                        {
                            // "*.*" lists every file in the folder, and index 0 is treated as the
                            // backup, so the folder is expected to hold just the .bak.
                            string[] backupFile = Directory.GetFiles(Directory.GetCurrentDirectory().ToString() + "\\Applications\\DravidorPos\\Database", "*.*");
                            if (backupFile != null && backupFile.Length != 0)
                            {
                                connectionString = "Data Source=" + serverName + ";Initial Catalog=" + databaseName + ";user=" + databaseUserName + ";password=" + DatabasePassword + ";";
                                string instance = GetLocalInstanceName();
                                // A found instance name replaces the login-dialog server;
                                // otherwise databaseConnString from an earlier successful step is
                                // used, and it is "" if no step set it.
                                if (instance != "")
                                {
                                    serverName = instance;
                                    databaseName = "DravidorPOS";
                                    connectionString = "Data Source=" + serverName + ";Initial Catalog=" + databaseName + ";user=" + databaseUserName + ";password=" + DatabasePassword + ";";
                                }
                                else
                                {
                                    // An empty string here makes the helpers below fall back to
                                    // ReturnConnString's integrated-security discovery.
                                    connectionString = databaseConnString;
                                }
                                //query to execute restore of database sql2008 R2
                                ApplicationLog(txtInstalSql, "Server Name : " + serverName + " DB : " + databaseName);
                                ExecuteQuery("IF Not EXISTS ( SELECT [name] FROM sys.databases WHERE [name] = 'DravidorPos') begin Create Database DravidorPOS end " + "", connectionString);
                                bkpname = backupFile[0].ToString();
                                // RESTORE FILELISTONLY returns one row per file in the backup, and
                                // the row order is assumed to put the data file first. The
                                // database is switched to single-user with immediate rollback and
                                // back to multi-user around it.
                                DataTable dt = GetDataTable(" ALTER DATABASE [DravidorPos] SET Single_User WITH Rollback Immediate " +
                                                 " RESTORE FILELISTONLY FROM DISK = '" + SqlLiteral(backupFile[0].ToString()) + "' " +
                                                 " ALTER DATABASE [DravidorPos] SET Multi_User ", connectionString);
                                if (dt != null && dt.Rows.Count > 0)
                                {
                                    // The log file's logical name is taken to be this name plus
                                    // "_log", e.g. "Shop" and "Shop_log", matching the MOVE
                                    // clauses in DatabaseInstallation.
                                    BackupdatabaseName = dt.Rows[0]["LogicalName"].ToString();
                                    if (DatabaseInstallation())
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            ApplicationLog(txtInstalSql, ex.Message);
                            return false;
                        }
                    }
                }
                return false;
            }
            catch (Exception except)
            {
                ApplicationLog(txtInstalSql, "Error : " + except.Message);
                return false;
            }
            finally
            {
                Cursor.Current = Cursors.Arrow;
            }
        }
        /// <summary>
        /// Runs the bundled SQL Express setup unattended, then confirms that a server answers by
        /// creating the database if it is missing. It returns true once a connection opens, even
        /// when that create query fails; databaseConnString is stored only when the create
        /// succeeds.
        /// </summary>
        private bool InstallSql2008R2()
        {
            try
            {
                //install Sql Express 2008 R2
                ApplicationLog(txtInstalSql, "\r\n________________________________________________________\r\nInstalling Sql Server 2008 R2");
                // Without the bundled setup file it logs the expected folder and file name and
                // returns false, so the caller falls back to manual instructions.
                if (System.IO.File.Exists(Directory.GetCurrentDirectory().ToString() + "\\Applications\\Sql Express 2008r2\\SQLEXPRADV_x86_ENU.exe"))
                {
                    // This is an unattended setup of the default instance (MSSQLSERVER) in mixed
                    // authentication mode. It adds the current Windows user as SQL administrator
                    // and enables TCP and named pipes. The sa password given here is DatabasePassword,
                    // which the connection strings use.
                    if (InstallApplication(Directory.GetCurrentDirectory().ToString() + "\\Applications\\Sql Express 2008r2\\SQLEXPRADV_x86_ENU.exe", "/QS /ACTION=\"Install\" /SkipRules=\"RebootRequiredCheck\" /FEATURES=\"SQL,SSMS\"  /INSTANCENAME=\"MSSQLSERVER\" /SQLSVCACCOUNT=\"NT AUTHORITY\\SYSTEM\" /AGTSVCACCOUNT=\"NT AUTHORITY\\SYSTEM\" /ASSVCACCOUNT=\"NT AUTHORITY\\SYSTEM\" /RSSVCACCOUNT=\"NT AUTHORITY\\SYSTEM\" /SQLSVCStartupType=\"Automatic\" /AddCurrentUserAsSqlAdmin /ENABLERANU=1 /SECURITYMODE=\"SQL\" /SAPWD=\"" + DatabasePassword + "\" /AGTSVCSTARTUPTYPE=\"Manual\" /NPENABLED=\"1\" /TCPENABLED=\"1\" /IACCEPTSQLSERVERLICENSETERMS=\"True\"", txtInstalSql))
                    {
                        //check sql condition and creating db by query.
                        string connectionString = "Data Source=" + serverName + ";Initial Catalog=" + databaseName + ";user=" + databaseUserName + ";password=" + DatabasePassword + ";";
                        // connectionString has already been built from the earlier fields; a found
                        // instance updates only the shared fields. When no instance answers, the
                        // string is replaced by the integrated-security one from ReturnConnString.
                        string instance = GetLocalInstanceName();
                        if (instance != "")
                        {
                            serverName = instance;
                            databaseName = "DravidorPOS";
                        }
                        else
                        {
                            connectionString = ReturnConnString("SELECT SERVERPROPERTY('ServerName') as 'SERVERNAME'");
                        }
                        SqlConnection con = new SqlConnection(connectionString);
                        try
                        {
                            con.Open();
                            if (ExecuteQuery("IF Not EXISTS ( SELECT [name] FROM sys.databases WHERE [name] = 'DravidorPos') begin Create Database DravidorPOS end " + "", connectionString))
                            {
                                updateprogressbar(30);
                                databaseConnString = connectionString;
                                ApplicationLog(txtInstalSql, "Sql 2008 R2 Installed Successfully....");
                                return true;
                            }
                            // Reached when the create query fails after the connection opened; the
                            // failure was already logged by ExecuteQuery.
                            return true;
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Error in Sql Installation : " + ex.Message.ToString());
                            ApplicationLog(txtInstalSql, "Error in Sql Installation : " + ex.Message.ToString());
                            return false;
                        }
                        finally { con.Close(); }
                    }
                    else
                    {
                        // InstallApplication returns false only when setup could not be started; a
                        // setup that runs and then fails is detected only when the connection
                        // below fails.
                        ApplicationLog(txtInstalSql, "Installation of Sql Server 2008 R2 Failed,Install it manually.");
                        return false;
                    }
                }
                else
                {
                    ApplicationLog(txtInstalSql, "Sql Server Not Found in Directory " + Directory.GetCurrentDirectory().ToString() + "\\Applications\\Sql Express 2008r2 \r\nSql Exe Name : SQLEXPRADV_x86_ENU.exe");
                    return false;
                }
            }
            catch (Exception ex)
            {
                ApplicationLog(txtInstalSql, "Error : " + ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Handles servers other than R2 through the login dialog. For 2005/2008 it launches the
        /// bundled script tool; otherwise it creates the database directly and records that
        /// connection. A failed connection or query error shows a message and prompts again, while
        /// a blank dialog result ends the loop with false.
        /// </summary>
        private bool ExecuteQueryAndCreateDatabaseForOtherSql()
        {
            try
            {
                // Each pass reads fresh credentials; only an exception thrown before a return
                // leads to another pass.
                while (true)
                {
                    ShowMyDialogBox();
                    try
                    {
                        if (isPreviousTaskValid)
                        {
                            string connectionString = "Data Source=" + serverName + ";Initial Catalog=" + databaseName + ";user=" + databaseUserName + ";password=" + DatabasePassword + ";";
                            SqlConnection con = new SqlConnection(connectionString);
                            DataTable dt = GetDataTable("SELECT SERVERPROPERTY ('ProductVersion') as Version", connectionString);
                            if (dt.Rows.Count > 0)
                            {
                                if (dt.Rows[0]["Version"].ToString().StartsWith("9.00") || dt.Rows[0]["Version"].ToString().StartsWith("10.00"))
                                {
                                    isSQl2005Installed = true;
                                }
                                if (dt.Rows[0]["Version"].ToString().StartsWith("10.5"))
                                {
                                    isSQl2008R2Installed = true;
                                }
                                // The 2005 flag may already be true from the detection in
                                // btnNextInstalSql, not only from the version read here.
                                if (isSQl2005Installed && !isSQl2008R2Installed)
                                {
                                    if (Execute2005Files(connectionString, serverName))
                                    {
                                        isSqlReady = true;
                                        isSqlInstalledSuccessfully = true;
                                        isDatabaseRestored = true;
                                        return true;
                                    }
                                    else
                                    {
                                        isSqlReady = false;
                                        isSqlInstalledSuccessfully = false;
                                        isDatabaseRestored = false;
                                        return false;
                                    }
                                }
                                // Reached for versions not matched above; success clears the SQL
                                // checkbox so the next SQL-step click moves on to the application
                                // panel.
                                if (ExecuteQuery("IF Not EXISTS ( SELECT [name] FROM sys.databases WHERE [name] = 'DravidorPos') begin Create Database DravidorPOS end " + "", connectionString))
                                {
                                    isSqlReady = true;
                                    isDatabaseRestored = false;
                                    chkSql.Checked = false;
                                    databaseConnString = connectionString;
                                    ApplicationLog(txtInstalSql, "Database Created..!!");
                                    ApplicationLog(txtInstalSql, "Sql express Logged in..!!");
                                    return true;
                                }
                                else
                                {
                                    isSqlReady = false;
                                    isSqlInstalledSuccessfully = false;
                                    isDatabaseRestored = false;
                                }
                            }
                            else
                            {
                                isSqlReady = false;
                                return false;
                            }
                        }
                        // Reached when the dialog was left blank or the create query failed, and
                        // ends the retry loop.
                        break;
                    }
                    catch (Exception ex)
                    {
                        ApplicationLog(txtInstalSql, "Server Name : " + serverName + ", DataBaseName : " + databaseName + " Connection is Not Valid..!! ");
                        MessageBox.Show(ex.Message.ToString());
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                ApplicationLog(txtInstalSql, "Error : " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Copies the program files first, which also creates the Backup and Database folders the
        /// SQL below writes to, and moves the progress bar to 50. It then runs one batch. If the
        /// database exists, the batch sets it to single-user and backs it up as
        /// DravidorPos_&lt;ddMMyyyy_HHmmss&gt;.bak. Then it restores bkpname with REPLACE, moving
        /// the data and log files into the install drive's Database folder, and sets the database
        /// back to multi-user.
        /// </summary>
        private bool DatabaseInstallation()
        {
            try
            {
                // ProgramFiles must run before the SQL, because the BACKUP TO DISK and the MOVE
                // targets point into folders it creates.
                ProgramFiles(installtionDrive);
                updateprogressbar(50);
                Cursor.Current = Cursors.WaitCursor;
                ApplicationLog(txtInstalSql, "Restoring Sql 2008 R2 Database....");
                // The empty connection string makes ExecuteQuery use the integrated-security
                // discovery, not the sa credentials. Paths are built from installtionDrive, so a
                // drive of "E:\\" places the data file at
                // E:\\DravidorSolutions\\DravidorPos\\Database\\DravidorPos.mdf.
                if (ExecuteQuery("   IF EXISTS ( SELECT [name] FROM sys.databases WHERE [name] = 'DravidorPos' ) " +
                    "BEGIN" +
                    " ALTER DATABASE [DravidorPos] SET Single_User WITH Rollback Immediate" +
                    " BACKUP DATABASE [DravidorPos] TO DISK='" + SqlLiteral(installtionDrive) + "DravidorSolutions\\Backup\\DravidorPos_" + DateTime.Now.ToString("ddMMyyyy_HHmmss") + ".bak';" +
                    "END" +
                    " RESTORE DATABASE DravidorPos" +
                    " FROM DISK = '" + SqlLiteral(bkpname) + "'" +
                    " WITH MOVE '" + SqlLiteral(BackupdatabaseName) + "' TO  '" + SqlLiteral(installtionDrive) + "DravidorSolutions\\DravidorPos\\Database\\DravidorPos.mdf'" +
                    ",MOVE '" + SqlLiteral(BackupdatabaseName) + "_log'" +
                    " TO '" + SqlLiteral(installtionDrive) + "DravidorSolutions\\DravidorPos\\Database\\DravidorPos_log.ldf'" +
                    ", Replace" +
                    " ALTER DATABASE [DravidorPos] SET Multi_User " + ";", "")
                    )
                {
                    ApplicationLog(txtInstalSql, "Restore of Database Completed successfully.");
                    isDatabaseRestored = true;
                    return true;
                }
                else
                {
                    ApplicationLog(txtInstalSql, "Error in Database Restore.\r\nRestore Database Manually");
                    isDatabaseRestored = false;
                    return false;
                }
            }
            catch (Exception ex)
            {
                ApplicationLog(txtInstalSql, "Error : " + ex.Message.ToString() + "\r\nRestore Database Failed,Restore Manually.");
                return false;
            }
            finally
            {
                Cursor.Current = Cursors.Arrow;
            }
        }
        /// <summary>
        /// With caption "Start" it creates the support and application desktop shortcuts and
        /// launches the installed programs, then changes the caption to "Finish". The next click
        /// confirms completion and offers to exit.
        /// </summary>
        private void btnFinishInstallPos_Click(object sender, EventArgs e)
        {
            if (btnFinishInstallPos.Text.ToLower() == "start")
            {
                //Create Shortcut Icon
                CreateApplicationShortCut("Support.lnk", installtionDrive + "DravidorSolutions\\Support", installtionDrive + "DravidorSolutions\\Support\\TeamViewer.exe", "DravidorPos Techincal Support");
                CreateApplicationShortCut("DravidorPos.lnk", installtionDrive + "DravidorSolutions\\DravidorPos\\Application", installtionDrive + "DravidorSolutions\\DravidorPos\\Application\\DravidorPos.exe", "DravidorPos Application");
                try
                {
                    // Nothing is launched when a 2005/2008 server was detected; launch errors are
                    // swallowed, so the caption still changes and the bar reaches 100.
                    if (!isSQl2005Installed)
                    {
                        // The service is started only when its checkbox is ticked, matching the
                        // condition under which ProgramFiles copied it.
                        if (chkService.Checked)
                            Process.Start(installtionDrive + "DravidorSolutions\\DravidorPOSConnect\\DravidorPOSConnect.exe");
                        Process.Start(installtionDrive + "DravidorSolutions\\DravidorPos\\Application\\DravidorPos.exe");
                        updateprogressbar(70);
                    }
                }
                catch
                {
                }
                btnFinishInstallPos.Text = "Finish";
                updateprogressbar(100);
            }
            else
            {
                // Choosing No keeps the wizard open on this panel with focus on Close.
                MessageBox.Show("Installation Complete.");
                if (MessageBox.Show("Are you Sure You want to Exit (Y/N)", "Exit", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    Application.Exit();
                }
                else
                {
                    btnCancelInstallPos.Focus();
                    btnCancelInstallPos.Select();
                }
            }
        }

        /// <summary>
        /// The Previous handlers only switch panels; captions and logs stay as they are, so
        /// revisiting a step shows its earlier state.
        /// </summary>
        private void btnPreviousCheckSystem_Click(object sender, EventArgs e)
        {
            VisibilityOfPannel();
            pnlServiceType.Visible = true;
            pnlServiceType.BringToFront();
            btnNextServiceType.Focus();
        }

        private void button1_Click(object sender, EventArgs e)
        {

        }

        private void btnPreviousInstallPos_Click(object sender, EventArgs e)
        {
            VisibilityOfPannel();
            pnlInstallSql.Visible = true;
            pnlInstallSql.BringToFront();
            btnNextInstalSql.Focus();
        }

        private void btnPreviousInstalSql_Click(object sender, EventArgs e)
        {
            VisibilityOfPannel();
            pnlCheckingSystem.Visible = true;
            pnlCheckingSystem.BringToFront();
            btnNextCheckSystem.Focus();
        }

        /// <summary>
        /// Manual restore from the SQL panel: it always prompts for a login first and moves to the
        /// application panel only when the restore succeeds. Failures stay in the log because
        /// exceptions are swallowed here.
        /// </summary>
        private void btnRestoreSqlDB_Click(object sender, EventArgs e)
        {
            try
            {

                Cursor.Current = Cursors.WaitCursor;
                if (CreateAndRestoreSql2008R2DataBase(true))
                {
                    Cursor.Current = Cursors.Arrow;
                    VisibilityOfPannel();
                    pnlInstallPos.Visible = true;
                    pnlInstallPos.BringToFront();
                    btnFinishInstallPos.Focus();
                }
            }
            catch
            {
            }
            finally
            {
                Cursor.Current = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Previous on the terms panel hides this form and shows a new installer form instance;
        /// this form stays loaded but hidden.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            this.Hide();
            DravidorInstaller f3 = new DravidorInstaller();
            f3.Show();
        }
    }
}
