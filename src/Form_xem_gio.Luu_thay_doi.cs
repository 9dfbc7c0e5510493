/*
 * Saves edited start and end times and staff codes for one selected record, and fills the staff
 * and department pickers that feed that edit. luu_thay_doi reads one of three control groups
 * chosen by loai ("HN", "CB" or "BN"). It builds an UPDATE whose tables depend on
 * cbo_phien_ban_his and on the letters in sophieu, and checks the date order. After confirmation
 * it runs the update on Connection_his, then writes the same times to the table named by
 * lbl_ProcessorId and to the matching grid row. The lookup methods share Connection_his, opening
 * it just before their query and closing it after. Combo items use the form "name (code)", which
 * the SelectedIndexChanged handlers split on '(' to get the code back.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Timers;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Management;

using LoadConfig;
using System.IO.Compression;
using Newtonsoft.Json;

namespace Xem_gio
{
    public partial class Form_xem_gio : Form
    {
        /// <summary>
        /// Builds the update from the controls of the group named by loai, validates it, and asks
        /// three times before running it. It then mirrors the times into a temp table and the grid,
        /// and records makcb in txt_da_sua. Any failure before the temp-table steps ends in the
        /// outer catch with an "E0482" message.
        /// </summary>
        public void luu_thay_doi(string loai)
        {
            // Both connections are closed first so the Open calls below do not throw if an earlier
            // handler left Connection_his open.
            Connection_his.Close();
            Connection_4750.Close();

            string Query = "";
            try
            {
                // These default to the current time. If the discharge text cannot be parsed,
                // ngay_ravien stays "now", so the discharge checks further down compare the end
                // time against the current moment.
                DateTime ngay_chidinh = DateTime.Now;
                DateTime ngay_batdau = DateTime.Now;
                DateTime ngay_ketthuc = DateTime.Now;
                DateTime ngay_ravien = DateTime.Now;

                string batdau = "";
                string ngay_moi = "";
                string gio_moi = "";
                string inst = "";
                Query = "";
                string idtt = "";
                string mahh = "";
                string sophieu = "";
                string makcb = "";
                string manv = "";
                string manv_ktv_moi = "";
                string ma_bs_moi = "";
                string ma_ktv_moi = "";

                string ngaygiokt = "";

                // Each of the three branches reads the same set of values from its own controls.
                // With any other loai, ngaygiokt stays "", the DateTime.Parse below throws
                // FormatException, and the outer catch shows it.
                if (loai == "HN")
                {
                    ngay_chidinh = DateTime.Parse(lbl_ngay_cd_all.Text);
                    ngay_batdau = DateTime.Parse(DT_gio_bd_all.Text);
                    ngay_ketthuc = DateTime.Parse(DT_gio_kt_all.Text);
                    // A discharge time that will not parse is ignored rather than treated as an
                    // error, because not every record has one.
                    try

                    {
                        ngay_ravien = DateTime.Parse(DT_gio_rv_all.Text);
                    }
                    catch { }

                    // The start is normalised to "yyyy-MM-dd HH:mm:ss" text, so the server gets
                    // the same layout whatever the picker shows.
                    batdau = DateTime.Parse(DT_gio_bd_all.Text).ToString("yyyy-MM-dd HH:mm:ss");
                    ngaygiokt = DT_gio_kt_all.Text;
                    inst = txt_ma_may_all.Text;
                    ma_bs_moi = txt_ma_bs_all.Text;
                    manv = lbl_manv_all.Text;
                    ma_ktv_moi = lbl_ma_ktv_all.Text;
                    manv_ktv_moi = txt_ma_ktv_all.Text;
                    idtt = lbl_idtt_all.Text;
                    mahh = lbl_mahh_all.Text;
                    sophieu = lbl_sophieu_all.Text;
                    makcb = lbl_makcb_all.Text;
                }
                if (loai == "CB")
                {
                    ngay_chidinh = DateTime.Parse(lbl_ngay_cd_cb.Text);
                    ngay_batdau = DateTime.Parse(DT_gio_bd_cb.Text);
                    ngay_ketthuc = DateTime.Parse(DT_gio_kt_cb.Text);

                    try

                    {
                        ngay_ravien = DateTime.Parse(DT_gio_rv_cb.Text);
                    }
                    catch { }

                    batdau = DateTime.Parse(DT_gio_bd_cb.Text).ToString("yyyy-MM-dd HH:mm:ss");
                    ngaygiokt = DT_gio_kt_cb.Text;
                    inst = txt_ma_may_cb.Text;
                    ma_bs_moi = txt_ma_bs_cb.Text;
                    manv = lbl_manv_cb.Text;
                    manv_ktv_moi = txt_ma_ktv_cb.Text;
                    ma_ktv_moi = lbl_ma_ktv_cb.Text;
                    idtt = lbl_idtt_cb.Text;
                    mahh = lbl_mahh_cb.Text;
                    sophieu = lbl_sophieu_cb.Text;
                    makcb = lbl_makcb_cb.Text;
                }
                if (loai == "BN")
                {
                    // The BN group takes its order time from a date picker, where the other two
                    // groups take it from a label.
                    ngay_chidinh = DateTime.Parse(dateTimePicker_gio_chi_dinh.Text);
                    ngay_batdau = DateTime.Parse(DT_gio_bd_bn.Text);
                    ngay_ketthuc = DateTime.Parse(DT_gio_kt_bn.Text);

                    try

                    {
                        ngay_ravien = DateTime.Parse(DT_gio_rv_bn.Text);
                    }
                    catch { }

                    batdau = DateTime.Parse(DT_gio_bd_bn.Text).ToString("yyyy-MM-dd HH:mm:ss");
                    ngaygiokt = DT_gio_kt_bn.Text;
                    inst = txt_ma_may_bn.Text;
                    ma_bs_moi = txt_ma_bs_bn.Text;
                    manv = lbl_manv_bn.Text;
                    manv_ktv_moi = txt_ma_ktv_bn.Text;
                    ma_ktv_moi = lbl_ma_ktv_bn.Text;
                    idtt = lbl_idtt_bn.Text;
                    mahh = lbl_mahh_bn.Text;
                    sophieu = lbl_sophieu_bn.Text;
                    makcb = lbl_makcb_bn.Text;
                }

                // The end time is split for schemas that keep date and time in separate columns.
                // An end of 14:05:09 gives ngay_moi "<date> 00:00:00" and gio_moi "1900-01-01
                // 14:05:09", so the time column always carries the same fixed date.
                ngay_moi = DateTime.Parse(ngaygiokt).ToString("yyyy-MM-dd 00:00:00");
                gio_moi = DateTime.Parse(ngaygiokt).ToString("1900-01-01 HH:mm:ss");

                // These are the same split values with milliseconds. gio_moi_1 keeps the real
                // date, not 1900-01-01. Only the 3.0 dsbn update and the 3.0 surgery update use
                // them.
                string ngay_moi_1 = DateTime.Parse(ngaygiokt).ToString("yyyy-MM-dd 00:00:00.000");
                string gio_moi_1 = DateTime.Parse(ngaygiokt).ToString("yyyy-MM-dd HH:mm:ss.000");

                Query = "";

                // "UNKNOWN" is what the user sees when no statement was built and no check failed.
                // This happens when the version is neither "3.0" nor "6.0", or when a 6.0 sophieu
                // holds neither "D" nor "T".
                string error_code = "UNKNOWN";

                if (cbo_phien_ban_his.Text == "3.0")
                {
                    // IndexOf is case-sensitive, so only an upper-case "D" or "T" selects a
                    // statement. A sophieu holding both letters ends with the "T" statement,
                    // because that one is assigned second.
                    if (sophieu.IndexOf("D") != -1)
                    {
                        // In 3.0 the dalam row is found by idtt alone. Here the end time goes into
                        // separate ngay and gio columns.
                        Query = "UPDATE dalam set ngaygiobd=@batdau, ngay = @ngay_moi, gio=@gio_moi, manv=@ma_bs_moi,manvktv=@manv_ktv_moi, InstrumentID = @inst"
                            + " WHERE idtt=@idtt";

                    }
                    if (sophieu.IndexOf("T") != -1)
                    {
                        // For surgery, ngay_moi_1 is replaced with the full end date-time, because
                        // ngaygioktmo is a single column. The dsbn step below never runs for "T"
                        // records, so it never sees this value.
                        ngay_moi_1 = DateTime.Parse(ngaygiokt).ToString("yyyy-MM-dd HH:mm:ss.000");
                        Query = "UPDATE phauthuat set ngaygiobdmo=@batdau, ngaygioktmo = @ngay_moi_1"
                            + " WHERE sophieu = @sophieu AND mahh= @mahh";
                        // Two statements are sent as one batch. The nguoithuchien row that still
                        // holds the previous doctor code (manv) is given the new code.
                        Query = Query + " UPDATE nguoithuchien SET manv=@ma_bs_moi WHERE sophieu = @sophieu AND manv=@manv";
                    }
                    if (sophieu.IndexOf("T") == -1 && sophieu.IndexOf("D") == -1)
                    {
                        // This is recorded only as an error code. Query stays empty, so nothing is
                        // saved.
                        error_code = "E006 - " + sophieu;
                    }
                }
                if (cbo_phien_ban_his.Text == "6.0")
                {
                    // In 6.0 the end is stored as one date-time, so @ngay_moi is switched from the
                    // date-only text to the full value.
                    ngay_moi = DateTime.Parse(ngaygiokt).ToString("yyyy-MM-dd HH:mm:ss");
                    if (sophieu.IndexOf("D") != -1)
                    {
                        // The ketquacls row is matched through the thanhtoan rows of this sophieu,
                        // and then by mahh, makcb and mathanhtoanct.
                        Query = "UPDATE ketquacls set ngayth=@batdau, ngaylam = @ngay_moi, manvlam=@ma_bs_moi,maktvlam=@manv_ktv_moi"
                            + ", InstrumentID = @inst"
                            + " WHERE mathanhtoan in (select mathanhtoan from thanhtoan where sophieu = @sophieu) "
                            + "AND mahh= @mahh AND makcb = @makcb AND mathanhtoanct=@idtt";

                    }
                    if (sophieu.IndexOf("T") != -1)
                    {
                        // This pre-check returns a row only if the matching surgery exists and its
                        // approval time is not later than the new start. The comparison with the
                        // text value of @batdau happens on the server.
                        Query = "SELECT * FROM phauthuat WHERE ngayduyetmo <= @batdau AND sophieu = @sophieu AND mahh= @mahh AND makcb = @makcb AND mathanhtoan=@idtt";

                        SqlCommand commands = new SqlCommand(Query, Connection_his);
                        commands.Parameters.AddWithValue("@batdau", batdau);
                        commands.Parameters.AddWithValue("@sophieu", sophieu);
                        commands.Parameters.AddWithValue("@mahh", mahh);
                        commands.Parameters.AddWithValue("@makcb", makcb);
                        commands.Parameters.AddWithValue("@idtt", idtt);
                        // If ExecuteReader throws here, Connection_his is still open. The outer
                        // catch closes it.
                        Connection_his.Open();
                        SqlDataReader myReaders = commands.ExecuteReader();
                        if (myReaders.Read())
                        {
                            Query = "UPDATE phauthuat set ngaybatdaumo=@batdau, ngayketthucmo = @ngay_moi WHERE sophieu = @sophieu AND mahh= @mahh "
                                    + " AND makcb = @makcb AND mathanhtoan=@idtt";
                        }
                        else
                        {
                            // The same message and E001 also appear when no surgery row matches at
                            // all, because that also returns no row.
                            MessageBox.Show("NGÀY DUYỆT MỔ LỚN HƠN NGÀY BẮT ĐẦU MỔ", "LỖI LƯU GIỜ PTTT");
                            Query = "";
                            error_code = "E001";
                        }
                        Connection_his.Close();
                    }

                    // Staff on surgery rows are reassigned only when the doctor code was changed,
                    // so an unchanged code adds no extra statement, and only with a query built
                    // above, so a failed approval check (E001) saves nothing.
                    string query_pttt = "\r\n UPDATE phauthuatthuchien SET manv=@ma_bs_moi WHERE manv = @manv AND maphauthuat in (SELECT maphauthuat FROM phauthuat WHERE sophieu = @sophieu)";
                    if (manv != ma_bs_moi && Query != "")
                    {
                        Query += query_pttt;
                    }
                }

                // Each check clears Query and overwrites error_code, so the last failing check
                // decides the code shown. For example, if the end is earlier than both the start
                // and the order time, E002 and E004 both fire and "E004" is reported. Each failing
                // check also shows its own message box.
                if (ngay_batdau > ngay_ketthuc)
                {
                    MessageBox.Show("NGÀY BẮT ĐẦU LỚN HƠN NGÀY KẾT THÚC", "LỖI LƯU GIỜ CLS");
                    Query = "";
                    error_code = "E002";
                }
                if (ngay_chidinh > ngay_batdau)
                {
                    MessageBox.Show("NGÀY CHỈ ĐINH LỚN HƠN NGÀY BẮT ĐẦU", "LỖI LƯU GIỜ CLS");
                    Query = "";
                    error_code = "E003";
                }
                if (ngay_chidinh > ngay_ketthuc)
                {
                    MessageBox.Show("NGÀY CHỈ ĐỊNH LỚN HƠN NGÀY KẾT THÚC", "LỖI LƯU GIỜ CLS");
                    Query = "";
                    error_code = "E004";
                }
                // The end may not be later than discharge, but only when the discharged box of the
                // active group is ticked.
                if (ngay_ravien < ngay_ketthuc && loai == "HN" && chk_da_rv_all.Checked == true)
                {
                    MessageBox.Show("NGÀY KẾT THÚC LỚN HƠN NGÀY RA VIỆN", "LỖI LƯU GIỜ CLS");
                    Query = "";
                    error_code = "E005";
                }
                if (ngay_ravien < ngay_ketthuc && loai == "CB" && chk_da_rv_cb.Checked == true)
                {
                    MessageBox.Show("NGÀY KẾT THÚC LỚN HƠN NGÀY RA VIỆN", "LỖI LƯU GIỜ CLS");
                    Query = "";
                    error_code = "E005";
                }
                if (ngay_ravien < ngay_ketthuc && loai == "BN" && chk_da_rv_bn.Checked == true)
                {
                    MessageBox.Show("NGÀY KẾT THÚC LỚN HƠN NGÀY RA VIỆN", "LỖI LƯU GIỜ CLS");
                    Query = "";
                    error_code = "E005";
                }
                // A non-empty Query means a statement was built and every date check passed.
                if (Query != "")
                {
                    // Holding Alt shows the SQL text with its placeholders and offers to copy it.
                    if (Control.ModifierKeys == Keys.Alt)
                    {
                        if (MessageBox.Show(Query, "OK để copy", MessageBoxButtons.OKCancel) == DialogResult.OK)
                        { Clipboard.SetText(Query); }
                    }
                    // The user must pass three prompts in a row. Cancelling one of the first two
                    // stops silently, with no failure message, because that message sits only in
                    // the else branch.
                    if (MessageBox.Show("Bạn có chắc cập nhật lại giờ không", "CẢNH BÁO CẬP NHẬT", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        if (MessageBox.Show("Bạn có chắc cập nhật lại giờ không", "CẢNH BÁO CẬP NHẬT", MessageBoxButtons.OKCancel) == DialogResult.OK)
                        {
                            if (MessageBox.Show("Bạn có chắc cập nhật lại giờ không", "CẢNH BÁO CẬP NHẬT", MessageBoxButtons.OK) == DialogResult.OK)
                            {
                                // Every parameter used by any of the possible statements is added,
                                // so one command serves whichever statement was built.
                                SqlCommand cmd_update = new SqlCommand(Query, Connection_his);
                                cmd_update.Parameters.AddWithValue("@batdau", batdau);
                                cmd_update.Parameters.AddWithValue("@ngay_moi", ngay_moi);
                                cmd_update.Parameters.AddWithValue("@ngay_moi_1", ngay_moi_1);
                                cmd_update.Parameters.AddWithValue("@gio_moi", gio_moi);
                                cmd_update.Parameters.AddWithValue("@ma_bs_moi", ma_bs_moi);
                                cmd_update.Parameters.AddWithValue("@manv_ktv_moi", manv_ktv_moi);
                                cmd_update.Parameters.AddWithValue("@inst", inst);
                                cmd_update.Parameters.AddWithValue("@idtt", idtt);
                                cmd_update.Parameters.AddWithValue("@sophieu", sophieu);
                                cmd_update.Parameters.AddWithValue("@mahh", mahh);
                                cmd_update.Parameters.AddWithValue("@makcb", makcb);
                                cmd_update.Parameters.AddWithValue("@manv", manv);
                                // If ExecuteNonQuery throws, the connection is left open, and the
                                // outer catch closes it.
                                Connection_his.Open();
                                cmd_update.ExecuteNonQuery();
                                Connection_his.Close();

                                // In 3.0, a non-empty Query without "T" can only be the dalam
                                // statement. This step therefore runs only for "D" records, and
                                // also writes their times into dsbn.
                                if (cbo_phien_ban_his.Text == "3.0" & sophieu.IndexOf("T") == -1)
                                {
                                    // This uses a separate connection to the database named in
                                    // cbo_data_his, with every "ST" replaced by "HA", and the
                                    // server and login from the 130 fields.
                                    string connectionString_his_3 = String.Format("Data Source={0};Initial Catalog={1};User ID={2};Password={3};"
                                    , txt_server_130.Text
                                    , cbo_data_his.Text.Replace("ST", "HA")
                                    , txt_username_130.Text, txt_password_130.Text);
                                    string query_his_3 =
                                    "update dsbn set NgayLap = @ngay_moi_1, giolap = @gio_moi_1 where idtt=@idtt";

                                    // The connection opens outside the inner try, so a failed Open
                                    // goes to the outer catch. A failed update is caught locally,
                                    // and the flow still reaches the success message.
                                    SqlConnection myConnection_his_3 = new SqlConnection(connectionString_his_3);
                                    SqlCommand myCommand_his_3 = new SqlCommand(query_his_3, myConnection_his_3);
                                    myCommand_his_3.Parameters.AddWithValue("@ngay_moi_1", ngay_moi_1);
                                    myCommand_his_3.Parameters.AddWithValue("@gio_moi_1", gio_moi_1);
                                    myCommand_his_3.Parameters.AddWithValue("@idtt", idtt);
                                    myConnection_his_3.Open();

                                    try
                                    {
                                        if (Control.ModifierKeys == Keys.Alt)
                                        {
                                            if (MessageBox.Show(query_his_3, "OK để copy", MessageBoxButtons.OKCancel) == DialogResult.OK)
                                            { Clipboard.SetText(query_his_3); }
                                        }
                                        myCommand_his_3.ExecuteNonQuery();
                                    }

                                    catch (Exception error_update)
                                    {
                                        MessageBox.Show("E3424: " + error_update.Message, "Lỗi lưu giờ");
                                        // The copied text still has its @ placeholders and not the
                                        // values, so the parameters must be filled in by hand
                                        // before running it.
                                        if (MessageBox.Show("COPY SQL CODE LƯU", "OK để copy", MessageBoxButtons.OKCancel) == DialogResult.OK)
                                        {
                                            Clipboard.SetText(query_his_3);
                                        }
                                    }
                                    myConnection_his_3.Close();
                                }

                                // Success is reported once the main update is done, before the
                                // temp table writes below, so a failure shown after this
                                // message affects only the temp table.
                                MessageBox.Show("CẬP NHẬT THÔNG TIN THÀNH CÔNG.", "THÔNG BÁO!!!");
                                // For HN the connection string is built from txt_server_his,
                                // cbo_data_130 and the 130 login. CB and BN use the
                                // connectionString_4750 field.
                                if (loai == "HN")
                                {
                                    string connectionString_4750_3 = string.Format("Data Source={0};Initial Catalog={1};User ID={2};Password={3};"
                                     , txt_server_his.Text
                                     , cbo_data_130.Text
                                     , txt_username_130.Text
                                     , txt_password_130.Text);

                                    // The temp table name is taken from lbl_ProcessorId. Only
                                    // values can be passed as parameters, so the name has to be
                                    // joined into the text. The result is cleared so an old
                                    // finding is not left paired with the new times.
                                    string query_ktv_3 = "UPDATE " + lbl_ProcessorId.Text + " SET ngaygiobd = @ngaygiobd"
                                        + " ,ngaygiokt = @ngaygiokt"
                                        + ", ketqua = '' WHERE STT=@stt";

                                    // For HN the statement text always replaces the clipboard
                                    // contents, whether or not Alt is held.
                                    Clipboard.SetText(query_ktv_3);
                                    SqlConnection myConnection_ktv_3 = new SqlConnection(connectionString_4750_3);
                                    SqlCommand myCommand_ktv_3 = new SqlCommand(query_ktv_3, myConnection_ktv_3);
                                    // The times are parsed again from the HN pickers, giving the
                                    // same text format as batdau. @stt is passed as the raw text
                                    // of txt_stt_all.
                                    myCommand_ktv_3.Parameters.AddWithValue("@ngaygiobd", DateTime.Parse(DT_gio_bd_all.Text).ToString("yyyy-MM-dd HH:mm:ss"));
                                    myCommand_ktv_3.Parameters.AddWithValue("@ngaygiokt", DateTime.Parse(DT_gio_kt_all.Text).ToString("yyyy-MM-dd HH:mm:ss"));
                                    myCommand_ktv_3.Parameters.AddWithValue("@stt", txt_stt_all.Text);
                                    myConnection_ktv_3.Open();
                                    try
                                    {
                                        if (Control.ModifierKeys == Keys.Alt)
                                        {
                                            if (MessageBox.Show(query_ktv_3, "OK để copy", MessageBoxButtons.OKCancel) == DialogResult.OK)
                                            { Clipboard.SetText(query_ktv_3); }
                                        }
                                        myCommand_ktv_3.ExecuteNonQuery();
                                        // The grid row at dongchon is updated only when the temp table
                                        // write succeeds, so the grid keeps showing the values
                                        // that are stored.
                                        dataGridView_xem_ngay.Rows[dongchon].Cells["ngaygiobd_all"].Value = DT_gio_bd_all.Text;
                                        dataGridView_xem_ngay.Rows[dongchon].Cells["ngaygiokt_all"].Value = DT_gio_kt_all.Text;
                                    }
                                    catch (Exception error_update_ktv_3)
                                    {
                                        MessageBox.Show("E3424: " + error_update_ktv_3.Message, "Lỗi lưu giờ");
                                        if (MessageBox.Show("COPY SQL CODE LƯU", "OK để copy", MessageBoxButtons.OKCancel) == DialogResult.OK)
                                        {
                                            Clipboard.SetText(query_ktv_3);
                                        }
                                    }
                                    myConnection_ktv_3.Close();

                                    

                                }
                                // The same temp-table update for the CB group, on
                                // connectionString_4750 and with the CB controls and grid.
                                if (loai == "CB")
                                {

                                    string query_ktv_3 = "UPDATE " + lbl_ProcessorId.Text + " SET ngaygiobd = @ngaygiobd"
                                    + " ,ngaygiokt = @ngaygiokt"
                                    + ", ketqua = '' WHERE STT=@stt";

                                    SqlConnection myConnection_ktv_3 = new SqlConnection(connectionString_4750);
                                    SqlCommand myCommand_ktv_3 = new SqlCommand(query_ktv_3, myConnection_ktv_3);
                                    myCommand_ktv_3.Parameters.AddWithValue("@ngaygiobd", DateTime.Parse(DT_gio_bd_cb.Text).ToString("yyyy-MM-dd HH:mm:ss"));
                                    myCommand_ktv_3.Parameters.AddWithValue("@ngaygiokt", DateTime.Parse(DT_gio_kt_cb.Text).ToString("yyyy-MM-dd HH:mm:ss"));
                                    myCommand_ktv_3.Parameters.AddWithValue("@stt", txt_stt_cb.Text);
                                    myConnection_ktv_3.Open();
                                    try
                                    {
                                        if (Control.ModifierKeys == Keys.Alt)
                                        {
                                            if (MessageBox.Show(query_ktv_3, "OK để copy", MessageBoxButtons.OKCancel) == DialogResult.OK)
                                            { Clipboard.SetText(query_ktv_3); }
                                        }
                                        myCommand_ktv_3.ExecuteNonQuery();

                                        dataGridView_cls_cb.Rows[dongchon].Cells["ngaygiobdclscb"].Value = DT_gio_bd_cb.Text;
                                        dataGridView_cls_cb.Rows[dongchon].Cells["ngaygioktclscb"].Value = DT_gio_kt_cb.Text;
                                    }
                                    catch (Exception error_update_ktv_3)
                                    {
                                        // Each group uses a different prefix (E3424, E342, E3423),
                                        // which shows in the message which branch failed.
                                        MessageBox.Show("E342: " + error_update_ktv_3.Message, "Lỗi lưu giờ");
                                        if (MessageBox.Show("COPY SQL CODE LƯU", "OK để copy", MessageBoxButtons.OKCancel) == DialogResult.OK)
                                        {
                                            Clipboard.SetText(query_ktv_3);
                                        }

                                    }
                                    myConnection_ktv_3.Close();

                                }
                                // BN writes the same times and the same cleared ketqua to two
                                // tables: the one with the "BN" suffix first, then the one without
                                // it.
                                if (loai == "BN")
                                {

                                    // For "BN" the temp table name gets the suffix "BN". The
                                    // same times are then written to the unsuffixed table as well.
                                    string query_ktv_3 = "UPDATE " + lbl_ProcessorId.Text + "BN SET ngaygiobd = @ngaygiobd"
                                     + " ,ngaygiokt = @ngaygiokt"
                                     + ", ketqua = '' WHERE STT=@stt";

                                    SqlConnection myConnection_ktv_3 = new SqlConnection(connectionString_4750);
                                    SqlCommand myCommand_ktv_3 = new SqlCommand(query_ktv_3, myConnection_ktv_3);
                                    myCommand_ktv_3.Parameters.AddWithValue("@ngaygiobd", DateTime.Parse(DT_gio_bd_bn.Text).ToString("yyyy-MM-dd HH:mm:ss"));
                                    myCommand_ktv_3.Parameters.AddWithValue("@ngaygiokt", DateTime.Parse(DT_gio_kt_bn.Text).ToString("yyyy-MM-dd HH:mm:ss"));
                                    myCommand_ktv_3.Parameters.AddWithValue("@stt", txt_stt_bn.Text);
                                    myConnection_ktv_3.Open();

                                    try
                                    {
                                        if (Control.ModifierKeys == Keys.Alt)
                                        {
                                            if (MessageBox.Show(query_ktv_3, "OK để copy", MessageBoxButtons.OKCancel) == DialogResult.OK)
                                            { Clipboard.SetText(query_ktv_3); }
                                        }
                                        myCommand_ktv_3.ExecuteNonQuery();

                                        dataGridView_cls_bn.Rows[dongchon].Cells["ngaygiobd_bn"].Value = DT_gio_bd_bn.Text;
                                        dataGridView_cls_bn.Rows[dongchon].Cells["ngaygiokt_bn"].Value = DT_gio_kt_bn.Text;
                                    }
                                    catch (Exception error_update_ktv_3)
                                    {
                                        MessageBox.Show("E3423: " + error_update_ktv_3.Message, "Lỗi lưu giờ");
                                        if (MessageBox.Show("COPY SQL CODE LƯU", "OK để copy", MessageBoxButtons.OKCancel) == DialogResult.OK)
                                        {
                                            Clipboard.SetText(query_ktv_3);
                                        }
                                    }
                                    myConnection_ktv_3.Close();

                                    query_ktv_3 = "UPDATE " + lbl_ProcessorId.Text + " SET ngaygiobd = @ngaygiobd"
                                     + " ,ngaygiokt = @ngaygiokt"
                                     + ", ketqua = '' WHERE STT=@stt";

                                    // The connection object closed just above is used again and
                                    // reopened. If this second write fails, only the copy prompt
                                    // is shown, with no error text.
                                    myCommand_ktv_3 = new SqlCommand(query_ktv_3, myConnection_ktv_3);
                                    myCommand_ktv_3.Parameters.AddWithValue("@ngaygiobd", DateTime.Parse(DT_gio_bd_bn.Text).ToString("yyyy-MM-dd HH:mm:ss"));
                                    myCommand_ktv_3.Parameters.AddWithValue("@ngaygiokt", DateTime.Parse(DT_gio_kt_bn.Text).ToString("yyyy-MM-dd HH:mm:ss"));
                                    myCommand_ktv_3.Parameters.AddWithValue("@stt", txt_stt_bn.Text);
                                    myConnection_ktv_3.Open();

                                    try
                                    {
                                        myCommand_ktv_3.ExecuteNonQuery();
                                    }
                                    catch (Exception)
                                    {
                                        if (MessageBox.Show("COPY SQL CODE LƯU", "OK để copy", MessageBoxButtons.OKCancel) == DialogResult.OK)
                                        {
                                            Clipboard.SetText(query_ktv_3);
                                        }
                                    }
                                    myConnection_ktv_3.Close();
                                }


                                // Adds makcb to a ';'-separated list, but only if its text does
                                // not already appear anywhere in the list. Because this is a
                                // substring test, "12" is not added when "123" is already there.
                                // An empty makcb is never added either, since IndexOf("") returns
                                // 0.
                                if (txt_da_sua.Text.IndexOf(makcb) == -1)
                                {
                                    txt_da_sua.Text = txt_da_sua.Text + ";" + makcb ;
                                }
                            };
                        }
                    }
                }
                else
                {
                    MessageBox.Show("CẬP NHẬT THÔNG TIN KHÔNG THÀNH CÔNG. MÃ: " + error_code, "THÔNG BÁO!!!");
                }


            }
            catch (Exception error_luuthaydoi)
            {
                // Connection_his may still be open if the pre-check reader or the main update
                // threw. Closing it keeps later Open calls working.
                Connection_his.Close();
                MessageBox.Show("E0482: " + error_luuthaydoi.Message, "Lỗi lưu giờ");
            }
        }

        /// <summary>
        /// Returns the upper-cased tennv for manv, or "" when no staff row matches or the lookup
        /// fails. When nothing matches, it sets the same not-found text on all three status labels.
        /// Open sits outside the try, so a failure to open reaches the caller.
        /// </summary>
        public string lay_ten_nv(string manv)
        {
            // The status labels are cleared first, so a not-found note from an earlier lookup does
            // not stay next to a found name.
            lbl_st_bn.Text = "";
            lbl_st_nv_all.Text = lbl_st_bn.Text;
            lbl_st_nv_cb.Text = lbl_st_bn.Text;

            string ten_nv = "";
            string query_nv = "SELECT tennv FROM dmnhanvien WHERE manv = @manv";
            Connection_his.Open();
            try
            {
                SqlCommand myCommand_nv = new SqlCommand(query_nv, Connection_his);
                // A null code is sent as DBNull, so the query runs and matches no row instead of
                // throwing.
                myCommand_nv.Parameters.AddWithValue("@manv", (object)manv ?? DBNull.Value);
                SqlDataReader myReader_nv = myCommand_nv.ExecuteReader();
                if (myReader_nv.Read())
                {
                    // Only the first column of the first matching row is used.
                    ten_nv = myReader_nv[0].ToString().ToUpper();
                }
                else
                {
                    lbl_st_bn.Text = "KHÔNG TÌM THẤY NHÂN VIÊN";
                    lbl_st_nv_all.Text = lbl_st_bn.Text;
                    lbl_st_nv_cb.Text = lbl_st_bn.Text;
                }

            }

            catch (Exception error_nv)
            {
                MessageBox.Show("Lỗi tìm nhân viên: " + error_nv.Message, "THÔNG BÁO");
            }
            // Close comes after the try, so it runs whether the lookup succeeded or failed.
            Connection_his.Close();
            return ten_nv;
        }
        /// <summary>
        /// da_load remembers which group's lists were last filled. Repeated dropdowns of the same
        /// group skip the query, while switching groups, for example HN then CB then HN, reloads
        /// each time. After a failure da_load is left unchanged, so the next dropdown tries again.
        /// </summary>
        public void load_dscb(string loai)
        {
            if (da_load != loai)
            {
                // The lists hold only staff who already appear as doctor or technician on records:
                // dalam in 3.0, ketquacls in 6.0.
                string query_sql = "SELECT * FROM dmnhanvien WHERE manv in (SELECT manv from dalam) ORDER BY tennv";
                string query_sql_ktv = "SELECT * FROM dmnhanvien WHERE manv in (SELECT manvktv from dalam) ORDER BY tennv";
                if (cbo_phien_ban_his.Text == "6.0")
                {
                    query_sql = "SELECT * FROM dmnhanvien WHERE manv in (SELECT manvlam from ketquacls) ORDER BY tennv";
                    query_sql_ktv = "SELECT * FROM dmnhanvien WHERE manv in (SELECT maktvlam from ketquacls) ORDER BY tennv";
                }
                Connection_his.Open();
                try
                {
                    SqlCommand myCommand_sql = new SqlCommand(query_sql, Connection_his);
                    SqlDataAdapter myDA_sql = new SqlDataAdapter(myCommand_sql);
                    DataTable myDT_sql = new DataTable();
                    myDA_sql.Fill(myDT_sql);
                    // Only the combos of the requested group are cleared and refilled, with items
                    // in the form "name (code)" that the split handlers rely on.
                    if (loai == "HN")
                    {
                        cbo_ten_bs_all.Text = "";
                        cbo_ten_bs_all.Items.Clear();
                        foreach (DataRow DR in myDT_sql.Rows)
                        {
                            cbo_ten_bs_all.Items.Add(DR["tennv"].ToString() + " (" + DR["manv"].ToString() + ")");
                        }
                    }
                    if (loai == "CB")
                    {
                        cbo_ten_bs_cb.Text = "";
                        cbo_ten_bs_cb.Items.Clear();
                        foreach (DataRow DR in myDT_sql.Rows)
                        {
                            cbo_ten_bs_cb.Items.Add(DR["tennv"].ToString() + " (" + DR["manv"].ToString() + ")");
                        }
                    }
                    if (loai == "BN")
                    {
                        cbo_ten_bs_bn.Text = "";
                        cbo_ten_bs_bn.Items.Clear();
                        foreach (DataRow DR in myDT_sql.Rows)
                        {
                            cbo_ten_bs_bn.Items.Add(DR["tennv"].ToString() + " (" + DR["manv"].ToString() + ")");
                        }
                    }
                    // The command, adapter and table are rebuilt for the technician query on the
                    // same open connection.
                    myCommand_sql = new SqlCommand(query_sql_ktv, Connection_his);
                    myDA_sql = new SqlDataAdapter(myCommand_sql);
                    myDT_sql = new DataTable();
                    myDA_sql.Fill(myDT_sql);
                    if (loai == "HN")
                    {
                        cbo_ten_ktv_all.Text = "";
                        cbo_ten_ktv_all.Items.Clear();
                        foreach (DataRow DR in myDT_sql.Rows)
                        {
                            cbo_ten_ktv_all.Items.Add(DR["tennv"].ToString() + " (" + DR["manv"].ToString() + ")");
                        }
                    }
                    if (loai == "CB")
                    {
                        cbo_ten_ktv_cb.Text = "";
                        cbo_ten_ktv_cb.Items.Clear();
                        foreach (DataRow DR in myDT_sql.Rows)
                        {
                            cbo_ten_ktv_cb.Items.Add(DR["tennv"].ToString() + " (" + DR["manv"].ToString() + ")");
                        }
                    }
                    if (loai == "BN")
                    {
                        cbo_ten_ktv_bn.Text = "";
                        cbo_ten_ktv_bn.Items.Clear();
                        foreach (DataRow DR in myDT_sql.Rows)
                        {
                            cbo_ten_ktv_bn.Items.Add(DR["tennv"].ToString() + " (" + DR["manv"].ToString() + ")");
                        }
                    }
                    // This is set only after both lists load, so a failed load is tried again on
                    // the next dropdown.
                    da_load = loai;
                }
                catch (Exception error_ds)
                {
                    MessageBox.Show("Không nạp được danh sách cán bộ do máy của bạn bị mất kết nối đến máy chủ. Hãy kiểm tra kết nối mạng và thử lại.", "THÔNG BÁO");
                    MessageBox.Show(error_ds.Message);
                }
                Connection_his.Close();
            }
        }

        private void tabPage_hang_ngay_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Both HN combos call the same loader, because one call fills both the doctor list and the
        /// technician list.
        /// </summary>
        private void cbo_ten_bs_all_DropDown(object sender, EventArgs e)
        {
            load_dscb("HN");
        }

        private void cbo_ten_ktv_all_DropDown(object sender, EventArgs e)
        {
            load_dscb("HN");
        }

        private void btn_luu_sua_cb_Click(object sender, EventArgs e)
        {
            luu_thay_doi("CB");
        }

        private void label17_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Fills both department combos once. The items are never cleared, so load_dskhoa set to 1
        /// is what stops the list being appended a second time. After a failed load the flag stays
        /// 0 and the next click tries again.
        /// </summary>
        public void load_ds_khoa()
        {
            if (load_dskhoa == 0)
            {
                // In 3.0 only rows with maloaikk 'KA' are listed, sorted by name. In 6.0 every row
                // with a non-empty mahis is listed, unsorted.
                string query_khoa = "SELECT * FROM dmkk where maloaikk in ('KA') ORDER BY tenkk";
                if (cbo_phien_ban_his.Text == "6.0")
                {
                    query_khoa = "SELECT tenkk,* FROM dmkk where mahis<>''";
                }
                Connection_his.Open();
                try
                {
                    SqlCommand myCommand = new SqlCommand(query_khoa, Connection_his);
                    SqlDataAdapter myDA = new SqlDataAdapter(myCommand);
                    DataTable myDT = new DataTable();
                    myDA.Fill(myDT);
                    foreach (DataRow DR in myDT.Rows)
                    {
                        cbo_khoa_all.Items.Add(DR["tenkk"].ToString() + " (" + DR["makk"].ToString() + ")");
                        cbo_khoa_cb.Items.Add(DR["tenkk"].ToString() + " (" + DR["makk"].ToString() + ")");
                    }
                    load_dskhoa = 1;
                }
                catch (Exception error_khoa)
                {
                    MessageBox.Show("Không nạp được danh sách khoa do máy của bạn bị mất kết nối đến máy chủ. Hãy kiểm tra kết nối mạng và thử lại.", "THÔNG BÁO");
                    MessageBox.Show(error_khoa.Message);
                    // The failed query text is shown as well, so it can be checked against the
                    // connected schema.
                    MessageBox.Show(query_khoa);
                }
                Connection_his.Close();
            }
        }

        /// <summary>
        /// Clicking either combo triggers the load, and after the first successful load the flag
        /// makes it a no-op.
        /// </summary>
        private void cbo_loai_kt_ngay_MouseClick(object sender, MouseEventArgs e)
        {
            load_ds_khoa();
        }

        private void cbo_khoa_MouseClick(object sender, MouseEventArgs e)
        {
            load_ds_khoa();
        }

        private void cbo_khoa_all_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The code is the text after the first '('. "Dept A (K01)" gives "K01". Text without
            // '(' makes makkA[1] throw IndexOutOfRangeException, and a name that itself contains
            // '(' yields the wrong part.
            string[] makkA = cbo_khoa_all.Text.Split('(');
            lbl_ma_khoa.Text = makkA[1].Replace(")", "");
        }

        /// <summary>
        /// This runs on every change, so each typed character starts a database lookup. An empty
        /// code clears the name without querying.
        /// </summary>
        private void txt_ma_bs_all_TextChanged(object sender, EventArgs e)
        {
            cbo_ten_bs_all.Text = "";
            if (txt_ma_bs_all.Text != "")
            {
                cbo_ten_bs_all.Text = lay_ten_nv(txt_ma_bs_all.Text);
            }
        }

        private void txt_ma_ktv_all_TextChanged(object sender, EventArgs e)
        {
            cbo_ten_ktv_all.Text = "";
            if (txt_ma_ktv_all.Text != "")
            {
                cbo_ten_ktv_all.Text = lay_ten_nv(txt_ma_ktv_all.Text);
            }
        }

        private void txt_ma_bs_bn_TextChanged(object sender, EventArgs e)
        {
            cbo_ten_bs_bn.Text = "";
            if (txt_ma_bs_bn.Text != "")
            {
                cbo_ten_bs_bn.Text = lay_ten_nv(txt_ma_bs_bn.Text);
            }
        }

        private void txt_ma_ktv_bn_TextChanged(object sender, EventArgs e)
        {
            cbo_ten_ktv_bn.Text = "";
            if (txt_ma_ktv_bn.Text != "")
            {
                cbo_ten_ktv_bn.Text = "";
                cbo_ten_ktv_bn.Text = lay_ten_nv(txt_ma_ktv_bn.Text);
            }
        }

        private void txt_ma_bs_cb_TextChanged(object sender, EventArgs e)
        {
            cbo_ten_bs_cb.Text = "";
            if (txt_ma_bs_cb.Text != "")
            {
                cbo_ten_bs_cb.Text = lay_ten_nv(txt_ma_bs_cb.Text);
            }
        }

        private void txt_ma_ktv_cb_TextChanged(object sender, EventArgs e)
        {
            cbo_ten_ktv_cb.Text = "";
            if (txt_ma_ktv_cb.Text != "")
            {
                cbo_ten_ktv_cb.Text = lay_ten_nv(txt_ma_ktv_cb.Text);
            }
        }

        private void cbo_ten_bs_cb_DropDown(object sender, EventArgs e)
        {
            load_dscb("CB");
        }

        private void cbo_ten_ktv_cb_DropDown(object sender, EventArgs e)
        {
            load_dscb("CB");
        }

        private void cbo_ten_ktv_cb_MouseClick(object sender, MouseEventArgs e)
        {
            load_dscb("CB");
        }

        private void cbo_hoten_MouseClick(object sender, MouseEventArgs e)
        {
            string query_ds = "SELECT * FROM dmnhanvien WHERE makk = @makk ORDER BY tennv";
            if (cbo_phien_ban_his.Text == "6.0")
            {
                query_ds = "SELECT * FROM dmnhanvien ORDER BY tennv";
            }
            Connection_his.Open();
            try
            {
                SqlCommand myCommand = new SqlCommand(query_ds, Connection_his);
                myCommand.Parameters.AddWithValue("@makk", lbl_makk_cb.Text);
                SqlDataAdapter myDA = new SqlDataAdapter(myCommand);
                DataTable myDT = new DataTable();
                myDA.Fill(myDT);
                cbo_hoten.Text = "";
                cbo_hoten.Items.Clear();
                foreach (DataRow DR in myDT.Rows)
                {
                    cbo_hoten.Items.Add(DR["tennv"].ToString() + " (" + DR["manv"].ToString() + ")");
                }
            }
            catch (Exception error_ds)
            {
                MessageBox.Show("Không nạp được danh sách cán bộ do máy của bạn bị mất kết nối đến máy chủ. Hãy kiểm tra kết nối mạng và thử lại.", "THÔNG BÁO");
                MessageBox.Show(error_ds.Message);
            }
            Connection_his.Close();
        }

        private void cbo_khoa_cb_SelectedIndexChanged(object sender, EventArgs e)
        {
            string[] makkA = cbo_khoa_cb.Text.Split('(');
            // This uses the same "name (code)" split as the HN department combo. The result
            // becomes the department filter for cbo_hoten.
            lbl_makk_cb.Text = makkA[1].Replace(")", "");
        }

        private void cbo_hoten_SelectedIndexChanged(object sender, EventArgs e)
        {
            string[] manvA = cbo_hoten.Text.Split('(');
            // This uses the same split, taking the staff code from the chosen "name (code)" item.
            txt_manv.Text = manvA[1].Replace(")", "");
        }

        private void txt_ma_may_cb_TextChanged(object sender, EventArgs e)
        {
            // The machine name is looked up again each time the code changes, including when it
            // changes to an empty code.
            cbo_ten_may_cb.Text = lay_ten_may_xn(txt_ma_may_cb.Text);
        }

        private void txt_ma_may_all_TextChanged(object sender, EventArgs e)
        {
            cbo_ten_may_all.Text = lay_ten_may_xn(txt_ma_may_all.Text);
        }

        private void txt_ma_may_bn_TextChanged(object sender, EventArgs e)
        {
            cbo_ten_may_bn.Text = lay_ten_may_xn(txt_ma_may_bn.Text);
        }
    }
}
