/*
 * Tests the client chooser reached from the launcher. A folder holding client folders and other
 * entries is served over HTTP, and a fresh SQL Server process is started. The Ui helpers then
 * drive the forms. The callback given to Ui.Answer fills each chooser that appears and presses OK
 * on message boxes. The tests then check the listed clients, the values the chooser returns and
 * the last message shown.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Application_Installer.Tests
{
    public class ClientNameTests
    {
        /// <summary>
        /// The server name the chooser is expected to list for this machine; for a machine named
        /// "host" this is "HOST\SQLEXPRESS".
        /// </summary>
        static readonly string Instance = Environment.MachineName.ToUpperInvariant() + "\\SQLEXPRESS";

        /// <summary>The published folder: two clients and the three entries that are not clients.</summary>
        static Payload Published()
        {
            // Of these four folders and the .rar file, the first test expects only ClientA and
            // ClientB to be offered, and in lower case.
            Payload p = new Payload();
            foreach (string folder in new[] { "ClientA", "ClientB", "AdvancedRxCloudBackupApp", "CloudBackupApp_old" })
                Directory.CreateDirectory(Path.Combine(p.Folder, "AdvancedRxPublished", folder));
            File.WriteAllText(Path.Combine(p.Folder, "AdvancedRxPublished", "AdvancedRxCloudBackupCommonBoot.rar"), "");
            return p;
        }

        static string[] Items(ComboBox box, string column)
        {
            // Reads the DataTable bound to the combo box; with no data source it gives an empty
            // array, so a later Array.IndexOf returns -1.
            return box.DataSource == null ? new string[0] : ((DataTable)box.DataSource).Rows.Cast<DataRow>().Select(r => r[column].ToString()).ToArray();
        }

        /// <summary>Chooses the client, the stand-in's server and a database, then submits.</summary>
        static void Choose(AdvancedRxClientName chooser, int client, string database)
        {
            ComboBox servers = Ui.Get<ComboBox>(chooser, "ddlSqlServerName");
            // The client is set before the server, and the database list is read only after the
            // server is chosen.
            Ui.Get<ComboBox>(chooser, "ddlClientName").SelectedIndex = client;
            // If Instance is not listed, IndexOf gives -1 and the server selection is cleared.
            servers.SelectedIndex = Array.IndexOf(Items(servers, "SqlServerName"), Instance);
            ComboBox databases = Ui.Get<ComboBox>(chooser, "ddlSqlDBName");
            // A null database leaves no database selected, which the second test uses to reach the
            // "Invalid Sql DB Name" check.
            if (database != null) databases.SelectedIndex = Array.IndexOf(Items(databases, "database_name"), database);
            Ui.Click(chooser, "btnConnection");
        }

        [Fact]
        public void LauncherGetsTheChosenClientServerAndDatabase()
        {
            Payload p = Published();
            using (Servers.Sql())
            using (Servers.Http(p.Folder))
            {
                Payload.Sql("CREATE DATABASE AdvancedRx");
                Ui.Run(() =>
                {
                    string[] clients = null, databases = null;
                    Ui.Answer(f =>
                    {
                        AdvancedRxClientName chooser = f as AdvancedRxClientName;
                        // The clients == null guard fills the chooser only the first time it is
                        // seen, so a repeated callback does not submit twice.
                        if (chooser != null && clients == null)
                        {
                            clients = Items(Ui.Get<ComboBox>(chooser, "ddlClientName"), "ClientName");
                            // Index 1 is the first real client, after the "Select Client" entry at
                            // index 0.
                            Choose(chooser, 1, "AdvancedRx");
                            databases = Items(Ui.Get<ComboBox>(chooser, "ddlSqlDBName"), "database_name");
                        }
                        else if (Ui.IsMessageBox(f)) Ui.Press(f, "OK");
                    });
                    DravidorInstaller launcher = new DravidorInstaller();
                    launcher.Show();
                    Ui.Click(launcher, "btnAdvancedRxClient");
                    Assert.Equal(new[] { "Select Client", "clienta", "clientb" }, clients);
                    Assert.Contains("master", databases);
                    Assert.Contains("AdvancedRx", databases);
                    // The launcher reports the three values on separate lines joined by CRLF, with
                    // the server name exactly as listed.
                    Assert.Equal("Client Name : clienta\r\nSql Server Name : " + Instance + "\r\nDatabase Name : AdvancedRx", Ui.Messages.Last());
                });
            }
        }

        [Fact]
        public void SubmitChecksAndTrialMode()
        {
            Payload p = Published();
            using (Servers.Sql())
            using (Servers.Http(p.Folder))
            {
                Ui.Run(() =>
                {
                    int client = 0;
                    string database = null;
                    System.Collections.Generic.HashSet<Form> chosen = new System.Collections.Generic.HashSet<Form>();
                    Ui.Answer(f =>
                    {
                        // Posted, so the timer can answer the message box that the submit shows.
                        AdvancedRxClientName chooser = f as AdvancedRxClientName;
                        // chosen.Add returns false for a form already handled, so each dialog is
                        // filled and submitted once.
                        if (chooser != null && chosen.Add(chooser)) chooser.BeginInvoke(new Action(() => Choose(chooser, client, database)));
                        else if (Ui.IsMessageBox(f)) Ui.Press(f, "OK");
                    });
                    // Without a client, then without a database, the outputs are cleared.
                    foreach (var attempt in new[] { Tuple.Create(0, "master", "Invalid Client Name"), Tuple.Create(1, (string)null, "Invalid Sql DB Name") })
                    {
                        client = attempt.Item1;
                        database = attempt.Item2;
                        AdvancedRxClientName chooser = new AdvancedRxClientName();
                        chooser.ShowDialog();
                        Assert.Equal(attempt.Item3, Ui.Messages.Last());
                        // Concatenating the three outputs checks that all of them are empty after
                        // a failed submit.
                        Assert.Equal("", chooser.ClientName + chooser.SqlServerName + chooser.SqlDBName);
                    }

                    // Trial mode offers the one fixed entry and returns AdvancedRx as the database.
                    client = 0;
                    database = null;
                    AdvancedRxClientName trial = new AdvancedRxClientName { IsTrail = true };
                    trial.ShowDialog();
                    Assert.Equal(new[] { "AdvancedRx" }, Items(Ui.Get<ComboBox>(trial, "ddlClientName"), "ClientName"));
                    // Although the list shows "AdvancedRx", the chooser returns "AdvancedRxTrail"
                    // as the client name.
                    Assert.Equal("AdvancedRxTrail", trial.ClientName);
                    Assert.Equal(Instance, trial.SqlServerName);
                    Assert.Equal("AdvancedRx", trial.SqlDBName);
                });
            }
        }
    }
}
