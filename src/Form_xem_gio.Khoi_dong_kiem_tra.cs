/*
 * Checks the time records of a per-machine working table against two SQL Server databases.
 * Form_xem_gio_Load must run first: it puts the table name in lbl_ProcessorId and builds the two
 * shared connections, and each later method opens and closes them itself. kiem_tra flags bad or
 * clashing times in each row, writes trung, dongthoi and ketqua back in one batch, and reports how
 * many rows failed; on a clean run it goes on to check_ver. The other methods show JSON answers,
 * look up a patient's name in the HIS database, or log the row count and date range.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Management;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using LoadConfig;
using Newtonsoft.Json;

namespace Xem_gio
{
    public partial class Form_xem_gio : Form
    {
        /// <summary>
        /// Both connections use the same server and account but different databases.
        /// SqlConnection.Open throws on an already open connection, so each method closes what it
        /// opens before returning.
        /// </summary>
        SqlConnection Connection_his;
        SqlConnection Connection_4750;
        string connectionString_4750 = "";
        string connectionString_his = "";
        // Định dạng giờ của cổng giám định BHYT
        string format_date = "yyyyMMddHHmm";
        int danap = 0;
        int dongchon = 0;
        int load_dskhoa = 0;
        int load_dskhoa_giuong = 0;
        int laytt = 0;
        string da_load = "";
        string maThe = "";
        string hoTen = "";
        string ngaySinh = "";

        public Form_xem_gio()
        {
            InitializeComponent();
        }

        private void Form_xem_gio_Load(object sender, EventArgs e)
        {
            string ProcessorId = "";
            try
            {
                ManagementObjectSearcher mos = new ManagementObjectSearcher("SELECT ProcessorId FROM Win32_Processor");
                // When several processors are listed, the last id is kept; if WMI fails, the
                // machine name is used instead.
                foreach (ManagementObject mo in mos.Get())
                {
                    ProcessorId = mo["ProcessorId"].ToString();
                }
            }
            catch (Exception)
            {
                // Không đọc được WMI (Mono): dùng tên máy
                ProcessorId = Environment.MachineName;
            }
            // Tên bảng tạm: chỉ chữ và số, bắt đầu bằng chữ
            ProcessorId = Regex.Replace(ProcessorId, "[^A-Za-z0-9]", "");
            // The id is pasted unquoted as a table name in kiem_tra and Bao_cao_online: "pc-01"
            // becomes "pc01", "01" becomes "M01", and an empty id becomes "M".
            if (ProcessorId == "" || !char.IsLetter(ProcessorId[0]))
            {
                ProcessorId = "M" + ProcessorId;
            }
            lbl_ProcessorId.Text = ProcessorId;

            Load_Config load_Config = new Load_Config();
            // config.sys holds server, user, password and database on its first four lines. A
            // missing file or line gives "", which leaves that part of the connection string
            // empty.
            txt_server_130.Text = load_Config.Load_config("config.sys", "1");
            txt_username_130.Text = load_Config.Load_config("config.sys", "2");
            txt_password_130.Text = load_Config.Load_config("config.sys", "3");
            cbo_data_130.Text = load_Config.Load_config("config.sys", "4");
            txt_server_his.Text = txt_server_130.Text;
            cbo_data_his.Text = ConfigurationManager.AppSettings["his_database"];

            connectionString_4750 = string.Format("Data Source={0};Initial Catalog={1};User ID={2};Password={3};", txt_server_130.Text, cbo_data_130.Text, txt_username_130.Text, txt_password_130.Text);
            connectionString_his = string.Format("Data Source={0};Initial Catalog={1};User ID={2};Password={3};", txt_server_his.Text, cbo_data_his.Text, txt_username_130.Text, txt_password_130.Text);
            Connection_4750 = new SqlConnection(connectionString_4750);
            Connection_his = new SqlConnection(connectionString_his);
        }

        public void KQ_thong_tin_the(string result)
        {
            KQLichSuKCB kq = JsonConvert.DeserializeObject<KQLichSuKCB>(result);
            txt_loi.Text = kq.maKetQua + " - " + kq.ghiChu;
        }

        /// <summary>
        /// Dates arrive as yyyyMMddHHmm. ParseExact throws on an empty or malformed ngayVao or
        /// ngayRa, and the rows added before it stay in the grid.
        /// </summary>
        public void KQ_lich_su_kcb(string result)
        {
            dataGridView_lich_su_kcb.Rows.Clear();
            KQLichSuKCB kq = JsonConvert.DeserializeObject<KQLichSuKCB>(result);
            if (kq.dsLichSuKCB2018 != null)
            {
                foreach (LichSuKCB2018 ls in kq.dsLichSuKCB2018)
                {
                    string ngayVao = DateTime.ParseExact(ls.ngayVao, format_date, null).ToString("dd/MM/yyyy HH:mm");
                    string ngayRa = DateTime.ParseExact(ls.ngayRa, format_date, null).ToString("dd/MM/yyyy HH:mm");
                    dataGridView_lich_su_kcb.Rows.Add(ls.maHoSo, ls.maCSKCB, ngayVao, ngayRa, ls.tenBenh, ls.kqDieuTri);
                }
            }
        }

        public void lay_ten_bn()
        {
            txt_ho_ten_bn.Text = "";
            SqlCommand cmd = new SqlCommand("SELECT hoten FROM dangky WHERE makcb = @makcb", Connection_his);
            cmd.Parameters.AddWithValue("@makcb", txt_makcb.Text);
            // Open is outside the try, so a connection failure reaches the caller; query errors
            // are shown here and the connection is still closed afterwards.
            Connection_his.Open();
            try
            {
                SqlDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    txt_ho_ten_bn.Text = dr["hoten"].ToString();
                }
                else
                {
                    MessageBox.Show("Không tìm thấy bệnh nhân", "THÔNG BÁO");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: " + ex.Message, "*LỖI TÌM BỆNH NHÂN*", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Connection_his.Close();
        }

        /// <summary>
        /// Kiểm tra giờ của bảng tạm ("HN", "CB": lbl_ProcessorId; "BN": lbl_ProcessorId + "BN"),
        /// ghi trung, dongthoi, ketqua cho từng dòng rồi đưa ra lưới.
        /// </summary>
        public void kiem_tra(string loai)
        {
            khoa_btn();
            // Any loai other than "BN" reads the bare processor-id table, so "HN" and "CB" check
            // the same rows.
            string bang = lbl_ProcessorId.Text;
            if (loai == "BN")
            {
                bang = bang + "BN";
            }
            int dem_loi = 0;
            try
            {
                DataTable dt = new DataTable();
                // Fill opens and closes the closed connection by itself. All rows are loaded and
                // checked, whatever loai is.
                SqlDataAdapter da = new SqlDataAdapter("SELECT * FROM " + bang + " ORDER BY stt", Connection_4750);
                da.Fill(dt);
                SqlCommand cmd_update = new SqlCommand("", Connection_4750);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow r = dt.Rows[i];
                    // A NULL cell becomes DateTime.MinValue. So a missing ngaychidinh never trips
                    // the first check, while a missing ngaygiobd with a set ngaychidinh always
                    // does.
                    DateTime bd = r["ngaygiobd"] as DateTime? ?? DateTime.MinValue;
                    DateTime kt = r["ngaygiokt"] as DateTime? ?? DateTime.MinValue;
                    DateTime cd = r["ngaychidinh"] as DateTime? ?? DateTime.MinValue;
                    DateTime rv = r["ngayravien"] as DateTime? ?? DateTime.MinValue;
                    string ketqua = "";
                    string trung = "";
                    string dongthoi = "";
                    if (bd < cd)
                    {
                        ketqua += "Bắt đầu trước chỉ định; ";
                    }
                    if (kt < bd)
                    {
                        ketqua += "Kết thúc trước bắt đầu; ";
                    }
                    // Discharge is compared only when it is after 1900-01-01, so a missing one
                    // (MinValue) is ignored.
                    if (rv > new DateTime(1900, 1, 1) && rv < kt)
                    {
                        ketqua += "Ra viện trước kết thúc; ";
                    }
                    int so_phut;
                    // A blank or non-positive so_phut_lam skips this check. Example: 08:00 to
                    // 08:10 with so_phut_lam 15 gives 10 < 15 and adds the note.
                    if (int.TryParse(r["so_phut_lam"].ToString(), out so_phut) && so_phut > 0 && (kt - bd).TotalMinutes < so_phut)
                    {
                        ketqua += "Làm dưới " + so_phut + " phút; ";
                    }
                    // Clashes are sought only between rows that both have batloitrung "1". Each
                    // such row scans all the others, so a clash is listed on both rows, each
                    // naming the other's stt.
                    if (r["batloitrung"].ToString() == "1")
                    {
                        foreach (DataRow r2 in dt.Rows)
                        {
                            // Overlap is strict: each row must start before the other ends, so
                            // 08:00–09:00 and 09:00–10:00 do not clash. The row itself is skipped.
                            if (r2 == r || r2["batloitrung"].ToString() != "1" || !(bd < (r2["ngaygiokt"] as DateTime? ?? DateTime.MinValue) && kt > (r2["ngaygiobd"] as DateTime? ?? DateTime.MinValue)))
                            {
                                continue;
                            }
                            string[] nv = { r["manv"].ToString(), r["manvktv"].ToString() };
                            string[] nv2 = { r2["manv"].ToString(), r2["manvktv"].ToString() };
                            // A staff clash needs a non-empty code of this row in either staff
                            // column of the other, for example this row's manvktv equal to the
                            // other's manv.
                            if (Array.Exists(nv, m => m != "" && Array.IndexOf(nv2, m) != -1))
                            {
                                trung += r2["stt"] + ";";
                            }
                            // Concurrent means the same makcb or the same non-empty mamay, and one
                            // pair can be both a staff clash and concurrent.
                            if (r["makcb"].ToString() == r2["makcb"].ToString() || (r["mamay"].ToString() != "" && r["mamay"].ToString() == r2["mamay"].ToString()))
                            {
                                dongthoi += r2["stt"] + ";";
                            }
                        }
                    }
                    if (trung != "")
                    {
                        ketqua += "Trùng giờ cán bộ với STT " + trung + " ";
                    }
                    if (dongthoi != "")
                    {
                        ketqua += "Đồng thời với STT " + dongthoi + " ";
                    }
                    ketqua = ketqua.Trim();
                    // dem_loi counts rows, not findings, so a row with three findings adds 1. For
                    // "CB" only rows whose manv or manvktv equals txt_manv are counted, though
                    // ketqua is saved for every row; only "BN" also logs them to the text box.
                    if (ketqua != "" && (loai != "CB" || r["manv"].ToString() == txt_manv.Text || r["manvktv"].ToString() == txt_manv.Text))
                    {
                        dem_loi++;
                        if (loai == "BN")
                        {
                            richTextBox_log_loi_bn.Text += "\r\n - STT " + r["stt"] + " - " + r["tenhh"] + ": " + ketqua;
                        }
                    }
                    // All rows go into one batch, and each parameter name carries the row index
                    // (@trung0, @stt0, @trung1, ...) so the names stay unique. A row that is now
                    // clean gets "" written, which clears older findings; rows sharing an stt all
                    // end with the last one's values.
                    cmd_update.CommandText += "\r\n UPDATE " + bang + " SET trung = @trung" + i + ", dongthoi = @dongthoi" + i + ", ketqua = @ketqua" + i + " WHERE stt = @stt" + i;
                    cmd_update.Parameters.AddWithValue("@trung" + i, trung);
                    cmd_update.Parameters.AddWithValue("@dongthoi" + i, dongthoi);
                    cmd_update.Parameters.AddWithValue("@ketqua" + i, ketqua);
                    cmd_update.Parameters.AddWithValue("@stt" + i, r["stt"]);
                }
                if (cmd_update.CommandText != "")
                {
                    Connection_4750.Open();
                    cmd_update.ExecuteNonQuery();
                    Connection_4750.Close();
                }
            }
            catch (Exception ex)
            {
                Connection_4750.Close();
                MessageBox.Show("Lỗi: " + ex.Message, "*LỖI KIỂM TRA*", MessageBoxButtons.OK, MessageBoxIcon.Error);
                mo_btn();
                return;
            }
            if (loai == "BN")
            {
                kiem_tra_thuoc();
                kiem_tra_vat_tu();
            }
            dua_ra_dataGridView(loai);
            if (dem_loi == 0)
            {
                MessageBox.Show(" $_$_$_$__XIN CHÚC MỪNG BẠN__$_$_$_$ \r\n \r\n QUÁ TRÌNH KIỂM TRA KHÔNG PHÁT HIỆN LỖI", "THÔNG BÁO", MessageBoxButtons.OK);
                check_ver();
            }
            else
            {
                MessageBox.Show("Chương trình phát hiện " + dem_loi + " lỗi.", "CÓ LỖI KHI KIỂM TRA");
            }
            mo_btn();
        }

        public void Bao_cao_online()
        {
            try
            {
                // The server counts so_dong from the processor-id table at insert time. The
                // pickers must show dd/MM/yyyy; otherwise ParseExact throws and the message is
                // shown.
                SqlCommand cmd = new SqlCommand("INSERT INTO BAO_CAO_ONLINE (ProcessorId, tu_ngay, den_ngay, so_dong, ngay) VALUES (@ProcessorId, @tu_ngay, @den_ngay, (SELECT COUNT(*) FROM " + lbl_ProcessorId.Text + "), @ngay)", Connection_4750);
                cmd.Parameters.AddWithValue("@ProcessorId", lbl_ProcessorId.Text);
                cmd.Parameters.AddWithValue("@tu_ngay", DateTime.ParseExact(dateTimePicker_tu_ngay_xem.Text, "dd/MM/yyyy", null).ToString("yyyy-MM-dd"));
                cmd.Parameters.AddWithValue("@den_ngay", DateTime.ParseExact(dateTimePicker_den_ngay_xem.Text, "dd/MM/yyyy", null).ToString("yyyy-MM-dd"));
                cmd.Parameters.AddWithValue("@ngay", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                Connection_4750.Open();
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: " + ex.Message, "*LỖI BÁO CÁO ONLINE*", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Connection_4750.Close();
        }

        /// <summary>
        /// Version compares parts as numbers, so "1.2.10" is newer than "1.2.9". With no PHIEN_BAN
        /// row nothing happens, and a value that Version cannot parse throws and is shown as an
        /// error.
        /// </summary>
        public void check_ver()
        {
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT TOP 1 phien_ban FROM PHIEN_BAN ORDER BY ngay DESC", Connection_4750);
                Connection_4750.Open();
                object phien_ban = cmd.ExecuteScalar();
                Connection_4750.Close();
                if (phien_ban != null && new Version(phien_ban.ToString()) > new Version(Application.ProductVersion))
                {
                    if (MessageBox.Show("Đã có phiên bản mới " + phien_ban + ". Bạn có muốn cập nhật không?", "CẬP NHẬT PHẦN MỀM", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        button_update_Click(button_update, EventArgs.Empty);
                    }
                }
            }
            catch (Exception ex)
            {
                Connection_4750.Close();
                MessageBox.Show("Lỗi: " + ex.Message, "*LỖI KIỂM TRA PHIÊN BẢN*", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
