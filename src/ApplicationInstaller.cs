/*
 * Drives a Windows Forms installer whose five tabs each install a set of packages onto the local
 * machine. On load the form checks every package, creates base folders under the install root on
 * C: and records the process bitness and whether the .NET 3.5 folder exists. Each tab's Install
 * button then runs its own sequence: framework install, package download and unpack, optional
 * report runtime and SQL Server setup, shortcuts and program launch. ClsGeneral's static helpers
 * do the downloads, extraction, installs, queries and logging into the status list box. Any failed
 * step calls ExitApplication, which ends the process, so no later step runs after a failure.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Application_Installer
{
    public partial class ApplicationInstaller : Form
    {
        /// <summary>
        /// Set once in CheckingSystemConfiguration from the pointer size, so it reflects the
        /// bitness of this process; it picks between the x64 and x86 installer archives.
        /// </summary>
        bool is64Bit = false;
        /// <summary>
        /// True only when the .NET 3.5 folder under the Windows directory exists at load; each
        /// install handler calls InstalledNetFramework when it is false.
        /// </summary>
        bool IsNetFrameworkIstalled = false;
        bool isSqlReady = false;
        /// <summary>
        /// Written by ShowMyDialogBox and read right after by InstallSql: true when the connection
        /// dialog closed with OK.
        /// </summary>
        bool isPreviousTaskValid = false;
        bool IsValidConnection = false;

        public ApplicationInstaller()
        {
            InitializeComponent();
        }

        #region Application Load Event

        /// <summary>
        /// Runs before any Install button can be clicked, so the default selections and base
        /// folders are in place for every handler.
        /// </summary>
        private void ApplicationInstaller_Load(object sender, EventArgs e)
        {
            CheckingSystemConfiguration();
        }

        private void btnSSI_Install_Click(object sender, EventArgs e)
        {
            // Each Install button is disabled at the start of its handler and not re-enabled in
            // this file, so a tab's sequence runs at most once per session.
            btnSSI.Enabled = false;
            //Creating Local Datastore
            if (!Directory.Exists(@"C:\AdvancedRx\AdvancedRxShared\Barcode")) Directory.CreateDirectory(@"C:\AdvancedRx\AdvancedRxShared\Barcode");
            if (!Directory.Exists(@"C:\AdvancedRx\AdvancedRxShared\DBBackup")) Directory.CreateDirectory(@"C:\AdvancedRx\AdvancedRxShared\DBBackup");
            if (!Directory.Exists(@"C:\AdvancedRx\AdvancedRxShared\DrugImage")) Directory.CreateDirectory(@"C:\AdvancedRx\AdvancedRxShared\DrugImage");
            if (!Directory.Exists(@"C:\AdvancedRx\AdvancedRxShared\ScanRx")) Directory.CreateDirectory(@"C:\AdvancedRx\AdvancedRxShared\ScanRx");

            #region Menual BackUp Setup Part
            //create Backup Location
            if (MessageBox.Show("External Hard Disk Attached (Yes/No);", "External Hard Dsik", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Only SelectedPath decides what happens next: an empty trimmed path ends the run,
                // and any other path becomes the backup root used below and in the config file.
                folderBrowserDialog1.ShowDialog();
                if (folderBrowserDialog1.SelectedPath.Trim() == "")
                {
                    ExitApplication("External Hard disk path Not found !");
                }
                if (!Directory.Exists(folderBrowserDialog1.SelectedPath.Trim() + @"\AdvancedRxBackup\EsignImage")) Directory.CreateDirectory(folderBrowserDialog1.SelectedPath.Trim() + @"\AdvancedRxBackup\EsignImage");
                if (!Directory.Exists(folderBrowserDialog1.SelectedPath.Trim() + @"\AdvancedRxBackup\ScanRx")) Directory.CreateDirectory(folderBrowserDialog1.SelectedPath.Trim() + @"\AdvancedRxBackup\ScanRx");
            }
            else
            {
                // Answering No ends the run, so the server sequence always requires an external
                // backup location.
                ExitApplication("Hard Disk not attached !");
            }
            #endregion

            #region Updating Pharmacy Details

            PharmacyDetails pd = new PharmacyDetails();
            // Only the dialog result is used here: anything other than OK ends the run before the
            // config file is written.
            if (pd.ShowDialog(this) == DialogResult.OK)
            {
            }
            else
            {
                ExitApplication("No Pharmnacy Details !");
            }
            pd.Dispose();
            #endregion

            #region Creating Advanced conmfiguration file
            // Written only when missing, so a rerun keeps the first run's values. Each line is a
            // key, the |#| separator, then a value; the database entry holds the machine name
            // passed through ClsGeneral.EncryptConnectionString, and the backup entry holds the
            // folder picked above.
            if (!File.Exists(@"C:\AdvancedRx\advrxconfig.txt"))
            {
                StreamWriter sw = new StreamWriter(@"C:\AdvancedRx\advrxconfig.txt");
                sw.WriteLine("dbconfig|#|" + ClsGeneral.EncryptConnectionString(Environment.MachineName));
                sw.WriteLine("CloudBackExePath|#|Cloud backup Setup exe path");
                sw.WriteLine("AdvancedRxBackup|#|" + folderBrowserDialog1.SelectedPath.Trim());
                sw.Close();
            }
            #endregion

            #region Instaling Net Framework
            if (!IsNetFrameworkIstalled)
            {
                if (!InstalledNetFramework()) ExitApplication(".Net Framework not installed !");
            }
            #endregion

            #region Downloading Advanced Rx and Unzip

            // For a checked item Foo, the archive is root\Foo.rar, fetched from the FTP folder
            // plus Foo.rar, and unpacked into root\Foo\. If either the archive or the folder
            // already exists, the item is only logged, so a partly finished run resumes without
            // downloading again.
            for (int i = 0; i < chbFiles.Items.Count; i++)
            {
                if (chbFiles.GetItemChecked(i))
                {
                    string localZippath = @"C:\AdvancedRx\" + chbFiles.Items[i].ToString() + ".rar";
                    string localUnzipPath = @"C:\AdvancedRx\" + chbFiles.Items[i].ToString() + @"\";
                    string ftpdirectory = "ftp/GARLADORPublished/CommonBoot/";
                    if (!File.Exists(localZippath) && !Directory.Exists(localUnzipPath))
                    {
                        if (!ClsGeneral.DownloadFile(ftpdirectory + chbFiles.Items[i].ToString() + ".rar", localZippath))
                        {
                            ExitApplication("Downloading Error " + ftpdirectory + chbFiles.Items[i].ToString() + ".rar");
                        }
                        else
                        {
                            ClsGeneral.ApplicationLog(listBox1, localZippath + @" Downloaded Succesfully.");
                            // UnpackPackage removes the archive and folder and exits if extraction
                            // fails, so a later run treats the item as not yet downloaded.
                            UnpackPackage(@"C:\AdvancedRx\" + chbFiles.Items[i].ToString() + ".rar", localUnzipPath);
                        }
                    }
                    else
                    {
                        ClsGeneral.ApplicationLog(listBox1, localZippath + @" Already Downloaded or Unzipped already.");
                    }
                }
            }
            #endregion
           
            #region Installing Crystal Report
            // The report runtime and SQL Server steps come after the packages and before the
            // database changes, because the queries below run against the server set up here.
            if (chkCrystalReport.Checked)
            {
                if (!InstallCrystallReport()) ExitApplication("Crystal Report Error !");                
            }
            #endregion

            #region Installing Sql Server
            if (chkSqlServer.Checked)
            {
                if (!InstallSql()) ExitApplication("Sql Server Error !");
            }  
            #endregion

            #region DatabaseChanges

            // ToUpper applies to the whole statement text, literals included, so every path and
            // value these statements write is stored in upper case. None of the updates has a
            // WHERE clause, so each one changes every row of its table.
            if (!ClsGeneral.ExecuteQuery("update RX_PhrmRxProsessing set DataBaseBackupPath=' C:\\AdvancedRx\\AdvancedRxShared\\DBBackup',ScanRxPath=' C:\\AdvancedRx\\AdvancedRxShared\\ScanRx',BarCodeRxPath=' C:\\AdvancedRx\\AdvancedRxShared\\Barcode',DrugImagePath=' C:\\AdvancedRx\\AdvancedRxShared\\DrugImage'".ToUpper())) ExitApplication("");
            if (!ClsGeneral.ExecuteQuery("update RX_Pharmacy set Name='',Address='',City='',Zip='',EmailId='',Phone='',Fax='',NCPDP='',npi='',DEA=''".ToUpper())) ExitApplication("Problem in Pharmacy Update Details !");
            if (!ClsGeneral.ExecuteQuery("insert into RX_User(UserID,PCChargeUserID,FirstName,LastName,Username,Rph_Initials,Pass,Address,City,Status,Created_Date,Modified_Date,UserType) values('TU',1,'USER','TEST','TEST,USER','TU','202cb962ac59075b964b07152d234b70','TEST ADDRESS','TEST CITY',1,GETDATE(),GETDATE(),2)".ToUpper())) ExitApplication("");
            // The left join on 1=1 pairs every user with every module and grants full access to
            // each pair. With 2 users and 3 modules it inserts 6 rows; with no modules each user
            // still gets one row whose module id is null.
            if (!ClsGeneral.ExecuteQuery("insert into UserRights select RX_ApplicationModule.RecordId id,RX_USER.recordid userid,1 fullaccess,0 [readonly] FROM RX_USER left join RX_ApplicationModule on 1=1".ToUpper())) ExitApplication("");
            // Removes every row of the settings table.
            if (!ClsGeneral.ExecuteQuery("delete from rx_ConfigSetting".ToUpper())) ExitApplication("delete from rx_ConfigSetting");
            
            #endregion

            #region Run Application
            // The program is started only if its executable was unpacked to the expected folder.
            if (File.Exists(@"C:\AdvancedRx\AdvancedRx\AdvancedRx.exe")) System.Diagnostics.Process.Start(@"C:\AdvancedRx\AdvancedRx\AdvancedRx.exe");
            #endregion
        }

        #endregion 

        private void CheckingSystemConfiguration()
        {
            // IntPtr.Size is 8 in a 64-bit process and 4 in a 32-bit one.
            is64Bit = IntPtr.Size == 8 ? true : false;
            // Every item on all five tab lists starts checked, so an untouched tab installs its
            // whole list.
            for (int i = 0; i < chbFiles.Items.Count; i++) chbFiles.SetItemChecked(i, true);
            for (int i = 0; i < chksscsi.Items.Count; i++) chksscsi.SetItemChecked(i, true);
            for (int i = 0; i < chkCSI.Items.Count; i++) chkCSI.SetItemChecked(i, true);
            for (int i = 0; i < chkFSI.Items.Count; i++) chkFSI.SetItemChecked(i, true);
            for (int i = 0; i < chkPSI.Items.Count; i++) chkPSI.SetItemChecked(i, true);

            // Database later receives the restored data and log files, and Backup receives the
            // pre-restore backup in btnSSCSI_Click.
            if (!Directory.Exists(@"C:\AdvancedRx")) Directory.CreateDirectory(@"C:\AdvancedRx");
            if (!Directory.Exists(@"C:\AdvancedRx\Database")) Directory.CreateDirectory(@"C:\AdvancedRx\Database");
            if (!Directory.Exists(@"C:\AdvancedRx\Backup")) Directory.CreateDirectory(@"C:\AdvancedRx\Backup");

            // The presence of this folder is the whole test for the framework.
            if (Directory.Exists(@"C:\Windows\Microsoft.NET\Framework\v3.5")) IsNetFrameworkIstalled = true;
        }

        #region Application Installation

        private bool InstalledNetFramework()
        {
            // Retries while the user answers Yes. Returns true on the first successful install and
            // false once the user declines.
            while (true)
            {
                // /qb and /norestart are Windows Installer switches for a basic progress UI and no
                // automatic reboot.
                if (ClsGeneral.InstallApplication(@"C:\Applications\Dot Net Framework\NetFramework3.5.msi", "/qb /norestart"))
                {
                    return true;
                }
                else
                {
                    DialogResult dr = MessageBox.Show(".Net Framework Installtion failed. Do you want Retry (Y/N) ?", "Retry", MessageBoxButtons.YesNo);
                    if (dr == DialogResult.Yes) continue;
                    else
                        return false;
                }
            }
        }

        private bool InstallCrystallReport()
        {
            bool status = false;
            // If the runtime's bin folder already exists, nothing is downloaded or installed and
            // the method reports success.
            if (!Directory.Exists(@"C:\Program Files\Business Objects\Common\2.8\bin"))
            {
                // The process bitness picks the x64 or x86 package; both branches follow the same
                // steps with their own file names.
                if (is64Bit)
                {
                    // The archive is fetched and extracted into the Software folder only when the
                    // .msi is missing. The .msi must exist afterwards, otherwise the method
                    // returns false, as it also does on any failed download, extraction or
                    // install.
                    if (!File.Exists(@"C:\AdvancedRx\Software\CRRedist2008_x64.msi"))
                    {
                        if (!ClsGeneral.DownloadFile("ftp/GARLADORPublished/CommonBoot/CRRedist2008_x64.rar", @"C:\AdvancedRx\Software\CRRedist2008_x64.rar"))
                            return false;
                        if (!ClsGeneral.UnRAR(@"C:\AdvancedRx\Software\CRRedist2008_x64.rar", @"C:\AdvancedRx\Software\"))
                            return false;
                    }
                    if (File.Exists(@"C:\AdvancedRx\Software\CRRedist2008_x64.msi"))
                    {
                        if (!ClsGeneral.InstallApplication(@"C:\AdvancedRx\Software\CRRedist2008_x64.msi", "/qb"))
                            return false;
                    }
                    else return false;
                    status = true;
                }
                else //X86_Platform
                {
                    if (!File.Exists(@"C:\AdvancedRx\Software\CRRedist2008_x86.msi"))
                    {
                        if (!ClsGeneral.DownloadFile("ftp/GARLADORPublished/CommonBoot/CRRedist2008_x86.rar", @"C:\AdvancedRx\Software\CRRedist2008_x86.rar"))
                            return false;
                        if (!ClsGeneral.UnRAR(@"C:\AdvancedRx\Software\CRRedist2008_x86.rar", @"C:\AdvancedRx\Software\"))
                            return false;
                    }
                    if (File.Exists(@"C:\AdvancedRx\Software\CRRedist2008_x86.msi"))
                    {
                        if (!ClsGeneral.InstallApplication(@"C:\AdvancedRx\Software\CRRedist2008_x86.msi", "/qb"))
                            return false;
                    }
                    else return false;
                    status = true;
                }
            }
            else
            {
                status = true;
            }
            return status;
        }
        private bool InstallSql()
        {
            // When the registry key for the SQL Server 2008 native client exists, SQL Server is
            // taken as present and no install is attempted; the user supplies connection details
            // instead.
            if (IsSqlInstalledAlready())
            {
                // Shows the connection dialog again until ClsGeneral.IsValidSqlConnection accepts
                // the details; cancelling the dialog returns false.
                while (true)
                {
                    ShowMyDialogBox();
                    if (!isPreviousTaskValid) return false;
                    else
                    {
                        if (!ClsGeneral.IsValidSqlConnection())
                            continue;
                        else
                            return true;
                    }
                }
            }
            else
            {
                #region Downloading Sql Server 2008
                // The download is skipped when the .rar is already present. Either way the setup
                // .exe must exist afterwards, or the method returns false.
                if (!is64Bit)
                {
                    if (!File.Exists(@"C:\AdvancedRx\Software\SQLEXPR32_x86_ENU.rar"))
                    {
                        if (!ClsGeneral.DownloadFile("ftp/GARLADORPublished/CommonBoot/SQLEXPR32_x86_ENU.rar", @"C:\AdvancedRx\Software\SQLEXPR32_x86_ENU.rar")) return false;
                        if (!ClsGeneral.UnRAR(@"C:\AdvancedRx\Software\SQLEXPR32_x86_ENU.rar", @"C:\AdvancedRx\Software\")) return false;
                    }
                    if (File.Exists(@"C:\AdvancedRx\Software\SQLEXPR32_x86_ENU.exe"))
                    {
                        // Unattended setup of the default instance with services running as
                        // LocalSystem, SQL authentication mode, and named pipes and TCP enabled.
                        // The sa password comes from the app setting read here.
                        if (!ClsGeneral.InstallApplication(@"C:\AdvancedRx\Software\SQLEXPR32_x86_ENU.exe", "/QS /ACTION=\"Install\" /SkipRules=\"RebootRequiredCheck\" /FEATURES=\"SQL,SSMS\"  /INSTANCENAME=\"MSSQLSERVER\" " +
                                        "/SQLSVCACCOUNT=\"NT AUTHORITY\\SYSTEM\" /AGTSVCACCOUNT=\"NT AUTHORITY\\SYSTEM\" /ASSVCACCOUNT=\"NT AUTHORITY\\SYSTEM\" /RSSVCACCOUNT=\"NT AUTHORITY\\SYSTEM\" " +
                                        "/SQLSVCStartupType=\"Automatic\" /AddCurrentUserAsSqlAdmin /ENABLERANU=1 /SECURITYMODE=\"SQL\" /SAPWD=\"" + System.Configuration.ConfigurationManager.AppSettings["AdvancedRxSaPassword"] + "\" /AGTSVCSTARTUPTYPE=\"Manual\" /NPENABLED=\"1\"" +
                                        " /TCPENABLED=\"1\" /IACCEPTSQLSERVERLICENSETERMS=\"True\""))
                            return false;
                    }   
                    else return false;
                }
                else //X64 Platform
                {
                    // Same steps as the x86 branch, using the x64 archive and setup file.
                    if (!File.Exists(@"C:\AdvancedRx\Software\SQLEXPR_x64_ENU.rar"))
                    {
                        if (!ClsGeneral.DownloadFile("ftp/GARLADORPublished/CommonBoot/SQLEXPR_x64_ENU.rar", @"C:\AdvancedRx\Software\SQLEXPR_x64_ENU.rar")) return false;
                        if (!ClsGeneral.UnRAR(@"C:\AdvancedRx\Software\SQLEXPR_x64_ENU.rar", @"C:\AdvancedRx\Software\")) return false;
                    }
                    if (File.Exists(@"C:\AdvancedRx\Software\SQLEXPR_x64_ENU.exe"))
                    {
                        if (!ClsGeneral.InstallApplication(@"C:\AdvancedRx\Software\SQLEXPR_x64_ENU.exe", "/QS /ACTION=\"Install\" /SkipRules=\"RebootRequiredCheck\" /FEATURES=\"SQL,SSMS\"  /INSTANCENAME=\"MSSQLSERVER\" " +
                                        "/SQLSVCACCOUNT=\"NT AUTHORITY\\SYSTEM\" /AGTSVCACCOUNT=\"NT AUTHORITY\\SYSTEM\" /ASSVCACCOUNT=\"NT AUTHORITY\\SYSTEM\" /RSSVCACCOUNT=\"NT AUTHORITY\\SYSTEM\" " +
                                        "/SQLSVCStartupType=\"Automatic\" /AddCurrentUserAsSqlAdmin /ENABLERANU=1 /SECURITYMODE=\"SQL\" /SAPWD=\"" + System.Configuration.ConfigurationManager.AppSettings["AdvancedRxSaPassword"] + "\" /AGTSVCSTARTUPTYPE=\"Manual\" /NPENABLED=\"1\"" +
                                        " /TCPENABLED=\"1\" /IACCEPTSQLSERVERLICENSETERMS=\"True\""))
                            return false;
                    }
                    else return false;
                }
                #endregion              

            }
            // After a fresh install no connection dialog is shown, so the ClsGeneral connection
            // fields keep whatever values they already had.
            return true;
        }
        #endregion

        #region Utility

        private void ExitApplication(string message)
        {
            // Environment.Exit ends the process with code 1 and does not return, and callers rely
            // on that to stop their sequence. The message always has " Application Exit."
            // appended.
            MessageBox.Show(message + " Application Exit.");
            Environment.Exit(1);
        }

        /// <summary>
        /// Unpacks a downloaded package; a package that fails is removed with its folder, so that
        /// a later run downloads it again, and the installer exits.
        /// </summary>
        private void UnpackPackage(string localZippath, string localUnzipPath)
        {
            if (!ClsGeneral.UnRAR(localZippath, localUnzipPath))
            {
                // Both the archive and the folder are removed because callers skip any item for
                // which either one exists.
                File.Delete(localZippath);
                Directory.Delete(localUnzipPath, true);
                ExitApplication("Extracting Error " + localZippath);
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do you want to exit. (Y/N)", "Exit", MessageBoxButtons.YesNo) == DialogResult.Yes) Application.Exit();
        }

        public void ShowMyDialogBox()
        {
            Form2 testDialog = new Form2();

            // Show testDialog as a modal dialog and determine if DialogResult = OK.
            if (testDialog.ShowDialog(this) == DialogResult.OK)
            {
                // The trimmed server, user and password go into ClsGeneral's static connection
                // fields, where IsValidSqlConnection is checked next. The text boxes are read
                // before the Dispose below.
                isPreviousTaskValid = true;
                ClsGeneral.serverName = testDialog.txtServerName.Text.Trim();
                ClsGeneral.databaseUserName = testDialog.txtUserName.Text.Trim();
                ClsGeneral.DatabasePassword = testDialog.txtPassword.Text.Trim();
            }
            else
            {
                isPreviousTaskValid = false;
            }
            testDialog.Dispose();
        }
        public bool IsSqlInstalledAlready()
        {
            // Only the key's presence matters; OpenSubKey returns null when the key is absent.
            RegistryKey sqlregkey2008 = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Microsoft SQL Server 2008 Redist\SQLNCLI10\1033\CurrentVersion\");
            if (sqlregkey2008 != null) return true;
            else
            {
                return false;
            }
        }
        #endregion

        private void btnSSCSI_Click(object sender, EventArgs e)
        {
            // Any exception in this sequence, including one from the restore or the launch, ends
            // in ExitApplication with the exception message.
            try
            {
                btnSSCSI.Enabled = false;
                #region Installing Net Framework
                if (!IsNetFrameworkIstalled)
                {
                    if (!InstalledNetFramework()) ExitApplication("Error : .Net Framework !");
                }
                #endregion

                #region Downloading Advanced Rx and Unzip

                for (int i = 0; i < chksscsi.Items.Count; i++)
                {
                    if (chksscsi.GetItemChecked(i))
                    {
                        string localZippath = @"C:\AdvancedRx\" + chksscsi.Items[i].ToString() + ".rar";
                        string localUnzipPath = @"C:\AdvancedRx\" + chksscsi.Items[i].ToString() + @"\";
                        string ftpdirectory = "ftp/GARLADORPublished/CommonBoot/";
                        if (!File.Exists(localZippath) && !Directory.Exists(localUnzipPath))
                        {
                            if (!ClsGeneral.DownloadFile(ftpdirectory + chksscsi.Items[i].ToString() + ".rar", localZippath))
                                ExitApplication(ftpdirectory + chksscsi.Items[i].ToString() + ".rar");
                            else
                            {
                                ClsGeneral.ApplicationLog(listBox1, localZippath + @" Downloaded Succesfully.");
                                UnpackPackage(@"C:\AdvancedRx\" + chksscsi.Items[i].ToString() + ".rar", localUnzipPath);
                            }
                        }
                        else
                        {
                            ClsGeneral.ApplicationLog(listBox1, localZippath + @" Already Downloaded or Unzipped already.");
                        }
                    }
                }
                #endregion

                #region Install Crystal Report and Downloading  Sql Server
                // As in the server tab, packages are fetched before the report runtime and SQL
                // Server. The fax, POS and client tabs install the runtime first.
                if (chkCrystalReport.Checked)
                    if (!InstallCrystallReport()) ExitApplication("Installtion error : Crystal Report");
                //Installing Sql Server
                if (chkSqlServer.Checked)
                    if (!InstallSql()) ExitApplication("Installtion error : Sql Server");
                #endregion

                #region Creating Shortcut
                // The shortcut is created without checking for the executable, and its target lies
                // inside the client package folder.
                ClsGeneral.CreateApplicationShortCut("SureScriptClient.lnk", @"C:\AdvancedRx\AdvancedRx_SSClient", @"C:\AdvancedRx\AdvancedRx_SSClient\AdvancedRx.exe", "Sure Script Client");
                #endregion

                #region Restoring Database
                // The restore runs only when the restore package folder exists, and it uses the
                // first file Directory.GetFiles returns there. An empty folder makes filenames[0]
                // throw, and the catch turns that into an exit.
                if (Directory.Exists(@"C:\AdvancedRx\SS_Client_Restore_DB_19_Mar_2014"))
                {
                    string[] filenames = Directory.GetFiles(@"C:\AdvancedRx\SS_Client_Restore_DB_19_Mar_2014", "*.*");
                    string backfile = filenames[0].ToString();
                    System.Data.DataTable dt = new System.Data.DataTable();
                    // RESTORE FILELISTONLY lists the logical files stored in the backup, and the
                    // first row's LogicalName is taken as the data file. Single quotes are doubled
                    // so the path fits inside a T-SQL string literal.
                    dt = ClsGeneral.GetDataTable("RESTORE FILELISTONLY FROM DISK = '" + filenames[0].ToString().Replace("'", "''") + "'");
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        string logicalname = dt.Rows[0]["LogicalName"].ToString();
                        // If a database with the target name exists, it is first backed up to the
                        // Backup folder under a name stamped ddMMyyyy_HHmmss. The restore moves
                        // the data file into the Database folder and takes the log's logical name
                        // to be the data name plus _log: for a backup whose data file is named Db,
                        // it moves Db and Db_log. REPLACE overwrites an existing database.
                        if (!ClsGeneral.ExecuteQuery("IF EXISTS ( SELECT [name] FROM sys.databases WHERE [name] = 'WinRx' ) " +
                            "BEGIN " +
                            "BACKUP DATABASE [WinRx] TO DISK='C:\\\\AdvancedRx\\\\Backup\\\\WinRx" + DateTime.Now.ToString("ddMMyyyy_HHmmss") + ".bak';" +
                            "END " +
                            "RESTORE DATABASE WinRX FROM DISK = '" + backfile.Replace("'", "''") + "' " +
                            "WITH MOVE '" + logicalname.Replace("'", "''") + "' " +
                            "TO  'C:\\AdvancedRx\\Database\\WinRx.mdf'," +
                            "MOVE '" + logicalname.Replace("'", "''") + "_log' " +
                            "TO 'C:\\AdvancedRx\\Database\\WinRx_log.ldf', Replace;"
                            )) ExitApplication("Backup/Restore error : " + logicalname);
                    }
                }
                #endregion

                #region Run Application
                // Started without an existence check; if the executable is missing, Process.Start
                // throws and the catch exits.
                System.Diagnostics.Process.Start(@"C:\AdvancedRx\AdvancedRx_SSClient\AdvancedRx.exe");
                #endregion
            }
            catch (Exception ex)
            {
                ExitApplication(ex.Message.ToString());
            }
            finally{}
        }

        #region FaxSystemInstallation
        private void btnFSI_Click(object sender, EventArgs e)
        {
            try
            {
                btnFSI.Enabled = false;

                #region Installing Net Framework
                if (!IsNetFrameworkIstalled)
                {
                    if (!InstalledNetFramework()) ExitApplication("error Installtion : .Net Framework");
                }
                #endregion

                #region Installing Crystal Report

                // This tab installs the report runtime before fetching its packages.
                if (chkCrystalReport.Checked)
                {
                    if (!InstallCrystallReport()) ExitApplication("error Installtion : Crystal Report");
                }

                #endregion

                #region Downloading Advanced Rx and Unzip

                for (int i = 0; i < chkFSI.Items.Count; i++)
                {
                    if (chkFSI.GetItemChecked(i))
                    {
                        string localZippath = @"C:\AdvancedRx\" + chkFSI.Items[i].ToString() + ".rar";
                        string localUnzipPath = @"C:\AdvancedRx\" + chkFSI.Items[i].ToString() + @"\";
                        string ftpdirectory = "ftp/GARLADORPublished/CommonBoot/";
                        if (!File.Exists(localZippath) && !Directory.Exists(localUnzipPath))
                        {
                            if (!ClsGeneral.DownloadFile(ftpdirectory + chkFSI.Items[i].ToString() + ".rar", localZippath)) ExitApplication("");
                            else
                            {
                                ClsGeneral.ApplicationLog(listBox1, localZippath + @" Downloaded Succesfully.");
                                UnpackPackage(@"C:\AdvancedRx\" + chkFSI.Items[i].ToString() + ".rar", localUnzipPath);
                            }
                        }
                        else
                        {
                            ClsGeneral.ApplicationLog(listBox1, localZippath + @" Already Downloaded or Unzipped already.");
                        }
                    }
                }

                #endregion

                #region Creating Shortcut
                // Each program gets a shortcut and is started only if its executable is present,
                // so an unchecked package simply skips this step.
                if (File.Exists(@"C:\AdvancedRx\AdvancedRx\AdvancedRx.exe"))
                {
                    ClsGeneral.CreateApplicationShortCut("AdvancedRx.lnk", @"C:\AdvancedRx\AdvancedRx\", @"C:\AdvancedRx\AdvancedRx\AdvancedRx.exe", "AdvancedRx");
                    System.Diagnostics.Process.Start(@"C:\AdvancedRx\AdvancedRx\AdvancedRx.exe");
                }
                if (File.Exists(@"C:\AdvancedRx\AdvancedRxfaxService\AdvancedRxFaxService.exe"))
                {
                    ClsGeneral.CreateApplicationShortCut("FaxSystem.lnk", @"C:\AdvancedRx\AdvancedRxfaxService", @"C:\AdvancedRx\AdvancedRxfaxService\AdvancedRxFaxService.exe", "Fax System");
                    System.Diagnostics.Process.Start(@"C:\AdvancedRx\AdvancedRxfaxService\AdvancedRxFaxService.exe");
                }
                #endregion
            }
            catch (Exception ex)
            {
                // The exception text is shown in its own box first, then the process exits.
                MessageBox.Show(ex.Message.ToString());
                ExitApplication("");
            }
            finally{}
        }
        #endregion
        
        #region POSSystemInstallation

        private void btnPSI_Click(object sender, EventArgs e)
        {
            try
            {
                btnPSI.Enabled = false;

                #region Installing Net Framework
                if (!IsNetFrameworkIstalled)
                {
                    if (!InstalledNetFramework()) ExitApplication("");
                }
                #endregion

                #region Installing Crystal Report
                if (chkCrystalReport.Checked)
                {
                    if (!InstallCrystallReport()) ExitApplication("Installtion Crystal Report Failed !");
                }
                #endregion

                #region Downloading Advanced Rx and Unzip

                for (int i = 0; i < chkPSI.Items.Count; i++)
                {
                    if (chkPSI.GetItemChecked(i))
                    {
                        string localZippath = @"C:\AdvancedRx\" + chkPSI.Items[i].ToString() + ".rar";
                        string localUnzipPath = @"C:\AdvancedRx\" + chkPSI.Items[i].ToString() + @"\";
                        string ftpdirectory = "ftp/GARLADORPublished/CommonBoot/";
                        if (!File.Exists(localZippath) && !Directory.Exists(localUnzipPath))
                        {
                            if (!ClsGeneral.DownloadFile(ftpdirectory + chkPSI.Items[i].ToString() + ".rar", localZippath)) ExitApplication("Error in Downloading : " + ftpdirectory + chkPSI.Items[i].ToString() + ".rar");
                            else
                            {
                                ClsGeneral.ApplicationLog(listBox1, localZippath + @" Downloaded Succesfully.");
                                UnpackPackage(@"C:\AdvancedRx\" + chkPSI.Items[i].ToString() + ".rar", localUnzipPath);
                            }
                        }
                        else
                        {
                            ClsGeneral.ApplicationLog(listBox1, localZippath + @" Already Downloaded or Unzipped already.");
                        }
                    }
                }
                #endregion

                #region Creating Shortcut
                // As on the fax tab, each shortcut and launch depends on its executable having
                // been unpacked.
                if (File.Exists(@"C:\AdvancedRx\AdvancedRx\AdvancedRx.exe"))
                {
                    ClsGeneral.CreateApplicationShortCut("AdvancedRx.lnk", @"C:\AdvancedRx\AdvancedRx\", @"C:\AdvancedRx\AdvancedRx\AdvancedRx.exe", "Advanced Rx");
                    System.Diagnostics.Process.Start(@"C:\AdvancedRx\AdvancedRx\AdvancedRx.exe");
                }
                if (File.Exists(@"C:\AdvancedRx\AdvancedPOS\AdvancedPOS.exe"))
                {
                    ClsGeneral.CreateApplicationShortCut("AdvancedPOS.lnk", @"C:\AdvancedRx\AdvancedPOS", @"C:\AdvancedRx\AdvancedPOS\AdvancedPOS.exe", "Advanced POS");
                    System.Diagnostics.Process.Start(@"C:\AdvancedRx\AdvancedPOS\AdvancedPOS.exe");
                }
                #endregion

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
                ExitApplication("");
            }
            finally{}
        }
        #endregion

        #region ClientSystemInstallation
        private void btnCSI_Click(object sender, EventArgs e)
        {
            try
            {
                btnCSI.Enabled = false;

                #region Installing Net Framework
                if (!IsNetFrameworkIstalled)
                {
                    if (!InstalledNetFramework()) ExitApplication(".Net Framework Failed !");
                }
                #endregion

                #region Installing Crystal Report
                if (chkCrystalReport.Checked)
                {
                    if (!InstallCrystallReport()) ExitApplication("Problem in Crystal Report !");
                }
                #endregion
                
                #region Downloading Advanced Rx and Unzip

                for (int i = 0; i < chkCSI.Items.Count; i++)
                {
                    if (chkCSI.GetItemChecked(i))
                    {
                        string localZippath = @"C:\AdvancedRx\" + chkCSI.Items[i].ToString() + ".rar";
                        string localUnzipPath = @"C:\AdvancedRx\" + chkCSI.Items[i].ToString() + @"\";
                        string ftpdirectory = "ftp/GARLADORPublished/CommonBoot/";
                        if (!File.Exists(localZippath) && !Directory.Exists(localUnzipPath))
                        {
                            if (!ClsGeneral.DownloadFile(ftpdirectory + chkCSI.Items[i].ToString() + ".rar", localZippath))
                                ExitApplication(ftpdirectory + chkCSI.Items[i].ToString() + ".rar");
                            else
                            {
                                ClsGeneral.ApplicationLog(listBox1, localZippath + @" Downloaded Succesfully.");
                                UnpackPackage(@"C:\AdvancedRx\" + chkCSI.Items[i].ToString() + ".rar", localUnzipPath);
                            }
                        }
                        else
                        {
                            ClsGeneral.ApplicationLog(listBox1, localZippath + @" Already Downloaded or Unzipped already.");
                        }
                    }
                }
                #endregion

                #region Create Shortcut and Run Application
                // The client tab has a single program, created and started only if its executable
                // is present.
                if (File.Exists(@"C:\AdvancedRx\AdvancedRx\AdvancedRx.exe"))
                {
                    ClsGeneral.CreateApplicationShortCut("AdvancedRx.lnk", @"C:\AdvancedRx\AdvancedRx\", @"C:\AdvancedRx\AdvancedRx\AdvancedRx.exe", "Advanced Rx");
                    System.Diagnostics.Process.Start(@"C:\AdvancedRx\AdvancedRx\AdvancedRx.exe");
                }
                #endregion

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
                ExitApplication("");
            }
            finally{}
        }
        #endregion

        private void btnExit_Click_1(object sender, EventArgs e)
        {
            // Wired to the Exit button: the process ends right away with exit code 1 and no
            // confirmation.
            ExitApplication("Exit Applicaton !");
        }

        private void ApplicationInstaller_Load_1(object sender, EventArgs e)
        {

        }

        private void btn_CSI_Click(object sender, EventArgs e)
        {

        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tab indexes follow the designer order: 0 server, 1 client, 2 POS, 3 fax, 4 the tab
            // holding btnSSCSI. The SQL Server box is shown and checked only on 0 and 4, whose
            // handlers call InstallSql, and it is hidden and cleared on the others. Every switch
            // re-checks the report runtime box, undoing any earlier clear by the user.
            if (tabControl1.SelectedIndex == 0)
            {
                chkCrystalReport.Checked = true;
                chkCrystalReport.Visible = true;
                chkSqlServer.Checked = true;
                chkSqlServer.Visible = true;
            }
            else if (tabControl1.SelectedIndex == 1)
            {
                chkCrystalReport.Checked = true;
                chkCrystalReport.Visible = true;
                chkSqlServer.Checked = false;
                chkSqlServer.Visible = false;
            }
            else if (tabControl1.SelectedIndex == 2)
            {
                chkCrystalReport.Checked = true;
                chkCrystalReport.Visible = true;
                chkSqlServer.Checked = false;
                chkSqlServer.Visible = false;
            }
            else if (tabControl1.SelectedIndex == 3)
            {
                chkCrystalReport.Checked = true;
                chkCrystalReport.Visible = true;
                chkSqlServer.Checked = false;
                chkSqlServer.Visible = false;
            }
            else if (tabControl1.SelectedIndex == 4)
            {
                chkCrystalReport.Checked = true;
                chkCrystalReport.Visible = true;
                chkSqlServer.Checked = true;
                chkSqlServer.Visible = true;
            }
        }

    }
}
