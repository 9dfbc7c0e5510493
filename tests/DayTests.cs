/*
 * Drives the form's day tab against a database seeded through Db. Each test adds services,
 * patients and HIS 3.0 or 6.0 work rows, then opens the form on a folder that points at that
 * database. It sets the date range with Days, clicks the load and check buttons, and asserts on
 * grid columns, message text and rows read back from the database. Days is shared with EditTests.
 * The Ui using block sits inside the Db one, so the form closes before the server process is
 * killed.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace Xem_gio.Tests
{
    public class DayTests
    {
        /// <summary>
        /// Sets both pickers to days of December 2026. from and to must be valid day numbers, or
        /// the DateTime constructor throws. A single day is asked for with equal ends, as in
        /// Days(ui, 10, 10).
        /// </summary>
        internal static void Days(Ui ui, int from, int to)
        {
            ui.Get<DateTimePicker>("dateTimePicker_tu_ngay_xem").Value = new DateTime(2026, 12, from);
            ui.Get<DateTimePicker>("dateTimePicker_den_ngay_xem").Value = new DateTime(2026, 12, to);
        }

        /// <summary>
        /// Range Dec 1–2 on HIS 3.0 is expected to give I1 (Dec 1) and the surgery I5 (Dec 2). I2's
        /// service has no DM_TT39 row. I4 falls on Dec 3, and I3 is also expected to be absent.
        /// Among the 6.0 rows, K2 on Dec 5 is outside the range.
        /// </summary>
        [Fact]
        public void Day_load_takes_rows_in_range_with_a_DM_TT39_entry_for_3_0_and_6_0()
        {
            using (Db db = new Db())
            {
                db.Service("H1", "Siêu âm", "SA", "", "1", "5");
                db.Service("H3", "Không có TT39", "KO", "", "", "");
                db.Service("H4", "Nhóm 1", "N1", "1", "1", "");
                db.Service("P1", "Mổ ruột thừa", "MO", "", "1", "30");
                // Removes the DM_TT39 row that Service just added for KO, so H3 stays in the HIS
                // catalogues with no DM_TT39 entry.
                db.Sql("DB4750", "DELETE FROM DM_TT39 WHERE ma_dv = 'KO'");
                db.Patient("BN1", "Nguyễn Văn A");
                db.Cls30("I1", "BN1", "H1", "2026-12-01 08:00", "2026-12-01 08:10", "2026-12-01 08:20", "BS1", "KTV1", "M1");
                db.Cls30("I2", "BN1", "H3", "2026-12-01 08:00", "2026-12-01 09:10", "2026-12-01 09:20", "BS1");
                db.Cls30("I3", "BN1", "H4", "2026-12-01 08:00", "2026-12-02 09:10", "2026-12-02 09:20", "BS1");
                db.Cls30("I4", "BN1", "H1", "2026-12-01 08:00", "2026-12-03 09:10", "2026-12-03 09:20", "BS1");
                db.Pt30("I5", "BN1", "P1", "2026-12-01 08:00", "2026-12-02 10:00", "2026-12-02 11:00", "BS2");
                db.Cls60("K1", "BN1", "H1", "2026-12-01 08:00", "2026-12-01 08:30", "2026-12-01 08:40", "BS1", "KTV1", "M1");
                db.Cls60("K2", "BN1", "H1", "2026-12-01 08:00", "2026-12-05 08:30", "2026-12-05 08:40", "BS1");
                db.Pt60("K3", "BN1", "P1", "2026-12-01 08:00", "2026-12-02 13:00", "2026-12-02 14:00", "BS2");
                using (Ui ui = new Ui(db.Folder()))
                {
                    Days(ui, 1, 2);
                    ui.Click("bnt_nap_ngay");
                    Assert.Equal(new[] { "I1", "I5" }, ui.Column("dataGridView_xem_ngay", "idtt"));
                    Assert.Equal(new[] { "BS1", "BS2" }, ui.Column("dataGridView_xem_ngay", "manv"));
                    // The load also writes a row count to BAO_CAO_ONLINE; 2 matches the two grid
                    // rows, I1 and I5.
                    Assert.Equal("2", db.Query("DB4750", "SELECT so_dong FROM BAO_CAO_ONLINE").Rows[0][0].ToString());

                    // Restricting the kind to surgery and procedures drops the ultrasound row I1.
                    ui["cbo_loai_kt_all"].Text = "Phẫu thuật - Thủ thuật";
                    ui.Click("bnt_nap_ngay");
                    Assert.Equal(new[] { "I5" }, ui.Column("dataGridView_xem_ngay", "idtt"));

                    // On 6.0 with the kind reset to all, K1 keeps its id, while the surgery K3
                    // appears as MK3, its payment code M plus id.
                    ui["cbo_phien_ban_his"].Text = "6.0";
                    ui["cbo_loai_kt_all"].Text = "Tất cả";
                    ui.Click("bnt_nap_ngay");
                    Assert.Equal(new[] { "K1", "MK3" }, ui.Column("dataGridView_xem_ngay", "idtt"));
                    // K1's ngaygiobd is ketquacls.ngayth, the 08:30 start, not the 08:00 order
                    // time.
                    Assert.Equal("01/12/2026 08:30:00", DateTime.Parse(ui.Column("dataGridView_xem_ngay", "ngaygiobd")[0]).ToString("dd/MM/yyyy HH:mm:ss"));

                    // With chk_rvnt ticked and raviennt dropped, the 3.0 load is expected to lose
                    // its test rows and keep only the surgery I5.
                    ui["cbo_phien_ban_his"].Text = "3.0";
                    ui.Get<CheckBox>("chk_rvnt").Checked = true;
                    db.Sql("HIS_ST", "DROP TABLE raviennt");
                    ui.Click("bnt_nap_ngay");
                    Assert.Equal(new[] { "I5" }, ui.Column("dataGridView_xem_ngay", "idtt"));
                }
            }
        }

        /// <summary>
        /// Dec 10 holds one case per rule. R1 starts at 08:50, before its 09:00 order. R2 ends at
        /// 09:50, before its 10:00 start. R3 ends at 11:30, after C's 11:10 discharge. R4 lasts 3
        /// minutes against SA's 5. R5 and R6 overlap at 14:05–14:10, with BS5 as doctor on one and
        /// technician on the other. R7 and R8 overlap on patient G. R9 is clean.
        /// </summary>
        [Fact]
        public void Day_check_marks_each_rule_counts_the_findings_and_the_filter_keeps_them()
        {
            using (Db db = new Db())
            {
                db.Service("H1", "Siêu âm", "SA", "", "1", "5");
                db.Service("H2", "X quang", "XQ", "", "0", "");
                foreach (string bn in "A B C D E F G H".Split(' '))
                {
                    db.Patient(bn, "Bệnh nhân " + bn);
                }
                // C's discharge at 11:10 lands between R3's 11:00 start and 11:30 end.
                db.Sql("HIS_ST", "INSERT INTO ravien (makcb, gio) VALUES ('C', '2026-12-10 11:10:00')");
                db.Cls30("R1", "A", "H2", "2026-12-10 09:00", "2026-12-10 08:50", "2026-12-10 09:10", "BS1");
                db.Cls30("R2", "B", "H2", "2026-12-10 07:00", "2026-12-10 10:00", "2026-12-10 09:50", "BS2");
                db.Cls30("R3", "C", "H2", "2026-12-10 07:00", "2026-12-10 11:00", "2026-12-10 11:30", "BS3");
                db.Cls30("R4", "D", "H1", "2026-12-10 07:00", "2026-12-10 13:00", "2026-12-10 13:03", "BS4");
                db.Cls30("R5", "E", "H1", "2026-12-10 07:00", "2026-12-10 14:00", "2026-12-10 14:10", "BS5");
                db.Cls30("R6", "F", "H1", "2026-12-10 07:00", "2026-12-10 14:05", "2026-12-10 14:15", "BS6", "BS5");
                db.Cls30("R7", "G", "H1", "2026-12-10 07:00", "2026-12-10 15:00", "2026-12-10 15:10", "BS7");
                db.Cls30("R8", "G", "H1", "2026-12-10 07:00", "2026-12-10 15:05", "2026-12-10 15:15", "BS8");
                db.Cls30("R9", "H", "H1", "2026-12-10 07:00", "2026-12-10 16:00", "2026-12-10 16:10", "BS9");
                db.Cls30("R10", "H", "H1", "2026-12-11 07:00", "2026-12-11 16:00", "2026-12-11 16:10", "BS9");
                using (Ui ui = new Ui(db.Folder()))
                {
                    // Checking before any load gives the error message, no congratulation, and
                    // leaves loading enabled.
                    ui.Click("btn_kiem_tra_ngay");
                    Assert.True(ui.Said("*LỖI KIỂM TRA*") && !ui.Said("XIN CHÚC MỪNG BẠN") && ui["bnt_nap_ngay"].Enabled);
                    ui.Click("btn_loc_loi_all");
                    Days(ui, 10, 10);
                    ui.Click("bnt_nap_ngay");
                    ui.Click("btn_kiem_tra_ngay");
                    // Eight findings, one for each of R1–R8.
                    Assert.True(ui.Said("Chương trình phát hiện 8 lỗi."));
                    string[] ketqua = ui.Column("dataGridView_xem_ngay", "ketqua");
                    Assert.Contains("Bắt đầu trước chỉ định", ketqua[0]);
                    Assert.Contains("Kết thúc trước bắt đầu", ketqua[1]);
                    Assert.Contains("Ra viện trước kết thúc", ketqua[2]);
                    Assert.Contains("Làm dưới 5 phút", ketqua[3]);
                    // Index 8 is R9, whose 10 minutes meet SA's 5-minute minimum and which shares
                    // its patient H only with R10 on another day.
                    Assert.Equal("", ketqua[8]);
                    // trung holds the 1-based number of the clashing row plus a semicolon: R5, row
                    // 5, points to 6, and R6 points back to 5. R1–R3 use XQ, whose bat_loi_trung
                    // is "0".
                    Assert.Equal(new[] { "", "", "", "", "6;", "5;", "", "", "" }, ui.Column("dataGridView_xem_ngay", "trung"));
                    Assert.Equal(new[] { "", "", "", "", "", "", "8;", "7;", "" }, ui.Column("dataGridView_xem_ngay", "dongthoi"));

                    // The error filter keeps the eight flagged rows and drops R9.
                    ui.Click("btn_loc_loi_all");
                    Assert.Equal(new[] { "R1", "R2", "R3", "R4", "R5", "R6", "R7", "R8" }, ui.Column("dataGridView_xem_ngay", "idtt"));

                    // Dec 11 holds only R10, which breaks no rule, so the check congratulates.
                    Days(ui, 11, 11);
                    ui.Click("bnt_nap_ngay");
                    ui.Click("btn_kiem_tra_ngay");
                    Assert.True(ui.Said("XIN CHÚC MỪNG BẠN"));
                }
            }
        }
    }
}
