using System;
using System.IO;
using System.Windows.Forms;

namespace Application_Installer
{
    /// <summary>
    /// Installation helpers of DataMigration and AdvancedRxClientName.
    /// </summary>
    public static class AdvancedRxInstallationProcess
    {
        /// <summary>
        /// The second fixed drive, else C:, without the trailing backslash ("D:").
        /// </summary>
        public static string GetInstallationDrive()
        {
            int FixedDriveCounter = 0;
            string installDriveOnHarddisk = "C:\\";
            foreach (DriveInfo d in DriveInfo.GetDrives())
            {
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
            return installDriveOnHarddisk.TrimEnd('\\');
        }

        /// <summary>
        /// Downloads the FtpServer setting + remotePath to the installation drive; errors are
        /// logged, not thrown.
        /// </summary>
        public static void DownloadFileFromFTP(string remotePath, string fileName, RichTextBox txtLog)
        {
            if (ClsGeneral.DownloadFile(remotePath, GetInstallationDrive() + "\\" + fileName))
                AddLog(txtLog, "Downloaded : " + fileName);
            else
                AddLog(txtLog, "Error in Downloading " + remotePath);
        }

        public static void UnRAR(string archivePath, string destinationFolder, RichTextBox txtLog)
        {
            if (ClsGeneral.UnRAR(archivePath, destinationFolder))
                AddLog(txtLog, "Extracted : " + archivePath);
            else
                AddLog(txtLog, "Error in Extracting : " + archivePath);
        }

        /// <summary>
        /// The sa password of the AdvancedRx servers, from the SqlPassword setting.
        /// </summary>
        public static string GetSqlPassword()
        {
            return System.Configuration.ConfigurationManager.AppSettings["SqlPassword"];
        }

        private static void AddLog(RichTextBox txtLog, string str)
        {
            txtLog.Text = str + "\r\n" + txtLog.Text;
            Application.DoEvents();
        }
    }
}
