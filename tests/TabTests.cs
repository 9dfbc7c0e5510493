/*
 * Drives four tabs of Form_xem_gio end to end. Each test seeds rows through Db into the HIS_ST or
 * DB4750 databases, opens the form in Db's working folder with Ui, and sets controls by their
 * field names. It then clicks buttons and checks the grids, text boxes, clipboard and the rows
 * written back. Ui answers every message box with OK, so confirmations go ahead, and Ui.Said
 * checks what a box reported. Tests that save or dismiss call Ui.Admin first to fill the admin
 * password.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Xem_gio.Tests
{
    public class TabTests
    {
        [Fact]
        public void Payment_times_are_shown_and_the_changed_ones_are_written()
        {
            using (Db db = new Db())
            {
                db.Patient("BN1", "Nguyễn Văn A");
                // Each of the three times lives in a separate table keyed by makcb, so the view
                // has to read one value from each table.
                db.Sql("HIS_ST", "INSERT INTO tamungthuchi (makcb, ngay) VALUES ('BN1', '2026-12-05 09:00:00') INSERT INTO ravien (makcb, gio) VALUES ('BN1', '2026-12-05 10:00:00') "
                    + "INSERT INTO thanhtoanrv (makcb, ngaytt, lock) VALUES ('BN1', '2026-12-05 11:00:00', '1')");
                using (Ui ui = new Ui(db.Folder()))
                {
                    ui.Admin();
                    ui["txt_makcb"].Text = "BN1";
                    ui.Click("btn_xem_thanhtoan");
                    // The expected order is receipt time, discharge time and payment time,
                    // matching the three text boxes listed.
                    Assert.Equal(new[] { "2026-12-05 09:00:00", "2026-12-05 10:00:00", "2026-12-05 11:00:00" }, new[] { ui["txt_phieuthu_thanhtoan"].Text, ui["txt_rvngt"].Text, ui["txt_ngay_thanhtoan"].Text });

                    // Blanking the first box tests that an empty field is skipped. After saving,
                    // it stays empty while the two edited boxes show OK.
                    ui["txt_phieuthu_thanhtoan"].Text = "";
                    ui["txt_rvngt"].Text = "2026-12-05 10:30:00";
                    ui["txt_ngay_thanhtoan"].Text = "2026-12-05 11:30:00";
                    ui.Click("btn_luu_thanhtoan");
                    Assert.Equal(new[] { "", "OK", "OK" }, new[] { ui["txt_phieuthu_thanhtoan"].Text, ui["txt_rvngt"].Text, ui["txt_ngay_thanhtoan"].Text });
                    // The join needs a row in all three tables, so Rows[0] is the single joined
                    // row. The first table keeps its original time, while the other two carry the
                    // edited times as DateTime values.
                    Assert.Equal(new object[] { new DateTime(2026, 12, 5, 9, 0, 0), new DateTime(2026, 12, 5, 10, 30, 0), new DateTime(2026, 12, 5, 11, 30, 0) },
                        db.Query("HIS_ST", "SELECT t.ngay, r.gio, v.ngaytt FROM tamungthuchi t JOIN ravien r ON r.makcb = t.makcb JOIN thanhtoanrv v ON v.makcb = t.makcb").Rows[0].ItemArray);
                }
            }
        }

        [Fact]
        public void A_days_work_moves_from_the_old_staff_code_to_the_new_one_in_3_0_and_6_0()
        {
            using (Db db = new Db())
            {
                db.Service("H1", "Siêu âm", "SA", "", "1", "");
                db.Patient("BN1", "Nguyễn Văn A");
                db.Sql("HIS_ST", "INSERT INTO dmnhanvien (manv, tennv) VALUES ('BS1', N'Bác sĩ Một') INSERT INTO dmnhanvien (manv, tennv) VALUES ('38710', N'Bác sĩ Mới')");
                // C2 and C5 carry BS1 in their second staff column, and C4 lies on the next day.
                // The update therefore has to match the old code in either column, and only on the
                // chosen day.
                db.Cls30("C1", "BN1", "H1", "2026-12-03 07:00", "2026-12-03 08:00", "2026-12-03 08:20", "BS1");
                db.Cls30("C2", "BN1", "H1", "2026-12-03 07:00", "2026-12-03 09:00", "2026-12-03 09:20", "BS3", "BS1");
                db.Cls30("C4", "BN1", "H1", "2026-12-04 07:00", "2026-12-04 09:00", "2026-12-04 09:20", "BS1");
                db.Cls60("C3", "BN1", "H1", "2026-12-03 07:00", "2026-12-03 10:00", "2026-12-03 10:20", "BS1");
                db.Cls60("C5", "BN1", "H1", "2026-12-03 07:00", "2026-12-03 11:00", "2026-12-03 11:20", "BS3", "BS1");
                using (Ui ui = new Ui(db.Folder()))
                {
                    // Typing part of a name and clicking label96 runs the search. The only match
                    // is listed as the name followed by the code in parentheses, which is the
                    // exact text Pick needs.
                    ui["cbo_ten_nv_cu"].Text = "Một";
                    ui.Click("label96");
                    Assert.Equal(new object[] { "Bác sĩ Một (BS1)" }, ui.Get<ComboBox>("cbo_ten_nv_cu").Items.Cast<object>().ToArray());
                    ui.Pick("cbo_ten_nv_cu", "Bác sĩ Một (BS1)");
                    ui.Click("label99");
                    ui.Pick("cbo_ten_nv_moi", "Bác sĩ Mới (38710)");
                    // The update button becomes enabled only once both the old and the new staff
                    // member are picked.
                    Assert.True(ui["btn_update_nv"].Enabled);
                    ui.Get<DateTimePicker>("dateTimePicker_ngay_lam").Value = new DateTime(2026, 12, 3);
                    ui.Click("btn_nap_ds_lam");
                    // C4 is left out because it belongs to the next day.
                    Assert.Equal(new[] { "C1", "C2" }, ui.Column("dataGridView_ds_lam", "idtt"));
                    ui.Click("btn_update_nv");
                    Assert.True(ui.Said("Hoàn thành"));
                    // Each row's cells are joined with spaces, so an empty second staff column
                    // leaves a trailing space, as in "C1 38710 ". BS1 is replaced in whichever
                    // column held it, BS3 is left alone, and C4 on the other day keeps BS1.
                    Assert.Equal(new[] { "C1 38710 ", "C2 BS3 38710", "C4 BS1 " }, db.Query("HIS_ST", "SELECT idtt, manv, manvktv FROM dalam ORDER BY idtt").Rows.Cast<System.Data.DataRow>().Select(r => string.Join(" ", r.ItemArray)));

                    // Switching the HIS version to 6.0 makes the same two buttons work on
                    // ketquacls (manvlam, maktvlam) instead of dalam. The picked staff and the day
                    // stay as they were.
                    ui["cbo_phien_ban_his"].Text = "6.0";
                    ui.Click("btn_nap_ds_lam");
                    Assert.Equal(new[] { "C3", "C5" }, ui.Column("dataGridView_ds_lam", "idtt"));
                    ui.Click("btn_update_nv");
                    Assert.Equal(new[] { "C3 38710 ", "C5 BS3 38710" }, db.Query("HIS_ST", "SELECT idtt, manvlam, maktvlam FROM ketquacls ORDER BY idtt").Rows.Cast<System.Data.DataRow>().Select(r => string.Join(" ", r.ItemArray)));
                }
            }
        }

        [Fact]
        public void Error_log_filters_by_day_month_department_and_unresolved_and_a_dismissed_record_drops_out()
        {
            using (Db db = new Db())
            {
                // LK1 and LK2 fall on the chosen day in two departments, and LK3 falls later in
                // the same month. LK4 is on the chosen day but already has ngay_bo_loi set. Khoa
                // Sản has no log row.
                db.Sql("DB4750", "INSERT INTO DM_KHOA_AX (ma, ten) VALUES ('K1', N'Khoa Nội') INSERT INTO DM_KHOA_AX (ma, ten) VALUES ('K2', N'Khoa Ngoại') INSERT INTO DM_KHOA_AX (ma, ten) VALUES ('K3', N'Khoa Sản') "
                    + "INSERT INTO DS_HS_LOI (MA_LK, LOAI_HS, NGAY_RV, Khoa, LOI, LOI_4750, ngay) VALUES ('LK1', 'XML1', '2026-12-05 10:00', N'Khoa Nội', N'Sai mã', N'Lỗi của LK1', '2026-12-06 01:00:00') "
                    + "INSERT INTO DS_HS_LOI (MA_LK, LOAI_HS, NGAY_RV, Khoa, LOI, LOI_4750, ngay) VALUES ('LK2', 'XML1', '2026-12-05 11:00', N'Khoa Ngoại', N'Sai giờ', N'Lỗi của LK2', '2026-12-06 02:00:00') "
                    + "INSERT INTO DS_HS_LOI (MA_LK, LOAI_HS, NGAY_RV, Khoa, LOI, LOI_4750, ngay) VALUES ('LK3', 'XML1', '2026-12-20 09:00', N'Khoa Nội', N'Sai mã', N'Lỗi của LK3', '2026-12-21 01:00:00') "
                    + "INSERT INTO DS_HS_LOI (MA_LK, LOAI_HS, NGAY_RV, Khoa, LOI, LOI_4750, ngay, ngay_bo_loi) VALUES ('LK4', 'XML1', '2026-12-05 12:00', N'Khoa Nội', N'Sai mã', N'Lỗi của LK4', '2026-12-06 03:00:00', '2026-12-07 00:00:00')");
                using (Ui ui = new Ui(db.Folder()))
                {
                    ui.Get<DateTimePicker>("dateTimePicker_ngay_log_4750").Value = new DateTime(2026, 12, 5);
                    ui.Click("btn_nap_loi");
                    // The day view keeps the three rows of that day, including LK4, and drops LK3.
                    Assert.Equal(new[] { "LK1", "LK2", "LK4" }, ui.Column("dataGridView_LOG", "MA_LK"));

                    // Opening the dropdown fills it. Only departments that log rows name are
                    // offered, so Khoa Sản is missing; items read as the name followed by the
                    // code.
                    ui.Raise("cbo_khoa_rv", "OnDropDown", EventArgs.Empty);
                    Assert.Equal(new object[] { "Khoa Nội (K1)", "Khoa Ngoại (K2)" }, ui.Get<ComboBox>("cbo_khoa_rv").Items.Cast<object>().ToArray());
                    ui.Pick("cbo_khoa_rv", "Khoa Nội (K1)");
                    ui.Pick("cbo_loai_loi", "Chưa bỏ lỗi");
                    ui.Pick("cbo_dang_xem", "Xem theo tháng");
                    ui["cbo_nam_thanh_toan"].Text = "2026";
                    ui["cbo_thang_xem"].Text = "12";
                    ui.Click("btn_nap_loi");
                    // The month view with department K1 and unresolved only brings in LK3. It
                    // drops LK2, which is in another department, and LK4, which is dismissed.
                    Assert.Equal(new[] { "LK1", "LK3" }, ui.Column("dataGridView_LOG", "MA_LK"));

                    // button2 copies every MA_LK in the grid, each followed by a semicolon, and
                    // reports how many there are.
                    ui.Click("button2");
                    Assert.True(ui.Said("Đã copy danh sách 2 bệnh nhân."));
                    Assert.Equal("LK1;LK3;", Clipboard.GetText());

                    ui.Get<CheckBox>("chk_au_to_get_makcb").Checked = true;
                    // With auto-get checked, clicking row 0 shows that row's LOI_4750 text and
                    // copies its MA_LK into the dismiss box.
                    ui.Raise("dataGridView_LOG", "OnCellClick", new DataGridViewCellEventArgs(0, 0));
                    Assert.Equal("Lỗi của LK1", ui["richTextBox_loi_4750"].Text);
                    Assert.Equal("LK1", ui["txt_makcb_bo_loi"].Text);
                    ui.Admin();
                    // Dismissing needs the admin password. The grid then reloads with the same
                    // filters, so LK1 drops out and the copy holds only LK3.
                    ui.Click("btn_bo_loi");
                    Assert.Equal(new[] { "LK3" }, ui.Column("dataGridView_LOG", "MA_LK"));
                    ui.Click("button2");
                    Assert.Equal("LK3;", Clipboard.GetText());
                }
            }
        }

        [Fact]
        public void Beds_of_a_day_mark_a_bed_held_twice_show_the_card_and_list_the_free_beds()
        {
            using (Db db = new Db())
            {
                // G1 is held by BN1 from the day before with no end date, and by BN2 from the
                // chosen day, so both stays cover that day. G2's only stay ended two days earlier,
                // and G3 has none. Only BN1 has a card row.
                db.Sql("HIS_ST", "INSERT INTO dmkk (makk, tenkk) VALUES ('K1', N'Khoa Nội') "
                    + "INSERT INTO dmgiuong (magiuong, sogiuong, makk) VALUES ('G1', '101', 'K1') INSERT INTO dmgiuong (magiuong, sogiuong, makk) VALUES ('G2', '102', 'K1') INSERT INTO dmgiuong (magiuong, sogiuong, makk) VALUES ('G3', '103', 'K1') "
                    + "INSERT INTO xepphonggiuong (makcb, magiuong, makk, tungay) VALUES ('BN1', 'G1', 'K1', '2026-12-04 08:00:00') "
                    + "INSERT INTO xepphonggiuong (makcb, magiuong, makk, tungay, denngay) VALUES ('BN2', 'G1', 'K1', '2026-12-05 09:00:00', '2026-12-06 09:00:00') "
                    + "INSERT INTO xepphonggiuong (makcb, magiuong, makk, tungay, denngay) VALUES ('BN3', 'G2', 'K1', '2026-12-01 09:00:00', '2026-12-03 09:00:00') "
                    + "INSERT INTO dangkythebhyt (makcb, mathe, maql, matinh, maquan, thutu) VALUES ('BN1', 'DN', '4', '79', '79', '12345678')");
                using (Ui ui = new Ui(db.Folder()))
                {
                    // The mouse click on the department box loads its items, so that Pick can then
                    // find "Khoa Nội (K1)".
                    ui.MouseClick("cbo_khoa_xep_giuong");
                    ui.Pick("cbo_khoa_xep_giuong", "Khoa Nội (K1)");
                    ui.Get<DateTimePicker>("dateTimePicker_giuong").Value = new DateTime(2026, 12, 5);
                    ui.Click("btn_nap_giuong");
                    DataGridView beds = ui.Get<DataGridView>("dataGridView_giuong");
                    // A card holder shows mathe, maql, matinh, maquan and thutu run together: DN +
                    // 4 + 79 + 79 + 12345678 gives DN4797912345678. BN2 has no card and shows Viện
                    // phí. Both rows on G1 are marked Trùng.
                    Assert.Equal(new[] { "BN1 101 DN4797912345678 Trùng", "BN2 101 Viện phí Trùng" },
                        Enumerable.Range(0, 2).Select(i => string.Join(" ", new[] { "makcb_g", "sogiuong", "doituong", "trangthai" }.Select(c => beds.Rows[i].Cells[c].Value))));
                    Assert.Equal(2, beds.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                    // Free beds are listed by sogiuong, each followed by CRLF. Bed 101 is taken,
                    // and the stay on 102 has already ended.
                    Assert.Equal("102\r\n103\r\n", ui["richTextBox_giuong_trong"].Text);

                    // A day before any stay leaves all three beds free.
                    ui.Get<DateTimePicker>("dateTimePicker_giuong").Value = new DateTime(2026, 11, 20);
                    ui.Click("btn_nap_giuong");
                    Assert.Equal("101\r\n102\r\n103\r\n", ui["richTextBox_giuong_trong"].Text);
                }
            }
        }
    }
}
