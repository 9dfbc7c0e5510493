/*
 * Exercises the patient tab: loading by makcb, and the list of a patient's tests and surgeries as
 * HIS tables are dropped. It also covers the check log for drugs and the temporary card, reaching
 * the tab from the staff tab's code label, and in 6.0 the order grid with its check for orders
 * signed while the ordering doctor was operating. Each test seeds its own Db, so dropped tables
 * stay within that test.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace Xem_gio.Tests
{
    public class PatientTests
    {
        [Fact]
        public void Patient_load_finds_the_name_lists_the_services_and_the_check_logs_drugs_and_the_temporary_card()
        {
            using (Db db = new Db())
            {
                db.Service("H1", "Siêu âm", "SA", "", "1", "");
                db.Service("P1", "Mổ ruột thừa", "MO", "", "1", "30");
                db.Patient("BN1", "Nguyễn Văn A");
                // thetam = 1 marks the card as temporary. DTH is a dated Dec 2 drug ticket and
                // DTH2 an undated one. The ravien row marks BN1 as discharged.
                db.Sql("HIS_ST", "UPDATE dangky SET thetam = 1 WHERE makcb = 'BN1' "
                    + "INSERT INTO thanhtoan (sophieu, makcb, ngay) VALUES ('DTH', 'BN1', '2026-12-02 00:00:00') "
                    + "INSERT INTO thanhtoanct (idtt, sophieu, mahh, mahh1, tienbh) VALUES ('TH1', 'DTH', 'TH', 'TH-01', 20) "
                    + "INSERT INTO thanhtoan (sophieu, makcb) VALUES ('DTH2', 'BN1') INSERT INTO thanhtoanct (idtt, sophieu, mahh, mahh1, tienbh) VALUES ('TH2', 'DTH2', 'TH', 'TH-01', 20) "
                    + "INSERT INTO ravien (makcb, gio) VALUES ('BN1', '2026-12-03 10:00:00') "
                    + "INSERT INTO dmthuocvattu (mahh, tenhh, mabhyt) VALUES ('TH', N'Paracetamol', '40.100')");
                db.Cls30("B1", "BN1", "H1", "2026-12-02 07:00", "2026-12-02 08:00", "2026-12-02 08:20", "BS1");
                db.Pt30("B2", "BN1", "P1", "2026-12-02 07:00", "2026-12-02 09:00", "2026-12-02 10:00", "BS2");
                using (Ui ui = new Ui(db.Folder()))
                {
                    // An unknown code shows the not-found message and leaves the grid unbound.
                    ui["txt_makcb"].Text = "BN9";
                    ui.Click("button_xem_bn");
                    Assert.True(ui.Said("Không tìm thấy bệnh nhân"));
                    Assert.Null(ui.Get<DataGridView>("dataGridView_cls_bn").DataSource);

                    ui["txt_makcb"].Text = "BN1";
                    // Enter loads like the button. A surgery's idtt appears as idtt plus service
                    // code, so B2 with P1 gives B2P1.
                    ui.Enter("txt_makcb");
                    Assert.Equal("Nguyễn Văn A", ui["txt_ho_ten_bn"].Text);
                    Assert.Equal(new[] { "B1", "B2P1" }, ui.Column("dataGridView_cls_bn", "idtt"));
                    // ngaychidinh rebuilds the order time from the split ngay and gio: Dec 2
                    // 07:00.
                    Assert.Equal(new DateTime(2026, 12, 2, 7, 0, 0), DateTime.Parse(ui.Column("dataGridView_cls_bn", "ngaychidinh")[0]));

                    // Ticking chk_rvnt changes nothing while raviennt exists. Once it is dropped,
                    // only the surgery B2P1 remains.
                    ui.Get<CheckBox>("chk_rvnt").Checked = true;
                    ui.Click("button_xem_bn");
                    Assert.Equal(new[] { "B1", "B2P1" }, ui.Column("dataGridView_cls_bn", "idtt"));
                    db.Sql("HIS_ST", "DROP TABLE raviennt");
                    ui.Click("button_xem_bn");
                    Assert.Equal(new[] { "B2P1" }, ui.Column("dataGridView_cls_bn", "idtt"));
                    // Unticked, with nguoithuchien dropped, the surgery disappears and the test B1
                    // returns.
                    ui.Get<CheckBox>("chk_rvnt").Checked = false;
                    db.Sql("HIS_ST", "DROP TABLE nguoithuchien");
                    ui.Click("button_xem_bn");
                    Assert.Equal(new[] { "B1" }, ui.Column("dataGridView_cls_bn", "idtt"));
                    // The ravien row ticks the discharged box.
                    Assert.True(ui.Get<CheckBox>("chk_da_rv_bn").Checked);

                    ui.Click("button_kt_bn");
                    // The log line gives date, ticket, drug name and mahh1; the card line comes
                    // from thetam.
                    Assert.Contains("Ngày 02/12/2026 - DTH - Paracetamol - TH-01 (Thông tin thầu trống - thuốc không thanh toán BH)", ui["richTextBox_log_loi_bn"].Text);
                    Assert.Contains("BN đang được chọn trạng thải thẻ BHYT là thẻ tạm", ui["richTextBox_log_loi_bn"].Text);

                    ui["txt_makcb"].Text = "";
                    ui.Get<TabControl>("tabControl").SelectedIndex = 1;
                    // With txt_makcb cleared, clicking the code label on tab 1 moves to tab 2 and
                    // loads BN1 from the label's text.
                    ui["lbl_makcb_cb"].Text = "BN1";
                    ui.Click("lbl_makcb_cb");
                    Assert.Equal(2, ui.Get<TabControl>("tabControl").SelectedIndex);
                    Assert.Equal("Nguyễn Văn A", ui["txt_ho_ten_bn"].Text);
                }
            }
        }

        /// <summary>
        /// BS2 operates on BN1 on Dec 2 from 13:00 to 14:00. DO1, signed by BS2 at 13:30, falls
        /// inside that span and DO2 at 15:00 does not, so there is one finding.
        /// </summary>
        [Fact]
        public void Order_check_flags_an_order_signed_during_the_doctors_surgery_and_the_6_0_patient_load_lists_both_kinds()
        {
            using (Db db = new Db())
            {
                db.Service("H1", "Siêu âm", "SA", "", "1", "");
                db.Service("P1", "Mổ ruột thừa", "MO", "", "1", "30");
                db.Patient("BN1", "Nguyễn Văn A");
                db.Patient("BN2", "Trần Thị B");
                db.Sql("HIS_ST", "INSERT INTO dmnhanvien (manv, tennv) VALUES ('BS2', N'Bác sĩ Hai') "
                    + "INSERT INTO thanhtoan (sophieu, makcb, ngay, manv) VALUES ('DO1', 'BN2', '2026-12-02 13:30:00', 'BS2') "
                    + "INSERT INTO thanhtoan (sophieu, makcb, ngay, manv) VALUES ('DO2', 'BN2', '2026-12-02 15:00:00', 'BS2')");
                db.Pt60("K3", "BN1", "P1", "2026-12-02 08:00", "2026-12-02 13:00", "2026-12-02 14:00", "BS2");
                db.Cls60("K4", "BN1", "H1", "2026-12-02 08:00", "2026-12-02 09:00", "2026-12-02 09:10", "BS1");
                using (Ui ui = new Ui(db.Folder()))
                {
                    ui["cbo_phien_ban_his"].Text = "6.0";
                    ui.Get<CheckBox>("chk_kiem_tra_gio_chi_dinh").Checked = true;
                    ui["txt_makcb"].Text = "BN2";
                    ui.Click("button_xem_bn");
                    // With the order-time check ticked, the order grid shows BN2's two tickets.
                    Assert.True(ui["dataGridView_chi_dinh_bn"].Visible);
                    Assert.Equal(new[] { "DO1", "DO2" }, ui.Column("dataGridView_chi_dinh_bn", "sophieu"));

                    ui.Click("button_kt_bn");
                    Assert.True(ui.Said("Chương trình phát hiện 1 lỗi."));
                    DataGridView orders = ui.Get<DataGridView>("dataGridView_chi_dinh_bn");
                    // The finding names the other patient and the surgery, then an opening
                    // bracket; DO2's cell stays null.
                    Assert.StartsWith("BN1-Mổ ruột thừa[", orders.Rows[0].Cells["ketqua_tt"].Value.ToString());
                    Assert.Null(orders.Rows[1].Cells["ketqua_tt"].Value);

                    ui.Get<CheckBox>("chk_kiem_tra_gio_chi_dinh").Checked = false;
                    ui["txt_makcb"].Text = "BN1";
                    ui.Click("button_xem_bn");
                    // In 6.0 the surgery shows as payment code plus service code: MK3P1.
                    Assert.Equal(new[] { "K4", "MK3P1" }, ui.Column("dataGridView_cls_bn", "idtt"));
                }
            }
        }
    }
}
