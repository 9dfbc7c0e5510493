/*
 * Checks that editing a loaded day-tab row writes the new start, end, doctor and machine into the
 * HIS tables of both versions, and into the DB4750 table named by lbl_ProcessorId. The test loads
 * Dec 1 and picks a row by its header. It unlocks editing with Ui.Admin, sets both time pickers
 * through Times and saves, then reads the tables directly through Db.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Xunit;

namespace Xem_gio.Tests
{
    public class EditTests
    {
        /// <summary>
        /// Start goes first, end second; both strings pass through DateTime.Parse.
        /// </summary>
        static void Times(Ui ui, string bd, string kt)
        {
            ui.Get<DateTimePicker>("DT_gio_bd_all").Value = DateTime.Parse(bd);
            ui.Get<DateTimePicker>("DT_gio_kt_all").Value = DateTime.Parse(kt);
        }

        [Fact]
        public void Day_tab_row_edit_is_saved_to_the_HIS_3_0_and_6_0_and_the_temp_table()
        {
            using (Db db = new Db())
            {
                db.Service("H1", "Siêu âm", "SA", "", "1", "5");
                db.Service("P1", "Mổ ruột thừa", "MO", "", "1", "30");
                db.Patient("BN1", "Nguyễn Văn A");
                // Staff and machine names let the combos show names: selecting row 0 fills them
                // upper-cased from BS1 and M1.
                db.Sql("HIS_ST", "INSERT INTO dmnhanvien (manv, tennv) VALUES ('BS1', N'Bác sĩ Một') INSERT INTO dmnhanvien (manv, tennv) VALUES ('BS2', N'Bác sĩ Hai') "
                    + "INSERT INTO dmmayxetnghiem (InstrumentID, InsName) VALUES ('M1', N'Máy một') INSERT INTO dmmayxetnghiem (InstrumentID, InsName) VALUES ('M2', N'Máy hai')");
                db.Cls30("A1", "BN1", "H1", "2026-12-01 08:00", "2026-12-01 08:10", "2026-12-01 08:20", "BS1", "", "M1");
                db.Pt30("A2", "BN1", "P1", "2026-12-01 08:00", "2026-12-01 10:00", "2026-12-01 11:00", "BS1");
                db.Cls60("A3", "BN1", "H1", "2026-12-01 08:00", "2026-12-01 08:30", "2026-12-01 08:40", "BS1", "", "M1");
                db.Pt60("A4", "BN1", "P1", "2026-12-01 08:00", "2026-12-01 12:00", "2026-12-01 13:00", "BS1");
                // Moves A4's approval to 11:00, so the later edit to a 10:30 start falls before it
                // and is expected to fail with E001.
                db.Sql("HIS_ST", "UPDATE phauthuat SET ngayduyetmo = '2026-12-01 11:00:00' WHERE sophieu = 'TA4'");
                using (Ui ui = new Ui(db.Folder()))
                {
                    DayTests.Days(ui, 1, 1);
                    ui.Click("bnt_nap_ngay");
                    ui["txt_bang_ra_vien"].Text = "ravien_cu";
                    // Clicking the header of row 0 copies its row number, doctor and machine into
                    // the edit fields.
                    ui.RowHeader("dataGridView_xem_ngay", 0);
                    Assert.Equal("1", ui["txt_stt_all"].Text);
                    Assert.Equal("BÁC SĨ MỘT", ui["cbo_ten_bs_all"].Text);
                    Assert.Equal("MÁY MỘT", ui["cbo_ten_may_all"].Text);

                    ui.Admin();
                    // End 08:30 before start 08:40 is refused with E002, and dalam keeps the
                    // seeded 08:10 start.
                    Times(ui, "2026-12-01 08:40", "2026-12-01 08:30");
                    ui.Click("btn_luu_sua_all");
                    Assert.True(ui.Said("CẬP NHẬT THÔNG TIN KHÔNG THÀNH CÔNG. MÃ: E002"));
                    Assert.Equal(new DateTime(2026, 12, 1, 8, 10, 0), db.Query("HIS_ST", "SELECT ngaygiobd FROM dalam").Rows[0][0]);

                    Times(ui, "2026-12-01 08:12", "2026-12-01 08:25");
                    ui["txt_ma_bs_all"].Text = "BS2";
                    ui["txt_ma_may_all"].Text = "M2";
                    ui.Click("btn_luu_sua_all");
                    Assert.True(ui.Said("CẬP NHẬT THÔNG TIN THÀNH CÔNG."));
                    // 3.0 stores the start whole but the end split: ngay at midnight, gio on
                    // 1900-01-01.
                    DataRow dalam = db.Query("HIS_ST", "SELECT * FROM dalam").Rows[0];
                    Assert.Equal(new object[] { new DateTime(2026, 12, 1, 8, 12, 0), new DateTime(2026, 12, 1), new DateTime(1900, 1, 1, 8, 25, 0), "BS2", "M2" },
                        new[] { dalam["ngaygiobd"], dalam["ngay"], dalam["gio"], dalam["manv"], dalam["InstrumentID"] });
                    // The temp table holds whole start and end, and ketqua is emptied; the grid
                    // cell shows the new end too.
                    DataRow temp = db.Query("DB4750", "SELECT * FROM " + ui["lbl_ProcessorId"].Text + " WHERE stt = 1").Rows[0];
                    Assert.Equal(new object[] { new DateTime(2026, 12, 1, 8, 12, 0), new DateTime(2026, 12, 1, 8, 25, 0), "" }, new[] { temp["ngaygiobd"], temp["ngaygiokt"], temp["ketqua"] });
                    Assert.Equal(new DateTime(2026, 12, 1, 8, 25, 0), DateTime.Parse(ui.Get<DataGridView>("dataGridView_xem_ngay").Rows[0].Cells["ngaygiokt_all"].Value.ToString()));

                    // Row 1 is the 3.0 surgery A2: its times go to phauthuat and the doctor to
                    // nguoithuchien.
                    ui.RowHeader("dataGridView_xem_ngay", 1);
                    Times(ui, "2026-12-01 10:05", "2026-12-01 11:30");
                    ui["txt_ma_bs_all"].Text = "BS2";
                    ui.Click("btn_luu_sua_all");
                    Assert.Equal(new object[] { new DateTime(2026, 12, 1, 10, 5, 0), new DateTime(2026, 12, 1, 11, 30, 0) }, db.Query("HIS_ST", "SELECT ngaygiobdmo, ngaygioktmo FROM phauthuat").Rows[0].ItemArray);
                    Assert.Equal("BS2", db.Query("HIS_ST", "SELECT manv FROM nguoithuchien").Rows[0][0]);

                    // Reloaded on 6.0, row 0 is A3, whose edit lands in ketquacls as ngayth,
                    // ngaylam, manvlam and InstrumentID.
                    ui["cbo_phien_ban_his"].Text = "6.0";
                    ui.Click("bnt_nap_ngay");
                    ui.RowHeader("dataGridView_xem_ngay", 0);
                    Times(ui, "2026-12-01 08:35", "2026-12-01 08:50");
                    ui["txt_ma_bs_all"].Text = "BS2";
                    ui["txt_ma_may_all"].Text = "M2";
                    ui.Click("btn_luu_sua_all");
                    Assert.Equal(new object[] { new DateTime(2026, 12, 1, 8, 35, 0), new DateTime(2026, 12, 1, 8, 50, 0), "BS2", "M2" },
                        db.Query("HIS_ST", "SELECT ngayth, ngaylam, manvlam, InstrumentID FROM ketquacls").Rows[0].ItemArray);

                    ui.RowHeader("dataGridView_xem_ngay", 1);
                    Times(ui, "2026-12-01 10:30", "2026-12-01 13:00");
                    ui["txt_ma_bs_all"].Text = "BS2";
                    ui.Click("btn_luu_sua_all");
                    Assert.True(ui.Said("MÃ: E001"));
                    // The refused save leaves BS1 in phauthuatthuchien.
                    Assert.Equal("BS1", db.Query("HIS_ST", "SELECT manv FROM phauthuatthuchien").Rows[0][0]);
                }
            }
        }
    }
}
