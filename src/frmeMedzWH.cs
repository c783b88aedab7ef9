/*
 * Runs a five-panel Windows Forms setup wizard: terms, service choice, system checks, database
 * server setup and final launch. Each navigation hides every panel and then shows one. The system
 * check picks an install drive, then runs the bundled .NET Framework and report runtime installers
 * when the registry or folder probes find them missing. The database step reads the local server's
 * version over Windows authentication. It then restores a bundled backup, installs SQL Server
 * Express 2008 R2 silently before restoring, or creates an empty database using credentials from a
 * dialog. Steps share state through fields such as installtionDrive, serverName, databaseName and
 * the version flags, so the system check must run before any copy, restore or shortcut step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;

using System.Security.Cryptography;
using IWshRuntimeLibrary;
using System.Threading;
using System.Management;

namespace Application_Installer
{
    /// <summary>
    /// Main Form of tordeNorWH Setup
    /// </summary>
    public class frmeMedzWH : Form
    {
        #region Instance Members

        /// <summary>
        /// Shows the percentage text that updateprogressbar writes beside the bar.
        /// </summary>
        private Label label1;
        private ProgressBar progressBar1;
        private CheckBox checkBox1;
        /// <summary>
        /// Checked by default. When it is cleared, the database panel's Start click skips all
        /// server work and goes straight to the final panel;
        /// ExecuteQueryAndCreateDatabaseForOtherSql clears it after creating a database.
        /// </summary>
        private CheckBox chkSql;
        /// <summary>
        /// Decides whether ProgramFiles copies and configures the connect service folders, and
        /// whether the final step starts that service's executable.
        /// </summary>
        private CheckBox chkService;
        private GroupBox groupBox3;
        private PictureBox pictureBox1;
        private Label label24;
        private Label label23;
        private Label label22;
        /// <summary>
        /// Set to 64 or 32 during the system check from the process pointer size; it selects which
        /// report runtime installer package runs.
        /// </summary>
        private int oSVersion = 0;
        /// <summary>
        /// Root drive such as C:\ chosen in the system check step. Every copy, backup, restore and
        /// shortcut path is built by appending to it, so it stays empty until that step has run.
        /// </summary>
        private string installtionDrive = "";
        private string currentDir = "";
        /// <summary>
        /// True only when the last framework setup subkey parses to 3.5 or more. Any registry or
        /// parse error leaves it false, and the bundled framework installer then runs.
        /// </summary>
        private bool IsNetFrameworkIstalled = false;
        /// <summary>
        /// Set only when one of the two probed runtime folders exists; otherwise the installer
        /// matching oSVersion runs.
        /// </summary>
        private bool IsCrystalRuntimeInstalled = false;
        private Panel panel1;
        private Panel pnlTermCondition;
        private Button btnTermNext;
        private TextBox textBox1;
        private Button btnTermCancel;
        private Panel pnlServiceType;
        private Panel pnlCheckingSystem;
        private Button btnCancelCheckSystem;
        private Button btnNextCheckSystem;
        private GroupBox groupBox2;
        private RichTextBox txtCheckingSystem;
        private Button btnCancelServiceType;
        private Button btnNextServiceType;
        private Button btnPreviousCheckSystem;
        private Panel pnlInstallSql;
        private Button btnPreviousInstalSql;
        private Button btnCancelInstalSql;
        private Button btnNextInstalSql;
        private GroupBox groupBox4;
        private RichTextBox txtInstalSql;
        private Panel pnlInstallPos;
        private Button btnPreviousInstallPos;
        private Button btnCancelInstallPos;
        private Button btnFinishInstallPos;
        private GroupBox groupBox5;
        private RichTextBox txtInstallPOS;
        /// <summary>
        /// Written by ShowMyDialogBox: true only when the server, user and password fields were all
        /// non-empty. The database methods use it to leave their retry loops when the user blanks a
        /// field. CreateAndRestoreSql2008R2DataBase also sets it true when it needs no dialog.
        /// </summary>
        private bool isPreviousTaskValid = false;        
        /// <summary>
        /// True once a server is known to be usable: set during detection for a 2008 R2 server, or
        /// after the other-server path creates the database.
        /// </summary>
        private bool isSqlReady = false;
        private bool isSqlInstalledSuccessfully = false;
        /// <summary>
        /// Records whether the last restore or script run succeeded; DatabaseInstallation and the
        /// other-server path write it.
        /// </summary>
        private bool isDatabaseRestored = false;
        /// <summary>
        /// Hidden box, invisible in the designer, that collects every line ApplicationLog writes on
        /// any panel.
        /// </summary>
        private RichTextBox richTextBox1;
        /// <summary>
        /// These defaults apply until the dialog or a local server lookup replaces them.
        /// databaseName switches to DravidorWH only once the local server answers.
        /// </summary>
        private string serverName = "(local)";
        private string databaseName = "Master";
        /// <summary>
        /// Logical data file name that RESTORE FILELISTONLY reads from the backup.
        /// DatabaseInstallation moves this name, and this name plus _log, to the new data and log
        /// files.
        /// </summary>
        private string BackupdatabaseName = "Master";
        private string databaseUserName = "sa";
        /// <summary>
        /// Read from the app settings key when the form is built; a missing key gives null. It
        /// becomes the sa password passed to the server installer, the value prefilled in the
        /// dialog, and the password in every connection string built here.
        /// </summary>
        private string DatabasePassword = System.Configuration.ConfigurationManager.AppSettings["DravidorWHSaPassword"];
        /// <summary>
        /// databaseConnString is set only after a database create succeeds in InstallSql2008R2 or
        /// in the other-server path. CreateAndRestoreSql2008R2DataBase falls back to it when the
        /// local lookup finds no server. isSQl2005Installed marks a server whose version starts
        /// with 9.00 or 10.00.
        /// </summary>
        private string databaseConnString = ""; bool isSQl2005Installed = false;
        /// <summary>
        /// Marks a server whose ProductVersion starts with 10.5.
        /// </summary>
        private bool isSQl2008R2Installed = false;
        /// <summary>
        /// Full path of the backup file chosen by CreateAndRestoreSql2008R2DataBase, later used as
        /// the RESTORE source by DatabaseInstallation.
        /// </summary>
        private string bkpname = "";
        DataTable dtServerInstance = new DataTable();
        private Button btnRestoreSqlDB;
        private Button button1;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Constructor

        public frmeMedzWH()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Event Handlers


        private void frmMain_Load(object sender, EventArgs e)
        {
            // Hides all five wizard panels, then shows only the terms panel as the start page.
            VisibilityOfPannel();
            pnlTermCondition.Visible = true;
            pnlTermCondition.BringToFront();
            pnlTermCondition.Focus();
        }

        #endregion

        #region Instance Methods

        public void updateprogressbar(int Progressvalue)
        {
            // Value must stay within the bar's range, 0 to 100 by default, or ProgressBar throws.
            // Callers pass fixed milestones: 10, 20, 30, 40, 50, 70 and 100.
            progressBar1.Value = Progressvalue;
            // The label shows the integer plus a space and percent sign, so 40 becomes "40 %".
            label1.Text = progressBar1.Value.ToString() + " %";
        }

        /// <summary>
        /// Executing Queries for sql 2005
        /// </summary>
        private bool Execute2005Files(string connString, string servername)
        {
            // Runs only when detection or the dialog has flagged the server as reporting 9.00 or
            // 10.00; in every other case it returns false at once.
            if (isSQl2005Installed)
            {
                if (Directory.Exists(Directory.GetCurrentDirectory().ToString() + @"\Applications\DravidorWH\Database\DBStruct"))
                {
                    try
                    {
                        // Every file in the structure-script folder is a candidate. The order
                        // returned by GetFiles decides which file comes first.
                        string[] strFiles = Directory.GetFiles(Directory.GetCurrentDirectory().ToString() + @"\Applications\DravidorWH\Database\DBStruct", "*.*");
                        if (strFiles != null && strFiles.Length != 0)
                        {
                            foreach (string val in strFiles)
                            {
                                if (val != "")
                                {
                                    try
                                    {
                                        ApplicationLog(txtInstalSql, val + " and " + servername);
                                        // Starts the external tool with the server name and script
                                        // path, and returns true without waiting for it to finish.
                                        // Only the first non-empty path is handed over.
                                        Process.Start("ssmsee.exe", "-S \"" + servername + "\" -E \"" + val + "\"");
                                        return true;
                                    }
                                    catch (Exception ex)
                                    {
                                        ApplicationLog(txtInstalSql, ex.Message);
                                        // When the first tool cannot be started, the second tool
                                        // name is tried with the same arguments and the method
                                        // reports false. If that start also throws, the outer
                                        // catch logs it.
                                        Process.Start("ssms.exe", "-S \"" + servername + "\" -E \"" + val + "\"");
                                        return false;
                                    }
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


        /// <summary>
        /// Get Local Instance Name
        /// </summary>
        /// <returns></returns>
        private string GetLocalInstanceName()
        {
            try
            {
                string serverName = "";
                // An empty connection string makes GetDataTable use ReturnConnString. This query
                // therefore asks whichever local server accepts Windows authentication for its own
                // name, which is the machine name for a default instance or machine\instance for a
                // named one.
                DataTable dt = GetDataTable("SELECT SERVERPROPERTY('ServerName') as 'SERVERNAME'", "");
                if (dt.Rows.Count > 0)
                {
                    serverName = dt.Rows[0]["SERVERNAME"].ToString();
                }
                return serverName;
            }
            catch (Exception ex)
            {
                // GetDataTable rethrows connection failures, so when no local server is reachable
                // the method ends here with an empty string. Callers take the empty string to mean
                // "keep the current serverName and databaseName".
                ApplicationLog(txtInstalSql, ex.Message + "catchgetlocal");
                return "";
            }
        }

        /// <summary>
        /// Get second fixed drive, else C:\
        /// </summary>
        /// <returns></returns>
        private string GetinstalltionDirectory()
        {
            int i = 0;
            string drive = "C:\\";

            DriveInfo[] drives = DriveInfo.GetDrives();
            foreach (DriveInfo d in drives)
            {
                // Only Fixed drives are counted; removable, network and optical drives are
                // skipped.
                if (d.DriveType.ToString() == "Fixed")
                {
                    i++;
                    
                    // Picks the second fixed drive found. With C:\ and D:\ fixed, i reaches 2 at
                    // D:\ and D:\ is returned. With only C:\ fixed, the loop ends and the C:\
                    // default stays.
                    if (i > 1)
                    {
                        // DriveInfo.Name ends in a backslash, e.g. "D:\". Callers therefore append
                        // "DravidorSolutions" with no separator, giving "D:\DravidorSolutions".
                        drive = d.Name.ToString();
                        break;
                    }
                }
            }
            ApplicationLog(txtInstallPOS, "Installtion Drive : " + drive);
            return drive;
        }

        private bool FileExistsAtDirectory(string Path)
        {
            try
            {
                // True only when the folder exists and holds at least one file directly inside it.
                // Subfolders are not counted, and any access error returns false. ProgramFiles
                // uses this check to skip copying from empty or absent bundle folders.
                DirectoryInfo directory = new DirectoryInfo(Path);
                if (directory.Exists)
                {
                    System.IO.FileInfo[] files = directory.GetFiles();
                    if (files.Length == 0)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }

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
        /// Creating Application Directory 
        /// </summary>
        private void ProgramFiles(string installtionDrive)
        {
            string sourcePath = "";
            string targetPath = "";
            // Every folder is created under a fixed solutions folder directly on installtionDrive,
            // and CreateDirectory also makes any missing parent folders.
            if (!Directory.Exists(installtionDrive + "DravidorSolutions"))
            {
                Directory.CreateDirectory(installtionDrive + "DravidorSolutions");
            }
            #region Support
            // Support files are copied only when this folder is newly created, so a rerun leaves
            // an existing Support folder as it is.
            if (!Directory.Exists(installtionDrive + "DravidorSolutions\\Support"))
            {
                Directory.CreateDirectory(installtionDrive + "DravidorSolutions\\Support");

                if (FileExistsAtDirectory(Directory.GetCurrentDirectory().ToString() + @"\Applications\Support"))
                {
                    sourcePath = Directory.GetCurrentDirectory().ToString() + @"\Applications\Support";
                    targetPath = installtionDrive + "DravidorSolutions\\Support";
                    CopyFiles(sourcePath, targetPath);
                }
            }
            #endregion
            #region Backup

            // The Backup folder must exist before DatabaseInstallation writes its pre-restore
            // backup into it; the BACKUP statement does not create folders.
            if (!Directory.Exists(installtionDrive + "DravidorSolutions\\Backup"))
            {
                Directory.CreateDirectory(installtionDrive + "DravidorSolutions\\Backup");
            }

            #endregion
            if (chkService.Checked)
            {
                #region DravidorPOSConnect
                // As with Support, the service folder and its versioned subfolder are filled only
                // when first created. The versioned config is rewritten only at that time as well.
                if (!Directory.Exists(installtionDrive + "DravidorSolutions\\DravidorPOSConnect"))
                {
                    Directory.CreateDirectory(installtionDrive + "DravidorSolutions\\DravidorPOSConnect");

                    if (FileExistsAtDirectory(Directory.GetCurrentDirectory().ToString() + @"\Applications\DravidorPOSConnect"))
                    {
                        sourcePath = Directory.GetCurrentDirectory().ToString() + @"\Applications\DravidorPOSConnect";
                        targetPath = installtionDrive + "DravidorSolutions\\DravidorPOSConnect";
                        CopyFiles(sourcePath, targetPath);
                    }
                }
                #endregion
                #region DravidorPOSConnect Version

                if (!Directory.Exists(installtionDrive + "DravidorSolutions\\DravidorPOSConnect\\1.0.1.24"))
                {
                    Directory.CreateDirectory(installtionDrive + "DravidorSolutions\\DravidorPOSConnect\\1.0.1.24");

                    if (FileExistsAtDirectory(Directory.GetCurrentDirectory().ToString() + @"\Applications\DravidorPOSConnect\1.0.1.24"))
                    {
                        sourcePath = Directory.GetCurrentDirectory().ToString() + @"\Applications\DravidorPOSConnect\1.0.1.24";
                        targetPath = installtionDrive + "DravidorSolutions\\DravidorPOSConnect\\1.0.1.24";
                        CopyFiles(sourcePath, targetPath);

                        // A reply from the local server switches the target to the name it reports
                        // and to the DravidorWH catalog. Otherwise the current serverName and
                        // databaseName are written into the config.
                        string conname = GetLocalInstanceName();
                        if (conname != "")
                        {
                            serverName = conname;
                            databaseName = "DravidorWH";
                        }
             
                        // The config ships with the token #DravidorPOSCon#, which is replaced by
                        // the encrypted connection string. Once it has been replaced, a later
                        // Replace finds nothing.
                        string path = File.ReadAllText(targetPath + "\\DravidorPOSConnect.exe.config");
                        path = path.Replace("#DravidorPOSCon#", EncodePassword("Data Source=" + serverName + ";Initial Catalog=" + databaseName + ";user=" + databaseUserName + ";password=" + DatabasePassword + ";"));
                        File.WriteAllText(targetPath + "\\DravidorPOSConnect.exe.config", path);
                    }
                }
                #endregion
            }
            #region tordeNorWH

            // Unlike Support and the service folders, both application folders are copied on every
            // run, overwriting files already there.
            if (!Directory.Exists(installtionDrive + "DravidorSolutions\\DravidorWH\\Application"))
            {
                Directory.CreateDirectory(installtionDrive + "DravidorSolutions\\DravidorWH\\Application");
            }

            if (FileExistsAtDirectory(Directory.GetCurrentDirectory().ToString() + @"\Applications\DravidorWH\Application"))
            {
                sourcePath = Directory.GetCurrentDirectory().ToString() + @"\Applications\DravidorWH\Application";
                targetPath = installtionDrive + "DravidorSolutions\\DravidorWH\\Application";
                CopyFiles(sourcePath, targetPath);
            }

                       
            if (!Directory.Exists(installtionDrive + "DravidorSolutions\\DravidorWH\\Application\\1.0.0.1"))
            {
                Directory.CreateDirectory(installtionDrive + "DravidorSolutions\\DravidorWH\\Application\\1.0.0.1");
            }
            if (FileExistsAtDirectory(Directory.GetCurrentDirectory().ToString() + @"\Applications\DravidorWH\Application\1.0.0.1"))
            {
                sourcePath = Directory.GetCurrentDirectory().ToString() + @"\Applications\DravidorWH\Application\1.0.0.1";
                targetPath = installtionDrive + "DravidorSolutions\\DravidorWH\\Application\\1.0.0.1";
                CopyFiles(sourcePath, targetPath);

                // Same local lookup as in the service block. It runs again here because this block
                // does not depend on chkService.
                string conname = GetLocalInstanceName();
                if (conname != "")
                {
                    serverName = conname;
                    databaseName = "DravidorWH";
                }

                // The application config must be among the copied files. If it is absent,
                // ReadAllText throws, and the exception reaches DatabaseInstallation, which logs a
                // failed restore without running the restore query.
                string path = File.ReadAllText(targetPath + "\\DravidorWH.exe.config");
                path = path.Replace("#DravidorPOSCon#", EncodePassword("Data Source=" + serverName + ";Initial Catalog=" + databaseName + ";user=" + databaseUserName + ";password=" + DatabasePassword + ";"));
                File.WriteAllText(targetPath + "\\DravidorWH.exe.config", path);
            }




            // DatabaseInstallation restores the data and log files into this folder, so the
            // server's service account must be able to write here.
            if (!Directory.Exists(installtionDrive + "DravidorSolutions\\DravidorWH\\Database"))
                Directory.CreateDirectory(installtionDrive + "DravidorSolutions\\DravidorWH\\Database");

            #endregion
            ApplicationLog(txtInstallPOS, "Application Directory Created & Files Copied Sucessfully !");
        }

        private void CopyFiles(string sourcePath, string targetPath)
        {
            // Copies only top-level files and overwrites existing ones. The target name swaps the
            // source prefix for the target, e.g. ...\Applications\Support\a.exe becomes
            // D:\DravidorSolutions\Support\a.exe.
            foreach (string filename in Directory.GetFiles(sourcePath))
            {

                File.Copy(filename, filename.Replace(sourcePath, targetPath), true);
            }
        }

        /// <summary>
        /// Ask Server ame and Password in Dialog Box type
        /// </summary>
        public void ShowMyDialogBox()
        {

            Cursor.Current = Cursors.Arrow;
            Form2 frm = new Form2();
            // The server name field is prefilled from the Windows-authenticated local lookup, and
            // the password field from DatabasePassword. The user name field is not prefilled here.
            string conname = GetLocalInstanceName();
            frm.txtServerName.Text = conname;
            frm.txtPassword.Text = DatabasePassword;
            frm.ShowDialog();
            // All three fields must be non-empty after trimming. A blank field leaves the shared
            // values unchanged and sets isPreviousTaskValid false, which the callers' retry loops
            // treat as the user giving up.
            if (frm.txtServerName.Text.Trim() != "" && frm.txtUserName.Text.Trim() != "" && frm.txtPassword.Text.Trim() != "")
            {
                Cursor.Current = Cursors.WaitCursor;
                isPreviousTaskValid = true;
                serverName = frm.txtServerName.Text.Trim();
                databaseUserName = frm.txtUserName.Text.Trim();
                DatabasePassword = frm.txtPassword.Text.Trim();
            }
            else
            {
                Cursor.Current = Cursors.Arrow;
                isPreviousTaskValid = false;
            }
            frm.Dispose();
        }

        /// <summary>
        /// Installer Applications(.msi,.exe)
        /// </summary>
        /// <returns></returns>
        private bool InstallApplication(string filePath, string applicationArguments, RichTextBox txt)
        {
            try
            {
                // Polls every 250 ms and pumps the message loop so the form keeps repainting while
                // the installer runs. It returns true once the process exits, whatever exit code
                // it set, and false only when starting it throws.
                Process process = Process.Start(filePath, applicationArguments);
                while (!process.HasExited)
                {
                    Application.DoEvents();
                    Thread.Sleep(250);
                }
                return true;
            }
            catch (Exception ex)
            {
                ApplicationLog(txt, "Error : " + ex.Message.ToString() + "\r\n" + "Installing Application : " + filePath);
                return false;
            }
        }

        /// <summary>
        /// returning connection string
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        private string ReturnConnString(string query)
        {
            // Tries the named instance SQLEXPRESS first, then the default instance, both with
            // Windows authentication, and returns whichever opens first. If neither opens, the
            // default-instance string is still returned, and the caller's own Open reports the
            // failure.
            string strconn = @"Data Source=(local)\SQLEXPRESS;Integrated Security=True;";
            try
            {
                SqlConnection conn = new SqlConnection(strconn);
                SqlCommand cmd = new SqlCommand(query, conn);
                cmd.CommandTimeout = 500;
                try
                {
                    try
                    {
                        conn.Open();
                        return strconn;
                    }
                    catch
                    {
                        // Second attempt targets the default local instance.
                        strconn = "Data Source=(local);Integrated Security=True;";
                        conn = new SqlConnection(strconn);
                        cmd = new SqlCommand(query, conn);
                        cmd.CommandTimeout = 500;
                        try
                        {
                            conn.Open();
                            return strconn;
                        }
                        catch
                        {
                        }
                    }
                }
                finally
                {
                    // Closes the connection from whichever attempt ran last. A connection that
                    // never opened needs no close.
                    conn.Close();
                }
                return strconn;
            }
            catch
            {
                return strconn;
            }
        }
        /// <summary>
        /// Execute Queries(Insert,Delete,Update)
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        private bool ExecuteQuery(string query, string conString)
        {
            // An empty connection string means "use the local server that ReturnConnString picks
            // with Windows authentication"; DatabaseInstallation relies on this for the restore.
            if (conString == "")
            {
                conString = ReturnConnString(query);
            }

            SqlConnection conn = new SqlConnection(conString);
            SqlCommand cmd = new SqlCommand(query, conn);
            cmd.CommandTimeout = 500;
            try
            {
                conn.Open();
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                // Failures while opening the connection or running the command are logged to the
                // database panel and return false, so callers must check the result rather than
                // catch.
                ApplicationLog(txtInstalSql, "Error : " + ex.Message.ToString());
                return false;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Execute Queries(Select)
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        private DataTable GetDataTable(string query, string conString)
        {
            if (conString == "")
            {
                conString = ReturnConnString(query);
            }

            DataTable dt = new DataTable();
            SqlConnection conn = new SqlConnection(conString);
            SqlCommand cmd = new SqlCommand(query, conn);
            SqlDataAdapter da = new SqlDataAdapter(cmd);
            cmd.CommandTimeout = 500;
            try
            {
                conn.Open();
                da.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                // Failures are rethrown rather than logged, so every caller needs its own catch.
                // GetLocalInstanceName and the version detection rely on this to notice an
                // unreachable server.
                throw ex;
            }
            finally
            {
                conn.Close();
            }

        }
        /// <summary>
        /// Stepwise Installation Steps in Pannels
        /// </summary>
        /// <param name="txt"></param>
        /// <param name="appLog"></param>
        private void ApplicationLog(RichTextBox txt, string appLog)
        {
            // Appends the line to the hidden full log and to the panel's own box, then pumps
            // messages and sleeps 100 ms so each step appears before the next begins. Every call
            // therefore adds at least 100 ms.
            richTextBox1.Text = richTextBox1.Text + "\r\n" + appLog;
            txt.Text = txt.Text + "\r\n" + appLog;
            Application.DoEvents();
            Thread.Sleep(100);
        }
        /// <summary>
        /// Create Shortcut at desktop
        /// </summary>
        /// <param name="LinkName"></param>
        /// <param name="AppPath"></param>
        /// <param name="AppNameWithPath"></param>
        /// <param name="AppDescrition"></param>
        private void CreateApplicationShortCut(string LinkName, string AppPath,
            string AppNameWithPath, string AppDescrition)
        {
            //Get the Path to Desktop folder
            string deskDir = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            // Create a shell (namespace) for creating Shorcuts
            IWshRuntimeLibrary.WshShell wshShell = new IWshRuntimeLibrary.WshShellClass();
            // Mention the location where the shortcut is to be created

            string FileNameWithPath = deskDir + "\\" + LinkName;
            // Create Shortcut object
            IWshRuntimeLibrary.IWshShortcut shortcut = (IWshRuntimeLibrary.IWshShortcut)wshShell.CreateShortcut(FileNameWithPath);
            // Setup the shortcut description,path to be shown after shortcut is made
            shortcut.Description = AppDescrition;
            // Callers pass the target's own folder here and its full executable path below, so the
            // shortcut starts the program in its install folder.
            shortcut.WorkingDirectory = AppPath;
            shortcut.TargetPath = AppNameWithPath;
            // Create and Save the shortcut
            shortcut.Save();
        }
        /// <summary>
        /// Encrypt Password
        /// </summary>
        /// <param name="TextToBeEncrypted"></param>
        /// <returns></returns>
        public static string EncodePassword(string TextToBeEncrypted)
        {
            // Blank or whitespace-only input is returned as given, without encryption; null input
            // throws on Trim.
            if (TextToBeEncrypted.Trim() == "")
                return TextToBeEncrypted;
            else
            {
                // Default Rijndael settings apply: 128-bit blocks, CBC mode and PKCS7 padding. The
                // ciphertext length is therefore the plaintext byte count rounded up to the next
                // multiple of 16.
                RijndaelManaged RijndaelCipher = new RijndaelManaged();
                //Passphrase for key derivation
                string Password = "ENCRYPTION_KEY_PLACEHOLDER";
                // Encoding the text
                byte[] PlainText = System.Text.Encoding.Unicode.GetBytes(TextToBeEncrypted);
                // Salt is the ASCII digits of the passphrase length; a 12-character passphrase,
                // for example, gives the two bytes for "1" and "2". Decrypting needs the same
                // passphrase, salt rule and derivation.
                byte[] Salt = Encoding.ASCII.GetBytes(Password.Length.ToString());
                //Making of the key for encryption
                PasswordDeriveBytes SecretKey = new PasswordDeriveBytes(Password, Salt);
                //Creates a symmetric encryptor object. 
                ICryptoTransform Encryptor = RijndaelCipher.CreateEncryptor(SecretKey.GetBytes(32), SecretKey.GetBytes(16));

                // The key comes from the first 32 derived bytes and the IV from the next 16, both
                // fixed by the passphrase. The same input text therefore always yields the same
                // output, and a decryptor must call GetBytes in the same order.
                MemoryStream memoryStream = new MemoryStream();
                //Defines a stream that links data streams to cryptographic transformations
                CryptoStream cryptoStream = new CryptoStream(memoryStream, Encryptor, CryptoStreamMode.Write);
                //Writes the final state and clears the buffer
                cryptoStream.Write(PlainText, 0, PlainText.Length);
                // FlushFinalBlock writes the padded last block. Reading the memory stream before
                // this call would lose the final block of ciphertext.
                cryptoStream.FlushFinalBlock();
                byte[] CipherBytes = memoryStream.ToArray();
                memoryStream.Close();
                cryptoStream.Close();
                // Worked size: a 10-character input is 20 bytes in UTF-16, PKCS7 pads it to 32
                // bytes, and Base64 turns those 32 bytes into 44 characters.
                string EncryptedData = Convert.ToBase64String(CipherBytes);
                return EncryptedData;
            }
        }

        #endregion

        private void progressBar1_Click(object sender, EventArgs e)
        {
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Close Setup
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Dou you want to Exit (Y/N)", "Exit", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                Application.Exit();
            }
        }

        /// <summary>
        /// Close Setup
        /// </summary>
        private void btnTermCancel_Click(object sender, EventArgs e)
        {
            // Application.Exit closes every open form of the application, so the other installer
            // form opened from the terms panel also closes.
            if (MessageBox.Show("Are you sure you want to Exit (Y/N)", "Exit", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                Application.Exit();
            }
        }
        /// <summary>
        /// Close Setup
        /// </summary>
        private void btnCancelServiceType_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to Exit (Y/N)", "Exit", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                Application.Exit();
            }
        }

        /// <summary>
        /// Close Setup
        /// </summary>
        private void btnCancelCheckSystem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to Exit (Y/N)", "Exit", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                Application.Exit();
            }
        }

        /// <summary>
        /// Close Setup
        /// </summary>
        private void btnCancelInstalSql_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to Exit (Y/N)", "Exit", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                Application.Exit();
            }
        }

        /// <summary>
        /// Close Setup
        /// </summary>
        private void btnCancelInstallPos_Click(object sender, EventArgs e)
        {
            // On the final panel this button is labelled Close but asks the same exit question.
            if (MessageBox.Show("Are you sure you want to Exit (Y/N)", "Exit", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                Application.Exit();
            }
        }
        #region Go to Pannel

        private void VisibilityOfPannel()
        {
            // Every navigation handler calls this first and then shows exactly one panel, since
            // all five panels occupy the same area inside panel1.
            pnlTermCondition.Visible = false;
            pnlServiceType.Visible = false;
            pnlCheckingSystem.Visible = false;
            pnlInstallSql.Visible = false;
            pnlInstallPos.Visible = false;

        }

        /// <summary>
        /// Terms and Conditions----> ServiceType
        /// </summary>
        private void btnTermNext_Click(object sender, EventArgs e)
        {
            // Moving on requires the terms checkbox; otherwise focus returns to the checkbox.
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
        /// ServiceType ---> CheckSystem
        /// </summary>
        private void btnNextServiceType_Click(object sender, EventArgs e)
        {
            VisibilityOfPannel();
            pnlCheckingSystem.Visible = true;
            pnlCheckingSystem.BringToFront();
            // The designer sets this button's text to a mnemonic form that would not match "start"
            // when lowercased. Setting it here makes the first click on the next panel run the
            // checks.
            btnNextCheckSystem.Text = "Start";
            btnNextCheckSystem.Focus();
        }

        /// <summary>
        /// CheckingSystem ---> InstallSql
        /// </summary>
        private void btnNextCheckSystem_Click(object sender, EventArgs e)
        {
            try
            {
                #region Starting Process

                // The same button runs the checks while its text reads start and switches to the
                // database panel once it reads Next. The checks must therefore finish, or fail
                // into the catch that resets the text, before the user can advance.
                if (btnNextCheckSystem.Text.ToLower() == "start")
                {
                    ApplicationLog(txtCheckingSystem, "\r\nChecking System Configurations.....\r\n________________________________________________________________________");
                    //Choosing installation drive
                    installtionDrive = GetinstalltionDirectory();
                    currentDir = Directory.GetCurrentDirectory();
                    //Checking Os Bit type
                    if (IntPtr.Size == 8) oSVersion = 64; else oSVersion = 32;
                    ApplicationLog(txtCheckingSystem, "Operating System : " + oSVersion + " Bit");
                    try
                    {
                        ApplicationLog(txtCheckingSystem, "\r\n________________________________________________________________________\r\nChecking .Net Framework 3.5....\r\n");
                        // Reads the framework setup keys under HKLM. A missing key makes ndpKey
                        // null, the next line throws, and the catch treats the framework as
                        // absent.
                        Microsoft.Win32.RegistryKey ndpKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP");
                        string[] subkeys = ndpKey.GetSubKeyNames();
                        if (subkeys != null)
                        {
                            string version = "";
                            foreach (string keyName in subkeys)
                            {
                                try
                                {
                                    if (keyName.Trim() == "")
                                    {
                                        continue;
                                    }
                                    // version collects every non-blank subkey name for the log,
                                    // such as v2.0.50727,v3.0,v3.5, with a trailing comma.
                                    version = version + keyName + ",";

                                }
                                catch
                                {
                                }
                            }
                            // Only the last subkey decides. Its first character is dropped and the
                            // rest parsed with invariant culture, so v3.5 gives 3.5 and v4 gives
                            // 4. A multi-dot name such as v2.0.50727 fails to parse, and an empty
                            // subkey list fails to index; both reach the catch.
                            double frameworkVersion = Convert.ToDouble(subkeys[subkeys.Length - 1].Remove(0, 1), System.Globalization.CultureInfo.InvariantCulture);
                            ApplicationLog(txtCheckingSystem, ".Net Framework : " + version + " is Already Exist.");
                            if (frameworkVersion >= 3.5)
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
                            // Runs the bundled framework installer with basic progress UI and no
                            // reboot, and waits for it. A failure to start only logs a request for
                            // manual install, and the wizard continues.
                            if (InstallApplication(Directory.GetCurrentDirectory().ToString() + @"\Applications\Dot Net Framework\dotnetfx35.exe", "/qb /norestart", txtCheckingSystem))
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

                    #region Crystal Installation

                    //Checking Existance of Crystal Runtime in .Net Framework3.5
                    ApplicationLog(txtCheckingSystem, "\r\n________________________________________________________________________\r\nChecking Crystal Engine for .Net Framework 3.5....\r\n");


                    // Two fixed Program Files paths on drive C: are probed; any other install
                    // location counts as missing.
                    if (Directory.Exists(@"C:\Program Files\Business Objects\Common\2.8\bin"))
                    {
                        IsCrystalRuntimeInstalled = true;
                        ApplicationLog(txtCheckingSystem, "Crystal Engine for .Net Framework 3.5 is already installed...");
                    }
                    else if (Directory.Exists(@"C:\Program Files (x86)\Business Objects\Common\2.8\bin"))
                    {
                        IsCrystalRuntimeInstalled = true;
                        ApplicationLog(txtCheckingSystem, "Crystal Engine for .Net Framework 3.5 is already installed...");
                    }
                    
                    if (!IsCrystalRuntimeInstalled)
                    {
                        try
                        {
                            ApplicationLog(txtCheckingSystem, "\r\n________________________________________________________________________\r\nInstalling Crystal Engine for .Net Framework 3.5....\r\n");
                            // The package choice follows oSVersion, so a 32-bit process on a
                            // 64-bit system gets the x86 package.
                            if (oSVersion == 64)
                            {
                                if (InstallApplication(Directory.GetCurrentDirectory().ToString() + @"\Applications\Crystal Report 2008\CRRedist2008_x64.msi", "/qb", txtCheckingSystem))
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
                                if (InstallApplication(Directory.GetCurrentDirectory().ToString() + @"\Applications\Crystal Report 2008\CRRedist2008_x86.msi", "/qb", txtCheckingSystem))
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

                    #endregion

                    updateprogressbar(20);
                    // Relabelling the button makes its next click switch to the database panel
                    // instead of rerunning the checks.
                    btnNextCheckSystem.Text = "Next";
                }
                else
                {
                    VisibilityOfPannel();
                    pnlInstallSql.Visible = true;
                    pnlInstallSql.BringToFront();
                    btnNextInstalSql.Focus();

                }

                #endregion
            }
            catch (Exception ex)
            {

                // Any unexpected error resets the button to Start, so the whole check runs again
                // on the next click.
                btnNextCheckSystem.Text = "Start";
                ApplicationLog(txtCheckingSystem, ex.Message);
                btnNextCheckSystem.Focus();
                btnNextCheckSystem.Select();

            }


        }

        /// <summary>
        /// InstallSql ---> InstallPos
        /// </summary>
        private void btnNextInstalSql_Click(object sender, EventArgs e)
        {
            try
            {
                // Server work runs only while the button reads Start and chkSql is checked; any
                // other state moves to the final panel. Skipping it also skips ProgramFiles, which
                // runs only inside DatabaseInstallation.
                if (btnNextInstalSql.Text.ToLower() == "start" && chkSql.Checked)
                {

                    Cursor.Current = Cursors.WaitCursor;

                    ApplicationLog(txtInstalSql, "Checking Sql server.....\r\n________________________________________________________________________\r\n");
                    #region Checking For Server Instance

                    try
                    {
                        // Flags are reset before each detection so a retry cannot reuse an earlier
                        // result.
                        isSqlReady = false;
                        isSQl2005Installed = false;
                        isSQl2008R2Installed = false;
                        // Detection uses the Windows-authenticated local connection. If no local
                        // server answers, GetDataTable throws, the empty catch below swallows it,
                        // and all flags stay false, which leads to a fresh 2008 R2 install.
                        DataTable dt = GetDataTable("SELECT SERVERPROPERTY ('ProductVersion') as 'Version'", "");
                        if (dt.Rows.Count > 0)
                        {
                            try
                            {
                                DataTable dtsql = GetDataTable("SELECT SERVERPROPERTY ('ServerName') as 'Server'", "");
                                if (dtsql.Rows.Count > 0)
                                {
                                    ApplicationLog(txtInstalSql, dtsql.Rows[0]["Server"].ToString());
                                    if (dt.Rows[0]["Version"].ToString() != "")
                                    {
                                        // Version prefixes choose the branch. A prefix of 9.00 or
                                        // 10.00 sets the older flag and leaves isSqlReady false. A
                                        // prefix of 10.5 marks 2008 R2 as ready. Any other prefix
                                        // sets neither flag and is handled as if no server were
                                        // present.
                                        if (dt.Rows[0]["Version"].ToString().StartsWith("9.00") ||
                                                dt.Rows[0]["Version"].ToString().StartsWith("10.00"))
                                        {
                                            isSQl2005Installed = true;
                                            isSqlReady = false;
                                        }
                                        else if (dt.Rows[0]["Version"].ToString().StartsWith("10.5"))
                                        {
                                            isSQl2008R2Installed = true;
                                            isSqlReady = true;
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

                    #endregion
                    bool IsSqlsetupDone = false;
                    ApplicationLog(txtInstalSql, "\r\n________________________________________________________________________\r\nInstalling Sql server.....\r\n________________________________________________________________________\r\n");
                    // A ready 2008 R2 server is restored with dialog credentials. An older server
                    // prompts the user to install 2008 R2 or to create the database on the
                    // existing server. With no usable server, 2008 R2 is installed and then
                    // restored without the dialog.
                    if (isSqlReady && isSQl2008R2Installed)//Sql sever Exist and Version 2008r2
                    {
                        IsSqlsetupDone = CreateAndRestoreSql2008R2DataBase(true);
                    }
                    else if (!isSqlReady && isSQl2005Installed)//Sql Server Exist and Version 2005
                    {
                        if (MessageBox.Show("Other Sql Server is already installed, would you like to do a new installation of Sql Server 2008 R2 ?", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            if (InstallSql2008R2())
                            {
                                IsSqlsetupDone = CreateAndRestoreSql2008R2DataBase(false);
                            }
                            else
                            {
                                ApplicationLog(txtInstalSql, "Installation of Sql Server 2008R2 Failed.\r\nInstall Sql2008 R2 Manually,and Restore Database manually.");

                            }


                        }
                        else
                        {

                            if (MessageBox.Show("Would you like to execute sql Query Manually For Creation of database ?", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                if (ExecuteQueryAndCreateDatabaseForOtherSql())
                                {
                                    IsSqlsetupDone = true;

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
                    else if (!isSqlReady)//Sql Server Not Exist
                    {
                        if (InstallSql2008R2())
                        {
                            IsSqlsetupDone = CreateAndRestoreSql2008R2DataBase(false);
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

                    // Progress moves to 40 whatever the outcome. Only success relabels the button,
                    // so a failure keeps Start for another attempt.
                    updateprogressbar(40);
                    Cursor.Current = Cursors.Arrow;
                    if (IsSqlsetupDone)
                        btnNextInstalSql.Text = "Next";
                    else
                    {
                        ApplicationLog(txtInstalSql, "Install Sql2008 R2 and Restore Database manually.");
                    }
                }
                else
                {
                    VisibilityOfPannel();
                    pnlInstallPos.Visible = true;
                    pnlInstallPos.BringToFront();
                    btnFinishInstallPos.Focus();
                }
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Arrow;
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
        /// Create Database and Restore /Execute Queries For Sql2008 R2
        /// </summary>
        /// <returns></returns>
        private bool CreateAndRestoreSql2008R2DataBase(bool SqlExist)
        {
            #region Installing Sql Server 2008r2 and Databse restore
            try
            {
                string strconn = "";
                // With an existing server, credentials come from the dialog and are tested by
                // opening a connection. A failed open shows the error and reopens the dialog,
                // while a blanked field ends the loop with isPreviousTaskValid false.
                if (SqlExist) // Executing for Exicuting sql server exist
                {
                    while (true)//checking for connection string is valid
                    {
                        ShowMyDialogBox();
                        if (!isPreviousTaskValid)
                        {
                            break;
                        }
                        Cursor.Current = Cursors.WaitCursor;

                        // The catalog is databaseName, which is still Master unless an earlier
                        // local lookup has switched it.
                        strconn = "Data Source=" + serverName + ";Initial Catalog=" + databaseName + ";user=" + databaseUserName + ";password=" + DatabasePassword + ";";

                        SqlConnection conn = new SqlConnection(strconn);
                        try
                        {
                            conn.Open();
                            // On the first successful connection, the target database is created
                            // if it does not already exist, so the later single-user switch has a
                            // database to act on.
                            ExecuteQuery("IF Not EXISTS ( SELECT [name] FROM sys.databases WHERE [name] = 'DravidorWH') begin Create Database DravidorWH end ", strconn);
                            conn.Close();
                            break;
                        }
                        catch (Exception ex)
                        {
                            Cursor.Current = Cursors.Arrow;
                            MessageBox.Show("Error : " + ex.Message.ToString() + "\r\n invalid Server Name or Password");
                        }
                    }
                }
                else isPreviousTaskValid = true;
                Cursor.Current = Cursors.WaitCursor;
                if (isPreviousTaskValid)
                {
                    if (Directory.Exists(Directory.GetCurrentDirectory().ToString() + @"\Applications\DravidorWH\Database"))
                    {
                        try
                        {
                            // The first file returned from the bundled database folder is used as
                            // the backup; any other files there are ignored.
                            string[] strFiles = Directory.GetFiles(Directory.GetCurrentDirectory().ToString() + @"\Applications\DravidorWH\Database", "*.*");
                            if (strFiles != null && strFiles.Length != 0)
                            {
                                strconn = "Data Source=" + serverName + ";Initial Catalog=" + databaseName + ";user=" + databaseUserName + ";password=" + DatabasePassword + ";";
                                // When the local default connection answers, the name it reports
                                // replaces the entered server name and the catalog becomes
                                // DravidorWH. Otherwise strconn falls back to databaseConnString,
                                // which only InstallSql2008R2 or
                                // ExecuteQueryAndCreateDatabaseForOtherSql set. If that is still
                                // empty, ExecuteQuery and GetDataTable pick their own local
                                // connection.
                                string conname = GetLocalInstanceName();
                                if (conname != "")
                                {
                                    serverName = conname;
                                    databaseName = "DravidorWH";
                                    strconn = "Data Source=" + serverName + ";Initial Catalog=" + databaseName + ";user=" + databaseUserName + ";password=" + DatabasePassword + ";";
                                }
                                else
                                {
                                    strconn = databaseConnString;
                                }
                                ApplicationLog(txtInstalSql, "Server Name : " + serverName + " DB : " + databaseName);

                                ExecuteQuery("IF Not EXISTS ( SELECT [name] FROM sys.databases WHERE [name] = 'DravidorWH') begin Create Database DravidorWH end ", strconn);

                                // bkpname keeps this path for the RESTORE in DatabaseInstallation.
                                // Doubling quotes keeps an apostrophe in the path from ending the
                                // T-SQL string, so a folder named it's becomes it''s.
                                bkpname = strFiles[0].ToString();
                                // RESTORE FILELISTONLY lists the backup's files without restoring
                                // anything. The batch wraps it in single-user and multi-user
                                // switches on the target database, and row 0 is taken as the data
                                // file's logical name.
                                DataTable dt = GetDataTable(" ALTER DATABASE [DravidorWH] SET Single_User WITH Rollback Immediate " +
                                    "RESTORE FILELISTONLY FROM DISK = '" + strFiles[0].ToString().Replace("'", "''") + "'" +
                                    "  ALTER DATABASE [DravidorWH] SET Multi_User ", strconn);
                                if (dt != null)
                                {
                                    if (dt.Rows.Count > 0)
                                    {
                                        // For example, a logical name Store makes
                                        // DatabaseInstallation move Store and Store_log, so the
                                        // second MOVE relies on the log file's logical name
                                        // following that pattern.
                                        BackupdatabaseName = dt.Rows[0]["LogicalName"].ToString();
                                        // True is returned only when the file list is non-empty
                                        // and the restore succeeds; every other path ends at the
                                        // false below.
                                        if (DatabaseInstallation())
                                        {
                                            return true;
                                        }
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
            catch (Exception ex)
            {
                ApplicationLog(txtInstalSql, "Error : " + ex.Message);
                return false;
            }
            finally
            {
                Cursor.Current = Cursors.Arrow;
            }

            #endregion
        }

        /// <summary>
        /// Install Sql2008 R2
        /// </summary>
        /// <returns></returns>
        private bool InstallSql2008R2()
        {
            #region Installing Sql Server 2008r2 and Databse restore

            try
            {
                ApplicationLog(txtInstalSql, "\r\n________________________________________________________\r\nInstalling Sql Server 2008 R2");


                // Only the 32-bit Express package is looked for. If it is absent, the method logs
                // the expected folder and file name and returns false without trying anything
                // else.
                if (File.Exists(Directory.GetCurrentDirectory().ToString() + @"\Applications\Sql Express 2008r2\SQLEXPRADV_x86_ENU.exe"))
                {
                    #region For 32 bit
                    // The command line installs the default instance MSSQLSERVER with mixed
                    // authentication and with TCP and named pipes enabled, and waits for the
                    // installer to exit. The sa password given here is DatabasePassword, which the
                    // connection below uses.
                    if (InstallApplication(Directory.GetCurrentDirectory().ToString() + @"\Applications\Sql Express 2008r2\SQLEXPRADV_x86_ENU.exe", "/QS /ACTION=\"Install\" /SkipRules=\"RebootRequiredCheck\" /FEATURES=\"SQL,SSMS\"  /INSTANCENAME=\"MSSQLSERVER\" /SQLSVCACCOUNT=\"NT AUTHORITY\\SYSTEM\" /AGTSVCACCOUNT=\"NT AUTHORITY\\SYSTEM\" /ASSVCACCOUNT=\"NT AUTHORITY\\SYSTEM\" /RSSVCACCOUNT=\"NT AUTHORITY\\SYSTEM\" /SQLSVCStartupType=\"Automatic\" /AddCurrentUserAsSqlAdmin /ENABLERANU=1 /SECURITYMODE=\"SQL\" /SAPWD=\"" + DatabasePassword + "\" /AGTSVCSTARTUPTYPE=\"Manual\" /NPENABLED=\"1\" /TCPENABLED=\"1\" /IACCEPTSQLSERVERLICENSETERMS=\"True\"", txtInstalSql))
                    {
                        // strconn is built from the current serverName and databaseName before the
                        // lookup. A successful lookup updates those shared fields for later steps.
                        // A failed one replaces strconn with the Windows-authenticated string from
                        // ReturnConnString.
                        string strconn = "Data Source=" + serverName + ";Initial Catalog=" + databaseName + ";user=" + databaseUserName + ";password=" + DatabasePassword + ";";
                        string conname = GetLocalInstanceName();
                        if (conname != "")
                        {
                            serverName = conname;
                            databaseName = "DravidorWH";
                        }
                        else
                        {
                            strconn = ReturnConnString("SELECT SERVERPROPERTY('ServerName') as 'SERVERNAME'");
                        }
                        SqlConnection conn = new SqlConnection(strconn);
                        try
                        {
                            conn.Open();
                            // databaseConnString is stored only when the create query succeeds.
                            if (ExecuteQuery("IF Not EXISTS ( SELECT [name] FROM sys.databases WHERE [name] = 'DravidorWH') begin Create Database DravidorWH end ", strconn))
                            {
                                updateprogressbar(30);
                                databaseConnString = strconn;
                                ApplicationLog(txtInstalSql, "Sql 2008 R2 Installed Successfully....");
                                return true;
                            }                                    
                            return true;
                        }
                        catch (Exception ex)
                        {
                            // A connection failure after setup shows a message box as well as
                            // logging it, then reports failure so the caller logs the manual
                            // steps.
                            MessageBox.Show("Error in Sql Installation : " + ex.Message.ToString());
                            ApplicationLog(txtInstalSql, "Error in Sql Installation : " + ex.Message.ToString());
                            return false;
                        }
                        finally { conn.Close(); }
                    }
                    else
                    {
                        ApplicationLog(txtInstalSql, "Installation of Sql Server 2008 R2 Failed,Install it manually.");
                        return false;
                    }
                    #endregion
                }
                else
                {
                    ApplicationLog(txtInstalSql, "Sql Server Not Found in Directory " + Directory.GetCurrentDirectory().ToString() + @"\Applications\Sql Express 2008r2 " + "\r\nSql Exe Name : SQLEXPRADV_x86_ENU.exe");
                    return false;
                }
            }

            catch (Exception ex)
            {
                ApplicationLog(txtInstalSql, "Error : " + ex.Message);
                return false;
            }

            #endregion
        }

        /// <summary>
        /// Execute Files(sql file) for other than 2008 r2
        /// </summary>
        /// <returns></returns>
        private bool ExecuteQueryAndCreateDatabaseForOtherSql()
        {
            #region Installing Sql Express 2005/2000/2000msdn
            try
            {
                while (true)//checking for connection string is valid
                {
                    // Each pass asks for credentials. A connection error is caught further down
                    // and the dialog opens again; blank fields skip straight to the break.
                    ShowMyDialogBox();
                    try
                    {
                        if (isPreviousTaskValid)
                        {
                            string connSql = "Data Source=" + serverName + ";Initial Catalog=" + databaseName + ";user=" + databaseUserName + ";password=" + DatabasePassword + ";";
                            SqlConnection conn = new SqlConnection(connSql);
                            // One call both tests the connection and reads the version.
                            // GetDataTable throws if the server or credentials are wrong, which
                            // sends control to the catch that reopens the dialog.
                            DataTable dtsql = GetDataTable("SELECT SERVERPROPERTY ('ProductVersion') as Version", connSql);
                            if (dtsql.Rows.Count > 0)
                            {
                                if (dtsql.Rows[0]["Version"].ToString().StartsWith("9.00") ||
                                   dtsql.Rows[0]["Version"].ToString().StartsWith("10.00"))
                                {
                                    isSQl2005Installed = true;
                                }
                                if (dtsql.Rows[0]["Version"].ToString().StartsWith("10.5"))
                                {
                                    isSQl2008R2Installed = true;
                                }
                                // Servers reporting 9.00 or 10.00 get the script files run through
                                // a separate tool. Any other version only gets an empty DravidorWH
                                // database created.
                                if (isSQl2005Installed && !isSQl2008R2Installed)
                                {
                                    // Success here depends only on the external tool starting, not
                                    // on the scripts finishing.
                                    if (Execute2005Files(connSql, serverName))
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
                                else
                                {
                                    if (ExecuteQuery("IF Not EXISTS ( SELECT [name] FROM sys.databases WHERE [name] = 'DravidorWH') begin Create Database DravidorWH end ", connSql))
                                    {
                                        isSqlReady = true;
                                        isDatabaseRestored = false;
                                        // Clearing chkSql makes any later Start click on the
                                        // database panel skip server work and move on.
                                        chkSql.Checked = false;
                                        // Stored for CreateAndRestoreSql2008R2DataBase, which uses
                                        // it when the local lookup finds no server.
                                        databaseConnString = connSql;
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


                            }
                            else
                            {
                                isSqlReady = false;
                                return false;
                            }
                        }
                        // Reached after a blank dialog field or a failed create. Either way the
                        // loop ends and the method returns false.
                        break;

                    }
                    catch (Exception UnreachableServerEx)
                    {
                        ApplicationLog(txtInstalSql, "Server Name : " + serverName + ", DataBaseName : " + databaseName + " Connection is Not Valid..!! ");
                        MessageBox.Show(UnreachableServerEx.Message.ToString());
                    }
                }
                return false;



            }
            catch (Exception ex)
            {
                ApplicationLog(txtInstalSql, "Error : " + ex.Message);
                return false;
            }
            #endregion
        }

        /// <summary>
        /// Installing Application
        /// </summary>
        private bool DatabaseInstallation()
        {
            #region Installing Application
            try
            {
                // Files and config connection strings are written before the restore, so a restore
                // failure still leaves the program folders in place. An exception while copying
                // skips the restore entirely.
                ProgramFiles(installtionDrive);
                updateprogressbar(50);
                Cursor.Current = Cursors.WaitCursor;
                ApplicationLog(txtInstalSql, "Restoring Sql 2008 R2 Database....");
                
                // One batch runs against the Windows-authenticated local server. If the target
                // database exists, it is set to single user, rolling back open work, and backed up
                // to the Backup folder under a name stamped day-month-year, then
                // hour-minute-second. The bundled backup is then restored over it with REPLACE,
                // moving both files into the install root's Database folder, and multi-user access
                // is restored.
                if (ExecuteQuery(
                  "   IF EXISTS ( SELECT [name] FROM sys.databases WHERE [name] = 'DravidorWH' ) "
                + "BEGIN  "
                + "ALTER DATABASE [DravidorWH] SET Single_User WITH Rollback Immediate  "
                + "BACKUP DATABASE [DravidorWH] TO DISK='" + installtionDrive.Replace("'", "''") + @"DravidorSolutions\Backup\DravidorWH_" + DateTime.Now.ToString("ddMMyyyy_HHmmss") + ".bak';"
                + "END "
                + "RESTORE DATABASE DravidorWH "
                + "FROM DISK = '" + bkpname.Replace("'", "''") + "'"
                + " WITH MOVE '" + BackupdatabaseName.Replace("'", "''") + "'"
                + " TO  '" + installtionDrive.Replace("'", "''") + @"DravidorSolutions\DravidorWH\Database\DravidorWH.mdf'" + ",MOVE '"
                       + BackupdatabaseName.Replace("'", "''") + "_log'" + "  TO '" + installtionDrive.Replace("'", "''") + @"DravidorSolutions\DravidorWH\Database\DravidorWH_log.ldf', Replace "
                + "  ALTER DATABASE [DravidorWH] SET Multi_User ;", "")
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


            #endregion
        }

        /// <summary>
        /// Finish ---> Next/Close
        /// </summary>
        private void btnFinishInstallPos_Click(object sender, EventArgs e)
        {
            // The first click creates desktop shortcuts and launches the programs, then relabels
            // the button Finish; the next click only confirms and exits.
            if (btnFinishInstallPos.Text.ToLower() == "start")
            {

                //Creating Shrtcut of Application in desktop
                CreateApplicationShortCut("Support.lnk", installtionDrive + @"DravidorSolutions\Support", installtionDrive + @"DravidorSolutions\Support\TeamViewer.exe", "DravidorWH Techincal Support");

                // Both shortcuts point under installtionDrive, matching the folder layout
                // ProgramFiles creates.
                CreateApplicationShortCut("DravidorWH.lnk", installtionDrive + @"DravidorSolutions\DravidorWH\Application", installtionDrive + @"DravidorSolutions\DravidorWH\Application\DravidorWH.exe", "DravidorWH Application");
                try
                {
                    // Programs are launched only when the older-server flag is clear. Any start
                    // failure is swallowed, and the wizard still reaches 100.
                    if (!isSQl2005Installed)
                    {
                        if (chkService.Checked)
                            Process.Start(installtionDrive + @"DravidorSolutions\DravidorPOSConnect\DravidorPOSConnect.exe");
                        Process.Start(installtionDrive + @"DravidorSolutions\DravidorWH\Application\DravidorWH.exe");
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

        #endregion

        #region Go to Pannel (previous)

        /// <summary>
        /// CheckingSystem ---> ServiceType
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

        /// <summary>
        /// InstallPos --> InstallSql
        /// </summary>
        private void btnPreviousInstallPos_Click(object sender, EventArgs e)
        {
            // Going back leaves the target panel's button text unchanged, so a step that already
            // finished shows Next and does not run again.
            VisibilityOfPannel();
            pnlInstallSql.Visible = true;
            pnlInstallSql.BringToFront();
            btnNextInstalSql.Focus();
        }

        /// <summary>
        /// InstallSql ---> CheckSystem
        /// </summary>
        private void btnPreviousInstalSql_Click(object sender, EventArgs e)
        {
            VisibilityOfPannel();
            pnlCheckingSystem.Visible = true;
            pnlCheckingSystem.BringToFront();
            btnNextCheckSystem.Focus();
        }

        #endregion

        /// <summary>
        /// Restore Sql Database,IF Sql2008R2 installed but database restore failed
        /// </summary>
        private void btnRestoreSqlDB_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Reruns the dialog-driven restore against an existing server. Only success moves
                // to the final panel; failures stay on this panel with their log lines, and
                // exceptions are swallowed below.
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
            { }
            finally
            {
                Cursor.Current = Cursors.Arrow;
            }

        }

        private void button1_Click_1(object sender, EventArgs e)
        {

            // Hides rather than closes this form, so it stays alive while the other installer form
            // is shown.
            this.Hide();
            DravidorInstaller frm3 = new DravidorInstaller();
            frm3.Show();

        }

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary> 
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmeMedzWH));
            this.label1 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.chkService = new System.Windows.Forms.CheckBox();
            this.chkSql = new System.Windows.Forms.CheckBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlTermCondition = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.btnTermCancel = new System.Windows.Forms.Button();
            this.btnTermNext = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.pnlServiceType = new System.Windows.Forms.Panel();
            this.btnCancelServiceType = new System.Windows.Forms.Button();
            this.btnNextServiceType = new System.Windows.Forms.Button();
            this.pnlCheckingSystem = new System.Windows.Forms.Panel();
            this.btnPreviousCheckSystem = new System.Windows.Forms.Button();
            this.btnCancelCheckSystem = new System.Windows.Forms.Button();
            this.btnNextCheckSystem = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtCheckingSystem = new System.Windows.Forms.RichTextBox();
            this.pnlInstallSql = new System.Windows.Forms.Panel();
            this.btnRestoreSqlDB = new System.Windows.Forms.Button();
            this.btnPreviousInstalSql = new System.Windows.Forms.Button();
            this.btnCancelInstalSql = new System.Windows.Forms.Button();
            this.btnNextInstalSql = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.txtInstalSql = new System.Windows.Forms.RichTextBox();
            this.pnlInstallPos = new System.Windows.Forms.Panel();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.btnPreviousInstallPos = new System.Windows.Forms.Button();
            this.btnCancelInstallPos = new System.Windows.Forms.Button();
            this.btnFinishInstallPos = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.txtInstallPOS = new System.Windows.Forms.RichTextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlTermCondition.SuspendLayout();
            this.pnlServiceType.SuspendLayout();
            this.pnlCheckingSystem.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.pnlInstallSql.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.pnlInstallPos.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(582, 394);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "0% Completed";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(4, 393);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(572, 15);
            this.progressBar1.TabIndex = 3;
            this.progressBar1.Click += new System.EventHandler(this.progressBar1_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(97, 360);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(170, 17);
            this.checkBox1.TabIndex = 11;
            this.checkBox1.Text = "I accept Terms and Conditions";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox3.Controls.Add(this.chkService);
            this.groupBox3.Controls.Add(this.chkSql);
            this.groupBox3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox3.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.groupBox3.Location = new System.Drawing.Point(66, 105);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(572, 179);
            this.groupBox3.TabIndex = 16;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Software Service Type";
            // 
            // chkService
            // 
            this.chkService.AutoSize = true;
            this.chkService.Location = new System.Drawing.Point(38, 79);
            this.chkService.Name = "chkService";
            this.chkService.Size = new System.Drawing.Size(393, 23);
            this.chkService.TabIndex = 2;
            this.chkService.Text = "Connect Service [ for software update and reporting ]";
            this.chkService.UseVisualStyleBackColor = true;
            // 
            // chkSql
            // 
            this.chkSql.AutoSize = true;
            this.chkSql.Checked = true;
            this.chkSql.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSql.Location = new System.Drawing.Point(38, 56);
            this.chkSql.Name = "chkSql";
            this.chkSql.Size = new System.Drawing.Size(120, 23);
            this.chkSql.TabIndex = 0;
            this.chkSql.Text = "SQL Server r2";
            this.chkSql.UseVisualStyleBackColor = true;
            // 
            // label24
            // 
            this.label24.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.Location = new System.Drawing.Point(452, 58);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(160, 18);
            this.label24.TabIndex = 603;
            this.label24.Text = "info@vendor.example";
            // 
            // label23
            // 
            this.label23.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.Location = new System.Drawing.Point(452, 40);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(107, 18);
            this.label23.TabIndex = 602;
            this.label23.Text = "000 000 0000";
            // 
            // label22
            // 
            this.label22.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(452, 8);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(239, 32);
            this.label22.TabIndex = 601;
            this.label22.Text = "Unit 1, Sample Street, Example City 000000 ";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.SeaShell;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.progressBar1);
            this.panel1.Controls.Add(this.pnlInstallSql);
            this.panel1.Controls.Add(this.pnlInstallPos);
            this.panel1.Controls.Add(this.pnlTermCondition);
            this.panel1.Controls.Add(this.pnlServiceType);
            this.panel1.Controls.Add(this.pnlCheckingSystem);
            this.panel1.Location = new System.Drawing.Point(3, 82);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(711, 416);
            this.panel1.TabIndex = 604;
            // 
            // pnlTermCondition
            // 
            this.pnlTermCondition.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTermCondition.Controls.Add(this.button1);
            this.pnlTermCondition.Controls.Add(this.btnTermCancel);
            this.pnlTermCondition.Controls.Add(this.btnTermNext);
            this.pnlTermCondition.Controls.Add(this.checkBox1);
            this.pnlTermCondition.Controls.Add(this.textBox1);
            this.pnlTermCondition.Location = new System.Drawing.Point(-1, -1);
            this.pnlTermCondition.Name = "pnlTermCondition";
            this.pnlTermCondition.Size = new System.Drawing.Size(707, 389);
            this.pnlTermCondition.TabIndex = 18;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.MistyRose;
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.ForeColor = System.Drawing.Color.Brown;
            this.button1.Location = new System.Drawing.Point(296, 354);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(108, 29);
            this.button1.TabIndex = 24;
            this.button1.Text = "Pre&vious";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // btnTermCancel
            // 
            this.btnTermCancel.BackColor = System.Drawing.Color.MistyRose;
            this.btnTermCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnTermCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnTermCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTermCancel.ForeColor = System.Drawing.Color.Brown;
            this.btnTermCancel.Location = new System.Drawing.Point(494, 354);
            this.btnTermCancel.Name = "btnTermCancel";
            this.btnTermCancel.Size = new System.Drawing.Size(78, 29);
            this.btnTermCancel.TabIndex = 19;
            this.btnTermCancel.Text = "Ca&ncel";
            this.btnTermCancel.UseVisualStyleBackColor = false;
            this.btnTermCancel.Click += new System.EventHandler(this.btnTermCancel_Click);
            // 
            // btnTermNext
            // 
            this.btnTermNext.BackColor = System.Drawing.Color.MistyRose;
            this.btnTermNext.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnTermNext.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnTermNext.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTermNext.ForeColor = System.Drawing.Color.Brown;
            this.btnTermNext.Location = new System.Drawing.Point(410, 354);
            this.btnTermNext.Name = "btnTermNext";
            this.btnTermNext.Size = new System.Drawing.Size(78, 29);
            this.btnTermNext.TabIndex = 18;
            this.btnTermNext.Text = "Ne&xt";
            this.btnTermNext.UseVisualStyleBackColor = false;
            this.btnTermNext.Click += new System.EventHandler(this.btnTermNext_Click);
            // 
            // textBox1
            // 
            this.textBox1.Font = new System.Drawing.Font("Calibri", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox1.Location = new System.Drawing.Point(4, 2);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Size = new System.Drawing.Size(698, 345);
            this.textBox1.TabIndex = 20;
            this.textBox1.Text = resources.GetString("textBox1.Text");
            // 
            // pnlServiceType
            // 
            this.pnlServiceType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlServiceType.Controls.Add(this.btnCancelServiceType);
            this.pnlServiceType.Controls.Add(this.btnNextServiceType);
            this.pnlServiceType.Controls.Add(this.groupBox3);
            this.pnlServiceType.Location = new System.Drawing.Point(-1, -1);
            this.pnlServiceType.Name = "pnlServiceType";
            this.pnlServiceType.Size = new System.Drawing.Size(707, 389);
            this.pnlServiceType.TabIndex = 19;
            this.pnlServiceType.Visible = false;
            // 
            // btnCancelServiceType
            // 
            this.btnCancelServiceType.BackColor = System.Drawing.Color.MistyRose;
            this.btnCancelServiceType.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnCancelServiceType.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancelServiceType.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelServiceType.ForeColor = System.Drawing.Color.Brown;
            this.btnCancelServiceType.Location = new System.Drawing.Point(365, 340);
            this.btnCancelServiceType.Name = "btnCancelServiceType";
            this.btnCancelServiceType.Size = new System.Drawing.Size(78, 29);
            this.btnCancelServiceType.TabIndex = 21;
            this.btnCancelServiceType.Text = "Ca&ncel";
            this.btnCancelServiceType.UseVisualStyleBackColor = false;
            this.btnCancelServiceType.Click += new System.EventHandler(this.btnCancelServiceType_Click);
            // 
            // btnNextServiceType
            // 
            this.btnNextServiceType.BackColor = System.Drawing.Color.MistyRose;
            this.btnNextServiceType.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnNextServiceType.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnNextServiceType.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNextServiceType.ForeColor = System.Drawing.Color.Brown;
            this.btnNextServiceType.Location = new System.Drawing.Point(261, 340);
            this.btnNextServiceType.Name = "btnNextServiceType";
            this.btnNextServiceType.Size = new System.Drawing.Size(78, 29);
            this.btnNextServiceType.TabIndex = 20;
            this.btnNextServiceType.Text = "Ne&xt";
            this.btnNextServiceType.UseVisualStyleBackColor = false;
            this.btnNextServiceType.Click += new System.EventHandler(this.btnNextServiceType_Click);
            // 
            // pnlCheckingSystem
            // 
            this.pnlCheckingSystem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlCheckingSystem.Controls.Add(this.btnPreviousCheckSystem);
            this.pnlCheckingSystem.Controls.Add(this.btnCancelCheckSystem);
            this.pnlCheckingSystem.Controls.Add(this.btnNextCheckSystem);
            this.pnlCheckingSystem.Controls.Add(this.groupBox2);
            this.pnlCheckingSystem.Location = new System.Drawing.Point(0, 0);
            this.pnlCheckingSystem.Name = "pnlCheckingSystem";
            this.pnlCheckingSystem.Size = new System.Drawing.Size(706, 388);
            this.pnlCheckingSystem.TabIndex = 20;
            this.pnlCheckingSystem.Visible = false;
            // 
            // btnPreviousCheckSystem
            // 
            this.btnPreviousCheckSystem.BackColor = System.Drawing.Color.MistyRose;
            this.btnPreviousCheckSystem.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnPreviousCheckSystem.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPreviousCheckSystem.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPreviousCheckSystem.ForeColor = System.Drawing.Color.Brown;
            this.btnPreviousCheckSystem.Location = new System.Drawing.Point(182, 351);
            this.btnPreviousCheckSystem.Name = "btnPreviousCheckSystem";
            this.btnPreviousCheckSystem.Size = new System.Drawing.Size(138, 29);
            this.btnPreviousCheckSystem.TabIndex = 22;
            this.btnPreviousCheckSystem.Text = "Pre&vious";
            this.btnPreviousCheckSystem.UseVisualStyleBackColor = false;
            this.btnPreviousCheckSystem.Click += new System.EventHandler(this.btnPreviousCheckSystem_Click);
            // 
            // btnCancelCheckSystem
            // 
            this.btnCancelCheckSystem.BackColor = System.Drawing.Color.MistyRose;
            this.btnCancelCheckSystem.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnCancelCheckSystem.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancelCheckSystem.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelCheckSystem.ForeColor = System.Drawing.Color.Brown;
            this.btnCancelCheckSystem.Location = new System.Drawing.Point(444, 351);
            this.btnCancelCheckSystem.Name = "btnCancelCheckSystem";
            this.btnCancelCheckSystem.Size = new System.Drawing.Size(78, 29);
            this.btnCancelCheckSystem.TabIndex = 21;
            this.btnCancelCheckSystem.Text = "Ca&ncel";
            this.btnCancelCheckSystem.UseVisualStyleBackColor = false;
            this.btnCancelCheckSystem.Click += new System.EventHandler(this.btnCancelCheckSystem_Click);
            // 
            // btnNextCheckSystem
            // 
            this.btnNextCheckSystem.BackColor = System.Drawing.Color.MistyRose;
            this.btnNextCheckSystem.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnNextCheckSystem.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnNextCheckSystem.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNextCheckSystem.ForeColor = System.Drawing.Color.Brown;
            this.btnNextCheckSystem.Location = new System.Drawing.Point(343, 351);
            this.btnNextCheckSystem.Name = "btnNextCheckSystem";
            this.btnNextCheckSystem.Size = new System.Drawing.Size(78, 29);
            this.btnNextCheckSystem.TabIndex = 20;
            this.btnNextCheckSystem.Text = "Sta&rt";
            this.btnNextCheckSystem.UseVisualStyleBackColor = false;
            this.btnNextCheckSystem.Click += new System.EventHandler(this.btnNextCheckSystem_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox2.Controls.Add(this.txtCheckingSystem);
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox2.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.groupBox2.Location = new System.Drawing.Point(4, 2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(697, 345);
            this.groupBox2.TabIndex = 16;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Checking System Configuration";
            // 
            // txtCheckingSystem
            // 
            this.txtCheckingSystem.Location = new System.Drawing.Point(6, 26);
            this.txtCheckingSystem.Name = "txtCheckingSystem";
            this.txtCheckingSystem.Size = new System.Drawing.Size(684, 314);
            this.txtCheckingSystem.TabIndex = 2;
            this.txtCheckingSystem.Text = "";
            // 
            // pnlInstallSql
            // 
            this.pnlInstallSql.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlInstallSql.Controls.Add(this.btnRestoreSqlDB);
            this.pnlInstallSql.Controls.Add(this.btnPreviousInstalSql);
            this.pnlInstallSql.Controls.Add(this.btnCancelInstalSql);
            this.pnlInstallSql.Controls.Add(this.btnNextInstalSql);
            this.pnlInstallSql.Controls.Add(this.groupBox4);
            this.pnlInstallSql.Location = new System.Drawing.Point(0, 1);
            this.pnlInstallSql.Name = "pnlInstallSql";
            this.pnlInstallSql.Size = new System.Drawing.Size(706, 387);
            this.pnlInstallSql.TabIndex = 21;
            this.pnlInstallSql.Visible = false;
            // 
            // btnRestoreSqlDB
            // 
            this.btnRestoreSqlDB.BackColor = System.Drawing.Color.MistyRose;
            this.btnRestoreSqlDB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnRestoreSqlDB.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnRestoreSqlDB.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRestoreSqlDB.ForeColor = System.Drawing.Color.Brown;
            this.btnRestoreSqlDB.Location = new System.Drawing.Point(291, 350);
            this.btnRestoreSqlDB.Name = "btnRestoreSqlDB";
            this.btnRestoreSqlDB.Size = new System.Drawing.Size(199, 29);
            this.btnRestoreSqlDB.TabIndex = 23;
            this.btnRestoreSqlDB.Text = "Restore Sql2008R2";
            this.btnRestoreSqlDB.UseVisualStyleBackColor = false;
            this.btnRestoreSqlDB.Click += new System.EventHandler(this.btnRestoreSqlDB_Click);
            // 
            // btnPreviousInstalSql
            // 
            this.btnPreviousInstalSql.BackColor = System.Drawing.Color.MistyRose;
            this.btnPreviousInstalSql.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnPreviousInstalSql.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPreviousInstalSql.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPreviousInstalSql.ForeColor = System.Drawing.Color.Brown;
            this.btnPreviousInstalSql.Location = new System.Drawing.Point(65, 350);
            this.btnPreviousInstalSql.Name = "btnPreviousInstalSql";
            this.btnPreviousInstalSql.Size = new System.Drawing.Size(130, 29);
            this.btnPreviousInstalSql.TabIndex = 22;
            this.btnPreviousInstalSql.Text = "Pre&vious";
            this.btnPreviousInstalSql.UseVisualStyleBackColor = false;
            this.btnPreviousInstalSql.Click += new System.EventHandler(this.btnPreviousInstalSql_Click);
            // 
            // btnCancelInstalSql
            // 
            this.btnCancelInstalSql.BackColor = System.Drawing.Color.MistyRose;
            this.btnCancelInstalSql.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnCancelInstalSql.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancelInstalSql.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelInstalSql.ForeColor = System.Drawing.Color.Brown;
            this.btnCancelInstalSql.Location = new System.Drawing.Point(499, 350);
            this.btnCancelInstalSql.Name = "btnCancelInstalSql";
            this.btnCancelInstalSql.Size = new System.Drawing.Size(78, 29);
            this.btnCancelInstalSql.TabIndex = 21;
            this.btnCancelInstalSql.Text = "Ca&ncel";
            this.btnCancelInstalSql.UseVisualStyleBackColor = false;
            this.btnCancelInstalSql.Click += new System.EventHandler(this.btnCancelInstalSql_Click);
            // 
            // btnNextInstalSql
            // 
            this.btnNextInstalSql.BackColor = System.Drawing.Color.MistyRose;
            this.btnNextInstalSql.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnNextInstalSql.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnNextInstalSql.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNextInstalSql.ForeColor = System.Drawing.Color.Brown;
            this.btnNextInstalSql.Location = new System.Drawing.Point(204, 350);
            this.btnNextInstalSql.Name = "btnNextInstalSql";
            this.btnNextInstalSql.Size = new System.Drawing.Size(78, 29);
            this.btnNextInstalSql.TabIndex = 20;
            this.btnNextInstalSql.Text = "Start";
            this.btnNextInstalSql.UseVisualStyleBackColor = false;
            this.btnNextInstalSql.Click += new System.EventHandler(this.btnNextInstalSql_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox4.Controls.Add(this.txtInstalSql);
            this.groupBox4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox4.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.groupBox4.Location = new System.Drawing.Point(3, 2);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(698, 341);
            this.groupBox4.TabIndex = 16;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Install Sql Express Edition";
            // 
            // txtInstalSql
            // 
            this.txtInstalSql.Location = new System.Drawing.Point(4, 26);
            this.txtInstalSql.Name = "txtInstalSql";
            this.txtInstalSql.Size = new System.Drawing.Size(689, 310);
            this.txtInstalSql.TabIndex = 2;
            this.txtInstalSql.Text = "";
            // 
            // pnlInstallPos
            // 
            this.pnlInstallPos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlInstallPos.Controls.Add(this.richTextBox1);
            this.pnlInstallPos.Controls.Add(this.btnPreviousInstallPos);
            this.pnlInstallPos.Controls.Add(this.btnCancelInstallPos);
            this.pnlInstallPos.Controls.Add(this.btnFinishInstallPos);
            this.pnlInstallPos.Controls.Add(this.groupBox5);
            this.pnlInstallPos.Location = new System.Drawing.Point(0, 0);
            this.pnlInstallPos.Name = "pnlInstallPos";
            this.pnlInstallPos.Size = new System.Drawing.Size(706, 388);
            this.pnlInstallPos.TabIndex = 22;
            this.pnlInstallPos.Visible = false;
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new System.Drawing.Point(493, 350);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(119, 25);
            this.richTextBox1.TabIndex = 1;
            this.richTextBox1.Text = "";
            this.richTextBox1.Visible = false;
            // 
            // btnPreviousInstallPos
            // 
            this.btnPreviousInstallPos.BackColor = System.Drawing.Color.MistyRose;
            this.btnPreviousInstallPos.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnPreviousInstallPos.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPreviousInstallPos.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPreviousInstallPos.ForeColor = System.Drawing.Color.Brown;
            this.btnPreviousInstallPos.Location = new System.Drawing.Point(92, 348);
            this.btnPreviousInstallPos.Name = "btnPreviousInstallPos";
            this.btnPreviousInstallPos.Size = new System.Drawing.Size(138, 29);
            this.btnPreviousInstallPos.TabIndex = 22;
            this.btnPreviousInstallPos.Text = "Pre&vious";
            this.btnPreviousInstallPos.UseVisualStyleBackColor = false;
            this.btnPreviousInstallPos.Click += new System.EventHandler(this.btnPreviousInstallPos_Click);
            // 
            // btnCancelInstallPos
            // 
            this.btnCancelInstallPos.BackColor = System.Drawing.Color.MistyRose;
            this.btnCancelInstallPos.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnCancelInstallPos.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancelInstallPos.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelInstallPos.ForeColor = System.Drawing.Color.Brown;
            this.btnCancelInstallPos.Location = new System.Drawing.Point(385, 348);
            this.btnCancelInstallPos.Name = "btnCancelInstallPos";
            this.btnCancelInstallPos.Size = new System.Drawing.Size(78, 29);
            this.btnCancelInstallPos.TabIndex = 21;
            this.btnCancelInstallPos.Text = "Close";
            this.btnCancelInstallPos.UseVisualStyleBackColor = false;
            this.btnCancelInstallPos.Click += new System.EventHandler(this.btnCancelInstallPos_Click);
            // 
            // btnFinishInstallPos
            // 
            this.btnFinishInstallPos.BackColor = System.Drawing.Color.MistyRose;
            this.btnFinishInstallPos.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnFinishInstallPos.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnFinishInstallPos.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFinishInstallPos.ForeColor = System.Drawing.Color.Brown;
            this.btnFinishInstallPos.Location = new System.Drawing.Point(260, 348);
            this.btnFinishInstallPos.Name = "btnFinishInstallPos";
            this.btnFinishInstallPos.Size = new System.Drawing.Size(95, 29);
            this.btnFinishInstallPos.TabIndex = 20;
            this.btnFinishInstallPos.Text = "Start";
            this.btnFinishInstallPos.UseVisualStyleBackColor = false;
            this.btnFinishInstallPos.Click += new System.EventHandler(this.btnFinishInstallPos_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox5.Controls.Add(this.txtInstallPOS);
            this.groupBox5.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox5.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox5.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.groupBox5.Location = new System.Drawing.Point(3, 1);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(697, 341);
            this.groupBox5.TabIndex = 16;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Installing DravidorPOS Application";
            // 
            // txtInstallPOS
            // 
            this.txtInstallPOS.Location = new System.Drawing.Point(5, 26);
            this.txtInstallPOS.Name = "txtInstallPOS";
            this.txtInstallPOS.Size = new System.Drawing.Size(688, 310);
            this.txtInstallPOS.TabIndex = 2;
            this.txtInstallPOS.Text = "";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Image = global::Application_Installer.Properties.Resources.DravidorWH;
            this.pictureBox1.Location = new System.Drawing.Point(3, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(711, 78);
            this.pictureBox1.TabIndex = 17;
            this.pictureBox1.TabStop = false;
            // 
            // frmeMedzWH
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ClientSize = new System.Drawing.Size(717, 501);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmeMedzWH";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DravidorPOS Installer 1.0";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlTermCondition.ResumeLayout(false);
            this.pnlTermCondition.PerformLayout();
            this.pnlServiceType.ResumeLayout(false);
            this.pnlCheckingSystem.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.pnlInstallSql.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.pnlInstallPos.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

       
    }
}
