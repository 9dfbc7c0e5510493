/*
 * Gives each test its own SQL Server process on a free port and a fresh data folder, with DB4750
 * and two HIS databases built from SQL scripts. Tests build a Db first and add catalogue entries
 * with Service and patients with Patient. They add HIS 3.0 or 6.0 work with Cls30, Pt30, Cls60 and
 * Pt60, all written to HIS_ST, then hand Folder() to Ui so the form connects to the same server.
 * Dispose clears pooled connections and kills the process.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using LoadConfig;

namespace Xem_gio.Tests
{
    /// <summary>
    /// Starts the SQL Server stand-in (stubs/SqlServer) on a free port with a temporary data folder,
    /// the 4750 DB and the HIS (3.0 "ST" and "HA") created from their scripts; tests insert their own rows.
    /// </summary>
    public sealed class Db : IDisposable
    {
        /// <summary>
        /// This login goes into the server's start arguments, every connection string and
        /// config.sys, so all three agree.
        /// </summary>
        public const string User = "sa", Password = "Xem@gio1";
        public readonly string Server;
        readonly Process process;

        public Db()
        {
            int port = Ui.FreePort();
            Server = "127.0.0.1," + port;
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            // Runs SqlServer.exe under mono with the port, the login, a new data folder and
            // name=script pairs. HIS_ST and HIS_HA both come from his_schema.sql. Paths are quoted
            // so spaces survive the single argument string.
            process = Process.Start(new ProcessStartInfo("mono", string.Join(" ", "\"" + Path.Combine(bin, "SqlServer.exe") + "\"", port, User, Password,
                "\"" + Ui.NewFolder() + "\"", "\"DB4750=" + Path.Combine(bin, "Schema_4750.sql") + "\"",
                "\"HIS_ST=" + Path.Combine(bin, "his_schema.sql") + "\"", "\"HIS_HA=" + Path.Combine(bin, "his_schema.sql") + "\""))
            { UseShellExecute = false, RedirectStandardOutput = true });
            // Polls until a TCP connect succeeds. Failures while i < 100 sleep 100 ms, about 10
            // seconds in all. On the 101st failure the filter is false and the SocketException
            // leaves the constructor.
            for (int i = 0; ; i++)
            {
                try
                {
                    // The client is closed at once; it only proves the server is listening.
                    using (TcpClient client = new TcpClient("127.0.0.1", port)) break;
                }
                catch (SocketException) when (i < 100)
                {
                    Thread.Sleep(100);
                }
            }
        }

        /// <summary>A working folder whose config.sys points the form at this server and the 4750 DB.</summary>
        public string Folder()
        {
            string folder = Ui.NewFolder();
            Load_Config config = new Load_Config();
            // Four lines encoded by Load_Config.Save_config, with second argument 1 to 4 for
            // server, user, password and database. StartTests shows a saved password is not stored
            // as typed.
            File.WriteAllLines(Path.Combine(folder, "config.sys"), new[] { config.Save_config(Server, "1"), config.Save_config(User, "2"), config.Save_config(Password, "3"), config.Save_config("DB4750", "4") });
            return folder;
        }

        /// <summary>
        /// Opens a new connection per call on the named database. Fill opens and closes it itself.
        /// A statement with no result set yields an empty table, which is what lets Sql reuse this.
        /// </summary>
        public DataTable Query(string database, string sql)
        {
            using (SqlConnection connection = new SqlConnection("Data Source=" + Server + ";Initial Catalog=" + database + ";User ID=" + User + ";Password=" + Password + ";"))
            {
                DataTable table = new DataTable();
                new SqlDataAdapter(sql, connection).Fill(table);
                return table;
            }
        }

        /// <summary>
        /// Runs any statement or multi-statement batch and discards the table.
        /// </summary>
        public void Sql(string database, string sql) => Query(database, sql);

        /// <summary>
        /// Midnight of the date: "2026-12-01 08:20" gives "2026-12-01 00:00:00".
        /// </summary>
        static string Day(string time) => DateTime.Parse(time).ToString("yyyy-MM-dd 00:00:00");

        static string Full(string time) => DateTime.Parse(time).ToString("yyyy-MM-dd HH:mm:ss");

        /// <summary>
        /// Time of day on 1900-01-01, as the split 3.0 columns hold it: "2026-12-01 08:20" gives
        /// "1900-01-01 08:20:00".
        /// </summary>
        static string Clock(string time) => DateTime.Parse(time).ToString("1900-01-01 HH:mm:ss");

        /// <summary>A service in both HIS catalogues and in DM_TT39.</summary>
        public void Service(string mahh, string ten, string ma_dv, string mn_5937, string bat_loi_trung, string so_phut_lam)
        {
            // The same code goes into both dmchitietdichvu and dmdichvu. The N prefix keeps the
            // Vietnamese names as Unicode.
            Sql("HIS_ST", $"INSERT INTO dmchitietdichvu (mahh, tenbhyt, mabhyt) VALUES ('{mahh}', N'{ten}', '{ma_dv}') INSERT INTO dmdichvu (mahh, tendichvu, tenbhyt, mabhyt) VALUES ('{mahh}', N'{ten}', N'{ten}', '{ma_dv}')");
            // All four DM_TT39 values are quoted strings, so an empty argument stores '' rather
            // than NULL. DayTests uses bat_loi_trung "1" versus "0" and so_phut_lam "5".
            Sql("DB4750", $"INSERT INTO DM_TT39 (ma_dv, MN_5937, bat_loi_trung, so_phut_lam) VALUES ('{ma_dv}', '{mn_5937}', '{bat_loi_trung}', '{so_phut_lam}')");
        }

        public void Patient(string makcb, string hoten, string ngay = "2026-12-01 07:00")
        {
            // The default registration time, Dec 1 07:00, comes before every work time the tests
            // use.
            Sql("HIS_ST", $"INSERT INTO dangky (makcb, hoten, madt, ngay, ngaydk, madoituong) VALUES ('{makcb}', N'{hoten}', '1', '{ngay}', '{ngay}', '1')");
        }

        /// <summary>HIS 3.0 test (ticket D + idtt): ordered at cd, done from bd to kt.</summary>
        public void Cls30(string idtt, string makcb, string mahh, string cd, string bd, string kt, string manv, string ktv = "", string may = "")
        {
            // Ticket D+idtt carries the order time split into ngay and gio. thanhtoanct links idtt
            // to the ticket. dalam keeps the start whole but splits the end, so bd "08:10" and kt
            // "08:20" on Dec 1 give ngaygiobd 2026-12-01 08:10, ngay 2026-12-01 00:00 and gio
            // 1900-01-01 08:20.
            Sql("HIS_ST", $"INSERT INTO thanhtoan (sophieu, makcb, ngay, gio, manv, makkn, t_bhtt) VALUES ('D{idtt}', '{makcb}', '{Day(cd)}', '{Clock(cd)}', 'BSCD', 'K1', 100) "
                + $"INSERT INTO thanhtoanct (idtt, sophieu, mahh, tienbh) VALUES ('{idtt}', 'D{idtt}', '{mahh}', 50) "
                + $"INSERT INTO dalam (idtt, ngaygiobd, ngay, gio, manv, manvktv, InstrumentID) VALUES ('{idtt}', '{Full(bd)}', '{Day(kt)}', '{Clock(kt)}', '{manv}', '{ktv}', '{may}')");
        }

        /// <summary>HIS 3.0 surgery PT + idtt on ticket T + idtt.</summary>
        public void Pt30(string idtt, string makcb, string mahh, string cd, string bd, string kt, string manv)
        {
            // Ticket T+idtt. phauthuat gets its own number PT+idtt, linked through sophieutt, with
            // whole start and end. nguoithuchien lists the doctor under PT+idtt.
            Sql("HIS_ST", $"INSERT INTO thanhtoan (sophieu, makcb, ngay, gio, manv, makkn, t_bhtt) VALUES ('T{idtt}', '{makcb}', '{Day(cd)}', '{Clock(cd)}', 'BSCD', 'K1', 100) "
                + $"INSERT INTO thanhtoanct (idtt, sophieu, mahh, tienbh) VALUES ('{idtt}', 'T{idtt}', '{mahh}', 100) "
                + $"INSERT INTO phauthuat (sophieu, sophieutt, mahh, ngaygiobdmo, ngaygioktmo) VALUES ('PT{idtt}', 'T{idtt}', '{mahh}', '{Full(bd)}', '{Full(kt)}') "
                + $"INSERT INTO nguoithuchien (sophieu, manv) VALUES ('PT{idtt}', '{manv}')");
        }

        /// <summary>HIS 6.0 result (ticket D + id, ketquacls.mathanhtoanct = id).</summary>
        public void Cls60(string id, string makcb, string mahh, string cd, string bd, string kt, string manv, string ktv = "", string may = "")
        {
            // 6.0 keeps the order time whole in thanhtoan.ngay. The payment code is M+id, the
            // detail idtt is C+id, and ketquacls links back through mathanhtoanct = id, with the
            // start in ngayth and the end in ngaylam.
            Sql("HIS_ST", $"INSERT INTO thanhtoan (sophieu, mathanhtoan, makcb, ngay, manv, makk) VALUES ('D{id}', 'M{id}', '{makcb}', '{Full(cd)}', 'BSCD', 'K1') "
                + $"INSERT INTO thanhtoanct (idtt, mathanhtoan, mahh, tienbh) VALUES ('C{id}', 'M{id}', '{mahh}', 50) "
                + $"INSERT INTO ketquacls (idtt, mathanhtoanct, mathanhtoan, makcb, mahh, ngayth, ngaylam, manvlam, maktvlam, InstrumentID) VALUES ('{id}', '{id}', 'M{id}', '{makcb}', '{mahh}', '{Full(bd)}', '{Full(kt)}', '{manv}', '{ktv}', '{may}')");
        }

        /// <summary>HIS 6.0 surgery (ticket T + id, payment M + id).</summary>
        public void Pt60(string id, string makcb, string mahh, string cd, string bd, string kt, string manv)
        {
            // phauthuat is keyed by ticket T+id with its own code MP+id, which phauthuatthuchien
            // uses for the doctor. ngayduyetmo starts as the order time.
            Sql("HIS_ST", $"INSERT INTO thanhtoan (sophieu, mathanhtoan, makcb, ngay, manv, makk) VALUES ('T{id}', 'M{id}', '{makcb}', '{Full(cd)}', 'BSCD', 'K1') "
                + $"INSERT INTO thanhtoanct (idtt, mathanhtoan, mahh, tienbh) VALUES ('C{id}', 'M{id}', '{mahh}', 100) "
                + $"INSERT INTO phauthuat (sophieu, maphauthuat, mathanhtoan, makcb, mahh, ngaybatdaumo, ngayketthucmo, ngayduyetmo) VALUES ('T{id}', 'MP{id}', 'M{id}', '{makcb}', '{mahh}', '{Full(bd)}', '{Full(kt)}', '{Full(cd)}') "
                + $"INSERT INTO phauthuatthuchien (maphauthuat, manv) VALUES ('MP{id}', '{manv}')");
        }

        public void Dispose()
        {
            // Clears the pools first so no pooled connection stays open to the killed server.
            SqlConnection.ClearAllPools();
            process.Kill();
        }
    }
}
