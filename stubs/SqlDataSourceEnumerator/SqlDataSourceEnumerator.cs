// Stand-in for System.Data.Sql.SqlDataSourceEnumerator, whose GetDataSources throws
// NotImplementedException on Mono. Compiled into the program, where it wins over Mono's class.
// It sends the SQL Browser list request (one byte 0x02) to UDP port 1434 of the appSettings
// address SqlBrowser and turns the "ServerName;..;InstanceName;..;IsClustered;..;Version;..;;"
// answer into the table that the callers read. Only the members they call.
using System.Configuration;
using System.Data;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace System.Data.Sql
{
    public sealed class SqlDataSourceEnumerator
    {
        private static readonly SqlDataSourceEnumerator instance = new SqlDataSourceEnumerator();

        public static SqlDataSourceEnumerator Instance
        {
            get { return instance; }
        }

        public DataTable GetDataSources()
        {
            DataTable dt = new DataTable("SqlDataSources");
            dt.Columns.Add("ServerName", typeof(string));
            dt.Columns.Add("InstanceName", typeof(string));
            dt.Columns.Add("IsClustered", typeof(string));
            dt.Columns.Add("Version", typeof(string));

            string browser = ConfigurationManager.AppSettings["SqlBrowser"];
            using (UdpClient udp = new UdpClient())
            {
                udp.Client.ReceiveTimeout = 2000;
                udp.Send(new byte[] { 0x02 }, 1, browser, 1434);
                IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                byte[] answer;
                try
                {
                    answer = udp.Receive(ref from);
                }
                catch (SocketException)
                {
                    return dt;
                }
                if (answer.Length < 3 || answer[0] != 0x05) return dt;
                string text = Encoding.ASCII.GetString(answer, 3, answer.Length - 3);
                foreach (string server in text.Split(new string[] { ";;" }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] parts = server.Split(';');
                    DataRow row = dt.NewRow();
                    for (int i = 0; i + 1 < parts.Length; i += 2)
                    {
                        if (dt.Columns.Contains(parts[i])) row[parts[i]] = parts[i + 1];
                    }
                    if (row["InstanceName"] is string && (string)row["InstanceName"] == "MSSQLSERVER") row["InstanceName"] = DBNull.Value;
                    dt.Rows.Add(row);
                }
            }
            return dt;
        }
    }
}
