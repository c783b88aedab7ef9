// Part of the SQL Server stand-in (see Program.cs): the TDS side of one client connection.
// PRELOGIN (encryption not supported), LOGIN7 (any SQL or Windows login is accepted), SQL
// batches, RPC sp_executesql with parameters and RPC calls of stored procedures. Results go back
// as COLMETADATA/ROW/DONE, errors as ERROR tokens.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn
{
    class TdsSession
    {
        readonly TcpClient client;
        readonly NetworkStream stream;
        int packetSize = 4096;
        byte packetId;
        public string Database = "master";

        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

        public TdsSession(TcpClient client)
        {
            this.client = client;
            stream = client.GetStream();
        }

        public void Run()
        {
            try
            {
                while (true)
                {
                    byte type;
                    byte[] message = ReadMessage(out type);
                    if (message == null) break;
                    switch (type)
                    {
                        case 0x12: PreLogin(); break;
                        case 0x10: if (!Login(message)) return; break;
                        case 0x01: Batch(message); break;
                        case 0x03: Rpc(message); break;
                        case 0x06: Send(Done(0xFD, 0x0020, 0)); break;
                        default: Send(Done(0xFD, 0, 0)); break;
                    }
                }
            }
            catch (IOException) { }
            catch (Exception ex) { Console.Error.WriteLine(ex); }
            finally { client.Close(); }
        }

        #region Packets

        byte[] ReadMessage(out byte type)
        {
            MemoryStream message = new MemoryStream();
            type = 0;
            while (true)
            {
                byte[] header = ReadExactly(8);
                if (header == null) return null;
                type = header[0];
                int length = (header[2] << 8) | header[3];
                byte[] body = ReadExactly(length - 8);
                if (body == null) return null;
                message.Write(body, 0, body.Length);
                if ((header[1] & 0x01) != 0) return message.ToArray();
            }
        }

        byte[] ReadExactly(int count)
        {
            byte[] buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n <= 0) return null;
                read += n;
            }
            return buffer;
        }

        void Send(byte[] message)
        {
            int chunk = packetSize - 8;
            int offset = 0;
            do
            {
                int n = Math.Min(chunk, message.Length - offset);
                bool last = offset + n >= message.Length;
                byte[] packet = new byte[n + 8];
                packet[0] = 0x04;
                packet[1] = (byte)(last ? 0x01 : 0x00);
                packet[2] = (byte)((n + 8) >> 8);
                packet[3] = (byte)((n + 8) & 0xff);
                packet[4] = 0x00;
                // Every packet of every session carries the same session id, 0x0033, where SQL
                // Server sends each session's own id.
                packet[5] = 0x33;
                packet[6] = ++packetId;
                Buffer.BlockCopy(message, offset, packet, 8, n);
                stream.Write(packet, 0, packet.Length);
                offset += n;
            } while (offset < message.Length);
        }

        #endregion

        #region Login

        /// <summary>
        /// The client's PRELOGIN options are never read, and every client gets this same reply. SQL
        /// Server answers the options the client sent.
        /// </summary>
        void PreLogin()
        {
            string[] v = Program.Version.Split('.');
            MemoryStream m = new MemoryStream();
            // option table: VERSION, ENCRYPTION, INSTOPT, THREADID, MARS, terminator
            byte[][] data =
            {
                new byte[] { byte.Parse(v[0]), byte.Parse(v[1]), (byte)(int.Parse(v[2]) >> 8), (byte)int.Parse(v[2]), 0, 0 },
                new byte[] { 0x02 },
                new byte[] { 0x00 },
                new byte[] { 0, 0, 0, 0 },
                new byte[] { 0x00 },
            };
            int offset = data.Length * 5 + 1;
            for (int i = 0; i < data.Length; i++)
            {
                m.WriteByte((byte)i);
                m.WriteByte((byte)(offset >> 8)); m.WriteByte((byte)offset);
                m.WriteByte((byte)(data[i].Length >> 8)); m.WriteByte((byte)data[i].Length);
                offset += data[i].Length;
            }
            m.WriteByte(0xFF);
            foreach (byte[] d in data) m.Write(d, 0, d.Length);
            Send(m.ToArray());
        }

        static string Ucs2(byte[] b, int offset, int chars)
        {
            return Encoding.Unicode.GetString(b, offset, chars * 2);
        }

        /// <summary>
        /// Only the database name and the packet size are read from LOGIN7; the user name and
        /// password are never looked at.
        /// </summary>
        bool Login(byte[] m)
        {
            int requested = BitConverter.ToInt32(m, 8);
            int dbOffset = BitConverter.ToUInt16(m, 68), dbChars = BitConverter.ToUInt16(m, 70);
            string database = dbChars > 0 ? Ucs2(m, dbOffset, dbChars) : "master";
            MemoryStream r = new MemoryStream();
            string found = Engine.Catalog.Find(database);
            if (found == null)
            {
                Write(r, Error(4060, 11, "Cannot open database \"" + database + "\" requested by the login. The login failed."));
                Write(r, Error(18456, 14, "Login failed for user."));
                Write(r, Done(0xFD, 0x0002, 0));
                Send(r.ToArray());
                return false;
            }
            Database = found;
            if (requested >= 512 && requested <= 32767) packetSize = requested;
            Write(r, EnvChange(1, Database, "master"));
            Write(r, EnvChange(2, "us_english", ""));
            Write(r, EnvChange(4, packetSize.ToString(), "4096"));
            MemoryStream c = new MemoryStream();
            c.WriteByte(7); c.WriteByte((byte)Collation.Length); c.Write(Collation, 0, Collation.Length); c.WriteByte(0);
            Write(r, Token(0xE3, c.ToArray()));
            MemoryStream ack = new MemoryStream();
            ack.WriteByte(1);
            // The LOGINACK always names TDS 7.4, whatever version the client's LOGIN7 asked for;
            // SQL Server acknowledges a version the client supports.
            ack.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 }, 0, 4);
            WriteBVarChar(ack, "Microsoft SQL Server");
            string[] v = Program.Version.Split('.');
            int build = int.Parse(v[2]);
            ack.Write(new byte[] { byte.Parse(v[0]), byte.Parse(v[1]), (byte)(build >> 8), (byte)build }, 0, 4);
            Write(r, Token(0xAD, ack.ToArray()));
            Write(r, Done(0xFD, 0, 0));
            Send(r.ToArray());
            return true;
        }

        #endregion

        #region Requests

        static int SkipHeaders(byte[] m)
        {
            return BitConverter.ToInt32(m, 0);
        }

        void Batch(byte[] m)
        {
            int start = SkipHeaders(m);
            string sql = Encoding.Unicode.GetString(m, start, m.Length - start);
            Execute(sql, new Dictionary<string, object>(), false);
        }

        /// <summary>An RPC request: sp_executesql, which SqlClient sends for a command with parameters.</summary>
        void Rpc(byte[] m)
        {
            int p = SkipHeaders(m);
            int nameLen = BitConverter.ToUInt16(m, p); p += 2;
            // A request that names its procedure, or uses another procedure id, throws
            // NotSupportedException. Run only logs it and closes the connection, where SQL Server
            // would run the procedure.
            if (nameLen != 0xFFFF || BitConverter.ToUInt16(m, p) != 10)
                throw new NotSupportedException("The stand-in takes sp_executesql alone by RPC.");
            p += 2 + 2; // procedure id, option flags
            List<KeyValuePair<string, object>> args = new List<KeyValuePair<string, object>>();
            while (p < m.Length)
            {
                int n = m[p++];
                string name = Ucs2(m, p, n); p += n * 2;
                p++; // status flags
                object value = TdsValues.Read(m, ref p);
                args.Add(new KeyValuePair<string, object>(name, value));
            }
            Dictionary<string, object> parameters = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            // The first argument is the statement. The second, the parameter declarations, is
            // skipped, so values are not checked or converted against declared types as SQL Server
            // does. Output parameters get no values back.
            for (int i = 2; i < args.Count; i++) parameters[args[i].Key] = args[i].Value;
            Execute(args.Count > 0 ? Convert.ToString(args[0].Value) : "", parameters, true);
        }

        void Execute(string sql, Dictionary<string, object> parameters, bool rpc)
        {
            MemoryStream r = new MemoryStream();
            List<StatementResult> results = new List<StatementResult>();
            bool failed = false;
            try
            {
                Engine.ExecuteBatch(this, sql, parameters, results.Add);
            }
            catch (SqlError e)
            {
                foreach (StatementResult s in results) WriteResult(r, s, true);
                Write(r, Error(e.Number, e.Class, e.Message));
                failed = true;
            }
            catch (Exception e)
            {
                foreach (StatementResult s in results) WriteResult(r, s, true);
                Write(r, Error(50000, 16, e.Message));
                failed = true;
            }
            if (!failed)
            {
                for (int i = 0; i < results.Count; i++) WriteResult(r, results[i], rpc || i < results.Count - 1);
            }
            if (rpc)
            {
                MemoryStream s = new MemoryStream();
                s.WriteByte(0x79); s.Write(BitConverter.GetBytes(failed ? -6 : 0), 0, 4);
                Write(r, s.ToArray());
                Write(r, Done(0xFE, (ushort)(failed ? 0x0002 : 0), 0));
            }
            else if (failed || results.Count == 0)
            {
                Write(r, Done(0xFD, (ushort)(failed ? 0x0002 : 0), 0));
            }
            Send(r.ToArray());
        }

        void WriteResult(MemoryStream r, StatementResult s, bool more)
        {
            ushort status = (ushort)(more ? 0x0001 : 0);
            if (s.Set != null)
            {
                TdsValues.WriteResultSet(r, s.Set, Collation);
                Write(r, Done(0xFD, (ushort)(status | 0x0010), s.Set.Rows.Count));
            }
            else if (s.RowsAffected >= 0)
            {
                Write(r, Done(0xFD, (ushort)(status | 0x0010), s.RowsAffected));
            }
            else
            {
                Write(r, Done(0xFD, status, 0));
            }
        }

        #endregion

        #region Tokens

        static void Write(MemoryStream m, byte[] b) { m.Write(b, 0, b.Length); }

        public static void WriteBVarChar(MemoryStream m, string s)
        {
            m.WriteByte((byte)s.Length);
            byte[] b = Encoding.Unicode.GetBytes(s);
            m.Write(b, 0, b.Length);
        }

        static void WriteUsVarChar(MemoryStream m, string s)
        {
            m.Write(BitConverter.GetBytes((ushort)s.Length), 0, 2);
            byte[] b = Encoding.Unicode.GetBytes(s);
            m.Write(b, 0, b.Length);
        }

        static byte[] Token(byte type, byte[] body)
        {
            byte[] t = new byte[body.Length + 3];
            t[0] = type;
            t[1] = (byte)(body.Length & 0xff);
            t[2] = (byte)(body.Length >> 8);
            Buffer.BlockCopy(body, 0, t, 3, body.Length);
            return t;
        }

        static byte[] EnvChange(byte type, string newValue, string oldValue)
        {
            MemoryStream m = new MemoryStream();
            m.WriteByte(type);
            WriteBVarChar(m, newValue);
            WriteBVarChar(m, oldValue);
            return Token(0xE3, m.ToArray());
        }

        static byte[] Error(int number, byte cls, string message)
        {
            MemoryStream m = new MemoryStream();
            m.Write(BitConverter.GetBytes(number), 0, 4);
            m.WriteByte(1);
            m.WriteByte(cls);
            WriteUsVarChar(m, message);
            WriteBVarChar(m, Program.ServerName);
            WriteBVarChar(m, "");
            m.Write(BitConverter.GetBytes(1), 0, 4);
            return Token(0xAA, m.ToArray());
        }

        static byte[] Done(byte token, ushort status, long rows)
        {
            MemoryStream m = new MemoryStream();
            m.WriteByte(token);
            m.Write(BitConverter.GetBytes(status), 0, 2);
            m.Write(BitConverter.GetBytes((ushort)0), 0, 2);
            m.Write(BitConverter.GetBytes(rows), 0, 8);
            return m.ToArray();
        }

        #endregion
    }
}
