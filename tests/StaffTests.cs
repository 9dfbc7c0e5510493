/*
 * Walks the staff tab: picking a department and a name, listing one staff member's work for a day,
 * and checking that work for overlaps.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Xem_gio.Tests
{
    public class StaffTests
    {
        [Fact]
        public void Staff_day_lists_one_staff_members_work_and_the_check_marks_the_overlap()
        {
            using (Db db = new Db())
            {
                db.Service("H1", "Siêu âm", "SA", "", "1", "");
                db.Patient("BN1", "Nguyễn Văn A");
                db.Patient("BN2", "Trần Thị B");
                // K9 has maloaikk KHO and is expected to be missing from the department combo.
                db.Sql("HIS_ST", "INSERT INTO dmkk (makk, tenkk, maloaikk) VALUES ('K1', N'Khoa Nội', 'KA') INSERT INTO dmkk (makk, tenkk, maloaikk) VALUES ('K9', N'Kho', 'KHO') "
                    + "INSERT INTO dmnhanvien (manv, tennv, makk) VALUES ('BS1', N'Bác sĩ Một', 'K1') INSERT INTO dmnhanvien (manv, tennv, makk) VALUES ('BS2', N'Bác sĩ Hai', 'K1')");
                db.Cls30("S1", "BN1", "H1", "2026-12-03 07:00", "2026-12-03 08:00", "2026-12-03 08:20", "BS1");
                db.Cls30("S2", "BN2", "H1", "2026-12-03 07:00", "2026-12-03 08:10", "2026-12-03 08:30", "BS1");
                db.Cls30("S3", "BN2", "H1", "2026-12-03 07:00", "2026-12-03 09:00", "2026-12-03 09:10", "BS2");
                using (Ui ui = new Ui(db.Folder()))
                {
                    ui.Click("button_kt_cb");
                    // The combos are filled on mouse click, so each MouseClick comes before its
                    // Pick.
                    ui.MouseClick("cbo_khoa_cb");
                    Assert.Equal(new object[] { "Khoa Nội (K1)" }, ui.Get<ComboBox>("cbo_khoa_cb").Items.Cast<object>().ToArray());
                    ui.Pick("cbo_khoa_cb", "Khoa Nội (K1)");
                    ui.MouseClick("cbo_hoten");
                    ui.Pick("cbo_hoten", "Bác sĩ Một (BS1)");
                    // Choosing "Bác sĩ Một (BS1)" puts BS1 in txt_manv.
                    Assert.Equal("BS1", ui["txt_manv"].Text);
                    ui.Get<DateTimePicker>("txt_ngay_cb").Value = new DateTime(2026, 12, 3);
                    ui.Click("button_xem_cb");
                    // BS1 has S1 and S2 on Dec 3; S3 belongs to BS2.
                    Assert.Equal("Tổng: 2", ui["lbl_tong"].Text);
                    Assert.Equal(new[] { "S1", "S2" }, ui.Column("dataGridView_cls_cb", "idtt"));

                    ui.Click("button_kt_cb");
                    Assert.True(ui.Said("Chương trình phát hiện 2 lỗi."));
                    // S1 (08:00–08:20) and S2 (08:10–08:30) overlap, so each row's trung names the
                    // other row, giving two findings.
                    Assert.Equal(new[] { "2;", "1;" }, ui.Column("dataGridView_cls_cb", "trung"));
                }
            }
        }
    }
}
