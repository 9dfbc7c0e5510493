// TDS tokens of the SQL Server stand-in: what it writes back ([MS-TDS] 2.2.7) and how it reads
// RPC parameter values (TYPE_INFO 2.2.5.4).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace SqlServer
{
    class Tds
    {
        static readonly byte[] collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        static readonly DateTime day0 = new DateTime(1900, 1, 1);
        readonly MemoryStream data = new MemoryStream();
        readonly BinaryWriter w;

        public Tds()
        {
            w = new BinaryWriter(data, Encoding.Unicode);
        }

        public byte[] ToArray()
        {
            return data.ToArray();
        }

        public void PreLogin()
        {
            // VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS, terminator
            byte[][] options = { new byte[] { 10, 0, 0, 0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[4], new byte[] { 0 } };
            int at = options.Length * 5 + 1;
            for (int i = 0; i < options.Length; i++)
            {
                w.Write((byte)i);
                w.Write((byte)(at >> 8));
                w.Write((byte)at);
                w.Write((byte)0);
                w.Write((byte)options[i].Length);
                at += options[i].Length;
            }
            w.Write((byte)0xFF);
            foreach (byte[] option in options)
            {
                w.Write(option);
            }
        }

        public void LoginAck(string database)
        {
            EnvChange(1, BVarchar(database), BVarchar("master"));
            EnvChange(7, Concat(new byte[] { 5 }, collation), new byte[] { 0 });
            EnvChange(4, BVarchar("4096"), BVarchar("4096"));
            // The name and version in this login acknowledgement are fixed bytes; SQL Server
            // reports its own product version.
            byte[] name = BVarchar("Microsoft SQL Server");
            w.Write((byte)0xAD);
            w.Write((ushort)(1 + 4 + name.Length + 4));
            w.Write((byte)1);
            w.Write(new byte[] { 0x74, 0, 0, 0x04 });
            w.Write(name);
            w.Write(new byte[] { 10, 0, 0, 0 });
            Done(0xFD, 0, 0);
        }

        void EnvChange(byte type, byte[] now, byte[] before)
        {
            w.Write((byte)0xE3);
            w.Write((ushort)(1 + now.Length + before.Length));
            w.Write(type);
            w.Write(now);
            w.Write(before);
        }

        public void Error(int number, byte level, string message)
        {
            byte[] text = Encoding.Unicode.GetBytes(message);
            // The server name is fixed and the line number is always 1 here; SQL Server sends its
            // own name and the line of the failing statement.
            byte[] server = BVarchar("XEMGIO");
            w.Write((byte)0xAA);
            w.Write((ushort)(4 + 1 + 1 + 2 + text.Length + server.Length + 1 + 4));
            w.Write(number);
            w.Write((byte)1);
            w.Write(level);
            w.Write((ushort)message.Length);
            w.Write(text);
            w.Write(server);
            w.Write((byte)0);
            w.Write(1);
        }

        public void Done(byte token, ushort status, long count)
        {
            w.Write(token);
            w.Write(status);
            w.Write((ushort)0);
            w.Write(count);
        }

        public void ReturnStatus()
        {
            w.Write((byte)0x79);
            w.Write(0);
        }

        /// <summary>
        /// One result set. kinds: 'i' int, 'l' bigint, 'f' float, 'd' datetime, 's' nvarchar,
        /// 'm' nvarchar(max).
        /// </summary>
        public void Result(string[] names, char[] kinds, List<object[]> rows)
        {
            w.Write((byte)0x81);
            w.Write((ushort)names.Length);
            for (int c = 0; c < names.Length; c++)
            {
                w.Write(0);
                w.Write((ushort)0x0009);
                switch (kinds[c])
                {
                    case 'i': w.Write(new byte[] { 0x26, 4 }); break;
                    case 'l': w.Write(new byte[] { 0x26, 8 }); break;
                    case 'f': w.Write(new byte[] { 0x6D, 8 }); break;
                    case 'd': w.Write(new byte[] { 0x6F, 8 }); break;
                    case 's': w.Write((byte)0xE7); w.Write((ushort)8000); w.Write(collation); break;
                    default: w.Write((byte)0xE7); w.Write((ushort)0xFFFF); w.Write(collation); break;
                }
                w.Write(BVarchar(names[c]));
            }
            foreach (object[] row in rows)
            {
                w.Write((byte)0xD1);
                for (int c = 0; c < names.Length; c++)
                {
                    object v = row[c];
                    if (v == null)
                    {
                        if (kinds[c] == 's') w.Write((ushort)0xFFFF);
                        else if (kinds[c] == 'm') w.Write(ulong.MaxValue);
                        else w.Write((byte)0);
                        continue;
                    }
                    switch (kinds[c])
                    {
                        case 'i': w.Write((byte)4); w.Write((int)v); break;
                        case 'l': w.Write((byte)8); w.Write((long)v); break;
                        case 'f': w.Write((byte)8); w.Write((double)v); break;
                        case 'd':
                            DateTime t = (DateTime)v;
                            w.Write((byte)8);
                            w.Write((int)(t.Date - day0).TotalDays);
                            w.Write((uint)Math.Round((t - t.Date).TotalMilliseconds * 0.3));
                            break;
                        case 's':
                            byte[] s = Encoding.Unicode.GetBytes((string)v);
                            w.Write((ushort)s.Length);
                            w.Write(s);
                            break;
                        default:
                            byte[] plp = Encoding.Unicode.GetBytes((string)v);
                            w.Write((ulong)plp.Length);
                            if (plp.Length > 0)
                            {
                                w.Write(plp.Length);
                                w.Write(plp);
                            }
                            w.Write(0);
                            break;
                    }
                }
            }
        }

        static byte[] BVarchar(string s)
        {
            return Concat(new[] { (byte)s.Length }, Encoding.Unicode.GetBytes(s));
        }

        static byte[] Concat(byte[] a, byte[] b)
        {
            byte[] c = new byte[a.Length + b.Length];
            a.CopyTo(c, 0);
            b.CopyTo(c, a.Length);
            return c;
        }

        /// <summary>Reads one RPC parameter: TYPE_INFO, then its value (null for NULL).</summary>
        public static object ReadValue(byte[] m, ref int at)
        {
            byte type = m[at++];
            switch (type)
            {
                case 0xE7: case 0xA7: case 0xEF: case 0xAF: case 0xA5: case 0xAD:
                    int max = BitConverter.ToUInt16(m, at);
                    at += 2 + (type == 0xA5 || type == 0xAD ? 0 : 5);
                    byte[] bytes;
                    if (max == 0xFFFF)
                    {
                        ulong total = BitConverter.ToUInt64(m, at);
                        at += 8;
                        if (total == ulong.MaxValue)
                        {
                            return null;
                        }
                        MemoryStream plp = new MemoryStream();
                        for (int n; (n = BitConverter.ToInt32(m, at)) != 0; at += 4 + n)
                        {
                            plp.Write(m, at + 4, n);
                        }
                        at += 4;
                        bytes = plp.ToArray();
                    }
                    else
                    {
                        int n = BitConverter.ToUInt16(m, at);
                        at += 2;
                        if (n == 0xFFFF)
                        {
                            return null;
                        }
                        bytes = new byte[n];
                        Array.Copy(m, at, bytes, 0, n);
                        at += n;
                    }
                    return Text(type, bytes);
                case 0x63: case 0x23: case 0x22:
                    at += 4 + (type == 0x22 ? 0 : 5);
                    int length = BitConverter.ToInt32(m, at);
                    at += 4;
                    if (length == -1)
                    {
                        return null;
                    }
                    byte[] text = new byte[length];
                    Array.Copy(m, at, text, 0, length);
                    at += length;
                    return Text(type == 0x63 ? (byte)0xE7 : type == 0x23 ? (byte)0xA7 : (byte)0xA5, text);
                case 0x6A: case 0x6C:
                    at += 3;
                    int scale = m[at - 1];
                    int size = m[at++];
                    if (size == 0)
                    {
                        return null;
                    }
                    decimal d = 0;
                    for (int i = size - 1; i >= 1; i--)
                    {
                        d = d * 256 + m[at + i];
                    }
                    d = d / (decimal)Math.Pow(10, scale) * (m[at] == 1 ? 1 : -1);
                    at += size;
                    // decimal and numeric values are passed on as double, which can round them;
                    // SQL Server keeps them exact.
                    return (double)d;
                default:
                    int fixedSize = type == 0x30 || type == 0x32 ? 1 : type == 0x34 ? 2 : type == 0x38 || type == 0x3B ? 4 : type == 0x7F || type == 0x3D || type == 0x3E || type == 0x3C ? 8 : -1;
                    int len = fixedSize;
                    if (fixedSize < 0)
                    {
                        at++;
                        len = m[at++];
                    }
                    if (len == 0)
                    {
                        return null;
                    }
                    object value = Number(type, m, at, len);
                    at += len;
                    return value;
            }
        }

        static object Text(byte type, byte[] bytes)
        {
            if (type == 0xA5 || type == 0xAD)
            {
                // Binary values become a hex string here; SQL Server keeps them as bytes.
                return BitConverter.ToString(bytes).Replace("-", "");
            }
            // varchar values are decoded as UTF-8 whatever their collation; SQL Server decodes
            // them by the collation's code page.
            return type == 0xE7 || type == 0xEF ? Encoding.Unicode.GetString(bytes) : Encoding.UTF8.GetString(bytes);
        }

        static object Number(byte type, byte[] m, int at, int len)
        {
            switch (type)
            {
                case 0x6F: case 0x3D: case 0x3A:
                    return len == 4
                        ? day0.AddDays(BitConverter.ToUInt16(m, at)).AddMinutes(BitConverter.ToUInt16(m, at + 2))
                        : day0.AddDays(BitConverter.ToInt32(m, at)).AddMilliseconds(BitConverter.ToUInt32(m, at + 4) / 0.3);
                case 0x6D: case 0x3E: case 0x3B:
                    return len == 4 ? BitConverter.ToSingle(m, at) : BitConverter.ToDouble(m, at);
                case 0x6E: case 0x3C: case 0x7A:
                    return (len == 4 ? BitConverter.ToInt32(m, at) : (BitConverter.ToInt32(m, at) * 4294967296.0 + BitConverter.ToUInt32(m, at + 4))) / 10000.0;
                case 0x28:
                    return new DateTime(1, 1, 1).AddDays(m[at] | (m[at + 1] << 8) | (m[at + 2] << 16));
                default:
                    return len == 1 ? m[at] : len == 2 ? BitConverter.ToInt16(m, at) : len == 4 ? BitConverter.ToInt32(m, at) : (object)BitConverter.ToInt64(m, at);
            }
        }
    }
}
