/*
 * Tests the data migration form opened from the launcher. Each test fills a fresh SQL Server with
 * an admin database and an AdvancedRx database, and the FTP server holds a DataMigrationDB backup
 * and, optionally, a zipped pharmacy export. Open moves from the launcher to the form and picks a
 * pharmacy and a server. The first test runs the whole migration and checks the rows that reach
 * DataMigrationDB and AdvancedRx. The second checks the input checks, a server that refuses the
 * login, and an export that is missing from the FTP server.
 */
using System;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Application_Installer.Tests
{
    public class DataMigrationTests
    {
        static readonly string Instance = Environment.MachineName.ToUpperInvariant() + "\\SQLEXPRESS";

        /// <summary>
        /// The admin database, the AdvancedRx database and, on the FTP server, the DataMigrationDB
        /// backup and (unless left out) the first pharmacy's export.
        /// </summary>
        static void MigrationPayload(Payload p, bool export)
        {
            // The databases must exist before the FTP server starts, since the backup file is
            // written into the folder it serves.
            Payload.Sql("CREATE DATABASE MySecureAdminDB");
            Payload.Sql(Payload.Data("AdminDb.sql"), "MySecureAdminDB");
            Payload.AdvancedRxDatabase();
            p.Backup("ftp/GARLADORPublished/CommonBoot/DataMigrationDB", Payload.Data("DataMigrationDB.sql"));
            if (export)
            {
                // The export sits under the first pharmacy's NCPDP, 7654321, which the migration
                // later copies into RX_Pharmacy.
                string zip = Path.Combine(p.Folder, "ftp/GARLADORPublished/DataMigrationFile/7654321/DataMigrationFile.zip");
                Directory.CreateDirectory(Path.GetDirectoryName(zip));
                using (ZipArchive archive = ZipFile.Open(zip, ZipArchiveMode.Create))
                {
                    // Pipe-separated rows: 2 users, 3 patients and 1 drug, the counts the first
                    // test checks after migration.
                    Add(archive, "UserMaster.txt", "U1|Ann|Lee\nU2|Bob|Ray\n");
                    Add(archive, "PatientMaster.txt", "P1|Smith\nP2|Jones\nP3|Brown\n");
                    Add(archive, "DrugMaster.txt", "00001|Aspirin\n");
                }
            }
        }

        static void Add(ZipArchive archive, string name, string text)
        {
            // Disposing the writer closes the entry before the next one is created, because an
            // archive in Create mode allows only one open entry at a time.
            using (StreamWriter w = new StreamWriter(archive.CreateEntry(name).Open())) w.Write(text);
        }

        /// <summary>Opens DataMigration from the launcher and chooses a pharmacy and a server.</summary>
        static DataMigration Open(int pharmacy, int server)
        {
            DravidorInstaller launcher = new DravidorInstaller();
            launcher.Show();
            Ui.Click(launcher, "btnDataMigration");
            // Single throws unless exactly one DataMigration form is open, so earlier forms must
            // be closed before calling Open again.
            DataMigration form = Application.OpenForms.OfType<DataMigration>().Single();
            ComboBox servers = Ui.Get<ComboBox>(form, "ddlSqlServerName");
            ComboBox pharmacies = Ui.Get<ComboBox>(form, "ddlClientName");
            pharmacies.SelectedIndex = pharmacy;
            // A negative server argument means look up Instance in the bound table; FindIndex
            // gives -1 if it is absent, which clears the selection.
            servers.SelectedIndex = server < 0 ? ((DataTable)servers.DataSource).Rows.Cast<DataRow>().ToList().FindIndex(r => (string)r["SqlServerName"] == Instance) : server;
            // Lets the selection events run before the test clicks anything.
            Application.DoEvents();
            return form;
        }

        static int Count(string table, string database)
        {
            // The table name is put into the query text, so only the fixed names used here are
            // passed.
            return Payload.Query("SELECT * FROM " + table, database).Rows.Count;
        }

        [Fact]
        public void StartDataMigrationMigratesThePharmacy()
        {
            Payload p = new Payload();
            using (Servers.Sql())
            {
                MigrationPayload(p, true);
                using (Servers.Ftp(p.Folder))
                {
                    Ui.Run(() =>
                    {
                        // Confirmation and "Make sure" prompts are answered Yes so the migration
                        // proceeds, and every other box gets OK.
                        Ui.Answer(f => Ui.Press(f, Ui.MessageText(f).Contains("Confirmation") || Ui.MessageText(f).StartsWith("Make sure") ? "Yes" : "OK"));
                        DataMigration form = Open(1, -1);
                        ComboBox pharmacies = Ui.Get<ComboBox>(form, "ddlClientName");
                        // Index 0 is the "Select Pharmacy" entry, and Open(1, …) picks Corner
                        // Pharmacy.
                        Assert.Equal(new[] { "Select Pharmacy", "Corner Pharmacy", "Main Street Drugs" }, ((DataTable)pharmacies.DataSource).Rows.Cast<DataRow>().Select(r => r["PharmacyName"].ToString()));
                        Ui.Click(form, "btnNext");
                        Assert.Contains("Data Migration Completed Successfully.", Ui.Messages);
                    });
                }
                // Checked after the FTP server has stopped: the export's 2 users and 3 patients
                // were loaded into DataMigrationDB.
                Assert.Equal(2, Count("UserMaster", "DataMigrationDB"));
                Assert.Equal(3, Count("PatientMaster", "DataMigrationDB"));
                DataTable pharmacy = Payload.Query("SELECT Name, NCPDP, Phone FROM RX_Pharmacy", "AdvancedRx");
                Assert.Equal(new object[] { "Corner Pharmacy", "7654321", "5551234567" }, pharmacy.Rows.Cast<DataRow>().Single().ItemArray);
                Assert.Equal("7654321", Payload.Query("SELECT NCPDP FROM Rx_PhNcpdp", "AdvancedRx").Rows.Cast<DataRow>().Single()[0]);
                Assert.Equal(new[] { "U1", "U2" }, Payload.Query("SELECT UserID FROM RX_User ORDER BY UserID", "AdvancedRx").Rows.Cast<DataRow>().Select(r => r[0]));
                // All 3 migrated patients are their own family heads, with FamilyID equal to
                // PatientID.
                Assert.Equal(3, Payload.Query("SELECT * FROM RX_Patient WHERE FamilyID = PatientID", "AdvancedRx").Rows.Count);
                Assert.Equal(1, Count("RX_Drug", "AdvancedRx"));
            }
        }

        [Fact]
        public void StartChecksAndAMissingExport()
        {
            Payload p = new Payload();
            using (Servers.Sql())
            {
                MigrationPayload(p, false);
                using (Servers.Ftp(p.Folder))
                {
                    Ui.Run(() =>
                    {
                        Ui.Answer(f => Ui.Press(f, Ui.MessageText(f).StartsWith("Make sure") ? "Yes" : "OK"));
                        // No pharmacy, then no server, stops Start with its message.
                        DataMigration form = Open(0, 0);
                        Ui.Click(form, "btnNext");
                        Assert.Equal("Invalid Pharmacy name.", Ui.Messages.Last());
                        Ui.Get<ComboBox>(form, "ddlClientName").SelectedIndex = 1;
                        Ui.Click(form, "btnNext");
                        Assert.Equal("Invalid sql server name.", Ui.Messages.Last());
                        // Payload.Drive maps C:\DataMigrationDB into the test drive folder, where
                        // no file may appear after a failed start.
                        Assert.False(File.Exists(Payload.Drive(@"C:\DataMigrationDB")));

                        // A listed server that refuses the sa login: the schema step fails there
                        // and creates nothing on the local server instead.
                        form.Close();
                        form = Open(1, 0);
                        ComboBox servers = Ui.Get<ComboBox>(form, "ddlSqlServerName");
                        // Adds a row to the bound table so that port 1 on the loopback address can
                        // be chosen as a server that accepts no login.
                        DataRow refusing = ((DataTable)servers.DataSource).Rows.Add();
                        refusing["SqlServerName"] = refusing["SqlServerInstance"] = "127.0.0.1,1";
                        servers.SelectedIndex = servers.Items.Count - 1;
                        Ui.Click(form, "btnCreateFDBSchema");
                        Assert.Contains("Error on Create Data Migration Schema", Ui.Get<RichTextBox>(form, "txtInstallLog").Text);
                        // DataMigrationDB must not exist on the local server after the schema step
                        // fails elsewhere.
                        Assert.Empty(Payload.Query("SELECT name FROM sys.databases WHERE name = 'DataMigrationDB'").Rows);

                        // The export is not on the FTP server: the error is logged and nothing loads.
                        form.Close();
                        form = Open(1, -1);
                        // The schema step runs against the local server, so DataMigrationDB exists
                        // and the later count finds an empty table rather than failing.
                        Ui.Click(form, "btnCreateFDBSchema");
                        Ui.Click(form, "btnLoadFDBDataToSql");
                        // The download path is built from the pharmacy's NCPDP, and here the
                        // export was not written.
                        Assert.Contains("Error in Downloading ftp/GARLADORPublished/DataMigrationFile/7654321/DataMigrationFile.zip", Ui.Get<RichTextBox>(form, "txtInstallLog").Text);
                    });
                }
                Assert.Equal(0, Count("UserMaster", "DataMigrationDB"));
            }
        }
    }
}
