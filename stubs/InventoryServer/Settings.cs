namespace InventoryServer
{
    /// <summary>
    /// Password recovery and change (accounts.db), and the company's base information (settings rows).
    /// </summary>
    public static partial class Handlers
    {
        [Code("foundpassword")]
        static object FoundPassword(Req r)
        {
            if (r["password"].Length == 0) return "empty";
            if (AccountScalar("SELECT COUNT(*) FROM account WHERE phone = @p0", r["phone"]).ToString() == "0") return "zhanghao";
            AccountScalar("UPDATE account SET password = @p1 WHERE phone = @p0", r["phone"], r["password"]);
            return "success";
        }

        [Code("changepassword")]
        static object ChangePassword(Req r)
        {
            if (r["password"].Length == 0) return "empty";
            if (AccountScalar("SELECT COUNT(*) FROM account WHERE phone = @p0 AND password = @p1", r["phone"], r["oldpassword"]).ToString() == "0") return "oldpassword";
            AccountScalar("UPDATE account SET password = @p1 WHERE phone = @p0", r["phone"], r["password"]);
            return "success";
        }

        [Code("systemset")]
        static object SystemSet(Req r)
        {
            if (r["corpname"].Length == 0) return "empty";
            foreach (string name in new[] { "corpname", "corptel", "corpaddress" })
            {
                r.Exec("INSERT OR REPLACE INTO settings (name, value) VALUES (@p0, @p1)", name, r[name]);
            }
            return "success";
        }
    }
}
