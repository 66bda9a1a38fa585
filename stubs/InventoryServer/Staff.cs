using System;
using System.IO;
using System.Linq;

namespace InventoryServer
{
    /// <summary>
    /// Staff (worker), members and settle accounts: insert-KIND, update-KIND and delete-KIND with
    /// key (number, or the account's id), and query-members.
    /// </summary>
    public static partial class Handlers
    {
        /// <summary>
        /// Each kind: its table, its key column, then the columns a request sets.
        /// </summary>
        static string[] RecordKind(Req r)
        {
            switch (r["code"].Substring(r["code"].IndexOf('-') + 1))
            {
                case "worker": return new[] { "worker", "number", "name", "tel", "password", "state", "isoperator", "power" };
                case "member": return new[] { "member", "number", "name", "tel", "rebate", "info" };
                case "settleaccount": return new[] { "settleaccount", "id", "name", "startmoney", "info" };
            }
            return null;
        }

        static object RecordValue(Req r, string column)
        {
            switch (column)
            {
                case "state": case "isoperator": return r.Int(column);
                case "rebate": case "startmoney": return r.Float(column);
            }
            return r[column];
        }

        /// <summary>
        /// Whether a staff number is already an account or a staff number of any account (a login
        /// looks it up in all of them).
        /// </summary>
        static bool StaffNumberTaken(string number)
        {
            if (AccountScalar("SELECT COUNT(*) FROM account WHERE phone = @p0", number).ToString() != "0") return true;
            foreach (string file in Directory.GetFiles(Server.DataDir, "*.db"))
            {
                if (Path.GetFileName(file) == "accounts.db") continue;
                using (var conn = Req.Open(file))
                using (var cmd = Req.Command(conn, "SELECT COUNT(*) FROM worker WHERE number = @p0", new object[] { number }))
                {
                    if (Convert.ToInt64(cmd.ExecuteScalar()) > 0) return true;
                }
            }
            return false;
        }

        [Code("insert-worker")]
        [Code("insert-member")]
        [Code("insert-settleaccount")]
        static object InsertRecord(Req r)
        {
            string[] kind = RecordKind(r);
            bool numbered = kind[1] == "number";
            if (r["name"].Length == 0 || numbered && r["number"].Length == 0) return "empty";
            if (kind[0] == "worker" ? StaffNumberTaken(r["number"]) : numbered && r.Count("SELECT COUNT(*) FROM member WHERE number = @p0", r["number"]) > 0) return "exists";
            string[] columns = (numbered ? new[] { "number" } : new string[0]).Concat(kind.Skip(2)).ToArray();
            r.Exec("INSERT INTO " + kind[0] + " (" + string.Join(", ", columns) + ") VALUES (" + string.Join(", ", columns.Select((c, i) => "@p" + i)) + ")",
                columns.Select(c => RecordValue(r, c)).ToArray());
            if (kind[0] == "settleaccount") r.Exec("UPDATE settleaccount SET money = startmoney WHERE id = last_insert_rowid()");
            return "success";
        }

        /// <summary>
        /// A settle account's new opening balance moves its balance by the difference.
        /// </summary>
        [Code("update-worker")]
        [Code("update-member")]
        [Code("update-settleaccount")]
        static object UpdateRecord(Req r)
        {
            string[] kind = RecordKind(r);
            if (r["name"].Length == 0) return "empty";
            string[] columns = kind.Skip(2).ToArray();
            string set = string.Join(", ", columns.Select((c, i) => c + " = @p" + i));
            if (kind[0] == "settleaccount") set = "money = money + @p1 - startmoney, " + set;
            return r.Exec("UPDATE " + kind[0] + " SET " + set + " WHERE " + kind[1] + " = @p" + columns.Length,
                columns.Select(c => RecordValue(r, c)).Concat(new object[] { r["key"] }).ToArray()) == 1 ? "success" : "notfound";
        }

        [Code("delete-worker")]
        [Code("delete-member")]
        [Code("delete-settleaccount")]
        static object DeleteRecord(Req r)
        {
            string[] kind = RecordKind(r);
            if (kind[0] == "settleaccount" && r.Count("SELECT (SELECT COUNT(*) FROM salebill WHERE accountid = @p0) + (SELECT COUNT(*) FROM buybill WHERE accountid = @p0)"
                + " + (SELECT COUNT(*) FROM moneybill WHERE accountid = @p0) + (SELECT COUNT(*) FROM shouzhi WHERE accountid = @p0)", r["key"]) > 0) return "used";
            return r.Exec("DELETE FROM " + kind[0] + " WHERE " + kind[1] + " = @p0", r["key"]) == 1 ? "success" : "notfound";
        }

        /// <summary>
        /// The members whose card number, name or phone holds key (all when key is empty).
        /// </summary>
        [Code("query-members")]
        static object QueryMembers(Req r)
        {
            return r.Json("SELECT * FROM member WHERE number LIKE @p0 OR name LIKE @p0 OR tel LIKE @p0 ORDER BY number", "%" + r["key"] + "%");
        }
    }
}
