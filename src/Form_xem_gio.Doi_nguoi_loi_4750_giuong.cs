/*
 * Event handlers for one WinForms form that work against two SQL Server databases, one reached
 * through connectionString_his and Connection_his and one through connectionString_4750 and
 * Connection_4750. On the staff-swap tab, a day's work rows for one staff code are loaded into
 * dataGridView_ds_lam, and each loaded row is then rewritten to a new code. On the error-log tab,
 * DS_HS_LOI is filtered into dataGridView_LOG, where a cell click feeds the boxes that
 * btn_bo_loi_Click stamps as cleared. On the bed tab, a department's bed assignments for a day are
 * listed, duplicate bed numbers are flagged and free beds are queried. Combo boxes hold items
 * shaped "name (code)", and the SelectedIndexChanged handlers split that text on '(' to recover
 * one part into a textbox or label.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data;
using System.Windows.Forms;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;


namespace Xem_gio
{
    public partial class Form_xem_gio : Form
    {
        /// <summary>
        /// Loads up to 1000 rows for the staff code in txt_manv_tim_doi on the picked day into
        /// dataGridView_ds_lam, and btn_update_nv_Click later walks that grid. The adapter builds
        /// its own connection from connectionString_his, and Fill opens and closes it.
        /// </summary>
        private void btn_nap_ds_lam_Click(object sender, EventArgs e)
        {
            // The picker text must read as dd/MM/yyyy or ParseExact throws, and this runs outside
            // any try. A picked day D becomes "D at 00:00:00" in yyyy-MM-dd HH:mm:ss form.
            string ngay_thuc_hien = DateTime.ParseExact(dateTimePicker_ngay_lam.Text, "dd/MM/yyyy", CultureInfo.InvariantCulture).ToString("yyyy-MM-dd HH:mm:ss");
            // Midnight of the next day, used as the exclusive upper bound by the 6.0 query. The
            // dalam query does not reference it.
            string ngay_sau = DateTime.ParseExact(dateTimePicker_ngay_lam.Text, "dd/MM/yyyy", CultureInfo.InvariantCulture).AddDays(1).ToString("yyyy-MM-dd HH:mm:ss");
            // The dalam row must have ngay equal to midnight of the day. A single @manv matches
            // the code in either the staff column or the technician column.
            string sql = "SELECT TOP 1000 * FROM dalam WHERE ngay=@ngay and (manv = @manv OR manvktv = @manv)";
            // HIS version 6.0 keeps the same data in ketquacls under different column names, so
            // the query is swapped whole. Its ngaylam holds the whole end time, so the day runs
            // from @ngay up to the next midnight @ngay_sau.
            if (cbo_phien_ban_his.Text == "6.0")
            {
                sql = "SELECT TOP 1000 * FROM ketquacls WHERE ngaylam >= @ngay AND ngaylam < @ngay_sau and (manvlam = @manv OR maktvlam = @manv)";
            }
            // An empty staff code shows a message and runs no query.
            if (txt_manv_tim_doi.Text != "")
            {
                Connection_4750.Open();
                try
                {
                    SqlDataAdapter adt;
                    adt = new SqlDataAdapter(sql,connectionString_his);
                    // Parameters are sent as text through AddWithValue, so the date comparison
                    // depends on the server converting them to the column's type.
                    adt.SelectCommand.Parameters.AddWithValue("@ngay", ngay_thuc_hien);
                    adt.SelectCommand.Parameters.AddWithValue("@ngay_sau", ngay_sau);
                    adt.SelectCommand.Parameters.AddWithValue("@manv", txt_manv_tim_doi.Text);
                    DataTable table_ds_lam = new DataTable();
                    adt.Fill(table_ds_lam);
                    dataGridView_ds_lam.DataSource = table_ds_lam;
                }
                catch (Exception f)
                {
                    MessageBox.Show("Không thực hiện được câu lệnh truy vấn. Lỗi: " + f.Message,"LỖI THỰC THI CLS EL_11",MessageBoxButtons.OK,MessageBoxIcon.Error);
                }
                Connection_4750.Close();
            }
            else
            { MessageBox.Show("chưa chọn vị trí"); }
        }
        /// <summary>
        /// Rewrites the staff code on every data row of dataGridView_ds_lam. Each row gets a
        /// two-statement batch: one statement swaps the main staff column, the other swaps the
        /// technician column. Each statement only touches rows where the old code sits in its own
        /// column, so a row holding the old code in both columns has both swapped.
        /// </summary>
        private void btn_update_nv_Click(object sender, EventArgs e)
        {
            if (txt_ma_nv_moi.Text != "")
            {
                string ngay_thuc_hien = DateTime.ParseExact(dateTimePicker_ngay_lam.Text, "dd/MM/yyyy", CultureInfo.InvariantCulture).ToString("yyyy-MM-dd HH:mm:ss");
                string ngay_sau = DateTime.ParseExact(dateTimePicker_ngay_lam.Text, "dd/MM/yyyy", CultureInfo.InvariantCulture).AddDays(1).ToString("yyyy-MM-dd HH:mm:ss");
                // RowCount includes the blank new row, so k runs over the data rows only. For
                // example, 3 data rows give RowCount 4, and k takes the values 0, 1 and 2.
                int i = dataGridView_ds_lam.RowCount;
                // A single connection object is reused, opened and closed once per grid row.
                SqlConnection conn_his = new SqlConnection(connectionString_his);
                for (int k = 0; k <= i - 2; k++)
                {
                    // The grid must have an idtt column, which SELECT * supplies from either
                    // table. Each update is keyed by idtt together with the day.
                    string idtt = dataGridView_ds_lam.Rows[k].Cells["idtt"].Value.ToString();
                    string sql = " UPDATE dalam SET manv  = @manv_moi WHERE manv=@manv_cu and ngay = @ngay AND idtt= @idtt";
                    string sql2 = "\r\n UPDATE dalam SET manvktv  = @manv_moi WHERE manvktv=@manv_cu and ngay = @ngay AND idtt= @idtt";
                    if (cbo_phien_ban_his.Text == "6.0")
                    {
                        sql = " UPDATE ketquacls SET manvlam  = @manv_moi WHERE manvlam=@manv_cu and ngaylam >= @ngay AND ngaylam < @ngay_sau AND idtt= @idtt";
                        sql2 = "\r\n UPDATE ketquacls SET maktvlam  = @manv_moi WHERE maktvlam=@manv_cu and ngaylam >= @ngay AND ngaylam < @ngay_sau AND idtt= @idtt";
                    }
                    // The \r\n-prefixed second statement joins the first in one batch, executed by
                    // a single ExecuteNonQuery.
                    string sql_tong = sql + sql2;
                    conn_his.Open();
                    try
                    {
                        SqlCommand cmd_doi_nv = new SqlCommand(sql_tong, conn_his);
                        cmd_doi_nv.Parameters.AddWithValue("@manv_moi", txt_ma_nv_moi.Text);
                        // The old code is read from txt_manv_tim_doi at click time, not from the
                        // grid. If that box changed after loading, the WHERE clauses match
                        // nothing.
                        cmd_doi_nv.Parameters.AddWithValue("@manv_cu", txt_manv_tim_doi.Text);
                        cmd_doi_nv.Parameters.AddWithValue("@ngay", ngay_thuc_hien);
                        cmd_doi_nv.Parameters.AddWithValue("@ngay_sau", ngay_sau);
                        cmd_doi_nv.Parameters.AddWithValue("@idtt", idtt);
                        cmd_doi_nv.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        // A failed row shows a message, and the loop carries on with the next row.
                        MessageBox.Show("E3424: " + ex.Message, "Lỗi lưu giờ");
                    }
                    conn_his.Close();
                    // The finish message appears only after the last row, with k as its title,
                    // which is one less than the row count (3 rows give "2"). With no data rows,
                    // the loop never runs and no message appears.
                    if (k == i - 2)
                    {
                        MessageBox.Show("Hoàn thành", k.ToString());
                    }
                }
            }
            else
            { MessageBox.Show("chưa chọn mã NV mới"); }
        }
        /// <summary>
        /// Fills cbo_ten_nv_cu from dmnhanvien sorted by name. When the box has text, only names
        /// containing that text are listed; otherwise every staff member is listed. Items are
        /// "tennv (manv)", the shape cbo_ten_nv_cu_SelectedIndexChanged parses.
        /// </summary>
        private void label96_Click(object sender, EventArgs e)
        {
            string sql;
            sql = "SELECT * FROM dmnhanvien  ORDER BY tennv";
            if (cbo_ten_nv_cu.Text != "")
            {
                // The % wildcards are joined inside SQL, so the typed text stays a parameter. Any
                // % or _ the user types still acts as a LIKE wildcard.
                sql = "SELECT * FROM dmnhanvien WHERE tennv LIKE N'%' + @tennv + N'%'  ORDER BY tennv";
            }
            // The search text is captured before Items.Clear and ResetText empty the box.
            string tennv_tim = cbo_ten_nv_cu.Text;
            cbo_ten_nv_cu.Items.Clear();
            cbo_ten_nv_cu.ResetText();
            Connection_his.Open();
            try
            {
                SqlCommand cmd_nv = new SqlCommand(sql, Connection_his);
                // @tennv is added even to the unfiltered query, which does not use it.
                cmd_nv.Parameters.AddWithValue("@tennv", tennv_tim);
                SqlDataAdapter adt_nv = new SqlDataAdapter(cmd_nv);
                DataTable table_nv = new DataTable();
                adt_nv.Fill(table_nv);
                foreach (DataRow Row in table_nv.Rows)
                {
                    cbo_ten_nv_cu.Items.Add(Row["tennv"] + " (" + Row["manv"] + ")");
                }
            }
            catch (Exception f)
            {
                MessageBox.Show("Không nạp được danh sách cán bộ do máy của bạn bị mất kết nối đến máy chủ. Hãy kiểm tra kết nối mạng và thử lại.", "THÔNG BÁO");
                MessageBox.Show(f.Message);
            }
            Connection_his.Close();
        }
        private void cbo_ten_nv_cu_SelectedIndexChanged(object sender, EventArgs e)
        {
            // For "Name (123)", the split gives "Name " and "123)", and removing ")" leaves "123".
            // Text with no '(' has no second element, so indexing it throws. A name that itself
            // contains '(' puts part of the name at index 1.
            string[] KETQUATACH = cbo_ten_nv_cu.Text.Split('(');
            txt_manv_tim_doi.Text = KETQUATACH[1].Replace(")", "");
        }
        /// <summary>
        /// Same lookup as label96_Click, but for the new-staff box cbo_ten_nv_moi.
        /// </summary>
        private void label99_Click(object sender, EventArgs e)
        {
            string sql = "SELECT * FROM dmnhanvien  ORDER BY tennv";
            if (cbo_ten_nv_moi.Text != "")
            {
                sql = "SELECT * FROM dmnhanvien WHERE tennv LIKE N'%' + @tennv + N'%'  ORDER BY tennv";
            }
            string tennv_tim = cbo_ten_nv_moi.Text;
            cbo_ten_nv_moi.Items.Clear();
            cbo_ten_nv_moi.ResetText();
            Connection_his.Open();
            try
            {
                SqlCommand cmd_nv = new SqlCommand(sql, Connection_his);
                cmd_nv.Parameters.AddWithValue("@tennv", tennv_tim);
                SqlDataAdapter adt_nv = new SqlDataAdapter(cmd_nv);
                DataTable table_nv = new DataTable();
                adt_nv.Fill(table_nv);
                foreach (DataRow Row in table_nv.Rows)
                {
                    cbo_ten_nv_moi.Items.Add(Row["tennv"] + " (" + Row["manv"] + ")");
                }
            }
            catch (Exception f)
            {
                MessageBox.Show("Không nạp được danh sách cán bộ do máy của bạn bị mất kết nối đến máy chủ. Hãy kiểm tra kết nối mạng và thử lại.", "THÔNG BÁO");
                MessageBox.Show(f.Message);
            }
            Connection_his.Close();
        }
        private void cbo_ten_nv_moi_SelectedIndexChanged(object sender, EventArgs e)
        {
            string[] KETQUATACH = cbo_ten_nv_moi.Text.Split('(');
            // Setting txt_ma_nv_moi fires txt_ma_nv_moi_TextChanged.
            txt_ma_nv_moi.Text = KETQUATACH[1].Replace(")", "");
        }
        private void txt_ma_nv_moi_TextChanged(object sender, EventArgs e)
        {
            // btn_update_nv is enabled only when the text equals this exact literal. Any other
            // value leaves Enabled as it was.
            if (txt_ma_nv_moi.Text == "38710")
            {
                btn_update_nv.Enabled = true;
            }
        }

        private void txt_makcb_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            { Xem_bn(); }
        }

        private void tabPage_doi_nguoi_Click(object sender, EventArgs e)
        {

        }

        private void btn_excel_log_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Copies the MA_LK values of all data rows in dataGridView_LOG to the clipboard as one
        /// text, each value followed by ';'.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // RowCount includes the blank new row, so j is the number of data rows.
            int j = dataGridView_LOG.RowCount - 1;
            if (j > 0)
            {
                string danh_sach_ma_lk ="";
                // The loop walks backwards and prepends each value, so the output keeps grid
                // order. For rows A and B: k=1 gives "B;", then k=0 gives "A;B;".
                for (int k = j-1; k >= 0; k--)
                {
                    danh_sach_ma_lk = dataGridView_LOG.Rows[k].Cells["MA_LK"].Value.ToString() + ";" + danh_sach_ma_lk;
                }
                if (MessageBox.Show("Đã copy danh sách " + j + " bệnh nhân. Bạn hãy Paste vào HIS và xuất lại", "THÔNG BÁO", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    // The clipboard is written only when OK is pressed; Cancel discards the list.
                    Clipboard.SetText(danh_sach_ma_lk);
                }
            }
        }

        /// <summary>
        /// Shows the LOI_4750 text of the clicked row. A header click has RowIndex -1, which throws
        /// inside the try and leaves the box empty. When chk_au_to_get_makcb is checked, the
        /// handler also fills txt_makcb_bo_loi and lbl_loai_hs, the two values btn_bo_loi_Click
        /// uses.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            richTextBox_loi_4750.Text = "";
            try
            {
                DataGridViewRow myrow1 = dataGridView_LOG.Rows[e.RowIndex];
                richTextBox_loi_4750.Text = myrow1.Cells["LOI_4750"].Value.ToString();
            }
            catch (Exception) { }
            if (chk_au_to_get_makcb.Checked)
            {
                try
                {
                    txt_makcb.Text = dataGridView_LOG.Rows[e.RowIndex].Cells["MA_LK"].Value.ToString();
                    // Clipboard.SetText throws on an empty string. The catch then skips the
                    // remaining assignments, so txt_makcb_bo_loi and lbl_loai_hs keep their old
                    // values.
                    Clipboard.SetText(txt_makcb.Text);
                    txt_makcb_bo_loi.Text = dataGridView_LOG.Rows[e.RowIndex].Cells["MA_LK"].Value.ToString();
                    lbl_loai_hs.Text = dataGridView_LOG.Rows[e.RowIndex].Cells["LOAI_HS"].Value.ToString();
                }
                catch { }
            }
        }

        /// <summary>
        /// Reloads on every dropdown and lists only departments whose name appears in
        /// DS_HS_LOI.khoa. Items are "ten (ma)", read back by cbo_khoa_rv_SelectedIndexChanged.
        /// </summary>
        private void cbo_khoa_rv_DropDown(object sender, EventArgs e)
        {

            SqlConnection sqlCon = new SqlConnection(connectionString_4750);
            sqlCon.Open();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT * from DM_KHOA_AX WHERE ten in (SELECT khoa FROM DS_HS_LOI)", sqlCon);
                SqlDataAdapter adt = new SqlDataAdapter(cmd);
                DataTable table_khoa = new DataTable();
                adt.Fill(table_khoa);
                cbo_khoa_rv.Text = "";
                cbo_khoa_rv.Items.Clear();
                foreach (DataRow Row in table_khoa.Rows)
                {
                    cbo_khoa_rv.Items.Add(Row["ten"] + " (" + Row["ma"] + ")");
                }
            }
            catch (Exception f)
            {
                MessageBox.Show("Không nạp được danh sách khoa. Lỗi: " + f.Message, "THÔNG BÁO");
            }
            sqlCon.Close();
        }

        private void cbo_khoa_rv_SelectedIndexChanged(object sender, EventArgs e)
        {
            string[] KETQUATACH = cbo_khoa_rv.Text.Split('(');
            // This keeps the name part before '(' together with its trailing space ("Name (X)"
            // gives "Name "). btn_nap_loi_Click compares that text with =, and SQL Server ignores
            // trailing spaces in = comparisons.
            label_ten_khoa.Text = KETQUATACH[0].Replace(")", "");
        }

        /// <summary>
        /// Switches the error-log date filter between month mode and day mode. Month mode presets
        /// the current year and month. btn_nap_loi_Click reads the same cbo_dang_xem text to choose
        /// its filter.
        /// </summary>
        private void cbo_dang_xem_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbo_dang_xem.Text == "Xem theo tháng")
            {
                dateTimePicker_ngay_log_4750.Visible = false;
                cbo_thang_xem.Visible = true;
                cbo_nam_thanh_toan.Visible = true;
                label105.Text = "Tháng thanh toán";
                cbo_nam_thanh_toan.Text = DateTime.Now.ToString("yyyy");
                cbo_thang_xem.Text = DateTime.Now.ToString("MM");
            }
            if (cbo_dang_xem.Text == "Xem theo ngày")
            {
                dateTimePicker_ngay_log_4750.Visible = true;
                cbo_thang_xem.Visible = false;
                cbo_nam_thanh_toan.Visible = false;
                label105.Text = "Ngày thanh toán";
            }
        }

        /// <summary>
        /// Stamps the current time into ngay_bo_loi for the record picked by MA_LK and LOAI_HS,
        /// both taken from the boxes a grid cell click fills. It then reloads the list.
        /// </summary>
        private void btn_bo_loi_Click(object sender, EventArgs e)
        {
            // The timestamp comes from the client clock and is placed into the SQL as a literal.
            string ngay_bo_loi = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            string sql = "UPDATE DS_HS_LOI set ngay_bo_loi = '" + ngay_bo_loi + "' WHERE MA_LK = @ma_lk AND LOAI_HS = @loai_hs";
            Connection_4750.Open();
            SqlCommand cmd_bo_loi;
            cmd_bo_loi = new SqlCommand(sql, Connection_4750);
            cmd_bo_loi.Parameters.AddWithValue("@ma_lk", txt_makcb_bo_loi.Text);
            cmd_bo_loi.Parameters.AddWithValue("@loai_hs", lbl_loai_hs.Text);
            try
            {
                cmd_bo_loi.ExecuteNonQuery();
            }
            catch (Exception f)
            {
                MessageBox.Show("Lỗi: " + f.Message, "Lỗi bỏ lỗi", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Connection_4750.Close();
            // The list is reloaded even when the update failed. With the uncleared-only filter on,
            // a cleared record drops out of the reload.
            btn_nap_loi.PerformClick();
        }
        /// <summary>
        /// Builds the DS_HS_LOI query by appending one condition per active filter to a base that
        /// excludes rows with an empty loi. Typed text is placed into SQL literals with its single
        /// quotes doubled.
        /// </summary>
        private void btn_nap_loi_Click(object sender, EventArgs e)
        {
             SqlConnection conn = new SqlConnection(connectionString_4750);
             string sql = "SELECT * FROM DS_HS_LOI WHERE loi <>'' ";
             if (cbo_dang_xem.Text == "Xem theo tháng")
             {
                 // Matches any NGAY_RV whose text contains "year-month", for example "...-07" for
                 // month 07 of the chosen year.
                 sql = sql + " AND NGAY_RV like N'%" + cbo_nam_thanh_toan.Text.Replace("'", "''") + "-" + cbo_thang_xem.Text.Replace("'", "''") + "%'";
             }
             if (cbo_dang_xem.Text == "Xem theo ngày")
             {

                 string ngay_thanh_toan = DateTime.ParseExact(dateTimePicker_ngay_log_4750.Text, "dd/MM/yyyy", CultureInfo.InvariantCulture).ToString("yyyy-MM-dd");
                 // Inclusive bounds keep the whole day, from 00:00 to 23:59:59.
                 sql = sql + " AND NGAY_RV >= '" + ngay_thanh_toan + " 00:00' AND NGAY_RV <= '" + ngay_thanh_toan + " 23:59:59'";
             }
             // The filter uses label_ten_khoa, set when a department is selected, rather than the
             // combo text.
             if (cbo_khoa_rv.Text != "")
             {
                 sql = sql + " AND Khoa = N'" + label_ten_khoa.Text.Replace("'", "''") + "'";
             }
             // Any non-empty cbo_loai_loi restricts the list to records not yet cleared. Its
             // actual value is not used.
             if (cbo_loai_loi.Text != "")
             {
                 sql = sql + " AND ngay_bo_loi IS NULL";
             }
             // Always appended. An empty detail box gives LIKE '%%', which matches every non-null
             // LOI.
             sql = sql + " AND LOI like N'%" + cbo_noi_dung_chi_tiet.Text.Replace("'", "''") + "%'";
             conn.Open();
             try
             {
                 // Holding Alt while clicking shows the built SQL and offers to copy it to the
                 // clipboard.
                 if (Control.ModifierKeys == Keys.Alt)
                 {
                     if (MessageBox.Show(sql, "Kẹt phím Ctrl E19", MessageBoxButtons.OKCancel) == DialogResult.OK)
                     {
                         Clipboard.SetText(sql);
                     }
                 }
                 // ORDER BY is added only here, after every WHERE piece has been joined.
                 SqlDataAdapter adt = new SqlDataAdapter(sql + " ORDER BY ngay", conn);
                 DataTable table_loi = new DataTable();
                 adt.Fill(table_loi);
                 dataGridView_LOG.DataSource = table_loi;
             }
             catch (Exception f)
             {
                 MessageBox.Show("Lỗi: " + f.Message, "Lỗi thực thi E0076", MessageBoxButtons.OK, MessageBoxIcon.Error);
                 // On failure, the full SQL is shown after the error.
                 MessageBox.Show(sql);
             }
             conn.Close();
         }

        /// <summary>
        /// Starts Update.exe by relative name and does not wait for it.
        /// </summary>
        private void button_update_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process p = new System.Diagnostics.Process();
            p.StartInfo.FileName = "Update.exe";
            p.Start();
        }

        /// <summary>
        /// Validates the three login fields, showing only the first message that applies: all
        /// empty, then server, then user, then password. When all are filled, it tests the
        /// connection and loads the server's database names into cbo_data_130.
        /// </summary>
        private void label7_Click(object sender, EventArgs e)
        {
            if (txt_username_130.Text.Length == 0 && txt_password_130.Text.Length == 0 && txt_server_130.Text.Length == 0)
                MessageBox.Show("Bạn chưa nhập thông tin đăng nhập. Hãy nhập vào để tiếp tục!", "LỖI ĐĂNG NHẬP", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else if (txt_server_130.Text.Length == 0) MessageBox.Show("Bạn chưa nhập tên máy chủ hoặc IP. Hãy nhập vào để tiếp tục!", "LỖI ĐĂNG NHẬP", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else if (txt_username_130.Text.Length == 0) MessageBox.Show("Bạn chưa nhập tên đăng nhập.Hãy nhập vào để tiếp tục!", "LỖI ĐĂNG NHẬP", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else if (txt_password_130.Text.Length == 0) MessageBox.Show("Bạn chưa nhập mật khẩu. Hãy nhập vào để tiếp tục!", "LỖI ĐĂNG NHẬP", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
            {
                String connetionString;
                connetionString = @"Data Source=" + txt_server_130.Text + ";Initial Catalog='';User ID=" + txt_username_130.Text + ";Password=" + txt_password_130.Text + ";";
                using (SqlConnection sql = new SqlConnection(connetionString))
                {
                    try
                    {
                        // The outer catch covers both opens. A failure to reach the server or log
                        // in shows only the generic login error.
                        sql.Open();
                        MessageBox.Show("KẾT NỐI THÀNH CÔNG ĐẾN MÁY CHỦ: " + txt_server_130.Text, "KẾT NỐI THÀNH CÔNG", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        sql.Close();
                        String sql2;
                        sql2 = "SELECT name FROM master.dbo.sysdatabases";
                        SqlConnection conn = new SqlConnection(connetionString);
                        conn.Open();
                        try
                        {
                            SqlCommand command1 = new SqlCommand(sql2, conn);
                            SqlDataReader reader1 = command1.ExecuteReader();
                            DataTable dt1 = new DataTable();
                            // The name column is declared before Load, so it exists as the combo's
                            // ValueMember.
                            dt1.Columns.Add("name", typeof(string));
                            dt1.Load(reader1);
                            cbo_data_130.ValueMember = "name";
                            cbo_data_130.DataSource = dt1;
                        }
                        catch (Exception)
                        { }
                        conn.Close();
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Hãy kiểm tra lại thông tin đăng nhập!", "*LỖI ĐĂNG NHẬP*", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }
        /// <summary>
        /// Every click resets the bed date to now. The department list loads once, guarded by
        /// load_dskhoa_giuong, and includes only departments that have rows in xepphonggiuong.
        /// </summary>
        private void cbo_khoa_xep_giuong_MouseClick(object sender, MouseEventArgs e)
        {
            dateTimePicker_giuong.Text = DateTime.Now.ToString();
            if (load_dskhoa_giuong == 0)
            {
                string sql;
                sql = "SELECT * FROM dmkk where makk in (select makk from xepphonggiuong)";
                Connection_his.Open();
                try
                {
                    SqlCommand cmd_khoa = new SqlCommand(sql, Connection_his);
                    SqlDataAdapter adt_khoa = new SqlDataAdapter(cmd_khoa);
                    DataTable table_khoa = new DataTable();
                    adt_khoa.Fill(table_khoa);
                    foreach (DataRow Row in table_khoa.Rows)
                    {
                        cbo_khoa_xep_giuong.Items.Add(Row["tenkk"] + " (" + Row["makk"] + ")");
                    }
                    // The flag is set only after a successful fill, so a failed load is retried on
                    // the next click.
                    load_dskhoa_giuong = 1;
                }
                catch (Exception f)
                {
                    MessageBox.Show("Không nạp được danh sách khoa do máy của bạn bị mất kết nối đến máy chủ. Hãy kiểm tra kết nối mạng và thử lại.", "THÔNG BÁO");
                    MessageBox.Show(f.Message);
                    MessageBox.Show(sql);
                }
                Connection_his.Close();
            }
        }
        /// <summary>
        /// Needs a chosen department. It lists bed assignments that overlap the picked day into
        /// dataGridView_giuong, then runs kiem_tra_giuong.
        /// </summary>
        private void btn_nap_giuong_Click(object sender, EventArgs e)
        {
             if (cbo_khoa_xep_giuong.Text == "")
             {
                 MessageBox.Show("Bạn chưa chọn khoa xếp giường", "Thông báo");
             }
            else
            {
                richTextBox1.Text = "";
                richTextBox_giuong_trong.Text = "";
                string sql;
                // A stay overlaps the day when it starts by 23:59:59 and ends at or after
                // 00:00:00, or has no end. A stay ending at 08:00 that day is therefore counted.
                // STT numbers the rows by bed number.
                sql = "SELECT ROW_NUMBER() OVER (order by g.sogiuong) AS STT, makcb ,sogiuong,tungay,denngay,x.magiuong FROM xepphonggiuong x JOIN dmgiuong g on g.magiuong = x.magiuong JOIN dmkk kk on kk.makk = g.makk WHERE tungay <= '" + DateTime.Parse(dateTimePicker_giuong.Text).ToString("yyyy-MM-dd 23:59:59") + "' AND (denngay >= '" + DateTime.Parse(dateTimePicker_giuong.Text).ToString("yyyy-MM-dd 00:00:00") + "' OR denngay IS NULL) AND kk.makk = @makk ORDER BY g.sogiuong";
                richTextBox1.Text = "";
                
                Connection_his.Open();
                try
                {
                    SqlDataAdapter adt_giuong = new SqlDataAdapter(sql,Connection_his);
                    // @makk comes from label_ma_kk_giuong, which is set only by selecting an item.
                    // Typed department text does not update it.
                    adt_giuong.SelectCommand.Parameters.AddWithValue("@makk", label_ma_kk_giuong.Text);
                    DataTable table_giuong = new DataTable();
                    adt_giuong.Fill(table_giuong);
                    dataGridView_giuong.DataSource = table_giuong;
                    // The inner try reports failures in the checking step under E512, separately
                    // from failures in the query.
                    try
                    {
                        kiem_tra_giuong();
                    }
                    catch (Exception err)
                    {
                        MessageBox.Show(err.Message,"Lỗi E512");
                    }
                }
                catch (Exception f)
                {
                    MessageBox.Show("Không thực hiện được câu lệnh truy vấn. Lỗi: " + f.Message, "LỖI K001", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                Connection_his.Close();
            }
        }
        /// <summary>
        /// For each grid row, it fills doituong through doituong_kcb, which costs one database
        /// query per row. It also appends magiuong to a quoted list in richTextBox1 and marks the
        /// row "Trùng" when another row has the same bed number. The grid must define the columns
        /// stt, makcb_g, sogiuong, magiuong, doituong and trangthai. Finally it lists the
        /// department's beds that are not among the occupied ones, one per line, in
        /// richTextBox_giuong_trong.
        /// </summary>
        public void kiem_tra_giuong()
        {
            // With only the blank new row present, dong_cuoi is -1 and both loops are skipped.
            int dong_cuoi = dataGridView_giuong.RowCount - 2;
            List<string> ds_magiuong = new List<string>();
            for (int j = 0; j <= dong_cuoi; j++)
            {
                string phay = "','";
                // The first entry opens with a quote and later ones add "','"; the closing quote
                // is added after the loop. Beds A and B give 'A','B'.
                if (j == 0) { phay = "'"; }
                string stt1 = dataGridView_giuong.Rows[j].Cells["stt"].Value.ToString();
                string makcb1 = dataGridView_giuong.Rows[j].Cells["makcb_g"].Value.ToString();
                string sogiuong1 = dataGridView_giuong.Rows[j].Cells["sogiuong"].Value.ToString();
                string magiuong1 = dataGridView_giuong.Rows[j].Cells["magiuong"].Value.ToString();
                dataGridView_giuong.Rows[j].Cells["doituong"].Value = doituong_kcb(makcb1);
                richTextBox1.Text = richTextBox1.Text + phay + magiuong1 + "";
                ds_magiuong.Add(magiuong1);
                for (int i = 0; i <= dong_cuoi; i++)
                {
                    string stt2 = dataGridView_giuong.Rows[i].Cells["stt"].Value.ToString();
                    string sogiuong2 = dataGridView_giuong.Rows[i].Cells["sogiuong"].Value.ToString();
                    // Comparing STT skips the row itself. Both rows of a duplicated bed number get
                    // marked.
                    if (stt1 != stt2 && sogiuong1 == sogiuong2)
                    {
                        dataGridView_giuong.Rows[j].Cells["trangthai"].Value = "Trùng";
                    }
                }
            }
            richTextBox1.Text = richTextBox1.Text + "'"; //Đây là lệnh sql lấy giường
            string sql_giuong_trong;
            string[] ten_tham_so = new string[ds_magiuong.Count];
            for (int p = 0; p < ds_magiuong.Count; p++)
            {
                // Each occupied bed gets its own parameter: @magiuong0, @magiuong1 and so on. A
                // repeated magiuong simply appears twice in the NOT IN list.
                ten_tham_so[p] = "@magiuong" + p;
            }
            // With no occupied beds the NOT in list is left out, as "NOT in ()" is not valid SQL,
            // and every bed of the department is free.
            sql_giuong_trong = "SELECT * FROM dmgiuong WHERE " + (ds_magiuong.Count > 0 ? "magiuong NOT in (" + string.Join(",", ten_tham_so) + ") and " : "") + "makk = @makk ORDER BY sogiuong";
            SqlConnection conn = new SqlConnection(connectionString_his);
            SqlCommand cmd_giuong_trong = new SqlCommand(sql_giuong_trong, conn);
            for (int p = 0; p < ds_magiuong.Count; p++)
            {
                cmd_giuong_trong.Parameters.AddWithValue(ten_tham_so[p], ds_magiuong[p]);
            }
            cmd_giuong_trong.Parameters.AddWithValue("@makk", label_ma_kk_giuong.Text);
            conn.Open();
            SqlDataAdapter adt_giuong_trong = new SqlDataAdapter(cmd_giuong_trong);
            DataTable table_giuong_trong = new DataTable();
            // The finally closes the connection even when Fill throws. The exception still reaches
            // the E512 catch in btn_nap_giuong_Click.
            try
            {
                adt_giuong_trong.Fill(table_giuong_trong);
            }
            finally
            {
                conn.Close();
            }
            foreach (DataRow Row in table_giuong_trong.Rows)
            {
                try
                {
                    string so_giuong_trong = Row["sogiuong"].ToString();
                    richTextBox_giuong_trong.Text = richTextBox_giuong_trong.Text + so_giuong_trong + "\r\n";
                }
                catch (Exception f)
                {
                    MessageBox.Show(f.Message, "Lỗi");
                }
            }
        }
        /// <summary>
        /// Returns the card number built by joining five dangkythebhyt columns for the first row
        /// matching makcb. With no match or on an error, it returns the default text. If any joined
        /// part is NULL, the sum is NULL, and DBNull.ToString gives an empty string.
        /// </summary>
        public string doituong_kcb(string makcb)
        {
            string doi_tuong_kcb = "Viện phí";
            SqlConnection sqlCon = new SqlConnection(connectionString_his);
            sqlCon.Open();
            try
            {
                SqlCommand cmd_the_bhyt = new SqlCommand("SELECT mathe + maql + matinh+maquan+thutu as sothe, * FROM dangkythebhyt WHERE makcb=@makcb", sqlCon);
                cmd_the_bhyt.Parameters.AddWithValue("@makcb", makcb);
                SqlDataReader reader_the_bhyt = cmd_the_bhyt.ExecuteReader();
                if (reader_the_bhyt.Read() == true)
                {
                    doi_tuong_kcb = reader_the_bhyt["sothe"].ToString();
                }
            }
            catch (Exception f)
            {
                MessageBox.Show("Lỗi: " + f.Message, "*LỖI THỰC THI E0071*", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            sqlCon.Close();
            return doi_tuong_kcb;
        }

        private void cbo_khoa_xep_giuong_SelectedIndexChanged(object sender, EventArgs e)
        {
            string[] KETQUATACH = cbo_khoa_xep_giuong.Text.Split('(');
            // Stores the code part of "tenkk (makk)" in label_ma_kk_giuong for the bed queries.
            label_ma_kk_giuong.Text = KETQUATACH[1].Replace(")", "");
        }

        /// <summary>
        /// The patient order grid is shown only while the box is checked.
        /// </summary>
        private void chk_kiem_tra_gio_chi_dinh_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_kiem_tra_gio_chi_dinh.Checked == true)
            {
                dataGridView_chi_dinh_bn.Visible = true;
            }
            else
            {
                dataGridView_chi_dinh_bn.Visible = false;
            }
        }

        private void btn_print_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Disposes the designer's components container when disposing is true, then lets the base
        /// Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
