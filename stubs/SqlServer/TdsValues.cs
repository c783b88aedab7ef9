// Part of the SQL Server stand-in (see Program.cs): TDS values. Reads an RPC parameter's
// TYPE_INFO and value; writes a result set with each column typed from its values (whole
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

        public static object Read(byte[] m, ref int p)
        {
            byte type = m[p++];
            switch (type)
            {
                case 0x1F: return null;
                case 0x30: return (long)m[p++];
                case 0x32: return (long)m[p++];
                case 0x34: { long v = BitConverter.ToInt16(m, p); p += 2; return v; }
                case 0x38: { long v = BitConverter.ToInt32(m, p); p += 4; return v; }
                case 0x7F: { long v = BitConverter.ToInt64(m, p); p += 8; return v; }
                case 0x3B: { double v = BitConverter.ToSingle(m, p); p += 4; return v; }
                case 0x3E: { double v = BitConverter.ToDouble(m, p); p += 8; return v; }
                case 0x3D: { object v = DateTimeValue(m, p, 8); p += 8; return v; }
                case 0x3A: { object v = DateTimeValue(m, p, 4); p += 4; return v; }
                case 0x3C: { object v = Money(m, p, 8); p += 8; return v; }
                case 0x7A: { object v = Money(m, p, 4); p += 4; return v; }
                case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:
                    {
                        p++; // max length
                        int len = m[p++];
                        if (len == 0) return null;
                        object v = ByteLen(type, m, p, len);
                        p += len;
                        return v;
                    }
                case 0x6A: case 0x6C:
                    {
                        p += 2; // max length, precision
                        int scale = m[p++];
                        int len = m[p++];
                        if (len == 0) return null;
                        decimal v = 0;
                        for (int i = len - 1; i >= 1; i--) v = v * 256 + m[p + i];
                        for (int i = 0; i < scale; i++) v /= 10;
                        if (m[p] == 0) v = -v;
                        p += len;
                        return (double)v;
                    }
                case 0x28:
                    {
                        int len = m[p++];
                        if (len == 0) return null;
                        int days = m[p] | (m[p + 1] << 8) | (m[p + 2] << 16);
                        p += len;
                        return new DateTime(1, 1, 1).AddDays(days).ToString("yyyy-MM-dd");
                    }
                case 0x29: case 0x2A: case 0x2B:
                    {
                        p++; // scale
                        int len = m[p++];
                        p += len;
                        return null;
                    }
                case 0xA5: case 0xAD: case 0xA7: case 0xAF: case 0xE7: case 0xEF:
                    {
                        int max = BitConverter.ToUInt16(m, p); p += 2;
                        bool text = type != 0xA5 && type != 0xAD;
                        if (text) p += 5; // collation
                        byte[] bytes;
                        if (max == 0xFFFF)
                        {
                            ulong total = BitConverter.ToUInt64(m, p); p += 8;
                            if (total == ulong.MaxValue) return null;
                            MemoryStream b = new MemoryStream();
                            while (true)
                            {
                                int chunk = BitConverter.ToInt32(m, p); p += 4;
                                if (chunk == 0) break;
                                b.Write(m, p, chunk); p += chunk;
                            }
                            bytes = b.ToArray();
                        }
                        else
                        {
                            int len = BitConverter.ToUInt16(m, p); p += 2;
                            if (len == 0xFFFF) return null;
                            bytes = new byte[len];
                            Buffer.BlockCopy(m, p, bytes, 0, len); p += len;
                        }
                        if (!text) return bytes;
                        return type == 0xE7 || type == 0xEF ? Encoding.Unicode.GetString(bytes) : Encoding.GetEncoding(28591).GetString(bytes);
                    }
                default:
                    throw new SqlError(8009, "The incoming RPC parameter type 0x" + type.ToString("X2") + " is not supported by the stand-in.");
            }
        }

        static object ByteLen(byte type, byte[] m, int p, int len)
        {
            switch (type)
            {
                case 0x26: return len == 1 ? m[p] : len == 2 ? BitConverter.ToInt16(m, p) : len == 4 ? (long)BitConverter.ToInt32(m, p) : BitConverter.ToInt64(m, p);
                case 0x68: return (long)m[p];
                case 0x6D: return len == 4 ? (double)BitConverter.ToSingle(m, p) : BitConverter.ToDouble(m, p);
                case 0x6E: return Money(m, p, len);
                case 0x6F: return DateTimeValue(m, p, len);
                default: { byte[] g = new byte[16]; Buffer.BlockCopy(m, p, g, 0, 16); return new Guid(g).ToString(); }
            }
        }

        static object Money(byte[] m, int p, int len)
        {
            long v = len == 4 ? BitConverter.ToInt32(m, p) : ((long)BitConverter.ToInt32(m, p) << 32) | BitConverter.ToUInt32(m, p + 4);
            return v / 10000.0;
        }

        static object DateTimeValue(byte[] m, int p, int len)
        {
            DateTime d = len == 4
                ? new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(m, p)).AddMinutes(BitConverter.ToUInt16(m, p + 2))
                : new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(m, p)).AddMilliseconds(BitConverter.ToUInt32(m, p + 4) * 10.0 / 3);
            return d.ToString("yyyy-MM-dd HH:mm:ss");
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
