/*
 * Covers start-up: the admin code unlocking save, saving connection settings and reading them back
 * in a new form, and the citizen-ID QR reader with its sex code.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace Xem_gio.Tests
{
    public class StartTests
    {
        [Fact]
        public void Admin_code_unlocks_save_and_the_saved_config_is_read_back_at_start()
        {
            string folder = Ui.NewFolder();
            using (Ui ui = new Ui(folder))
            {
                Assert.Equal("", ui["txt_server_130"].Text);
                Assert.Matches("^[A-Za-z][A-Za-z0-9]*$", ui["lbl_ProcessorId"].Text);
                Assert.False(ui["btn_save"].Enabled);
                // The admin code is the current day, hour and minute as ddHHmm; day 5 at 09:07
                // gives "050907".
                ui["txt_admin_password"].Text = DateTime.Now.ToString("ddHHmm");
                Assert.True(ui["btn_save"].Enabled);

                ui["txt_server_130"].Text = "127.0.0.1,14330";
                ui["txt_username_130"].Text = "sa";
                ui["txt_password_130"].Text = "Mật khẩu 1";
                ui["cbo_data_130"].Text = "DB4750";
                ui.Click("btn_save");
                Assert.True(ui.Said("Lưu Config thành công"));
            }
            // The password does not appear in config.sys as typed, yet the next form shows it
            // again.
            Assert.DoesNotContain("Mật khẩu 1", File.ReadAllText(Path.Combine(folder, "config.sys")));
            using (Ui ui = new Ui(folder))
            {
                Assert.Equal("127.0.0.1,14330", ui["txt_server_130"].Text);
                Assert.Equal("sa", ui["txt_username_130"].Text);
                Assert.Equal("Mật khẩu 1", ui["txt_password_130"].Text);
                Assert.Equal("DB4750", ui["cbo_data_130"].Text);
                // After the reload, the HIS server field shows the 4750 server and the HIS
                // database shows HIS_ST.
                Assert.Equal("127.0.0.1,14330", ui["txt_server_his"].Text);
                Assert.Equal("HIS_ST", ui["cbo_data_his"].Text);
            }
        }

        [Fact]
        public void Citizen_id_qr_fills_the_card_fields_and_the_sex_text_gives_its_code()
        {
            using (Ui ui = new Ui())
            {
                // Enter on an empty box only shows the notice.
                ui.Enter("txt_qr_cccd");
                Assert.True(ui.Said("THÔNG BÁO"));
                // Fields split on "|": the first is the card number and the third the name. The
                // fourth is a ddMMyyyy birth date, of which only the year is kept.
                ui["txt_qr_cccd"].Text = "079090001234|025123456|Nguyễn Văn An|15031990|Nam|Phường 1, Quận 3|01012021";
                ui.Enter("txt_qr_cccd");
                Assert.Equal("079090001234", ui["txt_so_the_tao"].Text);
                Assert.Equal("Nguyễn Văn An", ui["txt_ho_ten_tao"].Text);
                Assert.Equal("1990", ui["txt_nam_sinh_tao"].Text);
                // Editing the sex text updates the code at once: Nữ gives 2 and Nam gives 1.
                ui["txt_gioi_tao"].Text = "Nữ";
                Assert.Equal("2", ui["txt_ma_gioi"].Text);
                ui["txt_gioi_tao"].Text = "Nam";
                Assert.Equal("1", ui["txt_ma_gioi"].Text);
            }
        }
    }
}
