using System.IO;
using System.Web;
using System.Text;
using Mono.Data.Sqlite;
using Newtonsoft.Json.Linq;

namespace InventoryServer
{
    /// <summary>
    /// Sign-in and billing: a plain stand-in. Accounts live in accounts.db; every login answers
    /// leftdays 0, so the client's expiry check always sends it to renewal, and renewal is never paid.
    /// </summary>
    public static partial class Handlers
    {
        static SqliteConnection Accounts()
        {
            SqliteConnection conn = Req.Open(Path.Combine(Server.DataDir, "accounts.db"));
            using (SqliteCommand cmd = Req.Command(conn, "CREATE TABLE IF NOT EXISTS account (phone TEXT PRIMARY KEY, password TEXT NOT NULL)", new object[0]))
            {
                cmd.ExecuteNonQuery();
            }
            return conn;
        }

        static object AccountScalar(string sql, params object[] args)
        {
            using (SqliteConnection conn = Accounts())
            using (SqliteCommand cmd = Req.Command(conn, sql, args))
            {
                return cmd.ExecuteScalar();
            }
        }

        static string Encoded(JObject reply)
        {
            return HttpUtility.UrlEncode(reply.ToString(Newtonsoft.Json.Formatting.None), Encoding.UTF8);
        }

        static JObject Help()
        {
            return new JObject(new JProperty("tel", "010-5550123"), new JProperty("mainpage", "http://www.updates.example/"),
                new JProperty("taobaourl", "http://shop.updates.example/"), new JProperty("bluetoothprinturl", "http://www.updates.example/print.htm"),
                new JProperty("qqhao", "800012345"), new JProperty("weixinhao", "yuntong-help"),
                new JProperty("seevideourl", "http://www.updates.example/video.htm"));
        }

        [Code("tryconnection")]
        static object TryConnection(Req r)
        {
            return Encoded(new JObject(new JProperty("state", "connected"), new JProperty("type", 0), new JProperty("version", ""),
                new JProperty("apkurl", ""), new JProperty("info", "")));
        }

        [Code("register")]
        static object Register(Req r)
        {
            if (r["phone"].Length == 0 || r["password"].Length == 0) return "empty";
            if (StaffNumberTaken(r["phone"])) return "exists";
            using (SqliteConnection conn = Req.Open(Req.AccountFile(r["phone"])))
            using (SqliteCommand cmd = Req.Command(conn, File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(Server).Assembly.Location), "schema.sql")), new object[0]))
            {
                cmd.ExecuteNonQuery();
            }
            AccountScalar("INSERT INTO account (phone, password) VALUES (@p0, @p1)", r["phone"], r["password"]);
            if (r["company"].Length > 0)
            {
                r.Exec("INSERT INTO settings (name, value) VALUES ('corpname', @p0)", r["company"]);
            }
            return "success";
        }

        [Code("checkpermission")]
        static object CheckPermission(Req r)
        {
            object password = AccountScalar("SELECT password FROM account WHERE phone = @p0", r["phone"]);
            JObject reply = new JObject(new JProperty("leftdays", 0), new JProperty("isonemachine", 0), new JProperty("oem", ""),
                new JProperty("help", Help()));
            if (password != null)
            {
                if ((string)password != r["password"]) return Encoded(new JObject(new JProperty("state", "error"), new JProperty("errorstring", "password")));
                reply["state"] = "success";
                return Encoded(reply);
            }
            // A staff number: look for it in every account's staff.
            foreach (string file in Directory.GetFiles(Server.DataDir, "*.db"))
            {
                if (Path.GetFileName(file) == "accounts.db") continue;
                using (SqliteConnection conn = Req.Open(file))
                using (SqliteCommand cmd = Req.Command(conn, "SELECT name, password, state, isoperator, power FROM worker WHERE number = @p0", new object[] { r["phone"] }))
                using (SqliteDataReader row = cmd.ExecuteReader())
                {
                    if (!row.Read()) continue;
                    string error = row.GetString(1) != r["password"] ? "password" : row.GetInt32(3) == 0 ? "isoperator" : row.GetInt32(2) == 0 ? "state" : null;
                    if (error != null) return Encoded(new JObject(new JProperty("state", "error"), new JProperty("errorstring", error)));
                    reply["state"] = "staffsuccess";
                    reply["parent"] = Path.GetFileNameWithoutExtension(file);
                    reply["staffname"] = row.GetString(0);
                    reply["power"] = row.GetString(4);
                    return Encoded(reply);
                }
            }
            return Encoded(new JObject(new JProperty("state", "error"), new JProperty("errorstring", "zhanghao")));
        }

        [Code("loginquit")]
        [Code("loginout")]
        static object LoginQuit(Req r)
        {
            return "success";
        }

        /// <summary>
        /// The billing stand-in: a renewal is never paid.
        /// </summary>
        [Code("renew-pay")]
        static object RenewPay(Req r)
        {
            return "unpaid";
        }

        [Code("download-db")]
        static object DownloadDb(Req r)
        {
            string file = Req.AccountFile(r["phone"]);
            return File.Exists(file) ? File.ReadAllBytes(file) : (object)"zhanghao";
        }
    }
}
