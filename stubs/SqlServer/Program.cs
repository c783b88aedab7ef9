// Stand-in for SQL Server on this machine, where SQL Server cannot be had. It is not SQL Server:
// a small TDS server on TCP 127.0.0.1:1433 that accepts any login, keeps each database as a
// SQLite file at its data file path and runs the program's T-SQL after small rewrites
// (Engine.cs), and a SQL Browser on UDP 127.0.0.1:1434 that answers instance and list requests.
// Both also listen on the machine's own addresses, where its name resolves.
//
//   mono SqlServer.exe [--instance SQLEXPRESS] [--version 10.50.1600.1] [--data FOLDER]
//
// The default instance (MSSQLSERVER) answers on the same port as the named one. Paths are
// Windows paths, resolved through the windrive library that this program runs under.
using System;
using System.Collections.Generic;
using System.Linq;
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

            // 127.0.0.1, and the addresses the machine's name resolves to, so that
            // "MACHINE\SQLEXPRESS" reaches this server as it reaches a local SQL Server.
            List<IPAddress> addresses = new List<IPAddress> { IPAddress.Loopback };
            try
            {
                addresses.AddRange(Dns.GetHostEntry(Environment.MachineName).AddressList.Concat(Dns.GetHostAddresses(Environment.MachineName))
                    .Where(a => a.AddressFamily == AddressFamily.InterNetwork && !addresses.Contains(a)).Distinct());
            }
            catch (SocketException) { }
            List<Thread> threads = new List<Thread>();
            foreach (IPAddress address in addresses)
            {
                TcpListener listener = new TcpListener(address, 1433);
                listener.Start();
                UdpClient udp = new UdpClient(new IPEndPoint(address, 1434));
                threads.Add(new Thread(() => Accept(listener)) { IsBackground = true });
                threads.Add(new Thread(() => RunBrowser(udp)) { IsBackground = true });
            }
            foreach (Thread t in threads) t.Start();
            Console.WriteLine("SQL Server stand-in " + ServerName + " " + Version + " on " + string.Join(", ", addresses) + " port 1433, data in " + DataFolder);
            threads[0].Join();
            return 0;
        }

        static void Accept(TcpListener listener)
        {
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
        static void RunBrowser(UdpClient udp)
        {
            using (udp)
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
