// Stand-in for SQL Server on this machine, where SQL Server cannot be had. It is not SQL Server:
// a small TDS server on TCP 127.0.0.1:1433 that accepts any login, keeps each database as a
// SQLite file at its data file path and runs the program's T-SQL after small rewrites
// (Engine.cs), and a SQL Browser on UDP 127.0.0.1:1434 that answers instance and list requests.
//
//   mono SqlServer.exe [--instance SQLEXPRESS] [--version 10.50.1600.1] [--data FOLDER]
//
// The default instance (MSSQLSERVER) answers on the same port as the named one. Paths are
// Windows paths, resolved through the windrive library that this program runs under.
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServerStandIn
{
    static class Program
    {
        public static string Instance = "SQLEXPRESS";
        public static string Version = "10.50.1600.1";
        public static string DataFolder = @"C:\Program Files\Microsoft SQL Server\MSSQL10_50.SQLEXPRESS\MSSQL\DATA";

        static int Main(string[] args)
        {
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--instance": Instance = args[i + 1]; break;
                    case "--version": Version = args[i + 1]; break;
                    case "--data": DataFolder = args[i + 1]; break;
                    default: Console.Error.WriteLine("unknown option " + args[i]); return 2;
                }
            }
            Engine.Catalog.Load(DataFolder);

            Thread browser = new Thread(RunBrowser) { IsBackground = true };
            browser.Start();

            TcpListener listener = new TcpListener(IPAddress.Loopback, 1433);
            listener.Start();
            Console.WriteLine("SQL Server stand-in " + ServerName + " " + Version + " on 127.0.0.1:1433, data in " + DataFolder);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                Thread t = new Thread(() => new TdsSession(client).Run()) { IsBackground = true };
                t.Start();
            }
        }

        /// <summary>What SERVERPROPERTY('ServerName') answers: the machine, "\INSTANCE" when named.</summary>
        public static string ServerName
        {
            get
            {
                string machine = Environment.MachineName.ToUpperInvariant();
                return IsNamed ? machine + "\\" + Instance : machine;
            }
        }

        static bool IsNamed
        {
            get { return Instance != "" && !Instance.Equals("MSSQLSERVER", StringComparison.OrdinalIgnoreCase); }
        }

        static string BrowserEntry(string instance)
        {
            return "ServerName;" + Environment.MachineName.ToUpperInvariant() + ";InstanceName;" + instance + ";IsClustered;No;Version;" + Version + ";tcp;1433;;";
        }

        /// <summary>
        /// SQL Browser: 0x02/0x03 list all instances, 0x04 + name asks for one instance.
        /// </summary>
        static void RunBrowser()
        {
            using (UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 1434)))
            {
                while (true)
                {
                    IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                    byte[] request = udp.Receive(ref from);
                    if (request.Length == 0) continue;
                    string answer = null;
                    if (request[0] == 0x02 || request[0] == 0x03)
                    {
                        answer = BrowserEntry("MSSQLSERVER") + (IsNamed ? BrowserEntry(Instance) : "");
                    }
                    else if (request[0] == 0x04)
                    {
                        string asked = Encoding.ASCII.GetString(request, 1, request.Length - 1).TrimEnd('\0');
                        if (asked.Equals(Instance, StringComparison.OrdinalIgnoreCase) || asked.Equals("MSSQLSERVER", StringComparison.OrdinalIgnoreCase))
                            answer = BrowserEntry(asked.ToUpperInvariant());
                    }
                    if (answer == null) continue;
                    byte[] text = Encoding.ASCII.GetBytes(answer);
                    byte[] response = new byte[text.Length + 3];
                    response[0] = 0x05;
                    response[1] = (byte)(text.Length & 0xff);
                    response[2] = (byte)(text.Length >> 8);
                    Buffer.BlockCopy(text, 0, response, 3, text.Length);
                    udp.Send(response, response.Length, from);
                }
            }
        }
    }
}
