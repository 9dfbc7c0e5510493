/*
 * Runs checks against two SQL Server connections and writes the findings into grids and the log
 * text box. Billing and order checks query the Connection_his database. Working rows live in a
 * main table and a "BN"-suffixed table on Connection_4750, both named from lbl_ProcessorId.Text.
 * tao_tabel_temp and tao_tabel_temp_bn recreate those tables, and dua_ra_dataGridView and loc_loi
 * read them into the BN, CB and HN grids. The load handlers disable the buttons with khoa_btn,
 * call nap_ngay, show the rows, then either run kiem_tra or re-enable the buttons with mo_btn. The
 * danap field records whether the day is already loaded and is read and written by both the staff
 * and day handlers.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Threading;
using System.Windows.Forms;
namespace Xem_gio
{
    public partial class Form_xem_gio : Form
    {
        /// <summary>
        /// Turns a typed column name into bracket-quoted parts. Each dot-separated piece is
        /// trimmed, stripped of brackets, then quoted again, so "dm.mabhyt" becomes "[dm].[mabhyt]"
        /// and " [ct] . mahh" becomes "[ct].[mahh]". QuoteIdentifier doubles any closing bracket
        /// inside a piece, so each piece stays one identifier in the query text.
        /// </summary>
        private static string ten_cot_sql(string ten_cot)
        {
            SqlCommandBuilder builder = new SqlCommandBuilder();
            string[] phan = ten_cot.Trim().Split('.');
            for (int i = 0; i < phan.Length; i++)
            {
                // Unquoting first keeps an already bracketed piece from being wrapped twice.
                phan[i] = builder.QuoteIdentifier(builder.UnquoteIdentifier(phan[i].Trim()));
            }
            return string.Join(".", phan);
        }
        public void kiem_tra_thuoc()
        {
            // Only the default query uses the typed column; the "6.0" query compares the fixed
            // mabhyt column instead.
            string cot_ma_thuoc = ten_cot_sql(txt_ten_cot_ma_thuoc.Text);
            // Finds billed detail lines for the patient in txt_makcb where TTThau130 is null,
            // tienbh is not '0' and the code column is anything but '40.17', null included. makcb
            // is passed as a parameter; the column name is pasted in after quoting.
            string truy_van = "select * from thanhtoanct ct JOIN thanhtoan tt on tt.sophieu = ct. sophieu JOIN dmthuocvattu dm on dm.mahh = ct.mahh where TTThau130 IS NULL AND tienbh <>'0' AND makcb = @makcb AND (" + cot_ma_thuoc + " <>'40.17' OR " + cot_ma_thuoc + " IS NULL)";
            if (cbo_phien_ban_his.Text == "6.0")
            {
                // For HIS version "6.0" the joins go through mathanhtoan and
                // dmttthuocvattutheongay, and tenbhyt is aliased as tenhh so the loop below still
                // finds a tenhh column.
                truy_van = "select tenbhyt tenhh,* from thanhtoanct ct JOIN thanhtoan tt on tt.mathanhtoan  = ct.mathanhtoan  JOIN dmttthuocvattutheongay dm on dm.mahh = ct.mahh where TTThau130 IS NULL  AND tienbh <>'0' AND makcb = @makcb AND (mabhyt <>'40.17' OR mabhyt IS NULL)";
            }

            // Holding Alt when the check starts shows the query and, on OK, copies it to the
            // clipboard; the check then runs as usual.
            if (Control.ModifierKeys == Keys.Alt)
            {
                if (MessageBox.Show(truy_van, "OK để copy 19", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    Clipboard.SetText(truy_van);
                }
            }
            SqlCommand command_thanhtoan = new SqlCommand(truy_van, Connection_his);
            command_thanhtoan.Parameters.AddWithValue("@makcb", txt_makcb.Text);
            try
            {
                Connection_his.Open();
                SqlDataAdapter thanhtoan_adapter = new SqlDataAdapter(command_thanhtoan);
                DataTable dataTable_thanhtoan = new DataTable();
                // Fill leaves an already open connection open, so the Close below is still needed.
                thanhtoan_adapter.Fill(dataTable_thanhtoan);
                if (dataTable_thanhtoan.Rows.Count != 0)
                {
                    // Each row adds one log line: the date as dd/MM/yyyy, sophieu, tenhh, mahh1
                    // and a fixed note. A row whose ngay does not parse jumps to the catch, and
                    // lines already added stay in the log.
                    foreach (DataRow dataRow in dataTable_thanhtoan.Rows)
                    {
                        string sp = dataRow["sophieu"].ToString();
                        string tenhh = dataRow["tenhh"].ToString();
                        string mahh1 = dataRow["mahh1"].ToString();
                        string ngay = DateTime.Parse(dataRow["ngay"].ToString()).ToString("dd/MM/yyyy");
                        richTextBox_log_loi_bn.Text = richTextBox_log_loi_bn.Text + "\r\n - Ngày " + ngay + " - " + sp + " - " + tenhh + " - " + mahh1 + " (Thông tin thầu trống - thuốc không thanh toán BH)";
                    }
                }
                Connection_his.Close();
            }
            catch (Exception ex)
            {
                // Close runs on any failure, including a failed Open, where there is nothing open
                // to close.
                Connection_his.Close();
                MessageBox.Show("E0541: " + ex.Message + "\r\n" + truy_van, "Lỗi kiểm tra thuốc");
                // The failing query is also appended to richTextBox_sql, so it is still there
                // after the message box is dismissed.
                richTextBox_sql.Text = richTextBox_sql.Text + "\r\n" + truy_van;
            }
            // Only for HIS version "3.0", a second query flags the patient when a dangky row has
            // thetam = 1. Only whether such a row exists matters, so one Read is enough.
            if (cbo_phien_ban_his.Text == "3.0")
            {
                try
                {
                    SqlCommand command_the_tam = new SqlCommand("SELECT * FROM dangky where thetam = 1 AND makcb = @makcb", Connection_his);
                    command_the_tam.Parameters.AddWithValue("@makcb", txt_makcb.Text);
                    Connection_his.Open();
                    SqlDataReader sqlDataReader = command_the_tam.ExecuteReader();
                    if (sqlDataReader.Read())
                    {
                        richTextBox_log_loi_bn.Text += "\r\n\r\n * Kiểm tra kỹ mã thẻ tạm, BN đang được chọn trạng thải thẻ BHYT là thẻ tạm";
                    }
                    // Closing the connection also ends the reader it is running.
                    Connection_his.Close();
                }
                catch (Exception ex)
                {
                    Connection_his.Close();
                    MessageBox.Show("Lỗi: " + ex.Message, "*LỖI THỰC THI E0073*", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// Runs the same check for supplies. Apart from the log note and the "6.0" query, it
        /// differs from kiem_tra_thuoc in two ways: a failure does not append the query to
        /// richTextBox_sql, and the dangky check is not run.
        /// </summary>
        public void kiem_tra_vat_tu()
        {
            string cot_ma_thuoc = ten_cot_sql(txt_ten_cot_ma_thuoc.Text);
            string truy_van = "select * from thanhtoanct ct JOIN thanhtoan tt on tt.sophieu = ct. sophieu JOIN dmthuocvattu dm on dm.mahh = ct.mahh where TTThau130 IS NULL  AND tienbh <>'0' AND makcb = @makcb AND (" + cot_ma_thuoc + " <>'40.17' OR " + cot_ma_thuoc + " IS NULL)";
            if (cbo_phien_ban_his.Text == "6.0")
            {
                // The "6.0" variant here tests TTThau rather than TTThau130, joins dmthuocvattu,
                // and has no tenhh alias. The loop therefore reads tenhh as the joined tables
                // return it.
                truy_van = "select * from thanhtoanct ct JOIN thanhtoan tt on tt.mathanhtoan  = ct.mathanhtoan  JOIN dmthuocvattu dm on dm.mahh = ct.mahh where TTThau IS NULL  AND tienbh <>'0' AND makcb = @makcb AND (mabhyt <>'40.17' OR mabhyt IS NULL)";
            }
            if (Control.ModifierKeys == Keys.Alt)
            {
                if (MessageBox.Show(truy_van, "OK để copy 19", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    Clipboard.SetText(truy_van);
                }
            }
            SqlCommand command_thanhtoan = new SqlCommand(truy_van, Connection_his);
            command_thanhtoan.Parameters.AddWithValue("@makcb", txt_makcb.Text);
            try
            {
                Connection_his.Open();
                SqlDataAdapter thanhtoan_adapter = new SqlDataAdapter(command_thanhtoan);
                DataTable dataTable_thanhtoan = new DataTable();
                thanhtoan_adapter.Fill(dataTable_thanhtoan);
                if (dataTable_thanhtoan.Rows.Count != 0)
                {
                    foreach (DataRow dataRow in dataTable_thanhtoan.Rows)
                    {
                        string sp = dataRow["sophieu"].ToString();
                        string tenhh = dataRow["tenhh"].ToString();
                        string mahh1 = dataRow["mahh1"].ToString();
                        string ngay = DateTime.Parse(dataRow["ngay"].ToString()).ToString("dd/MM/yyyy");
                        richTextBox_log_loi_bn.Text = richTextBox_log_loi_bn.Text + "\r\n - Ngày " + ngay + " - " + sp + " - " + tenhh + " - " + mahh1 + " (Thông tin thầu trống)";
                    }
                }
                Connection_his.Close();
            }
            catch (Exception ex)
            {
                Connection_his.Close();
                MessageBox.Show("E0541: " + ex.Message + "\r\n" + truy_van, "Lỗi kiểm tra thuốc");
            }
        }

        /// <summary>
        /// Loads a temp table into the grid chosen by loai, sorted by ngaygiobd. "BN" reads the BN
        /// table into dataGridView_cls_bn. "CB" reads main-table rows whose manv or manvktv equals
        /// txt_manv into dataGridView_cls_cb. "HN" reads the whole main table into
        /// dataGridView_xem_ngay. Any other value opens and closes the connection and changes
        /// nothing.
        /// </summary>
        public void dua_ra_dataGridView(string loai)
        {
            // The table name is the label text. It must match the names created by
            // tao_tabel_temp and tao_tabel_temp_bn. It is set before Open so that a failed Open
            // still has a query to copy.
            string command = "SELECT * FROM " + lbl_ProcessorId.Text + "  ORDER BY ngaygiobd";
            try
            {
                Connection_4750.Open();
                SqlDataAdapter dataAdapter = new SqlDataAdapter();
                if (loai == "BN")
                {
                    command = "SELECT * FROM " + lbl_ProcessorId.Text + "BN ORDER BY ngaygiobd";
                    dataAdapter = new SqlDataAdapter(command, Connection_4750);
                    DataTable cls_BN = new DataTable();
                    dataAdapter.Fill(cls_BN);
                    dataGridView_cls_bn.DataSource = cls_BN;
                }

                if (loai == "CB")
                {
                    command = "SELECT * FROM " + lbl_ProcessorId.Text + " WHERE manv = @manv OR manvktv = @manv ORDER by ngaygiobd";
                    dataAdapter = new SqlDataAdapter(command, Connection_4750);
                    dataAdapter.SelectCommand.Parameters.AddWithValue("@manv", txt_manv.Text);
                    DataTable cls_CB = new DataTable();
                    dataAdapter.Fill(cls_CB);
                    dataGridView_cls_cb.DataSource = cls_CB;
                }
                if (loai == "HN")
                {
                    // The "HN" branch copies its query to the clipboard before running it.
                    Clipboard.SetText(command);
                    dataAdapter = new SqlDataAdapter(command, Connection_4750);
                    DataTable cls_HN = new DataTable();
                    dataAdapter.Fill(cls_HN);
                    dataGridView_xem_ngay.DataSource = cls_HN;
                }
                Connection_4750.Close();
            }
            catch (Exception rerr)
            {
                Connection_4750.Close();
                MessageBox.Show("Không thực hiện được câu lệnh truy vấn. Lỗi: " + rerr.Message, "LỖI THỰC THI CLS EL_11", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // On failure the clipboard gets the query last assigned to command, which is the
                // text of the branch that failed.
                Clipboard.SetText(command);
            }
        }

        /// <summary>
        /// Shows only rows whose ketqua is non-empty; null ketqua is left out too, since &lt;&gt;
        /// against null is not true in SQL. "BN" reads the BN table, and "CB" reads the whole main
        /// table with no staff filter. "HN" reads the main table, narrowed to the lbl_ma_khoa code
        /// when cbo_khoa_all has text.
        /// </summary>
        public void loc_loi(string loai)
        {
            try
            {
                string command = "SELECT * FROM " + lbl_ProcessorId.Text + " WHERE ketqua <> ''";
                Connection_4750.Open();
                if (loai == "BN")
                {
                    command = "SELECT * FROM " + lbl_ProcessorId.Text + "BN WHERE ketqua <> ''";
                    SqlDataAdapter cls_BN_adapter = new SqlDataAdapter(command, Connection_4750);
                    DataTable cls_BN = new DataTable();
                    cls_BN_adapter.Fill(cls_BN);
                    dataGridView_cls_bn.DataSource = cls_BN;
                }
                if (loai == "CB")
                {
                    SqlDataAdapter cls_CB_adapter = new SqlDataAdapter(command, Connection_4750);
                    DataTable cls_CB = new DataTable();
                    cls_CB_adapter.Fill(cls_CB);
                    dataGridView_cls_cb.DataSource = cls_CB;
                }
                if (loai == "HN")
                {
                    if (cbo_khoa_all.Text != "")
                    {
                        command = "SELECT * FROM " + lbl_ProcessorId.Text + " WHERE  ketqua <> '' AND makhoa = @makhoa";
                    }
                    SqlDataAdapter cls_HN_adapter = new SqlDataAdapter(command, Connection_4750);
                    // The makhoa parameter is added in both cases; the unfiltered query text
                    // simply does not refer to it.
                    cls_HN_adapter.SelectCommand.Parameters.AddWithValue("@makhoa", lbl_ma_khoa.Text);
                    DataTable cls_HN = new DataTable();
                    cls_HN_adapter.Fill(cls_HN);
                    dataGridView_xem_ngay.DataSource = cls_HN;
                }
                Connection_4750.Close();
            }
            catch (Exception rerr)
            {
                Connection_4750.Close();
                MessageBox.Show("Không thực hiện được câu lệnh truy vấn. Lỗi: " + rerr.Message, "LỖI KHI LỌC LỖI EL_12", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Drops and recreates the BN temp table, so it starts with no rows and stt counts again
        /// from 1.
        /// </summary>
        public void tao_tabel_temp_bn()
        {
            // Open is outside the try, so a connection failure reaches the caller.
            Connection_4750.Open();
            try
            {
                SqlCommand command = new SqlCommand("DROP TABLE " + lbl_ProcessorId.Text + "BN", Connection_4750);
                // A failed DROP, for example when the table does not exist yet, is ignored so the
                // CREATE still runs.
                command.ExecuteReader();
            }
            catch (Exception)
            {
            }
            // The DROP's reader is left open on the connection; closing and reopening releases it
            // before the CREATE runs on the same connection.
            Connection_4750.Close();
            Connection_4750.Open();
            try
            {
                // Has the same columns as the main table plus mahh1. The name is lbl_ProcessorId
                // with a BN suffix, placed inside brackets.
                string query = "CREATE TABLE [dbo].[" + lbl_ProcessorId.Text + "BN]([stt] [int] IDENTITY(1,1) NOT NULL, [ngaychidinh] [datetime] NULL, [ngaygiobd] [datetime] NULL, [ngaygiokt] [datetime] NULL,[makcb] [nvarchar](20) NULL,[tenhh] [nvarchar](500) NULL, [trung] [nvarchar](MAX) NULL, [dongthoi] [nvarchar](MAX) NULL, [ketqua] [nvarchar](MAX) NULL,[sophieu] [nvarchar](20) NULL,[manv] [nvarchar](30) NULL,[manvktv] [nvarchar](30) NULL,[mahh] [nvarchar](50) NULL ,[madv] [nvarchar](20) NULL,[manhom] [nvarchar](2) NULL,[batloitrung] [nvarchar](1) NULL, [ngayravien] [datetime] NULL, [idtt] [nvarchar](20) NULL, [so_phut_lam] [nvarchar](3) NULL, [mamay] [nvarchar](50) NULL, [makhoa] [nvarchar](3) NULL, [madoituong] [nvarchar](3) NULL, [mahh1] [nvarchar](30) NULL, [ngay_dk] [datetime] NULL, [bs_chi_dinh] [nvarchar](30) NULL )";
                SqlCommand command = new SqlCommand(query, Connection_4750);
                command.ExecuteReader();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: " + ex.Message, "*LỖI THỰC THI E55131517*", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Connection_4750.Close();
        }
        /// <summary>
        /// Recreates the main temp table, following the same drop-then-create order as
        /// tao_tabel_temp_bn. As there, a failed CREATE is shown to the user.
        /// </summary>
        public void tao_tabel_temp()
        {
            // Open is outside the try here too, so only DROP and CREATE failures are handled in
            // this method.
            Connection_4750.Open();
            try
            {
                SqlCommand command = new SqlCommand("DROP TABLE " + lbl_ProcessorId.Text, Connection_4750);
                command.ExecuteReader();
            }
            catch (Exception)
            {
            }
            Connection_4750.Close();
            Connection_4750.Open();
            try
            {
                // Unlike the BN table, this table has no mahh1 column.
                string query = "CREATE TABLE [dbo].[" + lbl_ProcessorId.Text + "]([stt] [int] IDENTITY(1,1) NOT NULL, [ngaychidinh] [datetime] NULL, [ngaygiobd] [datetime] NULL, [ngaygiokt] [datetime] NULL,[makcb] [nvarchar](20) NULL,[tenhh] [nvarchar](500) NULL, [trung] [nvarchar](MAX) NULL, [dongthoi] [nvarchar](MAX) NULL, [ketqua] [nvarchar](MAX) NULL, [sophieu] [nvarchar](20) NULL,[manv] [nvarchar](30) NULL,[manvktv] [nvarchar](30) NULL,[mahh] [nvarchar](50) NULL ,[madv] [nvarchar](20) NULL,[manhom] [nvarchar](2) NULL,[batloitrung] [nvarchar](1) NULL, [ngayravien] [datetime] NULL, [idtt] [nvarchar](20) NULL, [so_phut_lam] [nvarchar](3) NULL, [mamay] [nvarchar](50) NULL, [makhoa] [nvarchar](3) NULL, [madoituong] [nvarchar](3) NULL, [ngay_dk] [datetime] NULL, [bs_chi_dinh] [nvarchar](30) NULL )";
                SqlCommand command = new SqlCommand(query, Connection_4750);
                command.ExecuteReader();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: " + ex.Message, "*LỖI THỰC THI E55131517*", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Connection_4750.Close();
        }
        /// <summary>
        /// Shows one staff member's rows for the day. so_dong starts as the grid's row count, and
        /// the code treats a single row as an empty grid. When txt_ngay_cb differs from both date
        /// pickers, so_dong is forced to 1 and the view loads.
        /// </summary>
        private void button_xem_cb_Click(object sender, EventArgs e)
        {
            int so_dong = dataGridView_cls_cb.Rows.Count;
            if (txt_ngay_cb.Text == dateTimePicker_tu_ngay_xem.Text || txt_ngay_cb.Text == dateTimePicker_den_ngay_xem.Text)
            {
                // Only a grid with more than one row prompts. A grid with exactly one row goes
                // ahead with danap as it stands, and a count of 0 does nothing.
                if (so_dong > 1)
                {
                    // danap = 1 marks the day as loaded; confirming resets it to 0 so nap_ngay
                    // runs again. Cancel leaves so_dong above 1, and nothing more happens.
                    danap = 1;
                    if (MessageBox.Show("BẠN CÓ MUỐN THỰC HIỆN NẠP LẠI LỊCH KHÔNG???", "NẠP LỊCH CÁN BỘ", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        so_dong = 1;
                        danap = 0;
                    }
                }
            }
            else
            {
                // danap is not touched here. Whether nap_ngay runs depends on its current value,
                // which txt_ngay_cb_ValueChanged sets to 0 and bnt_nap_ngay_Click sets to 1.
                so_dong = 1;
            }
            // so_dong == 1 is the go-ahead signal set by either branch above.
            if (so_dong == 1)
            {
                dataGridView_cls_cb.ReadOnly = true;
                khoa_btn();
                if (danap == 0)
                {
                    nap_ngay("CB");
                }
                Connection_4750.Open();
                try
                {
                    // Reads the same main table the HN view shows, limited to this staff code and
                    // to rows with a non-empty batloitrung.
                    SqlDataAdapter dataAdapter = new SqlDataAdapter("SELECT * FROM " + lbl_ProcessorId.Text + " WHERE (manv = @manv OR manvktv = @manv) and batloitrung<>''", Connection_4750);
                    dataAdapter.SelectCommand.Parameters.AddWithValue("@manv", txt_manv.Text);
                    DataTable cls_CB = new DataTable();
                    dataAdapter.Fill(cls_CB);
                    dataGridView_cls_cb.DataSource = cls_CB;
                }
                catch (Exception rerr)
                {
                    MessageBox.Show("Không thực hiện được câu lệnh truy vấn. Lỗi: " + rerr.Message, "LỖI THỰC THI CLS EL_10", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                Connection_4750.Close();
                // With auto check on, kiem_tra runs and this method does not re-enable the
                // buttons; otherwise mo_btn undoes khoa_btn.
                if (chk_auto_check_cb.Checked)
                {
                    kiem_tra("CB");
                }
                else
                {
                    mo_btn();
                }
                // The total is the grid's row count minus one, so 11 grid rows show "Tổng: 10".
                int row_count_CB = dataGridView_cls_cb.RowCount - 1;
                lbl_tong.Text = "Tổng: " + row_count_CB.ToString();
            }
        }
        /// <summary>
        /// Any edit resets the copy label and clears the patient name. Removing spaces changes Text
        /// and raises this handler again, but on that pass no spaces are left.
        /// </summary>
        private void txt_makcb_TextChanged(object sender, EventArgs e)
        {
            lbl_copy_makcb.Text = "COPY";
            txt_ho_ten_bn.Text = "";
            txt_makcb.Text = txt_makcb.Text.Replace(" ", "");
        }

        /// <summary>
        /// Runs kiem_tra, then reloads the staff-filtered view from the table.
        /// </summary>
        private void button_kt_cb_Click(object sender, EventArgs e)
        {
            kiem_tra("CB");
            dua_ra_dataGridView("CB");
        }

        /// <summary>
        /// The checkbox chooses between the order-time check and kiem_tra for the patient view.
        /// </summary>
        private void button_kt_bn_Click(object sender, EventArgs e)
        {
            if (chk_kiem_tra_gio_chi_dinh.Checked)
            {
                kiem_tra_chi_dinh("BN");
            }
            else
            {
                kiem_tra("BN");
            }
        }
        /// <summary>
        /// For each order row in dataGridView_chi_dinh_bn, asks Connection_his whether the ordering
        /// staff member manv_tt was recorded in phauthuatthuchien as operating at that moment,
        /// meaning ngaybatdaumo &lt;= ngay_tt &lt;= ngayketthucmo. Services whose tenbhyt matches
        /// N'%Thông khí %' are excluded. Each hit is written to the row's ketqua_tt cell and the
        /// log, and counted.
        /// </summary>
        public void kiem_tra_chi_dinh(string nhom)
        {
            int dem_loi = 0;
            // The grid's last row is not checked: with RowCount 5, indexes 0 to 3 are read. An
            // empty grid gives -1, so the loop does not run.
            int dong_cuoi = dataGridView_chi_dinh_bn.RowCount - 2;
            for (int i1 = 0; i1 <= dong_cuoi; ++i1)
            {
                // ngay_tt and manv_tt must hold values; a null cell throws before the connection
                // opens and ends the whole check. The date is passed as text in yyyy-MM-dd
                // HH:mm:ss form.
                string ngay_tu_time = DateTime.Parse(dataGridView_chi_dinh_bn.Rows[i1].Cells["ngay_tt"].Value.ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                string manv_bs_xn = dataGridView_chi_dinh_bn.Rows[i1].Cells["manv_tt"].Value.ToString();
                string dk_ngay_thuc_hien = "SELECT * FROM phauthuatthuchien ptth JOIN phauthuat pt on pt.maphauthuat = ptth.maphauthuat LEFT JOIN dmdichvu dm on dm.mahh = pt.mahh WHERE manv = @manv AND ngaybatdaumo <= @ngay AND ngayketthucmo >= @ngay AND tenbhyt NOT LIKE N'%Thông khí %'";
                // The query is copied to the clipboard again for every row.
                Clipboard.SetText(dk_ngay_thuc_hien);
                Connection_his.Open();
                try
                {
                    SqlCommand sqlCommand = new SqlCommand(dk_ngay_thuc_hien, Connection_his);
                    sqlCommand.Parameters.AddWithValue("@manv", manv_bs_xn);
                    sqlCommand.Parameters.AddWithValue("@ngay", ngay_tu_time);
                    SqlDataReader sqlDataReader = sqlCommand.ExecuteReader();
                    // Only the first matching operation is reported for a row, so each row adds at
                    // most one to dem_loi.
                    if (sqlDataReader.Read())
                    {
                        string makcb = sqlDataReader["makcb"].ToString();
                        string pttt = sqlDataReader["tenbhyt"].ToString();
                        string ngaybatdau = sqlDataReader["ngaybatdaumo"].ToString();
                        string ngayketthuc = sqlDataReader["ngayketthucmo"].ToString();
                        // Value is an object, so += appends text to whatever the cell holds, with
                        // a null cell starting as empty text. Running the check again appends
                        // again.
                        dataGridView_chi_dinh_bn.Rows[i1].Cells["ketqua_tt"].Value += makcb + "-" + pttt + "[" + ngaybatdau + " - " + ngayketthuc + "];";
                        ++dem_loi;
                        richTextBox_log_loi_bn.Text += "\r\n STT: " + dataGridView_chi_dinh_bn.Rows[i1].Cells["STT_cd"].Value?.ToString() + ", Bác sĩ: " + dataGridView_chi_dinh_bn.Rows[i1].Cells["tennv_tt"].Value?.ToString() + ", Số phiếu: " + dataGridView_chi_dinh_bn.Rows[i1].Cells["sophieu_tt"].Value?.ToString() + ", ngày: " + dataGridView_chi_dinh_bn.Rows[i1].Cells["ngay_tt"].Value?.ToString() + " - Chỉ định khi thực hiện [" + pttt + "] cho bệnh nhân: " + makcb + " [" + ngaybatdau + " - " + ngayketthuc + "];";
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Lỗi: " + ex.Message, "*LỖI THỰC THI E55192135", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                Connection_his.Close();
                // Shows the sophieu of the row just checked; the short sleep and DoEvents let the
                // form repaint while the loop runs.
                lbl_st_nv_bn.Text = dataGridView_chi_dinh_bn.Rows[i1].Cells["sophieu_tt"].Value.ToString();
                Thread.Sleep(10);
                Application.DoEvents();
            }

            // With dong_cuoi below 0, meaning no data row, neither summary message is shown.
            if (dem_loi == 0 && dong_cuoi >= 0)
            {
                MessageBox.Show(" $_$_$_$__XIN CHÚC MỪNG BẠN__$_$_$_$ \r\n \r\n QUÁ TRÌNH KIỂM TRA KHÔNG PHÁT HIỆN LỖI", "THÔNG BÁO", MessageBoxButtons.OK);
                // check_ver is called only after a pass with no errors.
                check_ver();
            }
            else if (dem_loi != 0 && dong_cuoi >= 0)
            {
                MessageBox.Show("Chương trình phát hiện " + dem_loi + " lỗi.", "CÓ LỖI KHI KIỂM TRA");
            }
        }

        private void txt_ngay_cb_ValueChanged(object sender, EventArgs e)
        {
            // A new date marks the day as not loaded, so the next staff view calls nap_ngay.
            danap = 0;
        }
        /// <summary>
        /// Disables the eight load and check buttons while work runs; mo_btn re-enables the same
        /// eight.
        /// </summary>
        public void khoa_btn()
        {
            bnt_nap_ngay.Enabled = false;
            button_xem_cb.Enabled = false;
            button_xem_bn.Enabled = false;
            btn_kiem_tra_ngay.Enabled = false;
            btn_loc_loi_all.Enabled = false;
            button_kt_cb.Enabled = false;
            button_kt_bn.Enabled = false;
            bnt_xem_lich_kham.Enabled = false;
        }
        public void mo_btn()
        {
            bnt_xem_lich_kham.Enabled = true;
            bnt_nap_ngay.Enabled = true;
            button_xem_cb.Enabled = true;
            button_xem_bn.Enabled = true;
            btn_kiem_tra_ngay.Enabled = true;
            btn_loc_loi_all.Enabled = true;
            button_kt_cb.Enabled = true;
            button_kt_bn.Enabled = true;
        }
        /// <summary>
        /// Loads the whole day and shows it. The reload prompt appears only when danap is 1 and the
        /// grid has more than one row; Cancel leaves so_dong above 1 and skips the load. When danap
        /// is 0 the load runs without asking.
        /// </summary>
        private void bnt_nap_ngay_Click(object sender, EventArgs e)
        {
            int so_dong = dataGridView_xem_ngay.Rows.Count;
            if (danap == 1)
            {
                if (so_dong > 1)
                {
                    if (MessageBox.Show("BẠN CÓ MUỐN THỰC HIỆN NẠP LẠI LỊCH KHÔNG???", "NẠP LỊCH", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        so_dong = 1;
                    }
                }
            }
            else
            {
                so_dong = 1;
            }
            if (so_dong == 1)
            {
                // This danap value is also read by button_xem_cb_Click, where 1 means
                // nap_ngay("CB") is skipped.
                danap = 1;
                dataGridView_xem_ngay.ReadOnly = true;
                khoa_btn();
                nap_ngay("HN");
                // The status text is set and DoEvents lets it repaint before the grid query runs.
                lbl_st.Text = "HOÀN THÀNH QUÁ TRÌNH NẠP DỮ LIỆU";
                Thread.Sleep(1);
                Application.DoEvents();
                dua_ra_dataGridView("HN");
                // With auto check on, kiem_tra("HN") runs instead of re-enabling the buttons here.
                if (chk_auto_check.Checked)
                {
                    kiem_tra("HN");
                }
                else
                {
                    mo_btn();
                }
            }
            // Bao_cao_online runs after every click, including when the reload prompt is
            // cancelled.
            Bao_cao_online();
        }
    }
}
