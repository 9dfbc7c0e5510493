/*
 * Connects the settings screen with the server, user and password from Db, clicking label7 to
 * connect, then expects the four database names listed and a changed password refused.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Xem_gio.Tests
{
    public class ConfigTests
    {
        [Fact]
        public void Connect_lists_the_databases_and_a_wrong_password_is_refused()
        {
            using (Db db = new Db())
            using (Ui ui = new Ui())
            {
                ui["txt_server_130"].Text = db.Server;
                ui["txt_username_130"].Text = Db.User;
                ui["txt_password_130"].Text = Db.Password;
                ui.Click("label7");
                Assert.True(ui.Said("KẾT NỐI THÀNH CÔNG"));
                DataTable names = (DataTable)ui.Get<ComboBox>("cbo_data_130").DataSource;
                // The names are sorted before comparing, so the test does not depend on the order
                // in which the server lists them.
                Assert.Equal(new[] { "DB4750", "HIS_HA", "HIS_ST", "master" }, names.Rows.Cast<DataRow>().Select(r => r["name"].ToString()).OrderBy(n => n));

                ui["txt_password_130"].Text = "sai";
                ui.Click("label7");
                Assert.True(ui.Said("Hãy kiểm tra lại thông tin đăng nhập!"));
            }
        }
    }
}
