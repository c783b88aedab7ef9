using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;

namespace Application_Installer.Tests
{
    /// <summary>
    /// A user's working folder made for one test: installers and programs are small scripts that
    /// append "name arguments" to ran.log when they run.
    /// </summary>
    sealed class Payload
    {
        public readonly string Folder;
        public readonly string Log;

        public Payload()
        {
            // Each test starts from empty drives and an empty desktop, both in the temporary root
            // that scripts/test.sh makes (WINDOWS_DRIVES and HOME under it).
            string desktop = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            if (Servers.Drives == null || !desktop.StartsWith(Path.GetDirectoryName(Servers.Drives) + "/"))
                throw new InvalidOperationException("Run the tests with scripts/test.sh: the desktop " + desktop + " is not in the tests' temporary root.");
            foreach (string d in Directory.GetDirectories(Servers.Drives)) Directory.Delete(d, true);
            Directory.CreateDirectory(Path.Combine(Servers.Drives, "C"));
            if (Directory.Exists(desktop)) Directory.Delete(desktop, true);
            Directory.CreateDirectory(desktop);
            Folder = Path.Combine(Path.GetTempPath(), "payload" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            Log = Path.Combine(Folder, "ran.log");
            File.WriteAllText(Log, "");
            Environment.CurrentDirectory = Folder;
        }

        public void File_(string relative, string text)
        {
            string path = Path.Combine(Folder, relative);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
        }

        /// <summary>A script that appends its name and arguments to ran.log.</summary>
        public string ProgramText
        {
            get { return "#!/bin/sh\necho \"$(basename \"$0\") $*\" >> '" + Log + "'\n"; }
        }

        /// <summary>A program or installer this system can start; it records that it ran.</summary>
        public void Program(string relative)
        {
            File_(relative, ProgramText);
            Process.Start("chmod", "+x \"" + Path.Combine(Folder, relative) + "\"").WaitForExit();
        }

        /// <summary>
        /// A package on the FTP server, ftp/GARLADORPublished/CommonBoot/name.rar: a ZIP archive
        /// under the .rar name (SharpCompress opens both by content). Entries ending in .exe or
        /// .msi are programs that record that they ran.
        /// </summary>
        public void Package(string name, params string[] entries)
        {
            string path = Path.Combine(Folder, "ftp/GARLADORPublished/CommonBoot", name + ".rar");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (System.IO.Compression.ZipArchive zip = System.IO.Compression.ZipFile.Open(path, System.IO.Compression.ZipArchiveMode.Create))
            {
                foreach (string entry in entries)
                {
                    string source = Path.Combine(Folder, "entry.tmp");
                    if (entry.EndsWith(".exe") || entry.EndsWith(".msi")) File.WriteAllText(source, ProgramText);
                    else File.Copy(Path.Combine(Folder, entry), source, true);
                    System.IO.Compression.ZipFileExtensions.CreateEntryFromFile(zip, source, entry);
                    File.Delete(source);
                }
            }
        }

        public string[] Ran { get { return File.ReadAllLines(Log); } }

        /// <summary>Waits for a program started without waiting to have run.</summary>
        public bool WaitRan(string name)
        {
            for (int i = 0; i < 200 && !Ran.Any(l => l.StartsWith(name)); i++) Thread.Sleep(50);
            return Ran.Any(l => l.StartsWith(name));
        }

        public static string Drive(string windowsPath)
        {
            return Path.Combine(Servers.Drives, windowsPath.Substring(0, 1), windowsPath.Substring(3).Replace('\\', '/'));
        }

        public const string Master = "Data Source=(local);Initial Catalog=master;user=sa;password=x;";

        /// <summary>Runs a script, batch by batch as split by GO lines.</summary>
        public static void Sql(string script, string database = "master")
        {
            using (SqlConnection c = new SqlConnection(Master.Replace("master", database)))
            {
                c.Open();
                foreach (string batch in System.Text.RegularExpressions.Regex.Split(script, @"^GO\s*$", System.Text.RegularExpressions.RegexOptions.Multiline))
                    if (batch.Trim() != "") new SqlCommand(batch, c).ExecuteNonQuery();
            }
        }

        public static string Data(string name)
        {
            return File.ReadAllText(Path.Combine(Servers.Root, "tests/Application_Installer.Tests/Data", name));
        }

        public static DataTable Query(string query, string database = "master")
        {
            DataTable dt = new DataTable();
            using (SqlConnection c = new SqlConnection(Master.Replace("master", database)))
            {
                new SqlDataAdapter(query, c).Fill(dt);
            }
            return dt;
        }

        /// <summary>The AdvancedRx database of the tests' data, made through the stand-in.</summary>
        public static void AdvancedRxDatabase()
        {
            Sql("CREATE DATABASE AdvancedRx");
            Sql(Data("AdvancedRx.sql"), "AdvancedRx");
        }

        /// <summary>A backup made through the stand-in of a database holding the given rows.</summary>
        public void Backup(string relative, string schemaAndRows)
        {
            string path = Path.Combine(Folder, relative);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            Sql("CREATE DATABASE PayloadBackup");
            Sql(schemaAndRows, "PayloadBackup");
            Sql("BACKUP DATABASE PayloadBackup TO DISK = '" + path.Replace("'", "''") + "'");
            Sql("DROP DATABASE PayloadBackup");
        }
    }
}
