// Part of the SQL Server stand-in (see Program.cs): TDS values. Reads an nvarchar RPC
// parameter; writes a result set with each column typed from its values (whole
// numbers as int or bigint, other numbers as float, bytes as varbinary, the rest nvarchar).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace SqlServerStandIn
{
    static class TdsValues
    {
        #region Reading parameters

        /// <summary>Reads an nvarchar parameter, the only type the program's calls send.</summary>
        public static object Read(byte[] m, ref int p)
        {
            byte type = m[p++];
            // Any other parameter type throws here, before Execute's handlers, so the session ends
            // instead of an error reaching the client. SQL Server accepts every TDS type.
            if (type != 0xE7) throw new SqlError(8009, "The incoming RPC parameter type 0x" + type.ToString("X2") + " is not supported by the stand-in.");
            p += 2 + 5; // max length, collation
            int len = BitConverter.ToUInt16(m, p); p += 2;
            if (len == 0xFFFF) return null;
            string v = Encoding.Unicode.GetString(m, p, len);
            p += len;
            return v;
        }

        #endregion

        #region Writing results

        enum Kind { Int, BigInt, Float, Binary, Text }

        public static void WriteResultSet(MemoryStream r, ResultSet set, byte[] collation)
        {
            int n = set.Columns.Count;
            Kind[] kinds = new Kind[n];
            for (int c = 0; c < n; c++)
            {
                Kind k = Kind.Text;
                bool any = false;
                foreach (object[] row in set.Rows)
                {
                    object v = row[c];
                    if (v == null || v is DBNull) continue;
                    // Column types come from the row values, not a declared schema: a column with
                    // no non-null value goes as nvarchar, decimals go as float and dates as text.
                    Kind vk = v is long || v is int ? (Convert.ToInt64(v) >= int.MinValue && Convert.ToInt64(v) <= int.MaxValue ? Kind.Int : Kind.BigInt)
                        : v is double || v is float || v is decimal ? Kind.Float : v is byte[] ? Kind.Binary : Kind.Text;
                    if (!any) { k = vk; any = true; }
                    else if (k != vk) k = (k == Kind.Int && vk == Kind.BigInt) || (k == Kind.BigInt && vk == Kind.Int) ? Kind.BigInt
                        : (k <= Kind.Float && vk <= Kind.Float) ? Kind.Float : Kind.Text;
                }
                kinds[c] = k;
            }
            r.WriteByte(0x81);
            r.Write(BitConverter.GetBytes((ushort)n), 0, 2);
            for (int c = 0; c < n; c++)
            {
                r.Write(BitConverter.GetBytes(0), 0, 4);
                r.Write(BitConverter.GetBytes((ushort)0x0009), 0, 2);
                switch (kinds[c])
                {
                    case Kind.Int: r.WriteByte(0x26); r.WriteByte(4); break;
                    case Kind.BigInt: r.WriteByte(0x26); r.WriteByte(8); break;
                    case Kind.Float: r.WriteByte(0x6D); r.WriteByte(8); break;
                    case Kind.Binary: r.WriteByte(0xA5); r.Write(BitConverter.GetBytes((ushort)8000), 0, 2); break;
                    default: r.WriteByte(0xE7); r.Write(BitConverter.GetBytes((ushort)8000), 0, 2); r.Write(collation, 0, collation.Length); break;
                }
                TdsSession.WriteBVarChar(r, set.Columns[c]);
            }
            foreach (object[] row in set.Rows)
            {
                r.WriteByte(0xD1);
                for (int c = 0; c < n; c++)
                {
                    object v = row[c];
                    bool isNull = v == null || v is DBNull;
                    switch (kinds[c])
                    {
                        case Kind.Int:
                            if (isNull) r.WriteByte(0); else { r.WriteByte(4); r.Write(BitConverter.GetBytes(Convert.ToInt32(v)), 0, 4); }
                            break;
                        case Kind.BigInt:
                            if (isNull) r.WriteByte(0); else { r.WriteByte(8); r.Write(BitConverter.GetBytes(Convert.ToInt64(v)), 0, 8); }
                            break;
                        case Kind.Float:
                            if (isNull) r.WriteByte(0); else { r.WriteByte(8); r.Write(BitConverter.GetBytes(Convert.ToDouble(v)), 0, 8); }
                            break;
                        case Kind.Binary:
                            if (isNull) r.Write(BitConverter.GetBytes((ushort)0xFFFF), 0, 2);
                            else { byte[] b = (byte[])v; r.Write(BitConverter.GetBytes((ushort)Math.Min(b.Length, 8000)), 0, 2); r.Write(b, 0, Math.Min(b.Length, 8000)); }
                            break;
                        default:
                            if (isNull) r.Write(BitConverter.GetBytes((ushort)0xFFFF), 0, 2);
                            else
                            {
                                string s = Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture);
                                // Text is cut to 4000 characters and binary to 8000 bytes, where
                                // SQL Server sends max-length values whole.
                                if (s.Length > 4000) s = s.Substring(0, 4000);
                                byte[] b = Encoding.Unicode.GetBytes(s);
                                r.Write(BitConverter.GetBytes((ushort)b.Length), 0, 2);
                                r.Write(b, 0, b.Length);
                            }
                            break;
                    }
                }
            }
        }

        #endregion
    }

    class ResultSet
    {
        public List<string> Columns = new List<string>();
        public List<object[]> Rows = new List<object[]>();
    }

    class StatementResult
    {
        public ResultSet Set;
        public int RowsAffected = -1;
    }

    class SqlError : Exception
    {
        public int Number;
        public byte Class;

        public SqlError(int number, string message, byte cls = 16) : base(message)
        {
            Number = number;
            Class = cls;
        }
    }
}
