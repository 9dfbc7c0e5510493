/*
 * Loads billing rows from the HIS database for a chosen date range, adds the fields looked up in
 * DM_TT39, and writes the qualifying rows into the table named by lbl_ProcessorId.Text as one
 * batch of INSERT statements. nap_ngay runs up to two sections, CĐHA-TDCN and PTTT, chosen by
 * cbo_loai_kt_all. Each section queries through the shared Connection_his field, then opens and
 * closes a separate connection for each row's DM_TT39 lookup. Both sections append their
 * statements to one string, which is sent last on Connection_4750; sql_chuoi escapes the text
 * values placed in that string. The row-header handlers copy a grid row into edit controls and
 * store its index in the shared dongchon field, the save button rewrites config.sys, and the
 * password box enables the editing buttons.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using LoadConfig;
using System.Globalization;
using System.Threading;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;

namespace Xem_gio
{
    public partial class Form_xem_gio : Form
    {
        /// <summary>
        /// loai selects which inputs are read and where progress is shown: "CB" narrows the range
        /// to the one day in txt_ngay_cb and reports in lbl_dv, "HN" reports in lbl_st, and "BN"
        /// reports in lbl_st_bn. Any error that no inner handler catches ends the whole load with
        /// the E_ALL_01 message. A picker text that doesn't match dd/MM/yyyy is one such error.
        /// </summary>
        public void nap_ngay(string loai)
        {
            // Counts the rows that pass the filter and are queued for insert, across both
            // sections.
            int co_du_lieu = 0;
            try
            {
                // These two calls come before the dates are parsed, so they still run when the
                // parsing below throws.
                tao_tabel_temp();
                dua_ra_dataGridView(loai);

                // The pickers hold dd/MM/yyyy text, which is rewritten as yyyy-MM-dd to fit
                // CONVERT(datetime, ..., 120) below. For example, day 07 of month 03 becomes
                // yyyy-03-07.
                string ngay_tu = DateTime.ParseExact(dateTimePicker_tu_ngay_xem.Text, "dd/MM/yyyy", CultureInfo.InvariantCulture).ToString("yyyy-MM-dd");
                string ngay_den = DateTime.ParseExact(dateTimePicker_den_ngay_xem.Text, "dd/MM/yyyy", CultureInfo.InvariantCulture).ToString("yyyy-MM-dd");
                // For "CB" both bounds come from the same txt_ngay_cb value, so the query spans
                // that single day from 00:00:00 to 23:59:59.
                if (loai == "CB")
                {
                    ngay_tu = DateTime.ParseExact(txt_ngay_cb.Text, "dd/MM/yyyy", CultureInfo.InvariantCulture).ToString("yyyy-MM-dd");
                    ngay_den = DateTime.ParseExact(txt_ngay_cb.Text, "dd/MM/yyyy", CultureInfo.InvariantCulture).ToString("yyyy-MM-dd");
                }


                // dem_dl counts every fetched row in both sections, including rows the filter
                // later drops. queue_insert_update_dl gathers the INSERT text from both sections
                // and is executed only once, at the end.
                int dem_dl = 0;
                string queue_insert_update_dl = "";
                // The CĐHA-TDCN section runs when the filter is empty, "Tất cả" or exactly
                // "CĐHA-TDCN". The PTTT section uses the same test with its own label, so an empty
                // or "Tất cả" filter loads both sections.
                if (cbo_loai_kt_all.Text == "" || cbo_loai_kt_all.Text == "Tất cả" || cbo_loai_kt_all.Text == "CĐHA-TDCN")
                {
                    // The columns read as tenhh and madv are named by txt_ngay_ad_gia and
                    // txt_ten_cot_madv. Both text boxes must hold valid column names of the dm
                    // table, or the query fails and E032 is shown.
                    string cls_01 = "SELECT CONVERT(varchar, tt.ngay, 23) + ' ' + CONVERT(varchar, tt.gio, 24) AS ngaychidinh, dl.ngaygiobd, CONVERT(varchar, dl.ngay, 103) + ' ' + CONVERT(varchar, dl.gio, 108)AS ngaygiokt, tt.makcb, dm." + txt_ngay_ad_gia.Text + " tenhh, dl.manv, dl.manvktv, dmm.mamay, ct.sophieu, ct.mahh,dm." + txt_ten_cot_madv.Text + " madv,dl.idtt, rv.gio ngayrv, dl.InstrumentID, makkn,dk.ngay ngay_dk";
                    string cls_02 = " FROM dalam dl JOIN thanhtoanct ct on ct.idtt = dl.idtt JOIN thanhtoan tt on tt.sophieu = ct.sophieu JOIN dmchitietdichvu dm on dm.mahh = ct.mahh JOIN dangky dk on dk.makcb=tt.makcb FULL JOIN dmmayxetnghiem dmm on dmm.InstrumentID = dl.InstrumentID LEFT JOIN ravien rv on rv.makcb = tt.makcb ";
                    // chk_rvnt swaps only the discharge join, from ravien to raviennt; every other
                    // join is the same.
                    if (chk_rvnt.Checked)
                    {
                        cls_02 = " FROM dalam dl JOIN thanhtoanct ct on ct.idtt = dl.idtt JOIN thanhtoan tt on tt.sophieu = ct.sophieu JOIN dmchitietdichvu dm on dm.mahh = ct.mahh JOIN dangky dk on dk.makcb=tt.makcb FULL JOIN dmmayxetnghiem dmm on dmm.InstrumentID = dl.InstrumentID LEFT JOIN raviennt rv on rv.makcb = tt.makcb ";
                    }
                    // Rows are kept when dl.ngaygiobd lies in the range, dk.madt = '1' and
                    // ct.tienbh is not '0'. Results are ordered by start time.
                    string cls_03 = "WHERE dl.ngaygiobd >= CONVERT(datetime,'" + ngay_tu + " 00:00:00',120) AND dl.ngaygiobd <= CONVERT(datetime,'" + ngay_den + " 23:59:59',120) AND dk.madt = '1' AND ct.tienbh <>'0' ORDER BY dl.ngaygiobd";

                    // HIS version "6.0" replaces all three parts with its own schema. It aliases
                    // its columns to the same names (ngaygiobd, idtt, ngay_dk, makkn and so on),
                    // so one row loop serves both versions. A row matches when either ngayth or
                    // ngaylam falls in the range, ngaykhopBC is null, and its payment has a line
                    // with non-zero tienbh.
                    if (cbo_phien_ban_his.Text == "6.0")
                    {
                        // Ver 6.0
                        cls_01 = "SELECT  kq.ngayth ngaygiobd, kq.ngaylam ngaygiokt,tt.ngay ngaychidinh, kq.makcb, dm.tendichvu tenhh, kq.manvlam manv, kq.maktvlam manvktv, mamay,tt.sophieu, tt.sophieu sophieutt, kq.mahh,'' ketquakt, dm." + txt_ten_cot_madv.Text + " madv ,tt.ngay ngaychidinh, kq.mathanhtoanct idtt, dkrv.ngay ngayrv, kq.InstrumentID, tt.makk makkn, dk.ngaydk ngay_dk";
                        cls_02 = " FROM ketquacls kq JOIN dmdichvu dm on dm.mahh = kq.mahh JOIN thanhtoan tt on tt.mathanhtoan = kq.mathanhtoan FULL JOIN dmmaycls on dmmaycls.InstrumentID = kq.InstrumentID LEFT JOIN dangkyravien dkrv ON dkrv.makcb = tt.makcb JOIN dangky dk ON dk.makcb = tt.makcb ";
                        cls_03 = " WHERE ((kq.ngayth >= CONVERT(datetime,'" + ngay_tu + " 00:00:00',120) AND kq.ngayth <= CONVERT(datetime,'" + ngay_den + " 23:59:59',120)) OR (kq.ngaylam >= CONVERT(datetime,'" + ngay_tu + " 00:00:00',120)) AND kq.ngaylam <= CONVERT(datetime,'" + ngay_den + " 23:59:59',120)) AND ngaykhopBC IS NULL AND tt.mathanhtoan in (select mathanhtoan from thanhtoanct where tienbh<>'0') ORDER BY kq.ngayth";
                    }
                    // Joining the parts with CRLF makes the text shown or copied below read as
                    // three lines.
                    string cls_all = cls_01 + "\r\n" + cls_02 + "\r\n" + cls_03;
                    // Holding Alt when the load starts shows the full query and offers to copy it.
                    // The load continues whichever button is chosen.
                    if (Control.ModifierKeys == Keys.Alt)
                    {
                        if (MessageBox.Show(cls_all, "OK để copy 19", MessageBoxButtons.OKCancel) == DialogResult.OK)
                        {
                            Clipboard.SetText(cls_all);
                        }
                    }
                    SqlCommand command = new SqlCommand(cls_all, Connection_his);
                    try
                    {
                        // Connection_his is a shared form field. It is closed on both the success
                        // path and the error path so that the PTTT section can open it again.
                        Connection_his.Open();
                        SqlDataAdapter da = new SqlDataAdapter(command);
                        DataTable dt = new DataTable();
                        da.Fill(dt);
                        // button_kt_cb is enabled only when this query returns rows. One extra
                        // connection on connectionString_4750 is created for the section and then
                        // opened and closed around each row's lookup.
                        if (dt.Rows.Count != 0)
                        {
                            int dong = 0;
                            button_kt_cb.Enabled = true;
                            SqlConnection Connection_tt39 = new SqlConnection(connectionString_4750);
                            foreach (DataRow dr in dt.Rows)
                            {
                                dem_dl++;
                                dong++;
                                // A failure anywhere in a row shows E023 and the query text, then
                                // moves to the next row, so one bad row does not stop the others.
                                // For example, a null ngay_dk becomes "", and DateTime.Parse
                                // throws on it.
                                try
                                {
                                    string idtt_insert_update = dr["idtt"].ToString();
                                    // DateTime.Parse reads the value in the current culture. The
                                    // result is rewritten as yyyy-MM-dd HH:mm:ss so it can be
                                    // placed in the INSERT text as a literal.
                                    string ngay_dk_insert_update = DateTime.Parse(dr["ngay_dk"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                                    string ngaychidinh_insert_update = DateTime.Parse(dr["ngaychidinh"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                                    string ngaygiobd_insert_update = DateTime.Parse(dr["ngaygiobd"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                                    string ngaygiokt_insert_update = DateTime.Parse(dr["ngaygiokt"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                                    string sophieu_insert_update = dr["sophieu"].ToString();
                                    string manv_insert_update = dr["manv"].ToString();
                                    string manvktv_insert_update = dr["manvktv"].ToString();
                                    string tenhh_insert_update = dr["tenhh"].ToString();
                                    // Spaces and tabs are removed before madv is used as the
                                    // DM_TT39 key and stored. For example, "AB 12" looks up and
                                    // stores "AB12".
                                    string madv_insert_update = dr["madv"].ToString().Replace(" ", "").Replace("\t", "");
                                    string mahh_insert_update = dr["mahh"].ToString();
                                    string makcb_insert_update = dr["makcb"].ToString();
                                    string instrumentid_insert_update = dr["InstrumentID"].ToString();
                                    string makk_insert_update = dr["makkn"].ToString();
                                    // A null or unreadable discharge time keeps this 1900-01-01
                                    // 00:00:00 value rather than failing the row. The empty catch
                                    // has no other effect.
                                    string ngayravien_insert_update = "1900-01-01 00:00:00";
                                    try
                                    {
                                        ngayravien_insert_update = DateTime.Parse(dr["ngayrv"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                                    }
                                    catch { };
                                    // The lookup passes ma_dv as a parameter, and only the first
                                    // matching DM_TT39 row is read.
                                    string tt39_sql = "SELECT * FROM DM_TT39 WHERE ma_dv=@ma_dv";
                                    string manhom_insert_update = "";
                                    string batloitrung_insert_update = "";
                                    string so_phut_lam_insert_update = "";
                                    // Open sits outside the inner try, so a connection failure
                                    // here goes to the row's E023 handler instead of E0074.
                                    Connection_tt39.Open();
                                    try
                                    {
                                        SqlCommand tt39_command = new SqlCommand(tt39_sql, Connection_tt39);
                                        tt39_command.Parameters.AddWithValue("@ma_dv", madv_insert_update);
                                        SqlDataReader tt39_dr = tt39_command.ExecuteReader();
                                        // When DM_TT39 has no row for the code, the three fields
                                        // stay empty and a note naming the code is appended to
                                        // richTextBox_sql. The filter below then drops the row
                                        // because batloitrung is empty.
                                        if (tt39_dr.Read())
                                        {
                                            manhom_insert_update = tt39_dr["MN_5937"].ToString();
                                            batloitrung_insert_update = tt39_dr["bat_loi_trung"].ToString();
                                            so_phut_lam_insert_update = tt39_dr["so_phut_lam"].ToString();
                                        }
                                        else
                                        {
                                            richTextBox_sql.Text = richTextBox_sql.Text + "\r\n" + madv_insert_update + " - " + tenhh_insert_update + " (Không có mã nhóm) \r\n" + tt39_sql;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // A lookup error is shown, but the row goes on with
                                        // whatever fields were read before the error. The
                                        // connection is still closed on the next line.
                                        MessageBox.Show("Lỗi: " + ex.Message, "*LỖI THỰC THI E0074*", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                    Connection_tt39.Close();
                                    // Rows that fail this test are counted in dem_dl but never
                                    // inserted.
                                    if (idtt_insert_update != "" && manhom_insert_update != "1" && batloitrung_insert_update != "")
                                    {
                                        // Every text value goes through sql_chuoi so embedded
                                        // quotes are doubled, while dates go in already formatted.
                                        // tenhh uses an N'' literal so its Vietnamese characters
                                        // are kept as Unicode. InstrumentID is stored in mamay and
                                        // makkn in makhoa.
                                        string sql_insert_update = " INSERT INTO " + lbl_ProcessorId.Text + " (idtt,makcb, ngaychidinh, ngaygiobd, ngaygiokt,sophieu, manv, manvktv, tenhh,madv, mahh,manhom,batloitrung,ngayravien,so_phut_lam,mamay,makhoa,ngay_dk) VALUES ('" + sql_chuoi(idtt_insert_update) + "','" + sql_chuoi(makcb_insert_update) + "','" + ngaychidinh_insert_update + "','" + ngaygiobd_insert_update + "','" + ngaygiokt_insert_update + "','" + sql_chuoi(sophieu_insert_update) + "','" + sql_chuoi(manv_insert_update) + "','" + sql_chuoi(manvktv_insert_update) + "',N'" + sql_chuoi(tenhh_insert_update) + "','" + sql_chuoi(madv_insert_update) + "','" + sql_chuoi(mahh_insert_update) + "','" + sql_chuoi(manhom_insert_update) + "','" + sql_chuoi(batloitrung_insert_update) + "','" + ngayravien_insert_update + "','" + sql_chuoi(so_phut_lam_insert_update) + "','" + sql_chuoi(instrumentid_insert_update) + "','" + sql_chuoi(makk_insert_update) + "','" + ngay_dk_insert_update + "') ";

                                        // For "CB", the progress text a few lines below overwrites
                                        // this label straight away.
                                        lbl_dv.Text = dem_dl.ToString() + " - " + idtt_insert_update + " - " + tenhh_insert_update;
                                        co_du_lieu++;
                                        // Progress reads total/current. For example, with 150 rows
                                        // fetched and this the 40th row, it shows 150/40.
                                        if (loai == "HN")
                                        {
                                            lbl_st.Text = "Thực hiên nạp dữ liệu CDHA-TDCN: " + dt.Rows.Count.ToString() + "/" + dong.ToString();
                                        }
                                        if (loai == "CB")
                                        {
                                            lbl_dv.Text = "Thực hiên nạp dữ liệu CDHA-TDCN: " + dt.Rows.Count.ToString() + "/" + dong.ToString();
                                        }
                                        if (loai == "BN")
                                        {
                                            lbl_st_bn.Text = "Thực hiên nạp dữ liệu CDHA-TDCN: " + dt.Rows.Count.ToString() + "/" + dong.ToString();
                                        }
                                        // The message loop runs only when a queued row's running
                                        // count is a multiple of 20, which lets the labels
                                        // repaint. A dropped row at such a count gives no refresh,
                                        // so the pauses can be irregular.
                                        if (dem_dl % 20 == 0)
                                        {
                                            Thread.Sleep(1);
                                            Application.DoEvents();
                                        }
                                        // Statements are joined only by their surrounding spaces;
                                        // one T-SQL batch accepts consecutive INSERTs written this
                                        // way.
                                        queue_insert_update_dl = queue_insert_update_dl + sql_insert_update;
                                    }
                                }
                                catch (Exception e)
                                {
                                    MessageBox.Show("Lỗi: " + e.Message, "*LỖI THỰC THI E023*", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    if (MessageBox.Show(cls_all, "5 (OK để copy)", MessageBoxButtons.OKCancel) == DialogResult.OK)
                                    {
                                        Clipboard.SetText(cls_all);
                                    }
                                }
                            }
                        }
                        // The connection is closed whether or not the query returned rows.
                        Connection_his.Close();
                    }
                    catch (Exception ex)
                    {
                        // A query or connection failure shows the full query with the error. The
                        // PTTT section and the final insert still run.
                        Connection_his.Close();
                        MessageBox.Show(cls_all + "\r\n" + ex.Message, "*LỖI E032*", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    }

                }

                // The PTTT section follows the same flow as above. In this default query manvktv
                // and InstrumentID are constant empty strings, so every PTTT row stores them
                // empty, and madoituong is empty as well.
                if (cbo_loai_kt_all.Text == "" || cbo_loai_kt_all.Text == "Tất cả" || cbo_loai_kt_all.Text == "Phẫu thuật - Thủ thuật")
                {
                    // Phẫu thuật
                    string pt = "SELECT CONVERT(varchar, tt.ngay, 23) + ' ' + CONVERT(varchar, tt.gio, 24) ngaychidinh, pt.ngaygiobdmo ngaygiobd, pt.ngaygioktmo ngaygiokt, tt.makcb, dm." + txt_ngay_ad_gia.Text + " tenhh, dm." + txt_ten_cot_madv.Text + " madv, nth.manv,'' manvktv, pt.sophieutt, pt.sophieu, pt.mahh, ct.idtt, rv.gio ngayrv,'' InstrumentID, makkn,'' madoituong, dk.ngay ngay_dk";
                    // thanhtoanct is joined on sophieu, so a receipt with several lines gives one
                    // row per line, each with its own ct.idtt. Several nguoithuchien rows for one
                    // sophieu likewise multiply the rows.
                    string pt_02 = " FROM phauthuat pt JOIN thanhtoan tt on tt.sophieu = pt.sophieutt JOIN dmchitietdichvu dm on dm.mahh = pt.mahh JOIN dangky dk on dk.makcb=tt.makcb JOIN nguoithuchien nth on nth.sophieu=pt.sophieu JOIN thanhtoanct ct on ct.sophieu = tt.sophieu LEFT JOIN ravien rv on rv.makcb = tt.makcb ";
                    // A row matches when the start or the end of the operation falls in the range,
                    // bcode is null, dk.madt = '1' and t_bhtt is non-zero.
                    string pt_03 = "WHERE bcode is null AND ((pt.ngaygiobdmo >= CONVERT(datetime,'" + ngay_tu + " 00:00:00',120) AND pt.ngaygiobdmo <= CONVERT(datetime,'" + ngay_den + " 23:59:59',120)) OR (pt.ngaygioktmo >= CONVERT(datetime,'" + ngay_tu + " 00:00:00',120) AND pt.ngaygioktmo <= CONVERT(datetime,'" + ngay_den + " 23:59:59',120))) AND dk.madt = '1' AND t_bhtt<>'0' ORDER BY pt.ngaygiobdmo";

                    // Ver 6.0
                    if (cbo_phien_ban_his.Text == "6.0")
                    {
                        // In version "6.0", idtt is tt.mathanhtoan, madoituong comes from dangky,
                        // and the filter keeps payments that have a line with non-zero tienbh.
                        pt = "SELECT pt.ngaybatdaumo ngaygiobd, pt.ngayketthucmo ngaygiokt, pt.makcb, dm.tendichvu tenhh, ptth.manv,tt.ngay ngaychidinh,'' manvktv, pt.sophieu, pt.sophieu sophieutt, pt.mahh, dm." + txt_ten_cot_madv.Text + " madv, tt.mathanhtoan idtt,dkrv.ngay ngayrv,'' InstrumentID, tt.makk makkn, dk.madoituong,dk.ngaydk ngay_dk ";
                        pt_02 = " FROM phauthuat pt LEFT JOIN dmdichvu dm on dm.mahh = pt.mahh JOIN phauthuatthuchien ptth on ptth.maphauthuat = pt.maphauthuat JOIN thanhtoan tt on tt.mathanhtoan = pt.mathanhtoan LEFT JOIN dangkyravien dkrv ON dkrv.makcb = tt.makcb JOIN dangky dk on dk.makcb = tt.makcb ";
                        pt_03 = " WHERE  ((pt.ngaybatdaumo >= CONVERT(datetime,'" + ngay_tu + " 00:00:00',120) AND pt.ngaybatdaumo <= CONVERT(datetime,'" + ngay_den + " 23:59:59',120)) OR (pt.ngayketthucmo >= CONVERT(datetime,'" + ngay_tu + " 00:00:00',120) AND pt.ngayketthucmo <= CONVERT(datetime,'" + ngay_den + " 23:59:59',120))) AND tt.mathanhtoan in (select mathanhtoan from thanhtoanct where tienbh<>'0') ORDER BY pt.ngaybatdaumo";
                    }
                    // Holding Alt shows this query the same way as the section above.
                    string pt_all = pt + "\r\n" + pt_02 + "\r\n" + pt_03;
                    if (Control.ModifierKeys == Keys.Alt)
                    {
                        if (MessageBox.Show(pt_all, "OK để copy SQL_CODE_PTTT", MessageBoxButtons.OKCancel) == DialogResult.OK)
                        {
                            Clipboard.SetText(pt_all);
                        }
                    }
                    SqlCommand command_01 = new SqlCommand(pt_all, Connection_his);
                    // Open is outside the try here. If the connection fails, control jumps to the
                    // E_ALL_01 handler, and statements already queued by the CĐHA-TDCN section are
                    // never sent.
                    Connection_his.Open();
                    try
                    {
                        SqlDataAdapter da_01 = new SqlDataAdapter(command_01);
                        DataTable dt_01 = new DataTable();
                        da_01.Fill(dt_01);
                        if (dt_01.Rows.Count != 0)
                        {
                            int soluong = 0;
                            // idtt_ins is declared outside the loop but is reassigned at the start
                            // of every row.
                            string idtt_ins = "";
                            SqlConnection conn_tt39 = new SqlConnection(connectionString_4750);
                            foreach (DataRow dr in dt_01.Rows)
                            {
                                dem_dl++;
                                soluong++;
                                // A row failure shows E021 and the query, then the loop continues
                                // with the next row.
                                try
                                {
                                    idtt_ins = dr["idtt"].ToString();
                                    string ngay_dk = DateTime.Parse(dr["ngay_dk"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                                    string ngaychidinh01 = DateTime.Parse(dr["ngaychidinh"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                                    string ngaygiobd01 = DateTime.Parse(dr["ngaygiobd"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                                    string ngaygiokt01 = DateTime.Parse(dr["ngaygiokt"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                                    string sophieu01 = dr["sophieu"].ToString();

                                    string manv01 = dr["manv"].ToString();
                                    string manvktv01 = dr["manvktv"].ToString();
                                    string tenhh01 = dr["tenhh"].ToString();
                                    // The same space and tab stripping as in the first section
                                    // keeps the DM_TT39 keys consistent between the two sections.
                                    string madv01 = dr["madv"].ToString().Replace(" ", "").Replace("\t", "");
                                    string mahh01 = dr["mahh"].ToString();
                                    string makcb01 = dr["makcb"].ToString();
                                    string instrumentid01 = dr["InstrumentID"].ToString();
                                    string makk01 = dr["makkn"].ToString();
                                    string madoituong01 = dr["madoituong"].ToString();

                                    // The same 1900-01-01 fallback is used when the discharge time
                                    // is missing.
                                    string ngayravien01 = "1900-01-01 00:00:00";
                                    try
                                    {
                                        ngayravien01 = DateTime.Parse(dr["ngayrv"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                                    }
                                    catch { }

                                    string tt39_sql01 = "SELECT * FROM DM_TT39 WHERE ma_dv=@ma_dv";
                                    string manhom01 = "";
                                    string batloitrung01 = "";
                                    string so_phut_lam01 = "";
                                    // Here Open is inside the try, and Close runs on both paths. A
                                    // failed lookup is reported as E0075, and any field not yet
                                    // read stays empty, which drops the row below.
                                    try
                                    {
                                        SqlCommand command_tt39 = new SqlCommand(tt39_sql01, conn_tt39);
                                        command_tt39.Parameters.AddWithValue("@ma_dv", madv01);
                                        conn_tt39.Open();
                                        SqlDataReader tt39_dr = command_tt39.ExecuteReader();
                                        if (tt39_dr.Read())
                                        {
                                            manhom01 = tt39_dr["MN_5937"].ToString();
                                            batloitrung01 = tt39_dr["bat_loi_trung"].ToString();
                                            so_phut_lam01 = tt39_dr["so_phut_lam"].ToString();
                                        }
                                        else
                                        {
                                            richTextBox_sql.Text = richTextBox_sql.Text + "\r\n" + madv01 + " - " + tenhh01 + " (Không có mã nhóm) \r\n" + tt39_sql01;
                                        }
                                        conn_tt39.Close();
                                    }
                                    catch (Exception ex)
                                    {
                                        conn_tt39.Close();
                                        MessageBox.Show("Lỗi: " + ex.Message, "*LỖI THỰC THI E0075*", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }

                                    // Unlike the CĐHA-TDCN filter, this test does not require a
                                    // non-empty idtt.
                                    if (manhom01 != "1" && batloitrung01 != "")
                                    {
                                        // This statement adds madoituong to the column list and
                                        // starts with CRLF, so a batch shown on failure lists one
                                        // INSERT per line.
                                        string sql_insert_update = "\r\n INSERT INTO " + lbl_ProcessorId.Text + " (idtt,makcb, ngaychidinh, ngaygiobd, ngaygiokt,sophieu, manv, manvktv, tenhh,madv, mahh,manhom,batloitrung,ngayravien,so_phut_lam,mamay,makhoa,madoituong,ngay_dk) VALUES ('" + sql_chuoi(idtt_ins) + "','" + sql_chuoi(makcb01) + "','" + ngaychidinh01 + "','" + ngaygiobd01 + "','" + ngaygiokt01 + "','" + sql_chuoi(sophieu01) + "','" + sql_chuoi(manv01) + "','" + sql_chuoi(manvktv01) + "',N'" + sql_chuoi(tenhh01) + "','" + sql_chuoi(madv01) + "','" + sql_chuoi(mahh01) + "','" + sql_chuoi(manhom01) + "','" + sql_chuoi(batloitrung01) + "','" + ngayravien01 + "','" + sql_chuoi(so_phut_lam01) + "','" + sql_chuoi(instrumentid01) + "','" + sql_chuoi(makk01) + "','" + sql_chuoi(madoituong01) + "','" + ngay_dk + "') ";

                                        co_du_lieu++;
                                        if (loai == "HN")
                                        {
                                            lbl_st.Text = "Thực hiên nạp dữ liệu PTTT: " + dt_01.Rows.Count.ToString() + "/" + soluong.ToString();
                                        }
                                        if (loai == "CB")
                                        {
                                            lbl_dv.Text = "Thực hiên nạp dữ liệu PTTT: " + dt_01.Rows.Count.ToString() + "/" + soluong.ToString();
                                        }
                                        if (loai == "BN")
                                        {
                                            lbl_st_bn.Text = "Thực hiên nạp dữ liệu PTTT: " + dt_01.Rows.Count.ToString() + "/" + soluong.ToString();
                                        }
                                        // The yield every 20 rows shares dem_dl with the first
                                        // section, so the count continues from where that section
                                        // stopped.
                                        if (dem_dl % 20 == 0)
                                        {
                                            Thread.Sleep(1);
                                            Application.DoEvents();
                                        }                                     
                                        queue_insert_update_dl = queue_insert_update_dl + sql_insert_update;
                                    }
                                }
                                catch (Exception e)
                                {
                                    MessageBox.Show("Lỗi: " + e.Message, "*LỖI THỰC THI E021*", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    if (MessageBox.Show(pt_all, "7 (OK để copy)", MessageBoxButtons.OKCancel) == DialogResult.OK)
                                    {
                                        Clipboard.SetText(pt_all);
                                    }
                                }
                            }
                        }
                        // dem_dl also counts rows from the CĐHA-TDCN section, so this notice
                        // appears only when neither section fetched anything. It is shown only
                        // when the PTTT section runs.
                        if (dem_dl == 0)
                        {
                            MessageBox.Show("Không có dữ liệu trong khoảng báo cáo", "Thông báo");
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Lỗi: " + ex.Message, "*LỖI THỰC THI E015*", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    // Connection_his is closed after either outcome of the query.
                    Connection_his.Close();
                }
                // Both sections' statements go in one command. If it throws, the error is shown,
                // the batch text replaces the notes in richTextBox_sql, and the text is offered
                // for copying. With an empty queue, Connection_4750 is never opened.
                if (queue_insert_update_dl != "")
                {
                    Connection_4750.Open();
                    try
                    {
                        SqlCommand command_insert_update_dl = new SqlCommand(queue_insert_update_dl, Connection_4750);
                        command_insert_update_dl.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Lỗi: " + ex.Message, "*LỖI INSERT 2*", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        richTextBox_sql.Text = queue_insert_update_dl;
                        if (MessageBox.Show(queue_insert_update_dl, "OK để copy", MessageBoxButtons.OKCancel) == DialogResult.OK)
                        {
                            Clipboard.SetText(queue_insert_update_dl);
                        }
                    }
                    Connection_4750.Close();

                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Lỗi: " + e.Message, "*LỖI THỰC THI E_ALL_01*", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }            
        }       

        /// <summary>
        /// Prepares a value for a single-quoted T-SQL literal: null becomes "" and each ' is
        /// doubled. For example, it's becomes it''s.
        /// </summary>
        private static string sql_chuoi(string gia_tri)
        {
            return (gia_tri ?? "").Replace("'", "''");
        }

        /// <summary>
        /// "HN" is the mode whose progress nap_ngay shows in lbl_st.
        /// </summary>
        private void btn_kiem_tra_ngay_Click(object sender, EventArgs e)
        {
            kiem_tra("HN");
        }

        /// <summary>
        /// Runs loc_loi in the same "HN" mode.
        /// </summary>
        private void btn_loc_loi_all_Click(object sender, EventArgs e)
        {
            loc_loi("HN");
        }

        /// <summary>
        /// Rewrites config.sys from the four _130 fields. Any failure shows E401010001 with the
        /// exception message.
        /// </summary>
        private void btn_save_Click(object sender, EventArgs e)
        {
            Load_Config load_Config = new Load_Config();            
            string file01 = "config.sys";
            try
            {
                try
                {
                    // Deleting first lets the Append mode below start an empty file. A failed
                    // delete is ignored, and the new lines then follow the existing content.
                    File.Delete(file01);
                }
                catch
                {
                   
                }

                // Each field goes through Load_Config.Save_config with its slot key "1" to "4".
                // The results are written one per line in that order: server, user name, password,
                // database.
                string data01 = load_Config.Save_config(txt_server_130.Text, "1");
                string data02 = load_Config.Save_config(txt_username_130.Text, "2");
                string data03 = load_Config.Save_config(txt_password_130.Text, "3");
                string data04 = load_Config.Save_config(cbo_data_130.Text, "4");
               
                string[] config = new[] {data01, data02, data03, data04 };
                // The writer uses UTF-8, and Flush after each line pushes it to the stream.
                // writer.Close also closes fs.
                FileStream fs = new FileStream(file01, FileMode.Append);
                StreamWriter writer = new StreamWriter(fs, Encoding.UTF8);
                for (int i = 0; i < config.Length; i++)
                {
                    writer.WriteLine(config[i]);
                    writer.Flush();
                }
                writer.Close();
                MessageBox.Show("Lưu Config thành công", "THÔNG BÁO", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "E401010001");
            }
        }

        /// <summary>
        /// Copies the clicked row of dataGridView_xem_ngay into the _all edit controls and stores
        /// its index in dongchon, which the other grids' handlers also set. A null cell makes
        /// Value.ToString throw. The two time cells catch this and substitute a value. For any
        /// other cell, filling stops there and the message is shown.
        /// </summary>
        private void dataGridView_xem_ngay_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                dongchon = e.RowIndex;
                txt_stt_all.Text = dataGridView_xem_ngay.Rows[e.RowIndex].Cells["stt_all"].Value.ToString();
                try
                {
                    // A start time that can't be shown falls back to the current time.
                    DT_gio_bd_all.Text = dataGridView_xem_ngay.Rows[e.RowIndex].Cells["ngaygiobd_all"].Value.ToString();
                }
                catch
                {
                    MessageBox.Show("Giờ bắt đầu không đúng thực tế", "Thông báo");
                    DT_gio_bd_all.Text = DateTime.Now.ToString();
                }
                try
                {
                    // An end time that can't be shown falls back to the start time just set above.
                    DT_gio_kt_all.Text = dataGridView_xem_ngay.Rows[e.RowIndex].Cells["ngaygiokt_all"].Value.ToString();
                }
                catch
                {
                    MessageBox.Show("Giờ kết thúc không đúng thực tế", "Thông báo");
                    DT_gio_kt_all.Text = DT_gio_bd_all.Text;
                }

                txt_ma_bs_all.Text = dataGridView_xem_ngay.Rows[e.RowIndex].Cells["manv"].Value.ToString();
                lbl_manv_all.Text = txt_ma_bs_all.Text;
                txt_ma_ktv_all.Text = dataGridView_xem_ngay.Rows[e.RowIndex].Cells["manvktv"].Value.ToString();
                lbl_idtt_all.Text = dataGridView_xem_ngay.Rows[e.RowIndex].Cells["idtt"].Value.ToString();

                txt_ma_may_all.Text = dataGridView_xem_ngay.Rows[e.RowIndex].Cells["mamay"].Value.ToString();

                lbl_makcb_all.Text = dataGridView_xem_ngay.Rows[e.RowIndex].Cells["makcb_all"].Value.ToString();
                lbl_sophieu_all.Text = dataGridView_xem_ngay.Rows[e.RowIndex].Cells["sophieu"].Value.ToString();
                lbl_mahh_all.Text = dataGridView_xem_ngay.Rows[e.RowIndex].Cells["mahh"].Value.ToString();
                lbl_ngay_cd_all.Text = dataGridView_xem_ngay.Rows[e.RowIndex].Cells["ngaychidinh_all"].Value.ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            // With chk_auto_save ticked, the end time is read as dd/MM/yyyy HH:mm and moved back
            // one minute, so 10:30 becomes 10:29. The row is then saved through btn_luu_sua_all.
            // This runs even if copying the row failed. Text in any other format shows the parse
            // error and skips the save.
            if (chk_auto_save.Checked)
            {
                try
                {
                    DateTime ngaykt = DateTime.ParseExact(DT_gio_kt_all.Text, "dd/MM/yyyy HH:mm", CultureInfo.InvariantCulture).AddMinutes(-1);
                    DT_gio_kt_all.Text = ngaykt.ToString();
                    // PerformClick raises Click only while the button can be selected, so the save
                    // happens only after the password box has enabled btn_luu_sua_all.
                    btn_luu_sua_all.PerformClick();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Checks each change against a string built from the current clock, so the accepted entry
        /// changes over time. On a match it enables the save, edit and error-clearing controls and
        /// shows the three hidden buttons. Nothing in this handler turns them off again.
        /// </summary>
        private void txt_admin_password_TextChanged(object sender, EventArgs e)
        {
            if (txt_admin_password.Text == DateTime.Now.ToString("ddHHmm"))
            {
                btn_luu_sua_all.Enabled = true;
                btn_luu_sua_cb.Enabled = true;
                btn_luu_sua_bn.Enabled = true;
                btn_save.Enabled = true;
                btn_nap_test.Visible = true;
                btn_xem_thanhtoan.Visible = true;
                btn_luu_thanhtoan.Visible = true;
                chk_sua_gio_cd.Enabled = true;
                btn_bo_loi.Enabled = true;
            }
        }

        /// <summary>
        /// Copies the clicked row of dataGridView_cls_cb into the _cb controls in the same way as
        /// the _all handler, and also shows the service name in lbl_ten_dv. It has no auto-save
        /// step.
        /// </summary>
        private void dataGridView_cls_cb_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                dongchon = e.RowIndex;
                txt_stt_cb.Text = dataGridView_cls_cb.Rows[e.RowIndex].Cells["stt01"].Value.ToString();
                try
                {
                    DT_gio_bd_cb.Text = dataGridView_cls_cb.Rows[e.RowIndex].Cells["ngaygiobdclscb"].Value.ToString();
                }
                catch
                {
                    MessageBox.Show("Giờ bắt đầu không đúng thực tế", "Thông báo");
                    DT_gio_bd_cb.Text = DateTime.Now.ToString();
                }
                try
                {
                    DT_gio_kt_cb.Text = dataGridView_cls_cb.Rows[e.RowIndex].Cells["ngaygioktclscb"].Value.ToString();
                }
                catch
                {
                    MessageBox.Show("Giờ kết thúc không đúng thực tế", "Thông báo");
                    DT_gio_kt_cb.Text = DT_gio_bd_cb.Text;
                }

                txt_ma_bs_cb.Text = dataGridView_cls_cb.Rows[e.RowIndex].Cells["manv"].Value.ToString();
                lbl_manv_cb.Text = txt_ma_bs_cb.Text;
                txt_ma_ktv_cb.Text = dataGridView_cls_cb.Rows[e.RowIndex].Cells["manvktv"].Value.ToString();
                lbl_idtt_cb.Text = dataGridView_cls_cb.Rows[e.RowIndex].Cells["idtt"].Value.ToString();

                txt_ma_may_cb.Text = dataGridView_cls_cb.Rows[e.RowIndex].Cells["mamay"].Value.ToString();

                lbl_makcb_cb.Text = dataGridView_cls_cb.Rows[e.RowIndex].Cells["makcb"].Value.ToString();
                lbl_sophieu_cb.Text = dataGridView_cls_cb.Rows[e.RowIndex].Cells["sophieu"].Value.ToString();
                lbl_mahh_cb.Text = dataGridView_cls_cb.Rows[e.RowIndex].Cells["mahh"].Value.ToString();
                lbl_ngay_cd_cb.Text = dataGridView_cls_cb.Rows[e.RowIndex].Cells["ngaygiocdcb"].Value.ToString();
                lbl_ten_dv.Text = dataGridView_cls_cb.Rows[e.RowIndex].Cells["tenhh01"].Value.ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Copies the clicked row of dataGridView_cls_bn into the _bn controls. cbo_ten_ktv_bn is
        /// cleared first, so no earlier technician name stays when the copy fails partway. The
        /// order time goes into dateTimePicker_gio_chi_dinh rather than a label.
        /// </summary>
        private void dataGridView_cls_bn_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            cbo_ten_ktv_bn.Text = "";
            try
            {
                dongchon = e.RowIndex;
                txt_stt_bn.Text = dataGridView_cls_bn.Rows[e.RowIndex].Cells["stt_bn"].Value.ToString();
                try
                {
                    DT_gio_bd_bn.Text = dataGridView_cls_bn.Rows[e.RowIndex].Cells["ngaygiobd_bn"].Value.ToString();
                }
                catch
                {
                    MessageBox.Show("Giờ bắt đầu không đúng thực tế", "Thông báo");
                    DT_gio_bd_bn.Text = DateTime.Now.ToString();
                }
                try
                {
                    DT_gio_kt_bn.Text = dataGridView_cls_bn.Rows[e.RowIndex].Cells["ngaygiokt_bn"].Value.ToString();
                }
                catch
                {
                    MessageBox.Show("Giờ kết thúc không đúng thực tế", "Thông báo");
                    DT_gio_kt_bn.Text = DT_gio_bd_bn.Text;
                }

                txt_ma_bs_bn.Text = dataGridView_cls_bn.Rows[e.RowIndex].Cells["manv"].Value.ToString();
                lbl_manv_bn.Text = txt_ma_bs_bn.Text;
                txt_ma_ktv_bn.Text = dataGridView_cls_bn.Rows[e.RowIndex].Cells["manvktv"].Value.ToString();
                lbl_idtt_bn.Text = dataGridView_cls_bn.Rows[e.RowIndex].Cells["idtt"].Value.ToString();

                txt_ma_may_bn.Text = dataGridView_cls_bn.Rows[e.RowIndex].Cells["mamay"].Value.ToString();

                lbl_makcb_bn.Text = dataGridView_cls_bn.Rows[e.RowIndex].Cells["makcb"].Value.ToString();
                lbl_sophieu_bn.Text = dataGridView_cls_bn.Rows[e.RowIndex].Cells["sophieu"].Value.ToString();
                lbl_mahh_bn.Text = dataGridView_cls_bn.Rows[e.RowIndex].Cells["mahh"].Value.ToString();
                dateTimePicker_gio_chi_dinh.Text = dataGridView_cls_bn.Rows[e.RowIndex].Cells["ngaychidinh_bn"].Value.ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Saves the _all edit fields through luu_thay_doi in "HN" mode. The auto-save in the
        /// row-header handler reaches this method through PerformClick.
        /// </summary>
        private void btn_luu_sua_all_Click(object sender, EventArgs e)
        {
            luu_thay_doi("HN");
        }
    }
}
