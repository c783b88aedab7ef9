/*
 * Starts and stops the external servers the tests need: a SQL Server process run under mono on
 * port 1433, a pyftpdlib FTP server on 2121 and a Python HTTP server on 8080, each on 127.0.0.1.
 * Each factory starts a process and returns only once its port accepts a connection. Disposing
 * kills the process and waits for it, so a test wraps each server in a using block.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;

namespace Application_Installer.Tests
{
    /// <summary>
    /// Starts the servers the installers talk to, as the README's start script does: the SQL Server
    /// stand-in, an FTP server and an HTTP server on the addresses of src/App.config.
    /// </summary>
    sealed class Servers : IDisposable
    {
        /// <summary>
        /// Goes up five folders from the test assembly; from
        /// tests/Application_Installer.Tests/bin/Debug/net48 this is the folder holding tests/ and
        /// stubs/.
        /// </summary>
        public static readonly string Root = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath), "../../../../.."));
        /// <summary>
        /// Null unless set by the test script; Payload refuses to run without it.
        /// </summary>
        public static readonly string Drives = Environment.GetEnvironmentVariable("WINDOWS_DRIVES");

        readonly Process process;

        /// <summary>
        /// Polls the port every 100 ms for up to 30 seconds, and fails sooner if the process has
        /// already exited.
        /// </summary>
        Servers(Process process, int port)
        {
            this.process = process;
            DateTime end = DateTime.Now.AddSeconds(30);
            while (true)
            {
                try
                {
                    // The first accepted connection proves the server is listening, and it is
                    // closed at once.
                    using (TcpClient c = new TcpClient("127.0.0.1", port)) return;
                }
                catch (SocketException)
                {
                    if (process.HasExited || DateTime.Now > end) throw new Exception("server on port " + port + " did not start: " + process.StartInfo.Arguments);
                    Thread.Sleep(100);
                }
            }
        }

        static Process Start(string file, string arguments)
        {
            ProcessStartInfo info = new ProcessStartInfo(file, arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            Process p = Process.Start(info);
            // Standard output is read and discarded so that the server does not block on a full
            // pipe.
            p.OutputDataReceived += delegate { };
            string log = Path.Combine(Path.GetDirectoryName(Drives), "servers.log");
            // Error lines from all servers go to one servers.log beside the drives folder, and the
            // lock keeps their appends from interleaving.
            p.ErrorDataReceived += (s, e) => { if (e.Data != null) lock (Root) File.AppendAllText(log, e.Data + "\n"); };
            p.BeginOutputReadLine();
            p.BeginErrorReadLine();
            return p;
        }

        /// <summary>The SQL Server stand-in with its data in a fresh folder.</summary>
        public static Servers Sql(string version = "10.50.1600.1")
        {
            // Pooled connections to an earlier test's server are dead.
            System.Data.SqlClient.SqlConnection.ClearAllPools();
            // A new data folder for each start gives every test an empty SQL Server.
            string data = Path.Combine(Drives, "C", "SqlData" + Guid.NewGuid().ToString("N"));
            return new Servers(Start("mono", "\"" + Path.Combine(Root, "stubs/SqlServer/bin/Debug/net48/SqlServer.exe") + "\" --version " + version + " --data \"" + data + "\""), 1433);
        }

        public static Servers Ftp(string folder)
        {
            return new Servers(Start("/usr/bin/python3", "-m pyftpdlib -i 127.0.0.1 -p 2121 -d \"" + folder + "\""), 2121);
        }

        public static Servers Http(string folder)
        {
            return new Servers(Start("/usr/bin/python3", "-m http.server --bind 127.0.0.1 8080 --directory \"" + folder + "\""), 8080);
        }

        public void Dispose()
        {
            // Waiting for exit lets the port be released before the next test starts its server.
            if (!process.HasExited) process.Kill();
            process.WaitForExit();
        }
    }
}
