using System;
using System.IO;
using System.Text;

namespace LoadConfig
{
    /// <summary>
    /// Đọc/ghi các dòng của config.sys. Mỗi giá trị được lưu dạng Base64 để mật khẩu không nằm
    /// ở dạng chữ thường trong file; dòng 1..4 là máy chủ, tài khoản, mật khẩu, CSDL 4750.
    /// </summary>
    public class Load_Config
    {
        public string Save_config(string gia_tri, string dong)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(gia_tri ?? ""));
        }

        /// <summary>
        /// Trả lại giá trị ở dòng thứ "dong" (tính từ 1) của file; "" khi thiếu file hoặc thiếu dòng.
        /// </summary>
        public string Load_config(string file, string dong)
        {
            try
            {
                string[] cac_dong = File.ReadAllLines(file);
                return Encoding.UTF8.GetString(Convert.FromBase64String(cac_dong[int.Parse(dong) - 1]));
            }
            catch
            {
                return "";
            }
        }
    }
}
