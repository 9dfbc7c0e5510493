/*
 * Plain data carriers with string properties and no logic. KQPhienLamViec wraps an ApiKey token
 * pair. ApiTheBHYT2018 bundles maThe, hoTen and ngaySinh through its constructor. KQLichSuKCB
 * holds card details plus two nested lists of LichSuKCB2018 and LichSuKT2018 entries.
 */
using System.Collections.Generic;

namespace Xem_gio
{
    /// <summary>
    /// Kết quả KQNhanLichSuKCB2019 của cổng giám định BHYT (chỉ các trường chương trình đọc).
    /// </summary>
    public class KQLichSuKCB
    {
        public string maKetQua { get; set; }
        public string ghiChu { get; set; }
        public string maThe { get; set; }
        public string hoTen { get; set; }
        public string gioiTinh { get; set; }
        public string maDKBD { get; set; }
        /// <summary>
        /// Validity dates are held as raw strings, so any parsing or comparison is left to whoever
        /// reads them.
        /// </summary>
        public string gtTheTu { get; set; }
        public string gtTheDen { get; set; }
        public string maSoBHXH { get; set; }
        public string ngayDu5Nam { get; set; }
        /// <summary>
        /// Neither list is initialised here, so both stay null until assigned and callers must
        /// check before iterating.
        /// </summary>
        public List<LichSuKCB2018> dsLichSuKCB2018 { get; set; }
        public List<LichSuKT2018> dsLichSuKT2018 { get; set; }
    }

    public class LichSuKCB2018
    {
        public string maHoSo { get; set; }
        public string maCSKCB { get; set; }
        public string ngayVao { get; set; }
        public string ngayRa { get; set; }
        public string tenBenh { get; set; }
        public string kqDieuTri { get; set; }
    }

    public class LichSuKT2018
    {
        public string userKT { get; set; }
        public string thoiGianKT { get; set; }
        public string thongBao { get; set; }
        public string maLoi { get; set; }
    }

    public class KQPhienLamViec
    {
        public string maKetQua { get; set; }
        /// <summary>
        /// Stays null until assigned, so check it before reading a token.
        /// </summary>
        public ApiKey APIKey { get; set; }
    }

    public class ApiKey
    {
        public string access_token { get; set; }
        public string id_token { get; set; }
    }

    /// <summary>
    /// Thông tin thẻ gửi lên cổng để tra cứu.
    /// </summary>
    public class ApiTheBHYT2018
    {
        /// <summary>
        /// Arguments are stored as given, with no null or format checks.
        /// </summary>
        public ApiTheBHYT2018(string maThe, string hoTen, string ngaySinh)
        {
            this.maThe = maThe;
            this.hoTen = hoTen;
            this.ngaySinh = ngaySinh;
        }

        public string maThe { get; set; }
        public string hoTen { get; set; }
        public string ngaySinh { get; set; }
    }
}
