// Stand-in for SQL Server (it cannot be had on these machines): answers the TDS protocol on
// 127.0.0.1 and runs each T-SQL statement on SQLite (Mono.Data.Sqlite), one SQLite file per
// database in the data folder, so that the form's own System.Data.SqlClient code runs unchanged.
// Only what the form's SQL uses is translated (see Tsql.cs). Usage:
//   mono SqlServer.exe PORT USER PASSWORD DATA_FOLDER [DB=script.sql ...]
// Each DB=script.sql creates database DB from the T-SQL script when its file is missing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServer
{
    static class Program
    {
        static string user, password, folder;

        static void Main(string[] args)
        {
            user = args[1];
            password = args[2];
            folder = args[3];
            Directory.CreateDirectory(folder);
            for (int i = 4; i < args.Length; i++)
            {
                string[] db = args[i].Split(new[] { '=' }, 2);
                if (!File.Exists(Tsql.File(folder, db[0])))
                {
                    using (Tsql tsql = new Tsql(folder, db[0]))
                    {
                        tsql.Run(File.ReadAllText(db[1]), new Dictionary<string, object>(), null);
                    }
                }
            }
            TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            listener.Start();
            Console.WriteLine("SQL Server stand-in on 127.0.0.1:" + args[0] + ", data in " + folder);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        static void Serve(TcpClient client)
        {
            Tsql tsql = null;
            try
            {
                using (client)
                using (NetworkStream stream = client.GetStream())
                {
                    byte type;
                    byte[] message;
                    while ((message = Read(stream, out type)) != null)
                    {
                        Tds answer = new Tds();
                        if (type == 0x12)
                        {
                            answer.PreLogin();
                        }
                        else if (type == 0x10)
                        {
                            tsql = Login(message, answer);
                        }
                        else if (type == 0x01 && tsql != null)
                        {
                            string sql = Encoding.Unicode.GetString(message, Headers(message), message.Length - Headers(message));
                            tsql.Run(sql, new Dictionary<string, object>(), answer);
                            answer.Done(0xFD, 0, 0);
                        }
                        else if (type == 0x03 && tsql != null)
                        {
                            Rpc(message, tsql, answer);
                        }
                        else if (type == 0x06)
                        {
                            answer.Done(0xFD, 0x20, 0);
                        }
                        Write(stream, answer.ToArray());
                    }
                }
            }
            catch (IOException)
            {
            }
            finally
            {
                if (tsql != null)
                {
                    tsql.Dispose();
                }
            }
        }

        static Tsql Login(byte[] m, Tds answer)
        {
            Func<int, string> field = at => Encoding.Unicode.GetString(m, BitConverter.ToUInt16(m, at), BitConverter.ToUInt16(m, at + 2) * 2);
            string login = field(40);
            byte[] secret = new byte[BitConverter.ToUInt16(m, 46) * 2];
            for (int i = 0; i < secret.Length; i++)
            {
                int b = m[BitConverter.ToUInt16(m, 44) + i] ^ 0xA5;
                secret[i] = (byte)(((b & 0x0F) << 4) | (b >> 4));
            }
            // An empty database name falls back to master in this stub; SQL Server instead opens
            // the login's default database.
            string database = field(68).Trim('\'');
            if (database == "")
            {
                database = "master";
            }
            if (login != user || Encoding.Unicode.GetString(secret) != password)
            {
                answer.Error(18456, 14, "Login failed for user '" + login + "'.");
                answer.Done(0xFD, 0x02, 0);
                return null;
            }
            if (database != "master" && !File.Exists(Tsql.File(folder, database)))
            {
                answer.Error(4060, 11, "Cannot open database \"" + database + "\" requested by the login. The login failed.");
                answer.Done(0xFD, 0x02, 0);
                return null;
            }
            answer.LoginAck(database);
            return new Tsql(folder, database);
        }

        static int Headers(byte[] m)
        {
            return BitConverter.ToInt32(m, 0);
        }

        /// <summary>
        /// RPC request: sp_executesql (proc id 10) with the statement, the declaration and the
        /// named parameters.
        /// </summary>
        static void Rpc(byte[] m, Tsql tsql, Tds answer)
        {
            int at = Headers(m);
            int nameLength = BitConverter.ToUInt16(m, at);
            // The procedure name or id is skipped, so any RPC is run as sp_executesql; SQL Server
            // runs the procedure the request names.
            at += 2 + (nameLength == 0xFFFF ? 2 : nameLength * 2) + 2;
            string sql = null;
            Dictionary<string, object> parameters = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            for (int n = 0; at < m.Length; n++)
            {
                string name = Encoding.Unicode.GetString(m, at + 1, m[at] * 2);
                at += 1 + m[at] * 2 + 1;
                object value = Tds.ReadValue(m, ref at);
                if (n == 0)
                {
                    sql = (string)value;
                }
                else if (n > 1)
                {
                    parameters[name] = value;
                }
            }
            tsql.Run(sql, parameters, answer, true);
            answer.ReturnStatus();
            answer.Done(0xFE, 0, 0);
        }

        static byte[] Read(Stream stream, out byte type)
        {
            MemoryStream message = new MemoryStream();
            byte[] header = new byte[8];
            type = 0;
            while (true)
            {
                if (!Fill(stream, header))
                {
                    return null;
                }
                type = header[0];
                byte[] body = new byte[((header[2] << 8) | header[3]) - 8];
                if (!Fill(stream, body))
                {
                    return null;
                }
                message.Write(body, 0, body.Length);
                if ((header[1] & 0x01) != 0)
                {
                    return message.ToArray();
                }
            }
        }

        static bool Fill(Stream stream, byte[] buffer)
        {
            for (int at = 0, n; at < buffer.Length; at += n)
            {
                if ((n = stream.Read(buffer, at, buffer.Length - at)) == 0)
                {
                    return false;
                }
            }
            return true;
        }

        static void Write(Stream stream, byte[] data)
        {
            const int size = 4088;
            byte id = 1;
            for (int at = 0; at < data.Length || at == 0; at += size, id++)
            {
                int n = Math.Min(size, data.Length - at);
                byte[] packet = new byte[n + 8];
                packet[0] = 0x04;
                packet[1] = (byte)(at + n >= data.Length ? 0x01 : 0x00);
                packet[2] = (byte)((n + 8) >> 8);
                packet[3] = (byte)(n + 8);
                // The SPID bytes are left at zero; SQL Server puts the session's id there.
                packet[6] = id;
                Array.Copy(data, at, packet, 8, n);
                stream.Write(packet, 0, packet.Length);
                if (data.Length == 0)
                {
                    break;
                }
            }
        }
    }
}
