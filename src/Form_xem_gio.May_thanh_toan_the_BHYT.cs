/*
 * Works with the hospital database and the health-insurance gateway for a form with several tabs.
 * Instrument and staff combos are reloaded on every drop-down as "name (code)" items, and each
 * selection is split back into a code box. A change to a visit code looks up its discharge time,
 * and a click on the code loads that patient. Payment and discharge dates for a visit code can be
 * read into boxes and written back. A card lookup gets a token and card history from the gateway,
 * fills the card fields, and builds pipe-separated QR text from them. Database methods open and
 * close the shared Connection_his, and the text "6.0" in cbo_phien_ban_his picks the table layout.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using LoadConfig;
using Newtonsoft.Json;

namespace Xem_gio
{
    public partial class Form_xem_gio : Form
    {
        /// <summary>
        /// Returns the upper-cased instrument name for one instrument code, or "" when the code is
        /// empty or has no row. Open is called before the try, so a failed connection reaches the
        /// caller instead of the message box.
        /// </summary>
        public string lay_ten_may_xn(string mamay)
        {
            string ret = "";

            string query = @"SELECT InsName FROM dmmayxetnghiem WHERE InstrumentID = @mamay";

            // Only the exact text "6.0" switches to the dmmaycls table; any other text keeps
            // dmmayxetnghiem.
            if (cbo_phien_ban_his.Text == "6.0")
            {
                query = @"SELECT InsName FROM dmmaycls WHERE InstrumentID = @mamay ORDER BY InsName";
            }

            Connection_his.Open();
            try
            {
                // An empty code skips the query with no message. A null code still passes this
                // test, and the ?? below sends it as "", so null is looked up as an empty code.
                if (mamay != "")
                {
                    SqlCommand Commandps = new SqlCommand(query, Connection_his);
                    Commandps.Parameters.AddWithValue("@mamay", mamay ?? "");
                    SqlDataReader SqlDataReaderps = Commandps.ExecuteReader();
                    // Only the first matching row is read; later rows with the same code are
                    // ignored.
                    if (SqlDataReaderps.Read())
                    {
                        ret = SqlDataReaderps[0].ToString().ToUpper();
                    }
                    else
                    {
                        MessageBox.Show("Không tìm thấy máy csl:", "THÔNG BÁO");
                    }
                }
            }
            catch (Exception Exme)
            {
                MessageBox.Show("Lỗi tìm máy cls: " + Exme.Message, "THÔNG BÁO");
            }

            // Runs after both the success path and the catch, so the shared connection is closed
            // for the next method that opens it.
            Connection_his.Close();

            return ret;
        }
        /// <summary>
        /// Loads the whole instrument table and fills one combo chosen by loai: "BN", "CB" or "HN".
        /// Any other value still runs the query but fills nothing. Each item is "InsName
        /// (InstrumentID)", the layout the SelectedIndexChanged handlers split back into a code.
        /// </summary>
        public void lay_ds_may_xn(string loai)
        {
            Connection_his.Open();
            try
            {
                string query = @"SELECT * FROM dmmayxetnghiem ORDER BY InsName";

                if (cbo_phien_ban_his.Text == "6.0")
                {
                    query = @"SELECT * FROM dmmaycls ORDER BY InsName";
                }

                SqlCommand cmd = new SqlCommand(query, Connection_his);
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                DataTable dt = new DataTable();

                da.Fill(dt);
                if (loai == "BN")
                {
                    // The list is reloaded on every drop-down, so it is cleared first. Without
                    // this, each opening would append the instruments again.
                    cbo_ten_may_bn.Text = "";
                    cbo_ten_may_bn.Items.Clear();

                    foreach (DataRow row in dt.Rows)
                    {
                        // For InsName "Analyzer" and InstrumentID "M01" the item is "Analyzer
                        // (M01)".
                        cbo_ten_may_bn.Items.Add(row["InsName"] + " (" + row["InstrumentID"] + ")");
                    }
                }

                if (loai == "CB")
                {
                    cbo_ten_may_cb.Text = "";
                    cbo_ten_may_cb.Items.Clear();

                    foreach (DataRow row in dt.Rows)
                    {
                        cbo_ten_may_cb.Items.Add(row["InsName"] + " (" + row["InstrumentID"] + ")");
                    }
                }

                if (loai == "HN")
                {
                    cbo_ten_may_all.Text = "";
                    cbo_ten_may_all.Items.Clear();

                    foreach (DataRow row in dt.Rows)
                    {
                        cbo_ten_may_all.Items.Add(row["InsName"] + " (" + row["InstrumentID"] + ")");
                    }
                }

            }
            catch (Exception Exme)
            {
                MessageBox.Show("Lỗi nạp danh sách máy cls: " + Exme.Message, "THÔNG BÁO");
            }
            Connection_his.Close();
        }
        private void cbo_ten_may_all_MouseClick(object sender, MouseEventArgs e)
        {
        }
        /// <summary>
        /// Splits on '(' and strips ')' from the second piece. "Analyzer (M01)" gives ["Analyzer ",
        /// "M01)"], so the code box gets "M01". Text with no '(' has no second piece, and the index
        /// throws.
        /// </summary>
        private void cbo_ten_may_all_SelectedIndexChanged(object sender, EventArgs e)
        {
            string[] textSplit = cbo_ten_may_all.Text.Split(new char[] { '(' });
            txt_ma_may_all.Text = textSplit[1].Replace(")", "");
        }
        /// <summary>
        /// Same split as above, for the CB instrument combo.
        /// </summary>
        private void cbo_ten_may_cb_SelectedIndexChanged(object sender, EventArgs e)
        {
            string[] textSplit = cbo_ten_may_cb.Text.Split(new char[] { '(' });
            txt_ma_may_cb.Text = textSplit[1].Replace(")", "");
        }
        private void cbo_ten_may_bn_SelectedIndexChanged(object sender, EventArgs e)
        {
            string[] textSplit = cbo_ten_may_bn.Text.Split(new char[] { '(' });
            txt_ma_may_bn.Text = textSplit[1].Replace(")", "");
        }
        /// <summary>
        /// The staff combos below use the same split, so their item text must also follow the "name
        /// (code)" layout.
        /// </summary>
        private void cbo_ten_bs_all_SelectedIndexChanged(object sender, EventArgs e)
        {
            string[] textSplit = cbo_ten_bs_all.Text.Split(new char[] { '(' });
            txt_ma_bs_all.Text = textSplit[1].Replace(")", "");
        }
        private void cbo_ten_ktv_all_SelectedIndexChanged(object sender, EventArgs e)
        {
            string[] textSplit = cbo_ten_ktv_all.Text.Split(new char[] { '(' });
            txt_ma_ktv_all.Text = textSplit[1].Replace(")", "");
        }
        private void cbo_ten_ktv_bn_SelectedIndexChanged(object sender, EventArgs e)
        {
            string[] textSplit = cbo_ten_ktv_bn.Text.Split(new char[] { '(' });
            txt_ma_ktv_bn.Text = textSplit[1].Replace(")", "");
        }
        private void cbo_ten_bs_bn_SelectedIndexChanged(object sender, EventArgs e)
        {
            string[] textSplit = cbo_ten_bs_bn.Text.Split(new char[] { '(' });
            txt_ma_bs_bn.Text = textSplit[1].Replace(")", "");
        }
        private void cbo_ten_ktv_cb_SelectedIndexChanged(object sender, EventArgs e)
        {
            string[] textSplit = cbo_ten_ktv_cb.Text.Split(new char[] { '(' });
            txt_ma_ktv_cb.Text = textSplit[1].Replace(")", "");
        }
        private void cbo_ten_bs_cb_SelectedIndexChanged(object sender, EventArgs e)
        {
            string[] textSplit = cbo_ten_bs_cb.Text.Split(new char[] { '(' });
            txt_ma_bs_cb.Text = textSplit[1].Replace(")", "");
        }
        private void dataGridView_cls_cb_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }
        /// <summary>
        /// Each drop-down reloads its instrument list from the database, so the list matches the
        /// table at the moment it opens.
        /// </summary>
        private void cbo_ten_may_all_DropDown(object sender, EventArgs e)
        {
            lay_ds_may_xn("HN");
        }
        /// <summary>
        /// Both BN staff combos call load_dscb with the same "BN" argument.
        /// </summary>
        private void cbo_ten_bs_bn_DropDown(object sender, EventArgs e)
        {
            load_dscb("BN");
        }
        private void cbo_ten_ktv_bn_DropDown(object sender, EventArgs e)
        {
            load_dscb("BN");
        }
        private void cbo_ten_may_cb_DropDown(object sender, EventArgs e)
        {
            lay_ds_may_xn("CB");
        }
        private void cbo_ten_may_bn_DropDown(object sender, EventArgs e)
        {
            lay_ds_may_xn("BN");
        }
        private void btn_nap_test_Click(object sender, EventArgs e)
        {
            txt_da_sua.Text = "";
        }
        /// <summary>
        /// Looks up one staff code and fills the department, name, code and certificate boxes from
        /// the first matching row. OK in the question box then switches to tab index 1. It uses its
        /// own SqlConnection built from connectionString_his, not the shared Connection_his.
        /// </summary>
        public void lay_tt_cb(string ma_cb)
        {
            string query = @"SELECT tennv,nv.manv,tenkk,chungchi FROM dmnhanvien nv JOIN dmkk on dmkk.makk = nv.makk WHERE nv.manv = @manv";
            if (cbo_phien_ban_his.Text == "6.0")
            {
                // The 6.0 query aliases chungchinghe as chungchi, so the reader below can use the
                // same column name for both versions.
                query = @"SELECT tennv,manv,chungchinghe chungchi, tenkk FROM dmnhanvien nv JOIN dmkk on dmkk.makk = nv.makk WHERE nv.manv = @manv";
            }
            SqlConnection connection = new SqlConnection(connectionString_his);
            SqlCommand command = new SqlCommand(query, connection);
            command.Parameters.AddWithValue("@manv", ma_cb ?? "");

            connection.Open();
            try
            {
                SqlDataReader dr = command.ExecuteReader();

                if (dr.Read())
                {
                    cbo_khoa_cb.Text = dr["tenkk"].ToString();
                    cbo_hoten.Text = dr["tennv"].ToString();
                    txt_manv.Text = dr["manv"].ToString();
                    txt_macchn.Text = dr["chungchi"].ToString();
                    // Column 0 is tennv in both queries, so the question always shows the name in
                    // upper case.
                    if (MessageBox.Show("Bạn có muốn xem lịch của cán bộ (" + dr[0].ToString().ToUpper() + ") không?", "Thông tin cán bộ", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        tabControl.SelectedIndex = 1;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            connection.Close();

        }
        private void txt_ma_bs_all_MouseClick(object sender, MouseEventArgs e)
        {
            // Runs only when Alt is the sole modifier held, so Alt+Ctrl+click does nothing. The
            // click copies a date picker's text into txt_ngay_cb and then loads that staff code.
            if (Control.ModifierKeys == Keys.Alt)
            {
                txt_ngay_cb.Text = DT_gio_bd_all.Text;
                lay_tt_cb(txt_ma_bs_all.Text);
            }
        }
        private void txt_ma_bs_cb_MouseClick(object sender, MouseEventArgs e)
        {
            if (Control.ModifierKeys == Keys.Alt)
            {
                txt_ngay_cb.Text = DT_gio_bd_all.Text;
                lay_tt_cb(txt_ma_bs_cb.Text);
            }
        }
        private void txt_ma_ktv_all_MouseClick(object sender, MouseEventArgs e)
        {
            if (Control.ModifierKeys == Keys.Alt)
            {
                txt_ngay_cb.Text = DT_gio_bd_all.Text;
                lay_tt_cb(txt_ma_ktv_all.Text);
            }
        }
        private void txt_ma_bs_bn_MouseClick(object sender, MouseEventArgs e)
        {
            if (Control.ModifierKeys == Keys.Alt)
            {
                txt_ngay_cb.Text = DT_gio_bd_bn.Text;
                lay_tt_cb(txt_ma_bs_bn.Text);
            }
        }
        private void txt_ma_ktv_bn_MouseClick(object sender, MouseEventArgs e)
        {
            if (Control.ModifierKeys == Keys.Alt)
            {
                // This handler takes the date from dateTimePicker_gio_chi_dinh, while the other
                // Alt-click handlers use DT_gio_bd_all or DT_gio_bd_bn.
                txt_ngay_cb.Text = dateTimePicker_gio_chi_dinh.Text;
                lay_tt_cb(txt_ma_ktv_bn.Text);
            }
        }
        private void txt_ma_ktv_cb_MouseClick(object sender, MouseEventArgs e)
        {
            if (Control.ModifierKeys == Keys.Alt)
            {
                txt_ngay_cb.Text = DT_gio_bd_all.Text;
                lay_tt_cb(txt_ma_ktv_cb.Text);
            }
        }

        /// <summary>
        /// Picking a start date also sets the end date to the same text and resets danap to 0.
        /// </summary>
        private void dateTimePicker_tu_ngay_xem_ValueChanged(object sender, EventArgs e)
        {
            dateTimePicker_den_ngay_xem.Text = dateTimePicker_tu_ngay_xem.Text;
            danap = 0;
        }
        private void label23_Click(object sender, EventArgs e)
        {
        }
        private void btn_luu_sua_bn_Click(object sender, EventArgs e)
        {
            luu_thay_doi("BN");
        }

        /// <summary>
        /// Drops two tables whose names come from lbl_ProcessorId's text, one with "BN" appended,
        /// in a single batch on Connection_4750. Errors are swallowed, so closing goes on even when
        /// the tables are absent.
        /// </summary>
        private void Form_xem_gio_FormClosed(object sender, FormClosedEventArgs e)
        {
            Connection_4750.Open();
            try
            {
                SqlCommand sql = new SqlCommand("DROP TABLE " + lbl_ProcessorId.Text + "BN " +
                    "DROP TABLE " + lbl_ProcessorId.Text, Connection_4750);
                sql.ExecuteReader();
            }
            catch (Exception)
            {

            }
            Connection_4750.Close();
            AutoClosingMessageBox.Show("THOÁT PHẦN MỀM", "THÔNG BÁO", 100, MessageBoxButtons.OK, DialogResult.None);
        }

        /// <summary>
        /// Each change of the visit-code label re-reads its discharge time. Later ifs override
        /// earlier ones: "thanhtoanrv" in txt_bang_ra_vien wins, then any other name there, then
        /// chk_rvnt with the version, then version 6.0, then the default. Every query but the
        /// default aliases its time column as gio, because the reader asks for rd["gio"]. For
        /// example, version 3.0 with chk_rvnt checked and "thanhtoanrv" typed in gives the ngaytt
        /// query with lock = '1'.
        /// </summary>
        private void lbl_makcb_all_TextChanged(object sender, EventArgs e)
        {
            // Both displays are cleared first, so a code with no row leaves the time empty and the
            // box unchecked.
            DT_gio_rv_all.Text = "";
            chk_da_rv_all.Checked = false;
            string query = "SELECT * FROM ravien WHERE makcb = @makcb";
            if (cbo_phien_ban_his.Text == "6.0")
            {
                query = "SELECT ngay gio FROM dangkyravien WHERE makcb = @makcb";
            }
            if (chk_rvnt.Checked && cbo_phien_ban_his.Text == "3.0")
            {
                query = "SELECT gio FROM raviennt WHERE makcb = @makcb";
            }
            if (chk_rvnt.Checked && cbo_phien_ban_his.Text == "6.0")
            {
                query = "SELECT ngay gio FROM dangkyravien WHERE makcb = @makcb";
            }
            // A name typed into txt_bang_ra_vien replaces the version-based table. That table must
            // have gio and makcb columns.
            if (txt_bang_ra_vien.Text != "")
            {
                query = "SELECT gio FROM " + txt_bang_ra_vien.Text + " WHERE makcb = @makcb";
            }
            if (txt_bang_ra_vien.Text == "thanhtoanrv")
            {
                query = "SELECT ngaytt gio FROM " + txt_bang_ra_vien.Text + " WHERE makcb = @makcb and lock = '1'";
            }
            SqlCommand cmd = new SqlCommand(query, Connection_his);
            cmd.Parameters.AddWithValue("@makcb", lbl_makcb_all.Text);
            Connection_his.Open();
            try
            {
                SqlDataReader rd = cmd.ExecuteReader();
                if (rd.Read())
                {
                    DT_gio_rv_all.Text = rd["gio"].ToString();
                    chk_da_rv_all.Checked = true;
                }
            }
            catch (Exception ex)
            {
                // The message includes the query text, so the branch that was chosen can be seen.
                MessageBox.Show("Lỗi: " + ex.Message + "\r\n" + query, "*Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Connection_his.Close();
        }
        /// <summary>
        /// Same lookup for the CB label, but here the chk_rvnt checks come after the
        /// txt_bang_ra_vien checks, so the checkbox wins. With version 3.0, chk_rvnt checked and
        /// "abc" typed in, this handler reads raviennt, while the handler above reads abc.
        /// </summary>
        private void lbl_makcb_cb_TextChanged(object sender, EventArgs e)
        {
            DT_gio_rv_cb.Text = "";
            chk_da_rv_cb.Checked = false;
            string query = "SELECT * FROM ravien WHERE makcb = @makcb";
            if (cbo_phien_ban_his.Text == "6.0")
            {
                query = "SELECT ngay gio FROM dangkyravien WHERE makcb = @makcb";
            }
            if (txt_bang_ra_vien.Text != "")
            {
                query = "SELECT gio FROM " + txt_bang_ra_vien.Text + " WHERE makcb = @makcb";
            }
            if (txt_bang_ra_vien.Text == "thanhtoanrv")
            {
                query = "SELECT ngaytt gio FROM " + txt_bang_ra_vien.Text + " WHERE makcb = @makcb  and lock = '1'";
            }
            if (chk_rvnt.Checked && cbo_phien_ban_his.Text == "3.0")
            {
                query = "SELECT gio FROM raviennt WHERE makcb = @makcb";
            }
            if (chk_rvnt.Checked && cbo_phien_ban_his.Text == "6.0")
            {
                query = "SELECT ngay gio FROM dangkyravien WHERE makcb = @makcb";
            }
            SqlCommand cmd = new SqlCommand(query, Connection_his);
            cmd.Parameters.AddWithValue("@makcb", lbl_makcb_cb.Text);
            Connection_his.Open();
            try
            {
                SqlDataReader rd = cmd.ExecuteReader();
                if (rd.Read())
                {
                    DT_gio_rv_cb.Text = rd["gio"].ToString();
                    chk_da_rv_cb.Checked = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: " + ex.Message + "\r\n" + query, "*Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Connection_his.Close();
        }
        /// <summary>
        /// Copies the visit code to txt_makcb and switches to tab index 2. It then runs Xem_bn
        /// right away when chk_auto is checked, or after OK otherwise. An empty code only switches
        /// the tab.
        /// </summary>
        private void lbl_makcb_cb_Click(object sender, EventArgs e)
        {
            txt_makcb.Text = lbl_makcb_cb.Text;

            tabControl.SelectedIndex = 2;
            if (txt_makcb.Text != "")
            {
                if (chk_auto.Checked)
                {
                    Xem_bn();
                }
                else
                {
                    if (MessageBox.Show("BẠN CÓ MUỐN THỰC HIỆN NẠP LỊCH BỆNH NHÂN KHÔNG???", "NẠP LỊCH BỆNH NHÂN", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        Xem_bn();
                    }
                }
            }

        }
        private void lbl_makcb_all_Click(object sender, EventArgs e)
        {
            txt_makcb.Text = lbl_makcb_all.Text;

            tabControl.SelectedIndex = 2;
            if (txt_makcb.Text != "")
            {
                if (chk_auto.Checked)
                {
                    Xem_bn();
                }
                else
                {
                    if (MessageBox.Show("BẠN CÓ MUỐN THỰC HIỆN NẠP LỊCH BỆNH NHÂN KHÔNG???", "NẠP LỊCH BỆNH NHÂN", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        Xem_bn();
                    }
                }
            }
        }
        /// <summary>
        /// Builds a connection string from the server, database, user and password boxes. It then
        /// reads, for txt_makcb, the advance-payment rows, the receipt date, the discharge time and
        /// the payment date. For any version other than "3.0", the three query strings stay empty.
        /// </summary>
        private void btn_xem_thanhtoan_Click(object sender, EventArgs e)
        {

            string constr = string.Format("Data Source={0};Initial Catalog={1};User ID={2};Password={3};", txt_server_130.Text, cbo_data_his.Text, txt_username_130.Text, txt_password_130.Text);

            string query = "";
            string queryttv = "";
            string queryrv = "";

            //phiên bản 3
            if (cbo_phien_ban_his.Text == "3.0")
            {
                query = "SELECT * FROM tamungthuchi WHERE makcb=@makcb";
                queryrv = "SELECT * FROM ravien WHERE makcb=@makcb";
                queryttv = "SELECT * FROM thanhtoanrv WHERE makcb=@makcb";
                // The raviennt table replaces ravien for discharge when chk_rvnt is checked.
                if (chk_rvnt.Checked)
                {
                    queryrv = "SELECT * FROM raviennt WHERE makcb=@makcb";
                }

            }

            if (cbo_phien_ban_his.Text == "6.0")
            {
            }

            // One connection is closed and reopened between steps. The readers are never closed,
            // and Close releases each one before the next command runs on the same connection.
            using (SqlConnection con_his = new SqlConnection(constr))
            {
                //DATA GRID TỔNG HỢP THANH TOÁN
                con_his.Open();
                try
                {
                    // Fills the grid with every tamungthuchi row for the visit code, then enables
                    // button_kt_cb.
                    SqlDataAdapter da = new SqlDataAdapter(query, con_his);
                    da.SelectCommand.Parameters.AddWithValue("@makcb", txt_makcb.Text);
                    DataTable dt = new DataTable();

                    da.Fill(dt);
                    dataGridView_cls_bn.DataSource = dt;
                    button_kt_cb.Enabled = true;
                }
                catch (Exception Ex)
                {
                    MessageBox.Show("Không thực hiện được câu lệnh truy vấn. Lỗi: " + Ex.Message, "LỖI THỰC THI", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                //pHIẾU THU
                con_his.Close();
                // Runs the same tamungthuchi query again and uses only the first row's ngay value.
                con_his.Open();
                try
                {
                    SqlCommand Commandps = new SqlCommand(query, con_his);
                    Commandps.Parameters.AddWithValue("@makcb", txt_makcb.Text);
                    SqlDataReader SqlDataReaderps = Commandps.ExecuteReader();
                    if (SqlDataReaderps.Read())
                    {
                        // DateTime.Parse reads the value with the current culture, and the result
                        // is rewritten as "yyyy-MM-dd HH:mm:ss". If no row matches, the box keeps
                        // its previous text.
                        txt_phieuthu_thanhtoan.Text = DateTime.Parse(SqlDataReaderps["ngay"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                    }
                }
                catch (Exception Ex)
                {
                    MessageBox.Show("Không thực hiện được câu lệnh truy vấn. Lỗi: " + Ex.Message, "LỖI THỰC THI THU", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                //RAVIEN
                con_his.Close();
                con_his.Open();
                try
                {
                    SqlCommand Commandps = new SqlCommand(queryrv, con_his);
                    Commandps.Parameters.AddWithValue("@makcb", txt_makcb.Text);
                    SqlDataReader SqlDataReaderps = Commandps.ExecuteReader();
                    if (SqlDataReaderps.Read())
                    {
                        // Discharge time is read from the gio column of ravien or raviennt and
                        // written in the same fixed format.
                        txt_rvngt.Text = DateTime.Parse(SqlDataReaderps["gio"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                    }
                }
                catch (Exception Ex)
                {
                    MessageBox.Show("Không thực hiện được câu lệnh truy vấn. Lỗi: " + Ex.Message, "LỖI THỰC THI TT", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                //THANH TOÁN RA VIỆN
                con_his.Close();
                con_his.Open();
                try
                {
                    SqlCommand Commandps = new SqlCommand(queryttv, con_his);
                    Commandps.Parameters.AddWithValue("@makcb", txt_makcb.Text);
                    SqlDataReader SqlDataReaderps = Commandps.ExecuteReader();
                    if (SqlDataReaderps.Read())
                    {
                        // Payment time is read from the ngaytt column of thanhtoanrv.
                        txt_ngay_thanhtoan.Text = DateTime.Parse(SqlDataReaderps["ngaytt"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                    }
                }
                catch (Exception Ex)
                {
                    MessageBox.Show("Không thực hiện được câu lệnh truy vấn. Lỗi: " + Ex.Message, "LỖI THỰC THI TT", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                con_his.Close();
            }
        }
        /// <summary>
        /// Writes the three edited dates back for txt_makcb, using the same version rule as the
        /// view button. All three statements are shown for confirmation before anything runs. Each
        /// update runs only when its box is non-empty, and a failed one does not stop the others.
        /// </summary>
        private void btn_luu_thanhtoan_Click_1(object sender, EventArgs e)
        {
            string constr = string.Format("Data Source={0};Initial Catalog={1};User ID={2};Password={3};", txt_server_130.Text, cbo_data_his.Text, txt_username_130.Text, txt_password_130.Text);

            string query = "";
            string queryttv = "";
            string queryrv = "";


            //phiên bản 3
            if (cbo_phien_ban_his.Text == "3.0")
            {
                query = "UPDATE tamungthuchi SET ngay = @ngay WHERE makcb=@makcb";
                queryttv = "UPDATE thanhtoanrv SET ngaytt = @ngay WHERE makcb=@makcb";
                // raviennt replaces ravien here too when chk_rvnt is checked, matching the table
                // the view button read.
                queryrv = "UPDATE ravien SET gio = @ngay WHERE makcb=@makcb";
                if (chk_rvnt.Checked)
                {
                    queryrv = "UPDATE raviennt SET gio = @ngay WHERE makcb=@makcb";
                }
            }

            if (cbo_phien_ban_his.Text == "6.0")
            {
            }

            if (MessageBox.Show(query + "\r\n" + queryttv + "\r\n" + queryrv, "THỰC HIỆN CẬP NHẬT", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                using (SqlConnection con_his = new SqlConnection(constr))
                {
                    //PHIẾU THU
                    if (txt_phieuthu_thanhtoan.Text != "")
                    {
                        con_his.Open();
                        try
                        {
                            SqlCommand Commandps = new SqlCommand(query, con_his);
                            // The date goes as a string parameter, and SQL Server converts it to
                            // the column's type. The view button's "yyyy-MM-dd HH:mm:ss" text is
                            // written back unless it was edited.
                            Commandps.Parameters.AddWithValue("@ngay", txt_phieuthu_thanhtoan.Text);
                            Commandps.Parameters.AddWithValue("@makcb", txt_makcb.Text);
                            Commandps.ExecuteReader();
                            // After a successful update the box shows "OK" in place of the date.
                            txt_phieuthu_thanhtoan.Text = "OK";
                        }
                        catch (Exception Ex)
                        {
                            MessageBox.Show("Cập nhật phiếu thất bại. Lỗi: " + Ex.Message, "LỖI CẬP NHẬT", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        con_his.Close();
                    }

                    //RAVIEN
                    if (txt_rvngt.Text != "")
                    {
                        con_his.Open();
                        try
                        {
                            SqlCommand Commandps = new SqlCommand(queryrv, con_his);
                            Commandps.Parameters.AddWithValue("@ngay", txt_rvngt.Text);
                            Commandps.Parameters.AddWithValue("@makcb", txt_makcb.Text);
                            Commandps.ExecuteReader();
                            txt_rvngt.Text = "OK";
                        }
                        catch (Exception Ex)
                        {
                            MessageBox.Show("Cập nhật ra viện thất bại. Lỗi: " + Ex.Message, "LỖI CẬP NHẬT", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        con_his.Close();
                    }

                    //THANH TOÁN RA VIỆN 
                    if (txt_ngay_thanhtoan.Text != "")
                    {
                        con_his.Open();
                        try
                        {
                            SqlCommand Commandps = new SqlCommand(queryttv, con_his);
                            Commandps.Parameters.AddWithValue("@ngay", txt_ngay_thanhtoan.Text);
                            Commandps.Parameters.AddWithValue("@makcb", txt_makcb.Text);
                            Commandps.ExecuteReader();
                            txt_ngay_thanhtoan.Text = "OK";
                        }
                        catch (Exception Ex)
                        {
                            MessageBox.Show("Cập nhật thanh toán thất bại. Lỗi: " + Ex.Message, "LỖI CẬP NHẬT", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        con_his.Close();
                    }



                }
            }

        }

        private void txt_ma_bs_all_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        /// <summary>
        /// Builds the card QR text from the form boxes. Only the name and the address are encoded:
        /// their UTF-8 bytes become hex with the dashes removed. "AN" gives bytes 0x41 0x4E, then
        /// "41-4E", then "414E". All other fields are used as typed.
        /// </summary>
        private void btn_tao_ma_Click(object sender, EventArgs e)
        {

            Byte[] databytes_ho_ten = System.Text.Encoding.UTF8.GetBytes(txt_ho_ten_tao.Text);
            string ho_ten = BitConverter.ToString(databytes_ho_ten);
            string ho_ten_cut = ho_ten.Replace("-", "");

            Byte[] databytes_dia_chi = System.Text.Encoding.UTF8.GetBytes(txt_dia_chi_tao.Text);
            string dia_chi = BitConverter.ToString(databytes_dia_chi);
            string dia_chi_cut = dia_chi.Replace("-", "");

            // Blocks the UI thread for 100 ms, then handles pending window messages before the
            // text is built.
            Thread.Sleep(100);
            Application.DoEvents();

            // The fields are joined with '|' in the order shown, and after the benefit field the
            // text ends with "-||$".
            richTextBox_qr_the.Text =
                txt_so_the_tao.Text + "|" + //MATUONG
                ho_ten_cut + "|" + //HOTEN
                txt_nam_sinh_tao.Text + "|" +  //NAMSINH
                txt_ma_gioi.Text + "|" + //GT
                dia_chi_cut + "|" + //DC
                txt_ma_kcbbd_tao.Text + "|" + //CSKCBBD
                txt_hantu_tao.Text + "|" + //GTU
                txt_handen_tao.Text + "|" + //GDEN
                txt_ma_ql_tao.Text + "|" +  //MAQL
                 txt_ngay_5_nam.Text + "|" +  //NGAY_5_NAM
                 txt_ma_muc_huong_tao.Text + "|" +  //MUC_HUONG
                "-|" + //MA_KV
                "|$";




        }



        /// <summary>
        /// On Enter, splits the scanned text on '|'. Field 0 goes to the card number, field 2 to
        /// the name and field 3 to the birth box. Fewer than four fields throws into the catch, and
        /// boxes set before the failure keep their new values.
        /// </summary>
        private void txt_qr_cccd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {

                try
                {
                    string[] info = txt_qr_cccd.Text.Split(new char[] { '|' });
                    txt_so_the_tao.Text = info[0];
                    txt_ho_ten_tao.Text = info[2];
                    int len = info[3].Length;
                    // An 8-character field keeps its last four characters: "12345678" gives
                    // "5678". A shorter field is copied whole. A longer one leaves the birth box
                    // unchanged.
                    if (len == 8)
                    {
                        txt_nam_sinh_tao.Text = info[3].Substring(4);
                    }
                    if (len < 8)
                    {
                        txt_nam_sinh_tao.Text = info[3];
                    }
                }
                catch (Exception Exme)
                {
                    MessageBox.Show("Lỗi: " + Exme.Message, "THÔNG BÁO");
                }
            }

        }

        /// <summary>
        /// Any edit to the card number disables QR generation until a successful lookup enables it
        /// again.
        /// </summary>
        private void txt_so_the_tao_TextChanged(object sender, EventArgs e)
        {
            btn_tao_ma.Enabled = false;
        }

        private void txt_gioi_tao_TextChanged(object sender, EventArgs e)
        {

            // Only these two exact texts set a code, "1" or "2". Any other text leaves txt_ma_gioi
            // unchanged.
            if (txt_gioi_tao.Text == "Nam")
            {
                txt_ma_gioi.Text = "1";
            }
            if (txt_gioi_tao.Text == "Nữ")
            {
                txt_ma_gioi.Text = "2";
            }
        }

        private void btn_copy_ma_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(richTextBox_qr_the.Text);

        }

        /// <summary>
        /// Looks up the card on the insurance gateway. It sends the user name and MD5 password hash
        /// to api/token/take, then posts the card number, name and birth box to the history
        /// endpoint with the returned tokens. The raw JSON reply fills the card boxes and the
        /// address.
        /// </summary>
        private void btn_lay_ttt_Click(object sender, EventArgs e)
        {

            laytt = 1;
            // Câu trả lời cũ không được đọc lại khi lần tra này thất bại
            richTextBox_ttthe.Text = "";
            //TẠO BẢO VỆ THEO MD5HASH
            MD5CryptoServiceProvider md5Hasher = new MD5CryptoServiceProvider();
            // Encoding.ASCII turns characters outside ASCII into '?' before hashing. Each hash
            // byte becomes two upper-case hex digits, so 0xAB, 0x0C gives "AB0C".
            byte[] data_hash = md5Hasher.ComputeHash(Encoding.ASCII.GetBytes(txt_password_gdbh.Text));
            StringBuilder sBuilder = new StringBuilder();
            for (int i = 0; i < data_hash.Length; i++)
            {
                sBuilder.Append(data_hash[i].ToString("X2"));
            }
            string pass_word_hash = sBuilder.ToString();


            using (var client = new HttpClient())
            {
                // The base address comes from the egw_url app setting, and the relative paths
                // "api/token/take" and "api/egw/..." resolve against it.
                client.BaseAddress = new Uri(System.Configuration.ConfigurationManager.AppSettings["egw_url"]);
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                string userName = txt_username_gdbh.Text;

                var postData = new Dictionary<string, string>
                    {
                        {"username", userName},
                        { "password", pass_word_hash}
                    };
                try
                {
                    Ping myPing = new Ping();
                    // Pings the ping_host setting with a 200 ms timeout. Only a reply status of
                    // "Success" goes on to the HTTP calls.
                    PingReply reply = myPing.Send(System.Configuration.ConfigurationManager.AppSettings["ping_host"], 200);

                    if (reply.Status.ToString() == "Success")
                    {
                        var content = new FormUrlEncodedContent(postData);

                        // .Result blocks the UI thread until the gateway answers.
                        HttpResponseMessage responseMessage = client.PostAsync("api/token/take", content).Result;

                        if (responseMessage.IsSuccessStatusCode)
                        {
                            // The card number, name and birth text are taken from the boxes at
                            // this moment and kept in the form's fields.
                            maThe = txt_so_the_tao.Text;
                            hoTen = txt_ho_ten_tao.Text;
                            ngaySinh = txt_nam_sinh_tao.Text;
                            try
                            {
                                KQPhienLamViec ketQua = responseMessage.Content.ReadAsAsync<KQPhienLamViec>().Result;
                                ApiKey apiKey = ketQua.APIKey;
                                // The access and id tokens from the login reply go into the query
                                // string, together with the user name and the same password hash.
                                string query = string.Format("token={0}&id_token={1}&username={2}&password={3}", apiKey.access_token, apiKey.id_token, userName, pass_word_hash);
                                ApiTheBHYT2018 apiTheBHYT = new ApiTheBHYT2018(maThe, hoTen, ngaySinh);

                                HttpResponseMessage responseMessage2 = client.PostAsJsonAsync("api/egw/KQNhanLichSuKCB2019?" + query, apiTheBHYT).Result;
                                if (responseMessage2.IsSuccessStatusCode)
                                {
                                    string jsonString = responseMessage2.Content.ReadAsStringAsync().Result;
                                    // The raw reply is kept in richTextBox_ttthe, and the
                                    // card-field and address parsing below reads it from there.
                                    richTextBox_ttthe.Text = jsonString;

                                    KQ_thong_tin_the(jsonString);
                                    KQ_lich_su_kcb(jsonString);
                                    KQ_lich_su_kiem_tra(jsonString);
                                }
                            }
                            catch (Exception ex)
                            {
                                // Failures while reading the token or the history reply go to
                                // txt_loi, not to a message box.
                                txt_loi.Text = "Lỗi phiên làm việc!" + ex.Message;
                            }
                        }
                    }
                    else
                    {
                        if (MessageBox.Show("LỖI KẾT NỐI. BẠN CÓ MUỐN THỬ LẠI KHÔNG?", "Thông báo", MessageBoxButtons.OKCancel, MessageBoxIcon.Error) == DialogResult.OK)
                        {
                            // OK re-runs this whole handler through PerformClick before the
                            // current call returns. Each retry level then also runs the parsing
                            // after the using block.
                            btn_lay_ttt.PerformClick();
                        }
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("Mất kết nối đến cổng giám định BHYT!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);

                }

            }

            /// KẾT QUẢ CẬP NHẬT THÔNG TIN THẺ TỪ GIÁM ĐỊNH BHYT ///
            KQLichSuKCB kQLichSuKCB = JsonConvert.DeserializeObject<KQLichSuKCB>(richTextBox_ttthe.Text);

            // Parsing runs whether the lookup succeeded or not, on whatever the result box holds.
            // After a failure the box is empty because it was cleared at the start. Any error from
            // reading the result's properties lands in the catch below.
            try
            {

                txt_ho_ten_tao.Text = kQLichSuKCB.hoTen.ToUpper();
                txt_so_the_tao.Text = kQLichSuKCB.maThe;
                txt_gioi_tao.Text = kQLichSuKCB.gioiTinh;
                txt_hantu_tao.Text = kQLichSuKCB.gtTheTu;
                txt_handen_tao.Text = kQLichSuKCB.gtTheDen;
                txt_ma_kcbbd_tao.Text = kQLichSuKCB.maDKBD;
                txt_ma_ql_tao.Text = kQLichSuKCB.maSoBHXH;
                // Takes the single character at index 2 of the card number: "XY4123" gives "4". A
                // card number shorter than four characters throws into the catch.
                txt_ma_muc_huong_tao.Text = txt_so_the_tao.Text.Substring(2, 2).Substring(0, 1);
                txt_ngay_5_nam.Text = kQLichSuKCB.ngayDu5Nam;

                // Generation is enabled again only when every assignment above has succeeded.
                btn_tao_ma.Enabled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Lỗi check 01");
            }

            // The address is cut from the raw reply text by turning the markers "ĐC: " and "; Nơi
            // KCBBĐ:" into '*' and taking piece 1. For "a ĐC: b; Nơi KCBBĐ: c" that piece is "b".
            var ketqua_dia_chi = richTextBox_ttthe.Text.Replace("ĐC: ", "*").Replace("; Nơi KCBBĐ:", "*");
            string[] phan_dia_chi = ketqua_dia_chi.Split(new char[] { '*' });
            try
            {
                txt_dia_chi_tao.Text = phan_dia_chi[1];
            }
            catch
            {
                // Without the first marker there is no piece 1, so the address box is cleared.
                txt_dia_chi_tao.Text = "";
            }

        }



    }

}
