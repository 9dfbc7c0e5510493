/*
 * Looks up a patient's records in the HIS database through the shared Connection_his field and
 * shows or stages them for checking. A JSON check-history result is rendered into a grid. The view
 * button either lists the record's payment slips or collects service and procedure rows. Each
 * collected row is enriched from DM_TT39 on a separate connection and turned into an INSERT, and
 * the whole batch runs on Connection_4750 against a table named from lbl_ProcessorId plus "BN".
 * Query text varies with cbo_phien_ban_his ("6.0" or not) and several checkboxes, and every step
 * closes Connection_his before the next one opens it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Threading;
using Newtonsoft.Json;

namespace Xem_gio
{
    public partial class Form_xem_gio : Form
    {
        /// <summary>
        /// Fills the check-history grid from a JSON string deserialized into KQLichSuKCB, one
        /// four-column row (user, time, message, error code) per dsLichSuKT2018 entry. When that
        /// list is null, the loop condition fails at once and the grid is left cleared.
        /// </summary>
        public void KQ_lich_su_kiem_tra(string result)
        {
            var kq = JsonConvert.DeserializeObject<KQLichSuKCB>(result);
            dataGridView_lich_su_kt.Rows.Clear();
            // Một dòng lịch sử lỗi (ngày sai) được báo và bỏ qua, các dòng sau vẫn hiện
            for (var i = 0; kq.dsLichSuKT2018 != null && i < kq.dsLichSuKT2018.Count; i++)
            {
                try
                {
                    var userKT = kq.dsLichSuKT2018[i].userKT;
                    // The stored time must match format_date exactly. It is reformatted for
                    // display, so a value holding the same moment in format_date becomes something
                    // like "05/03/2021 14:07". A mismatch throws FormatException into the catch
                    // below.
                    var thoiGianKT = DateTime.ParseExact(kq.dsLichSuKT2018[i].thoiGianKT, format_date, null)
                        .ToString("dd/MM/yyyy HH:mm");
                    var thongBao = kq.dsLichSuKT2018[i].thongBao;
                    var maLoi = kq.dsLichSuKT2018[i].maLoi;

                    string[] row = { userKT, thoiGianKT, thongBao, maLoi };
                    // Rows.Add returns the index of the row it created, and that index is used to
                    // set only that new row's height to 40.
                    dataGridView_lich_su_kt.Rows[dataGridView_lich_su_kt.Rows.Add(row)].Height = 40;
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Lỗi: " + ex.Message, "*LỖI LỊCH SỬ KIỂM TRA*", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }


        /// <summary>
        /// The checkbox selects between the slip list (Xem_chi_dinh_bn) and the full service and
        /// procedure collection (Xem_bn). Both read the record key from txt_makcb.
        /// </summary>
        private void button_xem_bn_Click(object sender, EventArgs e)
        {
            if (chk_kiem_tra_gio_chi_dinh.Checked)
            {
                Xem_chi_dinh_bn();
            }
            else
            {
                Xem_bn();
            }
        }

        /// <summary>
        /// Does nothing unless cbo_phien_ban_his reads exactly "6.0". It lists the thanhtoan slips
        /// of one makcb with their staff name from dmnhanvien and binds them to
        /// dataGridView_chi_dinh_bn.
        /// </summary>
        public void Xem_chi_dinh_bn()
        {
            if (cbo_phien_ban_his.Text == "6.0")
            {
                // STT_cd is numbered in sophieu order, but the rows come back ordered by ngay.
                // When the two orders differ, the numbers in the grid are not sequential from top
                // to bottom.
                var SQL_CODE_CHI_DINH = "SELECT ROW_NUMBER() OVER (order by sophieu) AS STT_cd, sophieu,ngay,tt.manv,tennv,tt.makk FROM thanhtoan tt JOIN dmnhanvien nv on nv.manv = tt.manv WHERE makcb=@makcb";

                Connection_his.Open();
                try
                {
                    var adapter = new SqlDataAdapter(SQL_CODE_CHI_DINH + " ORDER BY ngay", Connection_his);
                    adapter.SelectCommand.Parameters.AddWithValue("@makcb", txt_makcb.Text);

                    var dt = new DataTable();
                    adapter.Fill(dt);
                    dataGridView_chi_dinh_bn.DataSource = dt;
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Lỗi: " + ex.Message, "Lỗi thực thi E55162322", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // Closing after the try/catch lets the connection close whether or not Fill threw,
                // so later methods can Open the shared connection again.
                Connection_his.Close();

                // PerformClick raises button_kt_bn's Click event as if the user had pressed it, so
                // the check runs straight after the list loads.
                if (chk_kiemtra_bn.Checked)
                {
                    button_kt_bn.PerformClick();
                }
            }
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' literal in the
        /// concatenated INSERT text; for example, O'Neil becomes O''Neil. Callers pass ToString
        /// results, so the argument is not null here.
        /// </summary>
        private static string sql_text(string value)
        {
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Collects the record's service rows (CLS) and procedure rows (PTTT) from HIS into one
        /// INSERT batch and runs it. It then shows and optionally checks the staged data, reads the
        /// discharge time and reselects the previously chosen idtt row. The data steps run only
        /// when a patient name is present.
        /// </summary>
        public void Xem_bn()
        {
            dataGridView_cls_bn.ReadOnly = true;

            // When the name box is empty, lay_ten_bn is called and pending UI messages are pumped.
            // The test at the next block then decides whether any data work happens at all.
            if (txt_ho_ten_bn.Text == "")
            {
                lay_ten_bn();
                Thread.Sleep(1);
                Application.DoEvents();
            }

            if (txt_ho_ten_bn.Text != "")
            {
                khoa_btn();
                tao_tabel_temp_bn();
                richTextBox_log_loi_bn.Text = "";
                // Two textbox values are spliced into the select list: txt_ngay_ad_gia becomes the
                // expression aliased tenhh, and txt_ten_cot_madv names the dm column aliased madv.
                // LIKE N'%' + @makcb matches any makcb ending in the entered text, so "123" also
                // matches "00123".
                var SQL_CODE_CLS = "SELECT dl.idtt, tt.makcb,dl.manv,manvktv, tt.ngay+ ' ' + CONVERT(TIME, tt.gio )AS ngaychidinh, ngaygiobd, dl.ngay + ' ' + CONVERT(TIME, dl.gio )AS ngaygiokt, '' ketqua, ct.sophieu," + txt_ngay_ad_gia.Text + "  tenhh,dm." + txt_ten_cot_madv.Text + " madv, '' manhom,ct.mahh, dkrv.gio ngayrv, dmm.mamay ,'' madoituong,mahh1,tt.manv bs_chi_dinh FROM dalam dl JOIN thanhtoanct ct on ct.idtt=dl.idtt join thanhtoan tt on tt.sophieu=ct.sophieu JOIN dmchitietdichvu dm on dm.mahh = ct.mahh LEFT JOIN ravien dkrv ON dkrv.makcb = tt.makcb JOIN dangky dk on dk.makcb = tt.makcb FULL JOIN dmmayxetnghiem dmm on dmm.InstrumentID = dl.InstrumentID WHERE dk.madt = '1' AND tt.makcb LIKE N'%' + @makcb ORDER By dkrv.gio";

                if (chk_kt_xet_nghiem.Checked)
                {
                    SQL_CODE_CLS = "SELECT dl.idtt, tt.makcb,dl.manv,manvktv, tt.ngay+ ' ' + CONVERT(TIME, tt.gio )AS ngaychidinh, ngaygiobd, dl.ngay + ' ' + CONVERT(TIME, dl.gio )AS ngaygiokt, '' ketqua, ct.sophieu," + txt_ngay_ad_gia.Text + "  tenhh,dm." + txt_ten_cot_madv.Text + " madv, '' manhom,ct.mahh, dkrv.gio ngayrv, dmm.mamay ,'' madoituong,mahh1,tt.manv bs_chi_dinh FROM dalam dl JOIN thanhtoanct ct on ct.idtt=dl.idtt join thanhtoan tt on tt.sophieu=ct.sophieu JOIN dmchitietdichvu dm on dm.mahh = ct.mahh LEFT JOIN ravien dkrv ON dkrv.makcb = tt.makcb JOIN dangky dk on dk.makcb = tt.makcb FULL JOIN dmmayxetnghiem dmm on dmm.InstrumentID = dl.InstrumentID WHERE dk.madt = '1' AND tt.makcb LIKE N'%' + @makcb ORDER By dkrv.gio";
                }

                // Assigned after the lab-test branch, so when both boxes are ticked this raviennt
                // variant wins. It differs in joining the discharge time from raviennt instead of
                // ravien.
                if (chk_rvnt.Checked)
                {
                    SQL_CODE_CLS = "SELECT  dl.idtt, tt.makcb,dl.manv,manvktv, tt.ngay+ ' ' + CONVERT(TIME, tt.gio )AS ngaychidinh, ngaygiobd, dl.ngay + ' ' + CONVERT(TIME, dl.gio )AS ngaygiokt, '' ketqua, ct.sophieu," + txt_ngay_ad_gia.Text + "  tenhh,dm." + txt_ten_cot_madv.Text + " madv, tt.makcb,'' manhom,ct.mahh, dkrv.gio ngayrv, dmm.mamay, '' madoituong,mahh1,tt.manv bs_chi_dinh FROM dalam dl JOIN thanhtoanct ct on ct.idtt=dl.idtt join thanhtoan tt on tt.sophieu=ct.sophieu JOIN dmchitietdichvu dm on dm.mahh = ct.mahh LEFT JOIN raviennt dkrv ON dkrv.makcb = tt.makcb JOIN dangky dk on dk.makcb = tt.makcb FULL JOIN dmmayxetnghiem dmm on dmm.InstrumentID = dl.InstrumentID WHERE dk.madt='1' AND tt.makcb LIKE N'%' + @makcb ORDER By dkrv.gio";
                }

                // Unlike the CLS query, this one has no mamay column, and outside version 6.0 it
                // has no ngayrv column either. Its rows therefore keep the 1900 default discharge
                // time, because row["ngayrv"] throws into the ignored catch below.
                var SQL_CODE_PTTT = "SELECT idtt, nth.manv,'' manvktv,tt.ngay+ ' ' + CONVERT(TIME, tt.gio )AS ngaychidinh, ngaygiobdmo ngaygiobd, ngaygioktmo ngaygiokt,'' ketqua,pt.sophieu ," + txt_ngay_ad_gia.Text + " tenhh, tt.makcb,dm." + txt_ten_cot_madv.Text + " madv, '' manhom, ttct.mahh,'' madoituong,mahh1,tt.manv bs_chi_dinh FROM phauthuat pt JOIN nguoithuchien nth on nth.sophieu = pt.sophieu JOIN thanhtoan tt on tt.sophieu = pt.sophieutt join dmchitietdichvu dm on dm.mahh = pt.mahh JOIN thanhtoanct ttct on tt.sophieu = ttct.sophieu JOIN dangky dk on dk.makcb = tt.makcb WHERE dk.madt = '1' AND tt.makcb LIKE N'%' + @makcb  ORDER By ngaygiobdmo";

                SqlCommand command_cls, command_pttt;

                // Version 6.0 replaces both queries regardless of the checkboxes above and uses
                // different table names. CLS rows are limited to those with ngaykhopBC still NULL.
                // The PTTT query matches makcb exactly instead of by suffix.
                if (cbo_phien_ban_his.Text == "6.0")
                {
                    SQL_CODE_CLS = "--SQL_CODE_CLS 6.0 \r\nSELECT tt.ngay ngaychidinh, kq.ngayth ngaygiobd, kq.ngaylam ngaygiokt, kq.makcb, dm.tendichvu tenhh, kq.manvlam manv, kq.maktvlam manvktv,sophieu, dmmaycls.InstrumentID mamay, tt.sophieu,mathanhtoanct, kq.mahh,'' ketquakt,mathanhtoanct idtt, dm." + txt_ten_cot_madv.Text + " madv ,dkrv.ngay ngayrv,dk.madoituong ,'' mahh1,tt.manv bs_chi_dinh FROM ketquacls kq JOIN dmdichvu dm on dm.mahh = kq.mahh JOIN thanhtoan tt on tt.mathanhtoan = kq.mathanhtoan FULL JOIN dmmaycls on dmmaycls.InstrumentID = kq.InstrumentID LEFT JOIN dangkyravien dkrv ON dkrv.makcb = tt.makcb JOIN dangky dk on dk.makcb = tt.makcb WHERE ngaykhopBC IS NULL AND kq.makcb LIKE N'%' + @makcb";
                    var SQL_PTTT_SELECT = "SELECT pt.ngaybatdaumo ngaygiobd, pt.ngayketthucmo ngaygiokt, pt.makcb, dm.tendichvu tenhh, ptth.manv,tt.ngay ngaychidinh,'' manvktv, pt.sophieu, pt.sophieu sophieutt, pt.mahh, dm." + txt_ten_cot_madv.Text + " madv, tt.mathanhtoan idtt,dkrv.ngay ngayrv,'' InstrumentID, tt.makk makkn, dk.madoituong,'' mahh1,tt.manv bs_chi_dinh ";
                    var SQL_PTTT_FROM = " FROM phauthuat pt LEFT JOIN dmdichvu dm on dm.mahh = pt.mahh JOIN phauthuatthuchien ptth on ptth.maphauthuat = pt.maphauthuat JOIN thanhtoan tt on tt.mathanhtoan = pt.mathanhtoan LEFT JOIN dangkyravien dkrv ON dkrv.makcb = tt.makcb JOIN dangky dk on dk.makcb = tt.makcb ";
                    SQL_CODE_PTTT = SQL_PTTT_SELECT + SQL_PTTT_FROM + " WHERE dk.makcb = @makcb ";
                }

                // Holding Alt at this moment shows each query in turn, and OK copies it to the
                // clipboard. Nothing else changes.
                if (Control.ModifierKeys == Keys.Alt)
                {
                    if (MessageBox.Show(SQL_CODE_CLS, "1 (OK để copy)", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        Clipboard.SetText(SQL_CODE_CLS);
                    }
                }

                if (Control.ModifierKeys == Keys.Alt)
                {
                    if (MessageBox.Show(SQL_CODE_PTTT, "1 (OK để copy)", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        Clipboard.SetText(SQL_CODE_PTTT);
                    }
                }

                // Accumulates INSERT statements from both the CLS and the PTTT passes. It is
                // executed once, as a single batch, after both passes finish.
                var resultString = "";

                command_cls = new SqlCommand(SQL_CODE_CLS, Connection_his);
                command_cls.Parameters.AddWithValue("@makcb", txt_makcb.Text);
                try
                {
                    Connection_his.Open();
                    var adapter = new SqlDataAdapter(command_cls);

                    var dt = new DataTable();
                    adapter.Fill(dt);
                    // A row failing anywhere in the inner try is reported and skipped, and later
                    // rows are still processed. For example, a NULL ngaygiobd becomes "", which
                    // makes DateTime.Parse throw.
                    if (dt.Rows.Count != 0)
                    {
                        foreach (DataRow row in dt.Rows)
                        {
                            try
                            {
                                var idtt = row["idtt"].ToString();
                                // DateTime.Parse reads the text using the current culture. Each
                                // date is normalised to yyyy-MM-dd HH:mm:ss so it can be placed as
                                // a literal in the INSERT.
                                var ngaychidinh = DateTime.Parse(row["ngaychidinh"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                                var ngaygiobd = DateTime.Parse(row["ngaygiobd"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                                var ngaygiokt = DateTime.Parse(row["ngaygiokt"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                                var sophieu = row["sophieu"].ToString();
                                var manv = row["manv"].ToString();
                                var manvktv = row["manvktv"].ToString();
                                var tenhh = row["tenhh"].ToString();
                                // madv is stripped of spaces and tabs before it is used both as
                                // the DM_TT39 key and as the inserted value. For example, " XN
                                // 01\t" becomes "XN01".
                                var madv = row["madv"].ToString().Replace(" ", "").Replace("\t", "");
                                var mahh = row["mahh"].ToString();
                                var makcb = row["makcb"].ToString();

                                // Stays 1900-01-01 00:00:00 when ngayrv is empty, unparseable or
                                // absent, because the parse failure below is swallowed.
                                var ngayravien = "1900-01-01 00:00:00";

                                var mamay = row["mamay"].ToString();
                                var madoituong = row["madoituong"].ToString();
                                var mahh1 = row["mahh1"].ToString();
                                var bs_chi_dinh = row["bs_chi_dinh"].ToString();

                                try
                                {
                                    ngayravien = DateTime.Parse(row["ngayrv"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                                }
                                catch
                                {
                                    // ignored
                                }

                                // Only the first DM_TT39 row for the service is read, and no match
                                // leaves all three values empty. In the INSERT, MN_5937 fills the
                                // manhom column and bat_loi_trung fills batloitrung.
                                var MN_5937 = "";
                                var bat_loi_trung = "";
                                var so_phut_lam = "";
                                // A new connection is opened per row on connectionString_4750,
                                // separate from Connection_his, which is still open for the outer
                                // Fill.
                                var Connection_tt39 = new SqlConnection(connectionString_4750);
                                try
                                {
                                    var command_tt39 = new SqlCommand("SELECT * FROM DM_TT39 WHERE ma_dv=@ma_dv", Connection_tt39);
                                    command_tt39.Parameters.AddWithValue("@ma_dv", madv);
                                    Connection_tt39.Open();
                                    var reader_tt39 = command_tt39.ExecuteReader();
                                    if (reader_tt39.Read())
                                    {
                                        MN_5937 = reader_tt39["MN_5937"].ToString();
                                        bat_loi_trung = reader_tt39["bat_loi_trung"].ToString();
                                        so_phut_lam = reader_tt39["so_phut_lam"].ToString();
                                    }

                                    Connection_tt39.Close();
                                }
                                catch (Exception ex)
                                {
                                    Connection_tt39.Close();
                                    MessageBox.Show("Lỗi: " + ex.Message, "*LỖI THỰC THI E0071*", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }

                                // The target table is lbl_ProcessorId's text plus "BN". Every text
                                // value goes through sql_text, tenhh is written as an N'' Unicode
                                // literal, and the dates are the preformatted strings.
                                var addrecords = "\r\n \r\n INSERT INTO " + lbl_ProcessorId.Text + "BN (idtt,makcb, ngaychidinh, ngaygiobd, ngaygiokt,sophieu, manv, manvktv, tenhh,madv, mahh, manhom, batloitrung,ngayravien,so_phut_lam,mamay,madoituong,mahh1,bs_chi_dinh) VALUES ('" + sql_text(idtt) + "','" + sql_text(makcb) + "','" + ngaychidinh + "','" + ngaygiobd + "','" + ngaygiokt + "','" + sql_text(sophieu) + "','" + sql_text(manv) + "','" + sql_text(manvktv) + "',N'" + sql_text(tenhh) + "','" + sql_text(madv) + "','" + sql_text(mahh) + "','" + sql_text(MN_5937) + "','" + sql_text(bat_loi_trung) + "','" + ngayravien + "','" + sql_text(so_phut_lam) + "','" + sql_text(mamay) + "','" + sql_text(madoituong) + "','" + sql_text(mahh1) + "','" + sql_text(bs_chi_dinh) + "') ";
                                resultString = resultString + addrecords;
                            }
                            catch (Exception ex)
                            {
                                // The row's error is shown first, then the CLS query is offered
                                // for copying. The foreach then moves on to the next row.
                                MessageBox.Show("Lỗi: " + ex.Message, "*LỖI THỰC THI E003*", MessageBoxButtons.OK, MessageBoxIcon.Error);

                                if (MessageBox.Show(SQL_CODE_CLS, "8 (OK để copy)", MessageBoxButtons.OKCancel) == DialogResult.OK)
                                {
                                    Clipboard.SetText(SQL_CODE_CLS);
                                }
                            }
                        }
                    }

                    Connection_his.Close();
                }
                catch (Exception ex)
                {
                    Connection_his.Close();
                    MessageBox.Show("Lỗi: " + ex.Message, "*LỖI THỰC THI E57198*", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    if (MessageBox.Show(SQL_CODE_CLS, "Thông tin thẻ BHYT (OK để copy)", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        Clipboard.SetText(SQL_CODE_CLS);
                    }
                }

                // The PTTT pass starts only after the CLS pass has closed Connection_his, because
                // both passes share that connection.
                command_pttt = new SqlCommand(SQL_CODE_PTTT, Connection_his);
                command_pttt.Parameters.AddWithValue("@makcb", txt_makcb.Text);
                try
                {
                    Connection_his.Open();
                    var adapter = new SqlDataAdapter(command_pttt);

                    var dt = new DataTable();
                    adapter.Fill(dt);
                    if (dt.Rows.Count != 0)
                    {
                        // cheo_ma holds the key of the last row added to the batch, and cheo_ma_2
                        // holds the current row's key. Only rows adjacent in ngaygiobdmo order
                        // collapse, so keys A1, A1, B2, A1 add three INSERTs.
                        var cheo_ma = "";
                        var cheo_ma_2 = "";
                        foreach (DataRow row in dt.Rows)
                        {
                            try
                            {
                                var ngaychidinh = DateTime.Parse(row["ngaychidinh"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                                var ngaygiobd = DateTime.Parse(row["ngaygiobd"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                                var ngaygiokt = DateTime.Parse(row["ngaygiokt"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                                var sophieu = row["sophieu"].ToString();
                                var manv = row["manv"].ToString();
                                var manvktv = row["manvktv"].ToString();
                                var tenhh = row["tenhh"].ToString();
                                var madv = row["madv"].ToString().Replace(" ", "").Replace("\t", "");
                                var mahh = row["mahh"].ToString();
                                var makcb = row["makcb"].ToString();
                                var madoituong = row["madoituong"].ToString();
                                var ngayravien = "1900-01-01 00:00:00";
                                var mahh1 = row["mahh1"].ToString();
                                var bs_chi_dinh = row["bs_chi_dinh"].ToString();
                                // The object and string concatenation turns a DBNull idtt into "",
                                // so the key is then mahh alone.
                                cheo_ma_2 = row["idtt"] + mahh;

                                try
                                {
                                    ngayravien = DateTime.Parse(row["ngayrv"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                                }
                                catch
                                {
                                    // ignored
                                }

                                var MN_5937 = "";
                                var bat_loi_trung = "";
                                var so_phut_lam = "";
                                var Connection_tt39 = new SqlConnection(connectionString_4750);
                                try
                                {
                                    var command_tt39 = new SqlCommand("SELECT * FROM DM_TT39 WHERE ma_dv=@ma_dv", Connection_tt39);
                                    command_tt39.Parameters.AddWithValue("@ma_dv", madv);
                                    Connection_tt39.Open();
                                    var reader_tt39 = command_tt39.ExecuteReader();
                                    if (reader_tt39.Read())
                                    {
                                        MN_5937 = reader_tt39["MN_5937"].ToString();
                                        bat_loi_trung = reader_tt39["bat_loi_trung"].ToString();
                                        so_phut_lam = reader_tt39["so_phut_lam"].ToString();
                                    }

                                    Connection_tt39.Close();
                                }
                                catch (Exception ex)
                                {
                                    Connection_tt39.Close();
                                    MessageBox.Show("Lỗi: " + ex.Message, "*LỖI THỰC THI E0072*", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }

                                //Thêm bản ghi
                                var addrecords = "\r\n \r\n INSERT INTO " + lbl_ProcessorId.Text + "BN (idtt,makcb, ngaychidinh, ngaygiobd, ngaygiokt,sophieu, manv, manvktv, tenhh,madv, mahh, manhom, batloitrung,ngayravien,so_phut_lam,madoituong,mahh1,bs_chi_dinh) VALUES ('" + sql_text(cheo_ma_2) + "','" + sql_text(makcb) + "','" + ngaychidinh + "','" + ngaygiobd + "','" + ngaygiokt + "','" + sql_text(sophieu) + "','" + sql_text(manv) + "','" + sql_text(manvktv) + "',N'" + sql_text(tenhh) + "','" + sql_text(madv) + "','" + sql_text(mahh) + "','" + sql_text(MN_5937) + "','" + sql_text(bat_loi_trung) + "','" + ngayravien + "','" + sql_text(so_phut_lam) + "','" + sql_text(madoituong) + "','" + sql_text(mahh1) + "','" + sql_text(bs_chi_dinh) + "') ";

                                // Every PTTT statement, including skipped repeats, is echoed to
                                // richTextBox_sql. Only those passing the check below reach
                                // resultString.
                                richTextBox_sql.Text = richTextBox_sql.Text + "\r\n" + addrecords;

                                if (cheo_ma_2 != "" && cheo_ma != cheo_ma_2)
                                {
                                    resultString = resultString + addrecords;
                                    cheo_ma = cheo_ma_2;
                                    // Shows the current service name and pumps messages so the
                                    // label repaints while the loop is still running.
                                    lbl_st_bn.Text = tenhh;
                                    Thread.Sleep(1);
                                    Application.DoEvents();
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("Lỗi: " + ex.Message, "*LỖI THỰC THI E010*", MessageBoxButtons.OK, MessageBoxIcon.Error);

                                if (MessageBox.Show(SQL_CODE_PTTT, "2 (OK để copy)", MessageBoxButtons.OKCancel) == DialogResult.OK)
                                {
                                    Clipboard.SetText(SQL_CODE_PTTT);
                                }
                            }
                        }
                    }

                    Connection_his.Close();
                }
                catch (Exception ex)
                {
                    Connection_his.Close();
                    MessageBox.Show("Lỗi: " + ex.Message, "*LỖI THỰC THI E009*", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                try
                {
                    // An empty batch skips the database call. Otherwise the whole text runs as one
                    // command, so the statements are sent together rather than one by one.
                    if (resultString != "")
                    {
                        Connection_4750.Open();
                        var cmd_insert = new SqlCommand(resultString, Connection_4750);
                        cmd_insert.ExecuteNonQuery();
                        Connection_4750.Close();
                    }
                }
                catch (Exception ex)
                {
                    // On failure, the full batch is offered for copying before the error message
                    // is shown.
                    if(MessageBox.Show(resultString, "2 (OK để copy)", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        Clipboard.SetText(resultString);
                    }
                    MessageBox.Show("Lỗi: E_BN_005: " + ex.Message, "*LƯU DATA BN *", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // Called with "BN" whether the insert succeeded, failed or was skipped.
                dua_ra_dataGridView("BN");
                
                if (chk_kiemtra_bn.Checked)
                {
                    kiem_tra("BN");
                }
                else
                {
                    mo_btn();
                }
            

                var SQL_CODE_RA_VIEN_BN = "SELECT * FROM ravien WHERE makcb = @makcb";

                try
                {
                    // These are reset before the query, so a record with no discharge row leaves
                    // the box empty and the checkbox unticked.
                    DT_gio_rv_bn.Text = "";
                    chk_da_rv_bn.Checked = false;

                    // Later assignments override earlier ones. A non-empty txt_bang_ra_vien is
                    // applied again after the chk_rvnt cases, so it beats both version picks, and
                    // "thanhtoanrv" is the final override. For example, version 6.0 with
                    // "thanhtoanrv" reads ngaytt where lock = '1'.
                    if (cbo_phien_ban_his.Text == "6.0")
                    {
                        SQL_CODE_RA_VIEN_BN = "SELECT ngay gio FROM dangkyravien WHERE makcb = @makcb";
                    }
                    if (txt_bang_ra_vien.Text != "")
                    {
                        SQL_CODE_RA_VIEN_BN = "SELECT gio FROM " + txt_bang_ra_vien.Text + " WHERE makcb = @makcb";
                    }
                    if (chk_rvnt.Checked && cbo_phien_ban_his.Text == "3.0")
                    {
                        SQL_CODE_RA_VIEN_BN ="SELECT gio FROM raviennt WHERE makcb = @makcb";
                    }
                    if (chk_rvnt.Checked && cbo_phien_ban_his.Text == "6.0")
                    {
                        SQL_CODE_RA_VIEN_BN = "SELECT ngay gio FROM dangkyravien WHERE makcb = @makcb";
                    }
                    if (txt_bang_ra_vien.Text != "")
                    {
                        SQL_CODE_RA_VIEN_BN = "SELECT gio FROM " + txt_bang_ra_vien.Text + " WHERE makcb = @makcb";
                    }
                    if (txt_bang_ra_vien.Text == "thanhtoanrv")
                    {
                        SQL_CODE_RA_VIEN_BN = "SELECT ngaytt gio FROM " + txt_bang_ra_vien.Text + " WHERE makcb = @makcb  and lock = '1'";
                    }

                    var command_ra_vien = new SqlCommand(SQL_CODE_RA_VIEN_BN, Connection_his);
                    command_ra_vien.Parameters.AddWithValue("@makcb", txt_makcb.Text);
                    Connection_his.Open();
                    var SQLRESULT = command_ra_vien.ExecuteReader();
                    // Only the first returned row is used. Every variant aliases its time column
                    // as gio, which is the name read here.
                    if (SQLRESULT.Read())
                    {

                        DT_gio_rv_bn.Text = SQLRESULT["gio"].ToString();
                        chk_da_rv_bn.Checked = true;
                    }
                    Connection_his.Close();
                }
                catch (Exception ex)
                {
                    Connection_his.Close();
                    MessageBox.Show("Lỗi: E_BN_006: " + ex.Message + "\r\n" +
                        SQL_CODE_RA_VIEN_BN,
                        "*Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            // Runs even when no name was found. Num is the index of the second-to-last row, so the
            // last grid row is never compared; with 5 rows, only indexes 0 to 3 are checked.
            var Num = dataGridView_cls_bn.RowCount - 2;
            if (Num >= 0)
            {
                for (int i = 0; i <= Num; i++)
                {
                    var idtt = dataGridView_cls_bn.Rows[i].Cells["idtt"].Value.ToString();
                    // The first row whose idtt equals lbl_idtt_cb is scrolled to the top and
                    // becomes the only selected row, and the search stops there.
                    if (lbl_idtt_cb.Text == idtt)
                    {
                        dataGridView_cls_bn.FirstDisplayedScrollingRowIndex = i;
                        dataGridView_cls_bn.ClearSelection();
                        dataGridView_cls_bn.Rows[i].Selected = true;
                        break;
                    }
                }
            }
        }

    }
}
