/*
 * Drives a five-page installer wizard on one borderless form: terms, service options, prerequisite
 * check, SQL Server setup with database restore, and finally desktop shortcuts and program launch.
 * Each page is a panel stacked over the others. Navigation hides them all through
 * VisibilityOfPannel and then shows one, and a page's main button does its work while its text is
 * "Start" and moves on once the text becomes "Next". Earlier pages leave results in fields for
 * later ones: the install drive from the check step, the server, catalog and credentials from
 * instance lookups or the credentials dialog, and the backup path and logical name that
 * DatabaseInstallation restores. Program files and the encrypted connection-string configs are
 * written only from DatabaseInstallation, after the database has been created and before the
 * restore runs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.IO;
using System.Management;
using System.Reflection;
using System.Windows.Forms;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Data.SqlClient;
using System.Text;
using IWshRuntimeLibrary;

namespace Application_Installer
{
    /// <summary>
    /// Every wizard page is a panel of the same size at the same spot inside panel1, so the visible
    /// panel brought to front is the page the user sees. The shared progress bar and its label sit
    /// below them in panel1.
    /// </summary>
    public class frmeRetail : System.Windows.Forms.Form
    {
        #region "Decleration"
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox chkSql;
        private System.Windows.Forms.CheckBox chkService;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnlTermCondition;
        private System.Windows.Forms.Button btnTermNext;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button btnTermCancel;
        private System.Windows.Forms.Panel pnlServiceType;
        private System.Windows.Forms.Panel pnlCheckingSystem;
        private System.Windows.Forms.Button btnCancelCheckSystem;
        private System.Windows.Forms.Button btnNextCheckSystem;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RichTextBox txtCheckingSystem;
        private System.Windows.Forms.Button btnCancelServiceType;
        private System.Windows.Forms.Button btnNextServiceType;
        private System.Windows.Forms.Button btnPreviousCheckSystem;
        private System.Windows.Forms.Panel pnlInstallSql;
        private System.Windows.Forms.Button btnPreviousInstalSql;
        private System.Windows.Forms.Button btnCancelInstalSql;
        private System.Windows.Forms.Button btnNextInstalSql;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RichTextBox txtInstalSql;
        private System.Windows.Forms.Panel pnlInstallPos;
        private System.Windows.Forms.Button btnPreviousInstallPos;
        private System.Windows.Forms.Button btnCancelInstallPos;
        private System.Windows.Forms.Button btnFinishInstallPos;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.RichTextBox txtInstallPOS;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Button btnRestoreSqlDB;
        private Button button1;
            
        /// <summary>
        /// Filled by the system check from IntPtr.Size of this installer process: 8 bytes gives 64
        /// and any other size gives 32. It only decides which Crystal runtime package runs.
        /// </summary>
        private int oSVersion = 0;
        /// <summary>
        /// Set by the system check's Start step to a drive root ending in a backslash, such as
        /// "E:\". ProgramFiles, the restore paths in DatabaseInstallation and the desktop shortcuts
        /// all append folders to it, so it must be set before the SQL page does its work.
        /// </summary>
        private string installtionDrive = "";
        private string currentDir = "";
        /// <summary>
        /// True only when the last framework subkey parses to 3.5 or more. Any read or parse
        /// failure leaves it false, which starts the bundled framework setup.
        /// </summary>
        bool IsNetFrameworkIstalled = false;
        bool IsCrystalRuntimeInstalled = false;
        /// <summary>
        /// Written by ShowMyDialogBox and true when all three credential fields were filled. The
        /// credential loops in CreateAndRestoreSql2008R2DataBase and
        /// ExecuteQueryAndCreateDatabaseForOtherSql stop on false, and the restore runs only while
        /// it is true.
        /// </summary>
        bool isPreviousTaskValid = false;
        /// <summary>
        /// True when a 2008 R2 server answered the version query, or after a database was created
        /// on another version. Together with isSQl2008R2Installed it selects the restore-only
        /// branch on the SQL page.
        /// </summary>
        bool isSqlReady = false;
        bool isSqlInstalledSuccessfully = false;
        bool isDatabaseRestored = false;

        /// <summary>
        /// serverName and databaseName start at "(local)" and "Master". Once GetLocalInstanceName
        /// finds a server, they are replaced by the instance name SQL Server reports and by
        /// DravidoreRetail. DatabasePassword is also the value the credentials dialog is prefilled
        /// with.
        /// </summary>
        string serverName = "(local)";
        string databaseName = "Master";
        /// <summary>
        /// Replaced by the LogicalName in the first row that RESTORE FILELISTONLY returns for the
        /// bundled backup. DatabaseInstallation uses it as the data-file MOVE source and appends
        /// "_log" for the log file, so a logical name "RetailData" expects a log named
        /// "RetailData_log".
        /// </summary>
        string BackupdatabaseName = "Master";// database name in backup file
        /// <summary>
        /// The login in every SQL-authentication connection string. It stays "sa" unless the
        /// credentials dialog returns another user name.
        /// </summary>
        string databaseUserName = "sa";
        /// <summary>
        /// Read once from the eRetailSaPassword app setting. The same value becomes the sa password
        /// of a fresh SQL Server setup (/SAPWD), the password in built connection strings, and the
        /// dialog's prefilled password until the user types another.
        /// </summary>
        string DatabasePassword = System.Configuration.ConfigurationManager.AppSettings["eRetailSaPassword"];
        /// <summary>
        /// Stays empty until InstallSql2008R2 or ExecuteQueryAndCreateDatabaseForOtherSql has
        /// opened a server and created the database. CreateAndRestoreSql2008R2DataBase falls back
        /// to it when its instance lookup returns empty, and while it is still empty, ExecuteQuery
        /// and GetDataTable swap it for a Windows-authentication string.
        /// </summary>
        string databaseConnString = "";

        /// <summary>
        /// Set when ProductVersion starts with "9.00" or "10.00". It makes the SQL page offer a new
        /// install or a script run, makes ExecuteQueryAndCreateDatabaseForOtherSql call
        /// Execute2005Files, and keeps the finish page from starting the installed programs.
        /// </summary>
        bool isSQl2005Installed = false;
        /// <summary>
        /// Set when ProductVersion starts with "10.5", for example "10.50.1600.1". With isSqlReady
        /// it sends the SQL page straight to the credentials dialog and restore, without
        /// installing.
        /// </summary>
        bool isSQl2008R2Installed = false;
        /// <summary>
        /// Full path of the first file found in the bundled Database folder.
        /// CreateAndRestoreSql2008R2DataBase stores it and DatabaseInstallation reads it as the
        /// RESTORE source, so that method must run before DatabaseInstallation.
        /// </summary>
        string bkpname = "";
        DataTable dtServerInstance = new DataTable();
        /// <summary>
        /// Designer container, released by Dispose together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion
        public frmeRetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs on the form's Load event. Every panel is hidden first, then the terms page alone is
        /// shown and given focus.
        /// </summary>
        private void frmMain_Load(object sender, System.EventArgs e)
        {
            VisibilityOfPannel();
            pnlTermCondition.Visible = true;
            pnlTermCondition.BringToFront();
            pnlTermCondition.Focus();
        }
        /// <summary>
        /// ProgressBar keeps its default range of 0 to 100 here, so the values passed (10, 20, 30,
        /// 40, 50, 70 and 100) fit, while a value outside the range throws
        /// ArgumentOutOfRangeException. The label then reads like "40 %", replacing the designer's
        /// "0% Completed".
        /// </summary>
        public void updateprogressbar(int Progressvalue)
        {
            progressBar1.Value = Progressvalue;
            label1.Text = progressBar1.Value.ToString() + " %";
        }
        /// <summary>
        /// Returns true as soon as a management tool has been started with the first bundled
        /// script, without waiting for the tool to finish. It returns false when the older-server
        /// flag is off, when the DBStruct folder is missing or empty, or when starting the tool
        /// throws. The tool receives the server name after -S, then the -E switch, then the quoted
        /// script path.
        /// </summary>
        private bool Execute2005Files(string connString, string servername)
        {
            if (isSQl2005Installed)
            {
                if (Directory.Exists(Directory.GetCurrentDirectory().ToString() + "\\Applications\\SoftbizeRetail\\Database\\DBStruct"))
                {
                    try
                    {
                        string[] files = Directory.GetFiles(Directory.GetCurrentDirectory().ToString() + "\\Applications\\SoftbizeRetail\\Database\\DBStruct", "*.*");
                        if (files != null && files.Length > 0)
                        {
                            // The return inside the loop means only the first nonempty path that
                            // GetFiles reports is used, and any further files in DBStruct are
                            // ignored.
                            foreach (string filepath in files)
                            {
                                if (filepath != "")
                                {
                                    try
                                    {
                                        ApplicationLog(txtInstalSql, filepath + " and " + servername);
                                        // Process.Start throws when the executable cannot be
                                        // found, which sends control to the catch below to try the
                                        // other executable name.
                                        System.Diagnostics.Process.Start("ssmsee.exe", "-S \"" + servername + "\" -E \"" + filepath + "\"");
                                        return true;
                                    }
                                    catch (Exception ex)
                                    {
                                        ApplicationLog(txtInstalSql, ex.Message);
                                        // If this second start also throws, the exception leaves
                                        // this catch and reaches the outer catch, which logs it
                                        // and returns false. If the second start succeeds, the
                                        // method still returns false.
                                        System.Diagnostics.Process.Start("ssms.exe", "-S \"" + servername + "\" -E \"" + filepath + "\"");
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
        /// Asks SQL Server for SERVERPROPERTY('ServerName') over the Windows-authentication
        /// connection that ReturnConnString picks, so the dialog's credentials play no part. A
        /// default instance reports the machine name, a named one "MACHINE\INSTANCE". Any failure
        /// is logged to the SQL page with "catchgetlocal" appended and returns "", which every
        /// caller treats as no server found.
        /// </summary>
        private string GetLocalInstanceName()
        {

            try
            {
                string servername = "";
                DataTable dt = GetDataTable("SELECT SERVERPROPERTY('ServerName') as 'SERVERNAME'", "");
                // A result with no rows also yields "".
                if (dt.Rows.Count > 0)
                {
                    servername = dt.Rows[0]["SERVERNAME"].ToString();
                }
                return servername;
            }
            catch (Exception Ex)
            {
                ApplicationLog(txtInstalSql, Ex.Message + "catchgetlocal");
                return "";
            }
        }
        /// <summary>
        /// Picks the root of the second fixed drive in the order DriveInfo.GetDrives reports them,
        /// or C:\ when there is only one. Example: C: fixed, D: optical and E: fixed gives "E:\".
        /// The result keeps its trailing backslash, which callers rely on when appending
        /// "DravidorSolutions".
        /// </summary>
        private string GetinstalltionDirectory()
        {
            int numberofFixedDrive = 0;
            string installingDrive = "C:\\";
            DriveInfo[] obDrives = DriveInfo.GetDrives();
            foreach (DriveInfo obList in obDrives)
            {
                // DriveType is compared by its enum name, so only Fixed drives are counted and
                // removable, network, optical and RAM drives are passed over.
                if (obList.DriveType.ToString() == "Fixed")
                {
                    numberofFixedDrive += 1;
                    // The first fixed drive only raises the count, and the loop stops at the
                    // second one. With fixed drives C:, D: and E:, the result is "D:\".
                    if (numberofFixedDrive > 1)
                    {
                        installingDrive = obList.Name.ToString();
                        break;
                    }
                }
            }
            // This message goes to the last page's box even though the call comes from the
            // system-check step, and the hidden combined log also gets it.
            ApplicationLog(txtInstallPOS, "Installtion Drive : " + installingDrive);
            return installingDrive;
        }
        /// <summary>
        /// True only when the folder exists and directly holds at least one file. Files in
        /// subfolders do not count, so a folder holding only a version subfolder gives false. A
        /// missing folder or any access error also gives false rather than throwing.
        /// </summary>
        private Boolean FileExistsAtDirectory(string Path)
        {
            try
            {
                System.IO.DirectoryInfo obInfo = new System.IO.DirectoryInfo(Path);
                if (obInfo.Exists)
                {
                    System.IO.FileInfo[] obCheck = obInfo.GetFiles();
                    if (obCheck.Length == 0)
                    {
                        return false;
                    }
                    else return true;
                }
                else return false;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Lays out the installation tree under the chosen drive. Support and DravidorPOSConnect
        /// are copied only when their target folder does not exist yet, so a rerun leaves those
        /// files as they are. The eRetail application folders are copied on every run with
        /// overwrite, which also resets eRetail.exe.config before its placeholder is filled again.
        /// </summary>
        private void ProgramFiles(string installtionDrive)
        {
            // Reused for each copy below. After a versioned copy, targetPath is also the folder
            // where the config file is read and written.
            string sourcePath = "";
            string targetPath = "";

            #region "Dravidor Programs Module"

            if (!Directory.Exists(installtionDrive + "DravidorSolutions"))
            {
                Directory.CreateDirectory(installtionDrive + "DravidorSolutions");
            }

            if (!Directory.Exists(installtionDrive + "DravidorSolutions\\Support"))
            {
                Directory.CreateDirectory(installtionDrive + "DravidorSolutions\\Support");
                if (FileExistsAtDirectory(Directory.GetCurrentDirectory().ToString() + "\\Applications\\Support"))
                {
                    sourcePath = Directory.GetCurrentDirectory().ToString() + "\\Applications\\Support";
                    targetPath = installtionDrive + "DravidorSolutions\\Support";
                    CopyFiles(sourcePath, targetPath);
                }
            }
            // This folder is the target of the BACKUP DATABASE step in DatabaseInstallation, so it
            // must exist before that query runs.
            if (!Directory.Exists(installtionDrive + "DravidorSolutions\\Backup"))
            {
                Directory.CreateDirectory(installtionDrive + "DravidorSolutions\\Backup");
            }
            // When the connect-service box on the service page is cleared, none of that service's
            // files or config are written.
            if (chkService.Checked)
            {
                if (!Directory.Exists(installtionDrive + "DravidorSolutions\\DravidorPOSConnect"))
                {
                    Directory.CreateDirectory(installtionDrive + "DravidorSolutions\\DravidorPOSConnect");
                    if (FileExistsAtDirectory(Directory.GetCurrentDirectory().ToString() + "\\Applications\\DravidorPOSConnect"))
                    {
                        sourcePath = Directory.GetCurrentDirectory().ToString() + "\\Applications\\DravidorPOSConnect";
                        targetPath = installtionDrive + "DravidorSolutions\\DravidorPOSConnect";
                        CopyFiles(sourcePath, targetPath);
                    }
                }
                // The versioned folder is handled separately because CopyFiles copies only the top
                // level of a folder. If the folder already exists, both the copy and the config
                // write below are skipped, so the config keeps the connection string from the
                // earlier run.
                if (!Directory.Exists(installtionDrive + "DravidorSolutions\\DravidorPOSConnect\\1.0.1.24"))
                {
                    Directory.CreateDirectory(installtionDrive + "DravidorSolutions\\DravidorPOSConnect\\1.0.1.24");
                    if (FileExistsAtDirectory(Directory.GetCurrentDirectory().ToString() + "\\Applications\\DravidorPOSConnect\\1.0.1.24"))
                    {
                        sourcePath = Directory.GetCurrentDirectory().ToString() + "\\Applications\\DravidorPOSConnect\\1.0.1.24";
                        targetPath = installtionDrive + "DravidorSolutions\\DravidorPOSConnect\\1.0.1.24";
                        CopyFiles(sourcePath, targetPath);

                        // The lookup runs before the string is built so the config names the
                        // instance SQL Server reports and the DravidoreRetail database. When the
                        // lookup fails, the current serverName and databaseName are written
                        // instead.
                        string lclServerName = GetLocalInstanceName();
                        if (lclServerName != "")
                        {
                            serverName = lclServerName;
                            databaseName = "DravidoreRetail";
                        }
                        // The copied config must exist and contain the #DravidorPOSCon#
                        // placeholder. A missing file throws FileNotFoundException to the caller,
                        // and a missing placeholder leaves the file unchanged.
                        string strreadconfig = File.ReadAllText(targetPath + "\\DravidorPOSConnect.exe.config");
                        // EncodePassword encrypts the whole connection string, not just the
                        // password, and the file receives one Base64 value. If no lookup has
                        // succeeded and the dialog has not changed the fields, the string is built
                        // from "(local)", "Master", "sa" and the configured password.
                        strreadconfig = strreadconfig.Replace("#DravidorPOSCon#", EncodePassword("Data Source=" + serverName + ";Initial Catalog=" + databaseName + ";user=" + databaseUserName + ";password=" + DatabasePassword + ";"));
                        File.WriteAllText(targetPath + "\\DravidorPOSConnect.exe.config", strreadconfig);
                    }
                }
            }
            if (!Directory.Exists(installtionDrive + "DravidorSolutions\\SoftbizeRetail\\Application"))
            {
                Directory.CreateDirectory(installtionDrive + "DravidorSolutions\\SoftbizeRetail\\Application");
            }
            // Runs on every run and copies only top-level files. The versioned subfolder is copied
            // separately below.
            if (FileExistsAtDirectory(Directory.GetCurrentDirectory().ToString() + "\\Applications\\SoftbizeRetail\\Application"))
            {
                sourcePath = Directory.GetCurrentDirectory().ToString() + "\\Applications\\SoftbizeRetail\\Application";
                targetPath = installtionDrive + "DravidorSolutions\\SoftbizeRetail\\Application";
                CopyFiles(sourcePath, targetPath);
            }

            if (!Directory.Exists(installtionDrive + "DravidorSolutions\\SoftbizeRetail\\Application\\1.0.1.12"))
            {
                Directory.CreateDirectory(installtionDrive + "DravidorSolutions\\SoftbizeRetail\\Application\\1.0.1.12");
            }
            // Runs on every run whenever the bundled versioned folder has files, so this config is
            // rewritten each time from the freshly copied file.
            if (FileExistsAtDirectory(Directory.GetCurrentDirectory().ToString() + "\\Applications\\SoftbizeRetail\\Application\\1.0.1.12"))
            {
                sourcePath = Directory.GetCurrentDirectory().ToString() + "\\Applications\\SoftbizeRetail\\Application\\1.0.1.12";
                targetPath = installtionDrive + "DravidorSolutions\\SoftbizeRetail\\Application\\1.0.1.12";
                CopyFiles(sourcePath, targetPath);

                // The same lookup as for the service config. A found instance also switches
                // databaseName to the retail database for every later connection string.
                string lclServerName = GetLocalInstanceName();
                if (lclServerName != "")
                {
                    serverName = lclServerName;
                    databaseName = "DravidoreRetail";
                }
                // A missing eRetail.exe.config throws FileNotFoundException out of ProgramFiles.
                // DatabaseInstallation catches it, logs a failed restore and never runs the
                // restore.
                string strreadconfig = File.ReadAllText(targetPath + "\\eRetail.exe.config");
                strreadconfig = strreadconfig.Replace("#DravidorPOSCon#", EncodePassword("Data Source=" + serverName + ";Initial Catalog=" + databaseName + ";user=" + databaseUserName + ";password=" + DatabasePassword + ";"));
                File.WriteAllText(targetPath + "\\eRetail.exe.config", strreadconfig);
            }

            // This folder is the MOVE target of the restored data and log files, and it must exist
            // before the RESTORE runs.
            if (!Directory.Exists(installtionDrive + "DravidorSolutions\\SoftbizeRetail\\Database")) Directory.CreateDirectory(installtionDrive + "DravidorSolutions\\SoftbizeRetail\\Database");
            ApplicationLog(txtInstallPOS, "Application Directory Created & Files Copied Sucessfully !");

            #endregion
        }
        /// <summary>
        /// Copies only the files directly inside sourcePath, overwriting files with the same name.
        /// Subfolders are not walked, and targetPath must already exist. Each destination is built
        /// by replacing sourcePath inside the full path: with sourcePath "X:\setup\Support" and
        /// targetPath "E:\Apps\Support", "X:\setup\Support\a.dll" becomes "E:\Apps\Support\a.dll".
        /// </summary>
        private void CopyFiles(string sourcePath, string targetPath)
        {
            foreach (string newPath in Directory.GetFiles(sourcePath))
            {
                System.IO.File.Copy(newPath, newPath.Replace(sourcePath, targetPath), true);
            }
        }
        /// <summary>
        /// Shows the modal credentials dialog, prefilled with the instance name from
        /// GetLocalInstanceName and the current password. The dialog's result is never read. If
        /// server, user and password are all nonblank after it closes, the trimmed values replace
        /// serverName, databaseUserName and DatabasePassword and isPreviousTaskValid becomes true.
        /// Otherwise nothing is stored and the flag becomes false, which ends the callers' retry
        /// loops.
        /// </summary>
        public void ShowMyDialogBox()
        {
            Cursor.Current = Cursors.Arrow;
            Form2 testDialog = new Form2();
            string lclServerName = GetLocalInstanceName();
            testDialog.txtServerName.Text = lclServerName;
            testDialog.txtPassword.Text = DatabasePassword;
            testDialog.ShowDialog();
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
            // The field values are read before Dispose, which releases the dialog's controls.
            testDialog.Dispose();
        }

        /// <summary>
        /// Starts the program and keeps this handler waiting until the process exits, polling every
        /// 250 ms. True means only that the process started and exited, whatever its exit code.
        /// False means starting it threw, for example because the file is missing, and the error is
        /// logged to the given box.
        /// </summary>
        private bool InstallApplication(string filePath, string applicationArguments, System.Windows.Forms.RichTextBox txt)
        {
            try
            {
                Process obPrc = System.Diagnostics.Process.Start(filePath, applicationArguments);
                while (!obPrc.HasExited)
                {
                    // DoEvents keeps the window painting, and because it also processes clicks,
                    // buttons on the page can be pressed while a setup is still running.
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(250);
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
        /// Picks a Windows-authentication connection string by trying to open it, first the named
        /// instance SQLEXPRESS and then the default instance. The first one that opens is returned.
        /// If both fail, the default-instance string is still returned, and callers then fail on
        /// their own Open.
        /// </summary>
        private string ReturnConnString(string query)
        {
            string strConnection = @"Data Source=(local)\SQLEXPRESS;Integrated Security=True;";
            try
            {
                SqlConnection conn = new SqlConnection(strConnection);
                SqlCommand command = new SqlCommand(query, conn);
                command.CommandTimeout = 500;
                try
                {
                    conn.Open();
                    return strConnection;
                }
                catch
                {
                    // Reached when the SQLEXPRESS instance is missing or refuses the login. The
                    // two strings differ only in the instance part.
                    strConnection = @"Data Source=(local);Integrated Security=True;";
                    conn = new SqlConnection(strConnection);
                    command = new SqlCommand(query, conn);
                    command.CommandTimeout = 500;
                    try
                    {
                        conn.Open();
                        return strConnection;
                    }
                    catch { }
                }
                finally
                {
                    // Closes whichever connection conn refers to at that point, which is the
                    // second one when the fallback ran.
                    conn.Close();
                }
                return strConnection;
            }
            catch
            {
                return strConnection;
            }
        }
        /// <summary>
        /// Runs a non-query batch and reports the outcome as a bool. Open and execution errors are
        /// logged to the SQL page and return false instead of throwing. An empty connection string
        /// means the Windows-authentication choice of ReturnConnString.
        /// </summary>
        private Boolean ExecuteQuery(string query, string conString)
        {
            if (conString == "")
            {
                conString = ReturnConnString(query);
            }
            SqlConnection conn = new SqlConnection(conString);
            SqlCommand command = new SqlCommand(query, conn);
            command.CommandTimeout = 500;
            try
            {
                conn.Open();
                command.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                ApplicationLog(txtInstalSql, "Error : " + ex.Message.ToString());
                return false;
            }
            finally
            {
                conn.Close();
            }
        }
        /// <summary>
        /// Unlike ExecuteQuery, errors are rethrown to the caller, so each caller here runs it
        /// inside its own try block. An empty connection string falls back to the
        /// Windows-authentication choice of ReturnConnString.
        /// </summary>
        private DataTable GetDataTable(string query, string conString)
        {
            if (conString == "")
            {
                conString = ReturnConnString(query);
            }
            DataTable dt = new DataTable();
            SqlConnection conn = new SqlConnection(conString);
            SqlCommand command = new SqlCommand(query, conn);
            SqlDataAdapter da = new SqlDataAdapter(command);
            command.CommandTimeout = 500;
            try
            {
                conn.Open();
                // Statements that return no result set, such as the ALTER DATABASE parts of the
                // restore batch, add nothing, so the table holds the rows of the statement that
                // returns them.
                da.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                conn.Close();
            }
        }
        /// <summary>
        /// Appends the message on a new line to the hidden combined log and to the given page's
        /// box. It then pumps messages and sleeps 100 ms so the text appears during long
        /// synchronous steps, which means each call adds at least 100 ms.
        /// </summary>
        private void ApplicationLog(RichTextBox txt, string appLog)
        {
            richTextBox1.Text = richTextBox1.Text + "\r\n" + appLog;
            txt.Text = txt.Text + "\r\n" + appLog;
            Application.DoEvents();
            System.Threading.Thread.Sleep(100);
        }
        /// <summary>
        /// Saves a Windows Script Host shortcut named LinkName on the current user's desktop,
        /// pointing at AppNameWithPath and starting in AppPath. LinkName needs the .lnk extension,
        /// as both callers pass.
        /// </summary>
        private void CreateApplicationShortCut(string LinkName, string AppPath, string AppNameWithPath, string AppDescrition)
        {
            string deskPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            WshShell wshell = new WshShellClass();
            string targetPath = deskPath + "\\" + LinkName;
            IWshShortcut shortcut = (IWshShortcut)wshell.CreateShortcut(targetPath);
            shortcut.Description = AppDescrition;
            shortcut.WorkingDirectory = AppPath;
            shortcut.TargetPath = AppNameWithPath;
            shortcut.Save();
        }
        /// <summary>
        /// Encrypts with Rijndael under its defaults (128-bit blocks, CBC mode, PKCS7 padding) and
        /// returns Base64. Blank or all-space input comes back unchanged, and a null argument
        /// throws on Trim.
        /// </summary>
        public static string EncodePassword(string TextToBeEncrypted)
        {
            //Encrypts the input text                       
            // Get the bytes of the string
            if (TextToBeEncrypted.Trim() == "") return TextToBeEncrypted;
            else
            {
                RijndaelManaged RijndaelCipher = new RijndaelManaged();
                string PassPhrase = "<passphrase>";
                byte[] PlainText = System.Text.Encoding.Unicode.GetBytes(TextToBeEncrypted);
                // The salt is the ASCII text of the pass phrase's length, so a 20-character phrase
                // gives the two bytes "2" and "0".
                byte[] Salt = Encoding.ASCII.GetBytes(PassPhrase.Length.ToString());
                PasswordDeriveBytes SecretKey = new PasswordDeriveBytes(PassPhrase, Salt);
                // The first 32 derived bytes become the 256-bit key and the next 16 bytes the IV.
                // The order and sizes of these two GetBytes calls fix both values, so changing
                // either would produce different bytes and no longer match text encrypted before.
                ICryptoTransform Encryptor = RijndaelCipher.CreateEncryptor(SecretKey.GetBytes(32), SecretKey.GetBytes(16));
                MemoryStream memoryStream = new MemoryStream();
                CryptoStream cryptoStream = new CryptoStream(memoryStream, Encryptor, CryptoStreamMode.Write);
                cryptoStream.Write(PlainText, 0, PlainText.Length);
                // FlushFinalBlock writes the padded last block, so reading the stream before this
                // call would lose the tail of the ciphertext.
                cryptoStream.FlushFinalBlock();
                byte[] CipherBytes = memoryStream.ToArray();
                memoryStream.Close();
                cryptoStream.Close();
                // The output grows in 16-byte blocks. A 40-character input is 80 UTF-16 bytes,
                // which padding takes to 96 bytes, and Base64 turns those into 128 characters.
                string EncryptedData = Convert.ToBase64String(CipherBytes);
                return EncryptedData;
            }
        }

        private void progressBar1_Click(object sender, EventArgs e)
        {

        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {

        }
        private void btnExit_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Dou you want to Exit (Y/N)", "Exit", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                Application.Exit();
            }
        }
        /// <summary>
        /// Each page's Cancel asks first. Answering No leaves the wizard on the same page with its
        /// state untouched.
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
        /// <summary>
        /// The last page's Close button asks the same question.
        /// </summary>
        private void btnCancelInstallPos_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to Exit (Y/N)", "Exit", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                Application.Exit();
            }
        }

        #region "Pannel Events"

        /// <summary>
        /// Hides all five pages. Every navigation calls it before showing one, so only one page is
        /// visible at a time.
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
        /// The terms checkbox is the only gate on this page, and without it focus returns to the
        /// box.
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
        /// Moves on without reading the two options. chkSql is read on the SQL page, and chkService
        /// by ProgramFiles and the finish page.
        /// </summary>
        private void btnNextServiceType_Click(object sender, EventArgs e)
        {
            VisibilityOfPannel();
            pnlCheckingSystem.Visible = true;
            pnlCheckingSystem.BringToFront();
            // The check handler compares this text with "start", and the designer's "Sta&rt"
            // lowercases to "sta&rt", so without this line the first click would only move on.
            // Setting it here also makes the checks run again each time the user comes forward
            // through this page.
            btnNextCheckSystem.Text = "Start";
            btnNextCheckSystem.Focus();
        }
        /// <summary>
        /// One button with two roles, chosen by its text. "Start" runs the checks and then changes
        /// the text to "Next", while any other text moves to the SQL page. An exception out of the
        /// checks sets the text back to "Start" so they can be run again.
        /// </summary>
        private void btnNextCheckSystem_Click(object sender, EventArgs e)
        {
            try
            {
                if (btnNextCheckSystem.Text.ToLower() == "start")
                {
                    ApplicationLog(txtCheckingSystem, "\r\nChecking System Configurations.....\r\n________________________________________________________________________");
                    // installtionDrive is set here and nowhere else, so the later steps depend on
                    // this branch having run.
                    installtionDrive = GetinstalltionDirectory();
                    currentDir = Directory.GetCurrentDirectory();

                    if (IntPtr.Size == 8)
                        oSVersion = 64;
                    else
                        oSVersion = 32;

                    ApplicationLog(txtCheckingSystem, "Operating System : " + oSVersion + " Bit");


                    #region "Checking Net Framework"
                    try
                    {
                        ApplicationLog(txtCheckingSystem, "\r\n________________________________________________________________________\r\nChecking .Net Framework 3.5....\r\n");
                        // Each installed framework has a subkey here, such as "v2.0.50727", "v3.5"
                        // or "v4". A missing key gives null, and GetSubKeyNames on it throws into
                        // the catch, which marks the framework as absent.
                        Microsoft.Win32.RegistryKey obkey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP");
                        string[] subKeyNames = obkey.GetSubKeyNames();
                        if (subKeyNames != null)
                        {
                            string versions = "";
                            // The names are gathered only for the log line, for example
                            // "v2.0.50727,v3.0,v3.5,v4,".
                            foreach (string strRelease in subKeyNames)
                            {
                                try
                                {
                                    if (strRelease.Trim() == "") { continue; }
                                    versions = versions + strRelease + ",";
                                }
                                catch { }
                            }
                            // Only the last name returned is parsed, with its first character
                            // dropped: "v4" gives 4 and "v3.5" gives 3.5, both at least 3.5. A
                            // name that is not a number after that character, or an empty list
                            // (index -1), throws and leaves the flag false, so the bundled setup
                            // runs.
                            double frameworkVersion = System.Convert.ToDouble(subKeyNames[subKeyNames.Length - 1].Remove(0, 1), System.Globalization.CultureInfo.InvariantCulture);

                            ApplicationLog(txtCheckingSystem, ".Net Framework : " + versions + " is Already Exist.");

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
                            // InstallApplication waits for the setup to exit but does not check
                            // its exit code, so the success message means only that the setup ran.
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
                    // Progress reaches 10 whether the framework was found, installed or left for a
                    // manual install.
                    updateprogressbar(10);
                    #endregion


                    #region "Checking Crystal runtime"

                    ApplicationLog(txtCheckingSystem, "\r\n________________________________________________________________________\r\nChecking Crystal Engine for .Net Framework 3.5....\r\n");
                    // Only the two Program Files paths on drive C: are checked, whatever
                    // installtionDrive holds.
                    if (System.IO.Directory.Exists("C:\\Program Files\\Business Objects\\Common\\2.8\\bin"))
                    {
                        IsCrystalRuntimeInstalled = true;
                        ApplicationLog(txtCheckingSystem, "Crystal Engine for .Net Framework 3.5 is already installed...");
                    }
                    else if (System.IO.Directory.Exists("C:\\Program Files (x86)\\Business Objects\\Common\\2.8\\bin"))
                    {
                        IsCrystalRuntimeInstalled = true;
                        ApplicationLog(txtCheckingSystem, "Crystal Engine for .Net Framework 3.5 is already installed...");
                    }
                    if (!IsCrystalRuntimeInstalled)
                    {
                        try
                        {
                            ApplicationLog(txtCheckingSystem, "\r\n________________________________________________________________________\r\nInstalling Crystal Engine for .Net Framework 3.5....\r\n");
                            // The package is chosen from oSVersion, which reflects this process's
                            // bitness.
                            if (oSVersion == 64)
                            {
                                if (InstallApplication(System.IO.Directory.GetCurrentDirectory().ToString() + "\\Applications\\Crystal Report 2008\\CRRedist2008_x64.msi", "/qb", txtCheckingSystem))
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
                                if (InstallApplication(System.IO.Directory.GetCurrentDirectory().ToString() + "\\Applications\\Crystal Report 2008\\CRRedist2008_x86.msi", "/qb", txtCheckingSystem))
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
                    // Set only when every step above finished without an uncaught exception. The
                    // next click then takes the else branch.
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
            catch (Exception Ex)
            {
                btnNextCheckSystem.Text = "Start";
                ApplicationLog(txtCheckingSystem, Ex.Message);
                btnNextCheckSystem.Focus();
                btnNextCheckSystem.Select();
            }
        }
        /// <summary>
        /// Does the SQL work only when the text is "Start" and chkSql is checked; otherwise the
        /// click moves to the last page. ProgramFiles is reached only through the restore, so
        /// skipping this branch also skips copying the program files. The text becomes "Next" only
        /// on success, so a failed run can be repeated with the same button.
        /// </summary>
        private void btnNextInstalSql_Click(object sender, EventArgs e)
        {
            try
            {
                if (btnNextInstalSql.Text.ToLower() == "start" && chkSql.Checked)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    #region "Checking & Installing Sql Server Module"

                    ApplicationLog(txtInstalSql, "Checking Sql server.....\r\n________________________________________________________________________\r\n");


                    #region "Checking Sql server exist or not"
                    try
                    {
                        // The flags are cleared first so a repeated run does not keep a version
                        // detected earlier.
                        isSqlReady = false;
                        isSQl2005Installed = false;
                        isSQl2008R2Installed = false;
                        // Uses Windows authentication through ReturnConnString. If no server
                        // answers, the exception is swallowed below and all three flags stay
                        // false, which leads to the fresh-install branch.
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
                                        // "9.00..." and "10.00..." both set isSQl2005Installed, so
                                        // a server reporting "10.00.5500.0" takes that path, while
                                        // "10.50.1600.1" matches only the 2008 R2 test below.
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


                    Boolean success = false;
                    ApplicationLog(txtInstalSql, "\r\n________________________________________________________________________\r\nInstalling Sql server.....\r\n________________________________________________________________________\r\n");
                    // The branches in order: a 2008 R2 server gets only the credentials dialog and
                    // the restore. An older server is asked whether to install 2008 R2, and if
                    // not, whether to create the database by script. When no server answered, 2008
                    // R2 is installed and restored without a credentials dialog.
                    if (isSqlReady && isSQl2008R2Installed)
                    {
                        success = CreateAndRestoreSql2008R2DataBase(true);
                    }
                    else if (!isSqlReady && isSQl2005Installed)
                    {
                        // Yes runs the bundled setup and then the restore with argument false, so
                        // no credentials dialog is shown.
                        if (MessageBox.Show("Other Sql Server is already installed, would you like to do a new installation of Sql Server 2008 R2 ?", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            if (InstallSql2008R2())
                            {
                                success = CreateAndRestoreSql2008R2DataBase(false);
                            }
                            else { ApplicationLog(txtInstalSql, "Installation of Sql Server 2008R2 Failed.\r\nInstall Sql2008 R2 Manually,and Restore Database manually."); }
                        }
                        else
                        {
                            // No here leaves success false, so only the manual-install message is
                            // logged and the button stays on "Start".
                            if (MessageBox.Show("Would you like to execute sql Query Manually For Creation of database ?", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                if (ExecuteQueryAndCreateDatabaseForOtherSql())
                                {
                                    success = true;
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
                        if (InstallSql2008R2())
                        {
                            success = CreateAndRestoreSql2008R2DataBase(false);
                        }
                        else { ApplicationLog(txtInstalSql, "Install Sql2008 R2 and Restore Database manually."); }
                    }
                    else
                    {
                        ApplicationLog(txtInstalSql, "Install Sql2008 R2 and Restore Database manually.");
                    }

                    #endregion
                    // Progress is set to 40 whatever the outcome, overwriting the 50 that
                    // DatabaseInstallation sets when a restore ran.
                    updateprogressbar(40);

                    Cursor.Current = Cursors.Arrow;
                    if (success)
                        btnNextInstalSql.Text = "Next";
                    else {
                        ApplicationLog(txtInstalSql,"Install Sql2008 R2 and Restore Database manually.");
                    }
                }
                else
                {
                    // Reached when the text is "Next" or chkSql is cleared, including after
                    // ExecuteQueryAndCreateDatabaseForOtherSql has cleared it.
                    VisibilityOfPannel();
                    pnlInstallPos.Visible = true;
                    pnlInstallPos.BringToFront();
                    btnFinishInstallPos.Focus();
                }
            }
            catch (Exception Ex)
            {
                Cursor.Current = Cursors.Arrow;
                btnNextInstalSql.Text = "Start";
                ApplicationLog(txtInstalSql, Ex.Message);
                btnNextInstalSql.Focus();
                btnNextInstalSql.Select();

            }
            finally
            {
                // Cursor.Current lasts only until messages are processed again, and the finally
                // puts the arrow back however the handler ends.
                Cursor.Current = Cursors.Arrow;
            }
        }
        /// <summary>
        /// With SqlExist true, the dialog repeats until a connection opens with the entered values
        /// or a field is left blank. With false, the dialog is skipped and the flag is set to true,
        /// as after a fresh install. The first file in the bundled Database folder is then taken as
        /// the backup and its logical name is read. DatabaseInstallation copies the program files
        /// and restores, and the method returns true only when that restore succeeds.
        /// </summary>
        private bool CreateAndRestoreSql2008R2DataBase(bool SqlExist)
        {
            try
            {


                string connString = "";
                if (SqlExist)
                {
                    while (true)
                    {
                        ShowMyDialogBox();
                        if (!isPreviousTaskValid)
                        {
                            break;
                        }
                        Cursor.Current = Cursors.WaitCursor;
                        // The catalog is databaseName, "Master" at first or the retail database
                        // once an instance lookup has run, so that database must already exist for
                        // Open to succeed.
                        connString = "Data Source=" + serverName + ";Initial Catalog=" + databaseName + ";user=" + databaseUserName + ";password=" + DatabasePassword + ";";
                        SqlConnection conn1 = new SqlConnection(connString);
                        try
                        {
                            conn1.Open();
                            // Only a failed Open counts as bad credentials. The create's result is
                            // not checked; ExecuteQuery logs any error before the loop ends.
                            ExecuteQuery("IF Not EXISTS ( SELECT [name] FROM sys.databases WHERE [name] = 'DravidoreRetail') " +
                                         "begin " +
                                            "Create Database DravidoreRetail " +
                                         "end ", connString);
                            conn1.Close();

                            break;
                        }
                        catch (Exception Ex)
                        {
                            Cursor.Current = Cursors.Arrow;
                            // After the message the loop shows the dialog again, prefilled with a
                            // fresh instance lookup and the last accepted password.
                            MessageBox.Show("Error : " + Ex.Message.ToString() + "\r\n invalid Server Name or Password");
                        }
                    }
                }
                else isPreviousTaskValid = true;
                Cursor.Current = Cursors.WaitCursor;

                // False means the user left a dialog field blank, and the method then returns
                // false without touching files or the database.
                if (isPreviousTaskValid)
                {
                    if (Directory.Exists(Directory.GetCurrentDirectory().ToString() + "\\Applications\\SoftbizeRetail\\Database"))
                    {
                        try
                        {
                            // Whatever file is in the folder is taken, so the folder is expected
                            // to hold just the one backup file.
                            string[] files = Directory.GetFiles(Directory.GetCurrentDirectory().ToString() + "\\Applications\\SoftbizeRetail\\Database", "*.*");
                            if (files != null && files.Length > 0)
                            {
                                connString = "Data Source=" + serverName + ";Initial Catalog=" + databaseName + ";user=" + databaseUserName + ";password=" + DatabasePassword + ";";

                                // The lookup uses Windows authentication, while the connection
                                // strings use SQL authentication with the dialog's or the
                                // configured login. With a found instance such as
                                // "SHOP01\SQLEXPRESS", the string targets that instance and the
                                // retail database. With none, databaseConnString is used, and if
                                // that is still empty, ExecuteQuery and GetDataTable switch to
                                // Windows authentication.
                                string lclServerName = GetLocalInstanceName();
                                if (lclServerName != "")
                                {
                                    serverName = lclServerName;
                                    databaseName = "DravidoreRetail";
                                    connString = "Data Source=" + serverName + ";Initial Catalog=" + databaseName + ";user=" + databaseUserName + ";password=" + DatabasePassword + ";";
                                }
                                else
                                {
                                    connString = databaseConnString;
                                }
                                ApplicationLog(txtInstalSql, "Server Name : " + serverName + " DB : " + databaseName);

                                // The database must exist before the next batch runs. That batch
                                // opens with ALTER DATABASE [DravidoreRetail], which fails on a
                                // missing database and would stop the FILELISTONLY read.
                                ExecuteQuery("IF Not EXISTS ( SELECT [name] FROM sys.databases WHERE [name] = 'DravidoreRetail') " +
                                             "begin " +
                                                "Create Database DravidoreRetail " +
                                             "end ", connString);

                                bkpname = files[0].ToString();
                                // The database is switched to single user with immediate rollback
                                // around the FILELISTONLY read. Single quotes in the backup path
                                // are doubled for the T-SQL literal, so "D:\Kit's\db.bak" is sent
                                // as 'D:\Kit''s\db.bak'. The table receives the FILELISTONLY rows,
                                // one per file in the backup.
                                DataTable dt = GetDataTable(" ALTER DATABASE [DravidoreRetail] SET Single_User WITH Rollback Immediate RESTORE FILELISTONLY FROM DISK = '" + files[0].ToString().Replace("'", "''") + "'  ALTER DATABASE [DravidoreRetail] SET Multi_User ", connString);

                                if (dt != null && dt.Rows.Count > 0)
                                {
                                    // Only the first row is used, taken as the data file. The log
                                    // file's logical name is not read here; DatabaseInstallation
                                    // builds it from this name.
                                    BackupdatabaseName = dt.Rows[0]["LogicalName"].ToString();
                                    if (DatabaseInstallation())
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                        catch (Exception EX)
                        {
                            // A FILELISTONLY failure, such as an unreadable backup, is logged here
                            // and returns false before any program files are copied.
                            ApplicationLog(txtInstalSql, EX.Message);
                            return false;
                        }
                    }
                }
                // Also reached when the bundled folder is missing or empty, when the file list has
                // no rows, or when DatabaseInstallation returns false.
                return false;
            }
            catch (Exception Ex)
            {
                ApplicationLog(txtInstalSql, "Error : " + Ex.Message);
                return false;
            }
            finally
            {
                Cursor.Current = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Runs the bundled SQL Server Express setup unattended as the default instance
        /// MSSQLSERVER, with mixed-mode authentication and TCP and named pipes on.
        /// ReturnConnString's second attempt, "(local)" with Windows authentication, reaches this
        /// default instance, and /AddCurrentUserAsSqlAdmin gives the running user a login there.
        /// Start failures are logged to the SQL page's box.
        /// </summary>
        private bool InstallSql2008R2()
        {
            try
            {
                ApplicationLog(txtInstalSql, "\r\n________________________________________________________\r\nInstalling Sql Server 2008 R2");
                // Like every bundled path here, the setup file is found relative to the current
                // directory, so the installer has to be started from its own folder.
                if (System.IO.File.Exists(Directory.GetCurrentDirectory().ToString() + "\\Applications\\Sql Express 2008r2\\SQLEXPRADV_x86_ENU.exe"))
                {
                    // InstallApplication waits for the setup to exit, and true means only that it
                    // ran, so the connection test below is what confirms the server works. The SQL
                    // service and the agent run as Local System, and DatabasePassword becomes the
                    // sa password.
                    if (InstallApplication(Directory.GetCurrentDirectory().ToString() + "\\Applications\\Sql Express 2008r2\\SQLEXPRADV_x86_ENU.exe", "/QS /ACTION=\"Install\" /SkipRules=\"RebootRequiredCheck\" /FEATURES=\"SQL,SSMS\"  /INSTANCENAME=\"MSSQLSERVER\" /SQLSVCACCOUNT=\"NT AUTHORITY\\SYSTEM\" /AGTSVCACCOUNT=\"NT AUTHORITY\\SYSTEM\" /ASSVCACCOUNT=\"NT AUTHORITY\\SYSTEM\" /RSSVCACCOUNT=\"NT AUTHORITY\\SYSTEM\" /SQLSVCStartupType=\"Automatic\" /AddCurrentUserAsSqlAdmin /ENABLERANU=1 /SECURITYMODE=\"SQL\" /SAPWD=\"" + DatabasePassword + "\" /AGTSVCSTARTUPTYPE=\"Manual\" /NPENABLED=\"1\" /TCPENABLED=\"1\" /IACCEPTSQLSERVERLICENSETERMS=\"True\"", txtInstalSql))
                    {
                        // Built before the lookup below from the current serverName and
                        // databaseName, which are "(local)" and "Master" on a first run, with the
                        // sa login. The lookup's new values do not change this string; they only
                        // feed later connection strings.
                        string connString = "Data Source=" + serverName + ";Initial Catalog=" + databaseName + ";user=" + databaseUserName + ";password=" + DatabasePassword + ";";
                        string lclServerName = GetLocalInstanceName();
                        if (lclServerName != "")
                        {
                            serverName = lclServerName;
                            databaseName = "DravidoreRetail";
                        }
                        else
                        {
                            // With no lookup result, the SQL-login string is replaced by the
                            // Windows-authentication choice of ReturnConnString.
                            connString = ReturnConnString("SELECT SERVERPROPERTY('ServerName') as 'SERVERNAME'");
                        }
                        SqlConnection conn1 = new SqlConnection(connString);
                        try
                        {
                            // Open is the real test that the new server accepts the login. A
                            // failure is shown in a message box, logged, and returns false.
                            conn1.Open();
                            if (ExecuteQuery("IF Not EXISTS ( SELECT [name] FROM sys.databases WHERE [name] = 'DravidoreRetail') " +
                                        "begin " +
                                           "Create Database DravidoreRetail " +
                                        "end ", connString))
                            {
                                updateprogressbar(30);
                                // Saved so that CreateAndRestoreSql2008R2DataBase has a working
                                // string when its own instance lookup comes back empty.
                                databaseConnString = connString;
                                ApplicationLog(txtInstalSql, "Sql 2008 R2 Installed Successfully....");
                                return true;
                            }
                            // Reached when the create batch fails after a good Open. The method
                            // still reports success, and ExecuteQuery has already logged the
                            // error.
                            return true;
                        }
                        catch (Exception Ex)
                        {
                            MessageBox.Show("Error in Sql Installation : " + Ex.Message.ToString());
                            ApplicationLog(txtInstalSql, "Error in Sql Installation : " + Ex.Message.ToString());
                            return false;
                        }
                        finally { conn1.Close(); }
                    }
                    else
                    {
                        ApplicationLog(txtInstalSql, "Installation of Sql Server 2008 R2 Failed,Install it manually.");
                        return false;
                    }
                }
                else
                {
                    ApplicationLog(txtInstalSql, "Sql Server Not Found in Directory " + System.IO.Directory.GetCurrentDirectory().ToString() + "\\Applications\\Sql Express 2008r2 \r\nSql Exe Name : SQLEXPRADV_x86_ENU.exe");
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
        /// Asks for credentials until they work or a field is left blank. On servers flagged by
        /// isSQl2005Installed, it hands the DBStruct script to Execute2005Files instead of
        /// restoring. On any other version, it only creates the empty DravidoreRetail database.
        /// </summary>
        private bool ExecuteQueryAndCreateDatabaseForOtherSql()
        {
            try
            {
                // Each pass shows the dialog. An exception in the body is logged with the current
                // server and catalog and shown to the user, and then the dialog comes back. The
                // loop ends by a return, or by the break when a field was left blank or the create
                // failed.
                while (true)
                {
                    ShowMyDialogBox();
                    try
                    {
                        if (isPreviousTaskValid)
                        {
                            string connString = "Data Source=" + serverName + ";Initial Catalog=" + databaseName + ";user=" + databaseUserName + ";password=" + DatabasePassword + ";";
                            SqlConnection conn1 = new SqlConnection(connString);

                            // This version query uses the dialog's SQL login, unlike the
                            // Windows-authentication check on the SQL page, so the two checks can
                            // reach different servers.
                            DataTable dt = GetDataTable("SELECT SERVERPROPERTY ('ProductVersion') as Version", connString);
                            if (dt.Rows.Count > 0)
                            {
                                // Both flags are only set here, never cleared, so they keep
                                // whatever the SQL page cleared and set before this call.
                                if (dt.Rows[0]["Version"].ToString().StartsWith("9.00") || dt.Rows[0]["Version"].ToString().StartsWith("10.00"))
                                {
                                    isSQl2005Installed = true;
                                }
                                if (dt.Rows[0]["Version"].ToString().StartsWith("10.5"))
                                {
                                    isSQl2008R2Installed = true;
                                }

                                // An older-version server gets the bundled script through
                                // Execute2005Files rather than an empty database, and a true
                                // result only means a tool was started.
                                if (isSQl2005Installed && !isSQl2008R2Installed)
                                {
                                    if (Execute2005Files(connString, serverName))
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
                                else if (ExecuteQuery("IF Not EXISTS ( SELECT [name] FROM sys.databases WHERE [name] = 'DravidoreRetail') " +
                                              "begin " +
                                                 "Create Database DravidoreRetail " +
                                              "end ", connString))
                                {
                                    isSqlReady = true;
                                    isDatabaseRestored = false;
                                    // Clearing chkSql makes the SQL page's button skip its work
                                    // from now on, even if its text goes back to "Start".
                                    chkSql.Checked = false;
                                    databaseConnString = connString;
                                    ApplicationLog(txtInstalSql, "Database Created..!!");
                                    ApplicationLog(txtInstalSql, "Sql express Logged in..!!");
                                    return true;
                                }
                                else
                                {
                                    // The flags are cleared and control falls through to the break
                                    // below, so the method returns false without asking again.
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
                        // Reached when the dialog was left incomplete or the create failed.
                        break;
                    }
                    catch (Exception ex)
                    {
                        // Any exception, such as a failed login in GetDataTable, ends up here, and
                        // the loop then asks for credentials again.
                        ApplicationLog(txtInstalSql, "Server Name : " + serverName + ", DataBaseName : " + databaseName + " Connection is Not Valid..!! ");
                        MessageBox.Show(ex.Message.ToString());
                    }
                }
                return false;
            }
            catch (Exception Ex)
            {
                ApplicationLog(txtInstalSql, "Error : " + Ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Returns true only when the backup-and-restore batch succeeds. Errors from copying files
        /// or writing configs are also caught here and logged as a failed restore.
        /// </summary>
        private bool DatabaseInstallation()
        {
            try
            {
                // Program files go down before the restore because ProgramFiles creates
                // DravidorSolutions\Backup and DravidoreRetail\Database. SQL Server does not
                // create folders for a BACKUP target or a RESTORE MOVE target, so restoring first
                // would fail on a fresh drive. This step also writes the config files, so they
                // exist even when the restore below fails.
                ProgramFiles(installtionDrive);
                // Progress shows 50 once the files are in place, before the restore, which may
                // take a while.
                updateprogressbar(50);
                Cursor.Current = Cursors.WaitCursor;

                // The safety backup's file name carries a ddMMyyyy_HHmmss timestamp, so runs in
                // different seconds write different files. The MOVE targets are the .mdf and
                // _log.ldf names in the Database folder that ProgramFiles creates, and the log
                // source is BackupdatabaseName plus "_log".
                ApplicationLog(txtInstalSql, "Restoring Sql 2008 R2 Database....");
                // An existing DravidoreRetail is first backed up into DravidorSolutions\Backup.
                // The bundled backup is then restored over it WITH REPLACE, with the data file
                // moved to DravidoreRetail.mdf and the log file to DravidoreRetail_log.ldf under
                // DravidoreRetail\Database. The empty connection string means Windows
                // authentication through ReturnConnString, not the credentials entered in the
                // dialog.
                if (ExecuteQuery("   IF EXISTS ( SELECT [name] FROM sys.databases WHERE [name] = 'DravidoreRetail' ) BEGIN " +
                   " ALTER DATABASE [DravidoreRetail] SET Single_User WITH Rollback Immediate  BACKUP DATABASE [DravidoreRetail] TO DISK='" + installtionDrive + "DravidorSolutions\\Backup\\SoftbizeRetail_" + System.DateTime.Now.ToString("ddMMyyyy_HHmmss") + ".bak';" +
                    "END" +
                    " RESTORE DATABASE DravidoreRetail FROM DISK = '" + bkpname.Replace("'", "''") + "' WITH MOVE '" + BackupdatabaseName.Replace("'", "''") + "' TO  '" + installtionDrive + "DravidorSolutions\\SoftbizeRetail\\Database\\SoftbizeRetail.mdf',MOVE '" + BackupdatabaseName.Replace("'", "''") + "_log'  TO '" + installtionDrive + "DravidorSolutions\\SoftbizeRetail\\Database\\SoftbizeRetail_log.ldf', Replace " +
                    "  ALTER DATABASE [DravidoreRetail] SET Multi_User ;", ""))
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
            catch (Exception Ex)
            {
                ApplicationLog(txtInstalSql, "Error : " + Ex.Message.ToString() + "\r\nRestore Database Failed,Restore Manually.");
                return false;
            }
            finally
            {
                Cursor.Current = Cursors.Arrow;
            }
        }
        /// <summary>
        /// The first click (text "Start") creates the two desktop shortcuts, starts the installed
        /// programs unless the older-server flag is set, moves progress to 100 and changes the text
        /// to "Finish". The next click reports completion and asks before exiting. Failures to
        /// start the programs are swallowed, so progress still ends at 100.
        /// </summary>
        private void btnFinishInstallPos_Click(object sender, EventArgs e)
        {
            if (btnFinishInstallPos.Text.ToLower() == "start")
            {
                // Both shortcut paths come from installtionDrive, which the check step set.
                CreateApplicationShortCut("Support.lnk", installtionDrive + "DravidorSolutions\\Support", installtionDrive + "DravidorSolutions\\Support\\TeamViewer.exe", "Dravidor eRetail Techincal Support");
                CreateApplicationShortCut("eRetail.lnk", installtionDrive + "DravidorSolutions\\SoftbizeRetail\\Application", installtionDrive + "DravidorSolutions\\SoftbizeRetail\\Application\\eRetail.exe", "Dravidor eRetail Application");

                try
                {
                    // With isSQl2005Installed set, neither program is started, though the
                    // shortcuts above are still created.
                    if (!isSQl2005Installed)
                    {
                        if (chkService.Checked)
                            System.Diagnostics.Process.Start(installtionDrive + "DravidorSolutions\\DravidorPOSConnect\\DravidorPOSConnect.exe");
                        System.Diagnostics.Process.Start(installtionDrive + "DravidorSolutions\\SoftbizeRetail\\Application\\eRetail.exe");
                        // 70 shows only for an instant, since 100 follows right after.
                        updateprogressbar(70);
                    }
                }
                catch { }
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
                    // No leaves the wizard open with focus on the Close button.
                    btnCancelInstallPos.Focus();
                    btnCancelInstallPos.Select();
                }
            }
        }
        #endregion


        /// <summary>
        /// Going back only swaps the visible page, and everything gathered so far stays in the
        /// fields.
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
        /// Going back to the SQL page keeps its button text, so after a successful run it shows
        /// "Next" and the work is not repeated.
        /// </summary>
        private void btnPreviousInstallPos_Click(object sender, EventArgs e)
        {
            VisibilityOfPannel();
            pnlInstallSql.Visible = true;
            pnlInstallSql.BringToFront();
            btnNextInstalSql.Focus();
        }

        /// <summary>
        /// The check page keeps its "Next" text, and the checks run again only after the user
        /// passes forward through the service page.
        /// </summary>
        private void btnPreviousInstalSql_Click(object sender, EventArgs e)
        {
            VisibilityOfPannel();
            pnlCheckingSystem.Visible = true;
            pnlCheckingSystem.BringToFront();
            btnNextCheckSystem.Focus();
        }

        /// <summary>
        /// Always goes through the credentials dialog and the restore, whatever server version was
        /// detected. On success it jumps to the last page; on failure it stays, and the SQL log
        /// shows the reason. Exceptions are swallowed by the empty catch.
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
            finally {
                Cursor.Current = Cursors.Arrow;
            }

        }

        /// <summary>
        /// The terms panel's Previous button hides this form rather than closing it, so the form's
        /// state survives while DravidorInstaller is shown.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            this.Hide();
            DravidorInstaller obInst = new DravidorInstaller();
            obInst.Show();
        }

        #region InitialiseComponent
        /// <summary>
        /// Releases resources
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the five pages share one location inside panel1, and only the terms
        /// page starts visible. The terms text and the icon come from the resource manager built on
        /// the type passed to ComponentResourceManager. The designer texts "Sta&amp;rt" on the
        /// check button and "Start" on the SQL and finish buttons are the values the click handlers
        /// compare against.
        /// </summary>
        void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmeMedzPOS));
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
            this.pnlInstallPos = new System.Windows.Forms.Panel();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.btnPreviousInstallPos = new System.Windows.Forms.Button();
            this.btnCancelInstallPos = new System.Windows.Forms.Button();
            this.btnFinishInstallPos = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.txtInstallPOS = new System.Windows.Forms.RichTextBox();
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
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlTermCondition.SuspendLayout();
            this.pnlServiceType.SuspendLayout();
            this.pnlInstallPos.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.pnlCheckingSystem.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.pnlInstallSql.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(586, 420);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "0% Completed";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(8, 419);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(572, 15);
            this.progressBar1.TabIndex = 3;
            this.progressBar1.Click += new System.EventHandler(this.progressBar1_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(90, 385);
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
            this.chkService.Checked = true;
            this.chkService.CheckState = System.Windows.Forms.CheckState.Checked;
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
            this.label24.Location = new System.Drawing.Point(444, 62);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(160, 18);
            this.label24.TabIndex = 603;
            this.label24.Text = "info@vendor.example";
            // 
            // label23
            // 
            this.label23.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.Location = new System.Drawing.Point(444, 44);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(107, 18);
            this.label23.TabIndex = 602;
            this.label23.Text = "0000 000 0000";
            // 
            // label22
            // 
            this.label22.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(444, 12);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(239, 32);
            this.label22.TabIndex = 601;
            this.label22.Text = "Unit 1, Example Tower, Sample Road, Example City 000000 ";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.SeaShell;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.progressBar1);
            this.panel1.Controls.Add(this.pnlInstallPos);
            this.panel1.Controls.Add(this.pnlCheckingSystem);
            this.panel1.Controls.Add(this.pnlInstallSql);
            this.panel1.Controls.Add(this.pnlTermCondition);
            this.panel1.Controls.Add(this.pnlServiceType);
            this.panel1.Location = new System.Drawing.Point(11, 84);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(697, 439);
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
            this.pnlTermCondition.Size = new System.Drawing.Size(697, 415);
            this.pnlTermCondition.TabIndex = 18;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.MistyRose;
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.ForeColor = System.Drawing.Color.Brown;
            this.button1.Location = new System.Drawing.Point(287, 379);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(108, 29);
            this.button1.TabIndex = 23;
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
            this.btnTermCancel.Location = new System.Drawing.Point(527, 379);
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
            this.btnTermNext.Location = new System.Drawing.Point(422, 379);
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
            this.textBox1.Location = new System.Drawing.Point(1, 1);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Size = new System.Drawing.Size(692, 374);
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
            this.pnlServiceType.Size = new System.Drawing.Size(697, 415);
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
            // pnlInstallPos
            // 
            this.pnlInstallPos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlInstallPos.Controls.Add(this.richTextBox1);
            this.pnlInstallPos.Controls.Add(this.btnPreviousInstallPos);
            this.pnlInstallPos.Controls.Add(this.btnCancelInstallPos);
            this.pnlInstallPos.Controls.Add(this.btnFinishInstallPos);
            this.pnlInstallPos.Controls.Add(this.groupBox5);
            this.pnlInstallPos.Location = new System.Drawing.Point(-1, -1);
            this.pnlInstallPos.Name = "pnlInstallPos";
            this.pnlInstallPos.Size = new System.Drawing.Size(697, 415);
            this.pnlInstallPos.TabIndex = 22;
            this.pnlInstallPos.Visible = false;
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new System.Drawing.Point(544, 383);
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
            this.btnPreviousInstallPos.Location = new System.Drawing.Point(167, 379);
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
            this.btnCancelInstallPos.Location = new System.Drawing.Point(460, 379);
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
            this.btnFinishInstallPos.Location = new System.Drawing.Point(335, 379);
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
            this.groupBox5.Location = new System.Drawing.Point(3, 2);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(689, 374);
            this.groupBox5.TabIndex = 16;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Installing DravidorPOS Application";
            // 
            // txtInstallPOS
            // 
            this.txtInstallPOS.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtInstallPOS.Location = new System.Drawing.Point(4, 26);
            this.txtInstallPOS.Name = "txtInstallPOS";
            this.txtInstallPOS.Size = new System.Drawing.Size(682, 343);
            this.txtInstallPOS.TabIndex = 2;
            this.txtInstallPOS.Text = "";
            // 
            // pnlCheckingSystem
            // 
            this.pnlCheckingSystem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlCheckingSystem.Controls.Add(this.btnPreviousCheckSystem);
            this.pnlCheckingSystem.Controls.Add(this.btnCancelCheckSystem);
            this.pnlCheckingSystem.Controls.Add(this.btnNextCheckSystem);
            this.pnlCheckingSystem.Controls.Add(this.groupBox2);
            this.pnlCheckingSystem.Location = new System.Drawing.Point(-1, -1);
            this.pnlCheckingSystem.Name = "pnlCheckingSystem";
            this.pnlCheckingSystem.Size = new System.Drawing.Size(697, 415);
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
            this.btnPreviousCheckSystem.Location = new System.Drawing.Point(177, 377);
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
            this.btnCancelCheckSystem.Location = new System.Drawing.Point(439, 377);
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
            this.btnNextCheckSystem.Location = new System.Drawing.Point(338, 377);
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
            this.groupBox2.Location = new System.Drawing.Point(3, 2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(689, 369);
            this.groupBox2.TabIndex = 16;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Checking System Configuration";
            // 
            // txtCheckingSystem
            // 
            this.txtCheckingSystem.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCheckingSystem.Location = new System.Drawing.Point(6, 23);
            this.txtCheckingSystem.Name = "txtCheckingSystem";
            this.txtCheckingSystem.Size = new System.Drawing.Size(677, 339);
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
            this.pnlInstallSql.Location = new System.Drawing.Point(-1, -1);
            this.pnlInstallSql.Name = "pnlInstallSql";
            this.pnlInstallSql.Size = new System.Drawing.Size(697, 415);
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
            this.btnRestoreSqlDB.Location = new System.Drawing.Point(317, 379);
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
            this.btnPreviousInstalSql.Location = new System.Drawing.Point(91, 379);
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
            this.btnCancelInstalSql.Location = new System.Drawing.Point(525, 379);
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
            this.btnNextInstalSql.Location = new System.Drawing.Point(230, 379);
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
            this.groupBox4.Size = new System.Drawing.Size(689, 373);
            this.groupBox4.TabIndex = 16;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Install Sql Express Edition";
            // 
            // txtInstalSql
            // 
            this.txtInstalSql.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtInstalSql.Location = new System.Drawing.Point(4, 24);
            this.txtInstalSql.Name = "txtInstalSql";
            this.txtInstalSql.Size = new System.Drawing.Size(681, 343);
            this.txtInstalSql.TabIndex = 2;
            this.txtInstalSql.Text = "";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Image = global::Application_Installer.Properties.Resources.DravidorPOS;
            this.pictureBox1.Location = new System.Drawing.Point(11, 11);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(697, 72);
            this.pictureBox1.TabIndex = 17;
            this.pictureBox1.TabStop = false;
            // 
            // frmeMedzPOS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.BackgroundImage = global::Application_Installer.Properties.Resources.bg1;
            this.ClientSize = new System.Drawing.Size(719, 533);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmeMedzPOS";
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
            this.pnlInstallPos.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.pnlCheckingSystem.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.pnlInstallSql.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
