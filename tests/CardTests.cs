/*
 * Runs the card lookup screen end to end against a gateway fed from fixed JSON: each test types a
 * scanned ID text and a gateway login, presses the lookup button, then checks the filled fields,
 * the two history grids, the create button's state and the QR text. xUnit builds the fixture once
 * and shares it between both tests, so one account and two cards serve all their lookups.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Xem_gio.Tests
{
    /// <summary>One gateway stand-in for the card tests, with one account and one card.</summary>
    public sealed class CardGateway : Egw
    {
        /// <summary>
        /// Hands the JSON below to the base; the first card carries full details and one visit, the
        /// second only a name and birth date.
        /// </summary>
        public CardGateway() : base(data)
        {
        }

        const string data = @"{ ""accounts"": [ { ""username"": ""bv01"", ""password"": ""mk01"" } ],
  ""cards"": [ { ""maThe"": ""DN4797912345678"", ""hoTen"": ""NGUYỄN VĂN AN"", ""ngaySinh"": ""15/03/1990"", ""gioiTinh"": ""Nam"",
    ""diaChi"": ""Phường 1, Quận 3"", ""maDKBD"": ""79001"", ""gtTheTu"": ""01/01/2026"", ""gtTheDen"": ""31/12/2099"",
    ""maSoBHXH"": ""7912345678"", ""ngayDu5Nam"": ""01/01/2030"",
    ""dsLichSuKCB2018"": [ { ""maHoSo"": ""HS1"", ""maCSKCB"": ""79001"", ""ngayVao"": ""202611010800"", ""ngayRa"": ""202611051000"", ""tenBenh"": ""Viêm phổi"", ""kqDieuTri"": ""1"" } ] },
    { ""maThe"": ""079085005678"", ""hoTen"": ""TRẦN THỊ BÌNH"", ""ngaySinh"": ""01/01/1985"" } ] }";
    }

    public class CardTests : IClassFixture<CardGateway>
    {
        /// <summary>
        /// The pipe-separated text puts the card number first; passing an existing ui repeats the
        /// lookup in the same window.
        /// </summary>
        static Ui Card(string so_the, string password, Ui ui = null)
        {
            ui = ui ?? new Ui();
            ui["txt_qr_cccd"].Text = so_the + "|025123456|Nguyễn Văn An|15031990|Nam|Phường 1, Quận 3|01012021";
            ui.Enter("txt_qr_cccd");
            ui["txt_username_gdbh"].Text = "bv01";
            ui["txt_password_gdbh"].Text = password;
            ui.Click("btn_lay_ttt");
            return ui;
        }

        [Fact]
        public void Gateway_check_fills_the_card_and_its_histories_then_builds_the_qr_text()
        {
            using (Ui ui = Card("DN4797912345678", "mk01"))
            {
                Assert.Equal("NGUYỄN VĂN AN", ui["txt_ho_ten_tao"].Text);
                Assert.Equal("1", ui["txt_ma_gioi"].Text);
                Assert.Equal("31/12/2099", ui["txt_handen_tao"].Text);
                Assert.Equal("79001", ui["txt_ma_kcbbd_tao"].Text);
                Assert.Equal("7912345678", ui["txt_ma_ql_tao"].Text);
                Assert.Equal("Phường 1, Quận 3", ui["txt_dia_chi_tao"].Text);
                Assert.StartsWith("000 - Thẻ còn giá trị sử dụng!", ui["txt_loi"].Text);
                DataGridViewRow visit = ui.Get<DataGridView>("dataGridView_lich_su_kcb").Rows[0];
                // The visit's ngayVao 202611010800 is expected as 01/11/2026 08:00, so
                // yyyyMMddHHmm turns into day/month/year with hours and minutes.
                Assert.Equal(new object[] { "HS1", "79001", "01/11/2026 08:00", "05/11/2026 10:00", "Viêm phổi", "1" }, visit.Cells.Cast<DataGridViewCell>().Select(c => c.Value));
                Assert.Equal("bv01", ui.Get<DataGridView>("dataGridView_lich_su_kt").Rows[0].Cells[0].Value);
                Assert.True(ui["btn_tao_ma"].Enabled);

                ui.Click("btn_tao_ma");
                // Besides the card number, the expected QR text carries the birth year 1990 alone,
                // gender code 1, the KCBBD code, both validity dates and the BHXH number, joined
                // by pipes.
                Assert.Equal("DN4797912345678|4E475559E1BB844E2056C4824E20414E|1990|1|5068C6B0E1BB9D6E6720312C205175E1BAAD6E2033|79001|01/01/2026|31/12/2099|7912345678|01/01/2030|4|-||$", ui["richTextBox_qr_the"].Text);

                Card("079085005678", "sai", ui);
                Assert.Equal("079085005678", ui["txt_so_the_tao"].Text);
                Assert.False(ui["btn_tao_ma"].Enabled);

                Card("079085005678", "mk01", ui);
                // With the right password the second card leaves exactly one row in the check
                // history, whose fourth cell is 060; the IsNewRow filter skips the grid's blank
                // entry row.
                Assert.Equal(new object[] { "060" }, ui.Get<DataGridView>("dataGridView_lich_su_kt").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[3].Value));
            }
        }

        [Fact]
        public void A_wrong_gateway_password_or_an_unknown_card_fills_nothing()
        {
            using (Ui ui = Card("DN4797912345678", "sai"))
            {
                Assert.True(ui.Said("Lỗi check 01"));
                Assert.False(ui["btn_tao_ma"].Enabled);
                Assert.Equal("", ui["txt_ma_kcbbd_tao"].Text);
            }
            using (Ui ui = Card("079099999999", "mk01"))
            {
                Assert.Equal("050 - Mã thẻ không đúng!", ui["txt_loi"].Text);
                Assert.Equal("", ui["txt_ma_kcbbd_tao"].Text);
                // The name field keeps the mixed-case name from the scanned text rather than a
                // card's upper-case one, since the unknown card fills nothing.
                Assert.Equal("Nguyễn Văn An", ui["txt_ho_ten_tao"].Text);
                Assert.False(ui["btn_tao_ma"].Enabled);
            }
        }
    }
}
