using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Web;
using Mono.Data.Sqlite;
using Newtonsoft.Json.Linq;

namespace InventoryServer
{
    /// <summary>
    /// One request: its form values, and the account's data file opened on first use.
    /// </summary>
    public class Req : IDisposable
    {
        private readonly Dictionary<string, string> values = new Dictionary<string, string>();
        private SqliteConnection db;

        public Req(string body)
        {
            foreach (string pair in body.Split('&'))
            {
                int eq = pair.IndexOf('=');
                if (eq > 0)
                {
                    values[pair.Substring(0, eq)] = HttpUtility.UrlDecode(pair.Substring(eq + 1), Encoding.UTF8);
                }
            }
        }

        /// <summary>
        /// A form value, "" when it was not sent.
        /// </summary>
        public string this[string name]
        {
            get { string v; return values.TryGetValue(name, out v) ? v : ""; }
        }

        public float Float(string name)
        {
            return float.Parse(this[name], CultureInfo.InvariantCulture);
        }

        public int Int(string name)
        {
            return int.Parse(this[name]);
        }

        public static string AccountFile(string phone)
        {
            return Path.Combine(Server.DataDir, phone + ".db");
        }

        public static SqliteConnection Open(string file)
        {
            SqliteConnection conn = new SqliteConnection("Data Source=" + file);
            conn.Open();
            return conn;
        }

        /// <summary>
        /// The data file of the account named by "phone".
        /// </summary>
        public SqliteConnection Db
        {
            get
            {
                if (db == null)
                {
                    string file = AccountFile(this["phone"]);
                    if (!File.Exists(file)) throw new InvalidOperationException("no account " + this["phone"]);
                    db = Open(file);
                }
                return db;
            }
        }

        public static SqliteCommand Command(SqliteConnection conn, string sql, object[] args)
        {
            SqliteCommand cmd = new SqliteCommand(sql, conn);
            for (int i = 0; i < args.Length; i++)
            {
                cmd.Parameters.AddWithValue("@p" + i, args[i]);
            }
            return cmd;
        }

        /// <summary>
        /// Runs SQL whose values are @p0, @p1 ...; returns the rows changed.
        /// </summary>
        public int Exec(string sql, params object[] args)
        {
            using (SqliteCommand cmd = Command(Db, sql, args)) return cmd.ExecuteNonQuery();
        }

        public object Scalar(string sql, params object[] args)
        {
            using (SqliteCommand cmd = Command(Db, sql, args)) return cmd.ExecuteScalar();
        }

        public long Count(string sql, params object[] args)
        {
            return Convert.ToInt64(Scalar(sql, args));
        }

        /// <summary>
        /// The id of the row just inserted, as the reply to an insert.
        /// </summary>
        public string LastId()
        {
            return Scalar("SELECT last_insert_rowid()").ToString();
        }

        /// <summary>
        /// The rows as a JSON array of objects named by column.
        /// </summary>
        public JArray Rows(string sql, params object[] args)
        {
            JArray rows = new JArray();
            using (SqliteCommand cmd = Command(Db, sql, args))
            using (SqliteDataReader reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    JObject row = new JObject();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        row[reader.GetName(i)] = reader.IsDBNull(i) ? null : JToken.FromObject(reader.GetValue(i));
                    }
                    rows.Add(row);
                }
            }
            return rows;
        }

        public string Json(string sql, params object[] args)
        {
            return Rows(sql, args).ToString(Newtonsoft.Json.Formatting.None);
        }

        /// <summary>
        /// A date string as the client sends it ("2024-4-1 0:0:0" too), as stored: yyyy-MM-dd HH:mm:ss.
        /// </summary>
        public string Dt(string name)
        {
            return DateTime.Parse(this[name], CultureInfo.InvariantCulture).ToString("yyyy-MM-dd HH:mm:ss");
        }

        public static string Now()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        public void Dispose()
        {
            if (db != null) db.Dispose();
        }
    }
}
