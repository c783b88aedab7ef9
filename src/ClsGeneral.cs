/*
 * Static helpers shared by the installer forms. Every database call goes through OpenConnection,
 * which builds its connection string from the three public fields, so callers must set serverName,
 * databaseUserName and DatabasePassword before the first query. Each database method opens and
 * disposes its own connection. The database, download, extraction and installer helpers report
 * failure by returning false or null instead of throwing, while the shortcut, log and encoding
 * helpers let exceptions pass. Waiting loops call Application.DoEvents so the calling form keeps
 * repainting during long steps.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using SharpCompress.Archives;
using SharpCompress.Common;

namespace Application_Installer
{
    /// <summary>
    /// Shared helpers of the AdvancedRx installer: SQL on the AdvancedRx database, FTP downloads,
    /// archive extraction, installers, shortcuts and the log.
    /// </summary>
    public static class ClsGeneral
    {
        #region Public Members

        /// <summary>
        /// These fields are read again on every OpenConnection call, so changing them points the
        /// next database call at the new server or login with no further reset.
        /// </summary>
        public static string serverName = "(local)";
        public static string databaseUserName = "sa";
        public static string DatabasePassword = "";

        #endregion

        #region Database Methods

        /// <summary>
        /// The AdvancedRx database on the chosen server, or master when that database does not
        /// exist yet (SQL error 4060).
        /// </summary>
        private static SqlConnection OpenConnection()
        {
            SqlConnection con = new SqlConnection("Data Source=" + serverName + ";Initial Catalog=AdvancedRx;user=" + databaseUserName + ";password=" + DatabasePassword + ";");
            try
            {
                con.Open();
            }
            catch (SqlException ex)
            {
                // Only this error number triggers the retry against master; any other
                // SqlException, and any error from the second Open, propagates, and the public
                // methods below turn it into false or null.
                if (ex.Number != 4060) throw;
                con = new SqlConnection("Data Source=" + serverName + ";Initial Catalog=master;user=" + databaseUserName + ";password=" + DatabasePassword + ";");
                con.Open();
            }
            return con;
        }

        /// <summary>
        /// Returns true once ExecuteNonQuery completes and false on any exception, connection
        /// failures included, so the caller cannot tell a bad login from a failing statement; the
        /// affected row count is discarded.
        /// </summary>
        public static bool ExecuteQuery(string query)
        {
            try
            {
                using (SqlConnection con = OpenConnection())
                {
                    SqlCommand com = new SqlCommand(query, con);
                    // CommandTimeout is in seconds, so a statement may run for up to 500 seconds
                    // before it fails.
                    com.CommandTimeout = 500;
                    com.ExecuteNonQuery();
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// A query with no rows yields an empty, non-null table, while any error yields null, so
        /// callers must test for null before reading Rows.
        /// </summary>
        public static DataTable GetDataTable(string query)
        {
            try
            {
                DataTable dt = new DataTable();
                using (SqlConnection con = OpenConnection())
                {
                    SqlCommand cmd = new SqlCommand(query, con);
                    cmd.CommandTimeout = 500;
                    new SqlDataAdapter(cmd).Fill(dt);
                }
                return dt;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// True when OpenConnection succeeds against either the AdvancedRx database or the master
        /// fallback; the connection is closed again at once by the using block.
        /// </summary>
        public static bool IsValidSqlConnection()
        {
            try
            {
                using (SqlConnection con = OpenConnection())
                {
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        #endregion

        #region File Methods

        /// <summary>
        /// Downloads the FtpServer setting + remotePath to localPath; false on any error.
        /// </summary>
        public static bool DownloadFile(string remotePath, string localPath)
        {
            try
            {
                // Example: "D:\Setup\app.rar" has its last separator at index 8, giving folder
                // "D:\Setup"; a bare "app.rar" gives -1, which Math.Max turns into 0, so folder is
                // "" and no directory is created.
                string folder = localPath.Substring(0, Math.Max(localPath.LastIndexOfAny(new char[] { '\\', '/' }), 0));
                if (folder != "" && !Directory.Exists(folder)) Directory.CreateDirectory(folder);
                using (WebClient client = new WebClient())
                {
                    // The URL is the setting and remotePath joined with no separator added, so one
                    // of them must supply the slash between them.
                    client.DownloadFile(ConfigurationManager.AppSettings["FtpServer"] + remotePath, localPath);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Extracts a RAR or ZIP archive with its folders into destinationFolder, overwriting.
        /// </summary>
        public static bool UnRAR(string archivePath, string destinationFolder)
        {
            try
            {
                if (!Directory.Exists(destinationFolder)) Directory.CreateDirectory(destinationFolder);
                using (IArchive archive = ArchiveFactory.Open(archivePath))
                {
                    foreach (IArchiveEntry entry in archive.Entries)
                    {
                        // Directory entries are skipped because ExtractFullPath recreates each
                        // file's folders from its own path; a failure part way through returns
                        // false with the earlier files already written.
                        if (!entry.IsDirectory)
                            entry.WriteToDirectory(destinationFolder, new ExtractionOptions { ExtractFullPath = true, Overwrite = true });
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        #endregion

        #region Installer Methods

        /// <summary>
        /// Runs the installer and waits for it while the window keeps painting; false only when it
        /// cannot be started.
        /// </summary>
        public static bool InstallApplication(string filePath, string applicationArguments)
        {
            try
            {
                Process myProcess = Process.Start(filePath, applicationArguments);
                // Polls every 250 ms while pumping messages; the exit code is not read, so true
                // means only that the installer started and exited.
                while (!myProcess.HasExited)
                {
                    Application.DoEvents();
                    Thread.Sleep(250);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Runs on the UI thread; DoEvents lets the new entry paint and the 100 ms pause keeps each
        /// entry visible before the next step.
        /// </summary>
        public static void ApplicationLog(ListBox lst, string appLog)
        {
            lst.Items.Add(appLog);
            Application.DoEvents();
            Thread.Sleep(100);
        }

        /// <summary>
        /// Writes the shortcut to the current user's desktop.
        /// </summary>
        public static void CreateApplicationShortCut(string LinkName, string AppPath, string AppNameWithPath, string AppDescrition)
        {
            string deskTopPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            IWshRuntimeLibrary.WshShell wshShell = new IWshRuntimeLibrary.WshShellClass();
            // LinkName is used as the full file name on the desktop, extension included.
            IWshRuntimeLibrary.IWshShortcut shortcut = (IWshRuntimeLibrary.IWshShortcut)wshShell.CreateShortcut(deskTopPath + "\\" + LinkName);
            shortcut.Description = AppDescrition;
            shortcut.WorkingDirectory = AppPath;
            shortcut.TargetPath = AppNameWithPath;
            shortcut.Save();
        }

        /// <summary>
        /// Delegates to frmeMedzPOS.EncodePassword and returns its result unchanged.
        /// </summary>
        public static string EncryptConnectionString(string TextToBeEncrypted)
        {
            return frmeMedzPOS.EncodePassword(TextToBeEncrypted);
        }

        #endregion
    }
}
