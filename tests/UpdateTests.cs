/*
 * Checks the form's update check and its cleanup on close against DB4750, which is seeded and
 * queried through Db. Log waits for lines in Update.log in the working folder, where each start of
 * the copied Update.exe adds a line.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Threading;
using Xunit;

namespace Xem_gio.Tests
{
    public class UpdateTests
    {
        static string Log(string folder, int lines)
        {
            string log = Path.Combine(folder, "Update.log");
            // Polls up to 100 times at 100 ms, about ten seconds, until the log exists with at
            // least the requested number of lines. If it never appears, ReadAllText throws.
            for (int i = 0; i < 100 && (!File.Exists(log) || File.ReadAllLines(log).Length < lines); i++)
            {
                Thread.Sleep(100);
            }
            return File.ReadAllText(log);
        }

        [Fact]
        public void A_clean_check_offers_a_newer_version_and_OK_starts_the_updater_as_the_update_button_does()
        {
            using (Db db = new Db())
            {
                db.Sql("DB4750", "INSERT INTO PHIEN_BAN (phien_ban, ngay) VALUES ('0.9.5.0', '2026-01-01 00:00:00')");
                string folder = db.Folder();
                // The working folder is where Update.log is read, so Update.exe is copied there
                // from the test output.
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Update.exe"), Path.Combine(folder, "Update.exe"));
                using (Ui ui = new Ui(folder))
                {
                    DayTests.Days(ui, 1, 1);
                    ui.Click("bnt_nap_ngay");
                    ui.Click("btn_kiem_tra_ngay");
                    // With only an older version in PHIEN_BAN, no new version is offered.
                    Assert.False(ui.Said("Đã có phiên bản mới"));
                    db.Sql("DB4750", "INSERT INTO PHIEN_BAN (phien_ban, ngay) VALUES ('1.0.0.1', '2026-12-01 00:00:00')");
                    ui.Click("btn_kiem_tra_ngay");
                    // Ui answers the new-version box with OK, which starts the updater and writes
                    // the first log line.
                    Assert.True(ui.Said("Đã có phiên bản mới 1.0.0.1"));
                    Assert.Contains("Update.exe (stand-in)", Log(folder, 1));
                    ui.Click("button_update");
                    // Splitting on '\n' and subtracting one counts newline-ended lines, so two
                    // lines means the button started the updater a second time.
                    Assert.Equal(2, Log(folder, 2).Split('\n').Length - 1);
                }
            }
        }

        [Fact]
        public void Closing_the_window_drops_both_temp_tables()
        {
            using (Db db = new Db())
            {
                db.Patient("BN1", "Nguyễn Văn A");
                string bang;
                using (Ui ui = new Ui(db.Folder()))
                {
                    // The label's text is the temp table's name, and the second table uses the
                    // same name with BN appended.
                    bang = ui["lbl_ProcessorId"].Text;
                    DayTests.Days(ui, 1, 1);
                    ui.Click("bnt_nap_ngay");
                    ui["txt_makcb"].Text = "BN1";
                    ui.Click("button_xem_bn");
                    // Both selects succeed only while the tables exist. After Dispose closes the
                    // form, the same queries fail with SqlException.
                    db.Query("DB4750", "SELECT * FROM " + bang + " SELECT * FROM " + bang + "BN");
                }
                Assert.Throws<SqlException>(() => db.Query("DB4750", "SELECT * FROM " + bang));
                Assert.Throws<SqlException>(() => db.Query("DB4750", "SELECT * FROM " + bang + "BN"));
            }
        }
    }
}
