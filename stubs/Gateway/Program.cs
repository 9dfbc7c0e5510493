// Stand-in for the social-insurance gateway (egw), a government service that cannot be had here:
// an HTTP server on 127.0.0.1 that answers api/token/take and api/egw/KQNhanLichSuKCB2019 from
// the accounts and cards of the JSON file it is given (see gateway.json and the README). Usage:
//   mono Gateway.exe PORT DATA.json
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Gateway
{
    static class Program
    {
        static JObject data;
        static readonly JArray tokens = new JArray();

        static void Main(string[] args)
        {
            data = JObject.Parse(File.ReadAllText(args[1]));
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
            listener.Start();
            Console.WriteLine("Gateway stand-in on http://127.0.0.1:" + args[0] + "/, data " + args[1]);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    Answer(context);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                    context.Response.StatusCode = 500;
                }
                context.Response.Close();
            }
        }

        static void Answer(HttpListenerContext context)
        {
            string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
            string path = context.Request.Url.AbsolutePath;
            if (path.EndsWith("/api/token/take"))
            {
                JObject form = Fields(body);
                JToken account = data["accounts"].FirstOrDefault(a => (string)a["username"] == (string)form["username"] && Md5((string)a["password"]) == (string)form["password"]);
                if (account == null)
                {
                    context.Response.StatusCode = 401;
                    return;
                }
                JObject key = new JObject { ["access_token"] = Guid.NewGuid().ToString("N"), ["id_token"] = Guid.NewGuid().ToString("N"), ["token_type"] = "bearer", ["username"] = account["username"] };
                tokens.Add(key["access_token"]);
                Send(context, new JObject { ["maKetQua"] = "200", ["APIKey"] = key });
            }
            else if (path.EndsWith("/api/egw/KQNhanLichSuKCB2019"))
            {
                JObject query = Fields(context.Request.Url.Query.TrimStart('?'));
                if (!tokens.Any(t => (string)t == (string)query["token"]))
                {
                    context.Response.StatusCode = 401;
                    return;
                }
                Send(context, Check(JObject.Parse(body), (string)query["username"]));
            }
            else
            {
                context.Response.StatusCode = 404;
            }
        }

        /// <summary>Looks the card up: 000 valid, 010 expired, 050 no such card, 060 wrong name, 070 wrong birth date.</summary>
        static JObject Check(JObject the, string user)
        {
            JObject card = (JObject)data["cards"].FirstOrDefault(c => (string)c["maThe"] == (string)the["maThe"]);
            JObject answer = new JObject();
            string ngaySinh = (string)the["ngaySinh"] ?? "";
            if (card == null)
            {
                answer["maKetQua"] = "050";
                answer["ghiChu"] = "Mã thẻ không đúng!";
                return answer;
            }
            if (((string)card["hoTen"]).ToUpper() != ((string)the["hoTen"] ?? "").ToUpper())
            {
                answer["maKetQua"] = "060";
                answer["ghiChu"] = "Họ tên không đúng!";
            }
            else if ((string)card["ngaySinh"] != ngaySinh && !((string)card["ngaySinh"]).EndsWith("/" + ngaySinh))
            {
                answer["maKetQua"] = "070";
                answer["ghiChu"] = "Ngày sinh không đúng!";
            }
            else
            {
                bool expired = DateTime.ParseExact((string)card["gtTheDen"], "dd/MM/yyyy", null) < DateTime.Today;
                answer["maKetQua"] = expired ? "010" : "000";
                answer["ghiChu"] = (expired ? "Thẻ hết giá trị sử dụng!" : "Thẻ còn giá trị sử dụng!") + " Họ tên: " + card["hoTen"] + ", Ngày sinh: " + card["ngaySinh"]
                    + ", Giới tính : " + card["gioiTinh"] + "! (ĐC: " + card["diaChi"] + "; Nơi KCBBĐ: " + card["maDKBD"] + "; Hạn thẻ: " + card["gtTheTu"] + " - " + card["gtTheDen"] + ")";
                foreach (string field in new[] { "maThe", "hoTen", "ngaySinh", "gioiTinh", "maDKBD", "gtTheTu", "gtTheDen", "maSoBHXH", "ngayDu5Nam", "dsLichSuKCB2018" })
                {
                    answer[field] = card[field];
                }
            }
            if (card["dsLichSuKT2018"] == null)
            {
                card["dsLichSuKT2018"] = new JArray();
            }
            ((JArray)card["dsLichSuKT2018"]).Add(new JObject { ["userKT"] = user, ["thoiGianKT"] = DateTime.Now.ToString("yyyyMMddHHmm"), ["thongBao"] = answer["ghiChu"], ["maLoi"] = answer["maKetQua"] });
            answer["dsLichSuKT2018"] = card["dsLichSuKT2018"];
            return answer;
        }

        static JObject Fields(string text)
        {
            JObject fields = new JObject();
            foreach (string pair in text.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] kv = pair.Split(new[] { '=' }, 2);
                fields[Uri.UnescapeDataString(kv[0].Replace('+', ' '))] = kv.Length > 1 ? Uri.UnescapeDataString(kv[1].Replace('+', ' ')) : "";
            }
            return fields;
        }

        static string Md5(string password)
        {
            using (MD5 md5 = MD5.Create())
            {
                return string.Concat(md5.ComputeHash(Encoding.ASCII.GetBytes(password)).Select(b => b.ToString("X2")));
            }
        }

        static void Send(HttpListenerContext context, JObject answer)
        {
            byte[] json = new UTF8Encoding(false).GetBytes(answer.ToString(Formatting.None));
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.ContentLength64 = json.Length;
            context.Response.OutputStream.Write(json, 0, json.Length);
        }
    }
}
