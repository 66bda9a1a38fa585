namespace InventoryServer
{
    /// <summary>
    /// Receipts from customers and payments to suppliers (moneybill), what each partner owes, and
    /// the daily income and expense entries (shouzhi). Each saved or deleted entry moves its account.
    /// </summary>
    public static partial class Handlers
    {
        /// <summary>
        /// iscustomer 1: each customer with what it owes; 0: each supplier with what it is owed.
        /// </summary>
        [Code("query-owed")]
        static object QueryOwed(Req r)
        {
            int customer = r.Int("iscustomer");
            string bill = customer == 1 ? "salebill" : "buybill";
            string partner = customer == 1 ? "customer" : "supplier";
            return r.Json("SELECT p.number, p.name, p.tel, IFNULL((SELECT SUM(CASE isback WHEN 0 THEN money - paymoney ELSE paymoney - money END) FROM "
                + bill + " WHERE " + partner + "number = p.number), 0) - IFNULL((SELECT SUM(money) FROM moneybill WHERE iscustomer = @p0 AND partner = p.number), 0) AS owed FROM "
                + partner + " p ORDER BY p.number", customer);
        }

        [Code("insert-moneybill")]
        static object InsertMoneyBill(Req r)
        {
            int customer = r.Int("iscustomer");
            float money = r.Float("money");
            if (money <= 0 || r.Count("SELECT COUNT(*) FROM " + (customer == 1 ? "customer" : "supplier") + " WHERE number = @p0", r["partner"]) == 0) return "invalid";
            r.Exec("INSERT INTO moneybill (iscustomer, partner, money, accountid, businessman, dt, info) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)",
                customer, r["partner"], money, r.Int("accountid"), r["businessman"], r.Dt("dt"), r["info"]);
            MoveMoney(r, r.Int("accountid"), customer == 1 ? money : -money);
            return "success";
        }

        /// <summary>
        /// The entries of a period, each with its category's name.
        /// </summary>
        [Code("query-shouzhi")]
        static object QueryShouzhi(Req r)
        {
            return r.Json("SELECT s.*, (SELECT name FROM intype WHERE id = s.typeid AND s.isin = 1 UNION ALL SELECT name FROM outtype WHERE id = s.typeid AND s.isin = 0) AS typename"
                + " FROM shouzhi s WHERE dt BETWEEN @p0 AND @p1 ORDER BY dt, id", r.Dt("startdt"), r.Dt("stopdt"));
        }

        [Code("insert-shouzhi")]
        static object InsertShouzhi(Req r)
        {
            int isin = r.Int("isin");
            float money = r.Float("money");
            if (money <= 0 || r.Count("SELECT COUNT(*) FROM " + (isin == 1 ? "intype" : "outtype") + " WHERE id = @p0", r.Int("typeid")) == 0) return "invalid";
            r.Exec("INSERT INTO shouzhi (isin, typeid, money, accountid, businessman, dt, info) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)",
                isin, r.Int("typeid"), money, r.Int("accountid"), r["businessman"], Req.Now(), r["info"]);
            MoveMoney(r, r.Int("accountid"), isin == 1 ? money : -money);
            return "success";
        }

        [Code("delete-shouzhi")]
        static object DeleteShouzhi(Req r)
        {
            var rows = r.Rows("SELECT isin, money, accountid FROM shouzhi WHERE id = @p0", r.Int("id"));
            if (rows.Count == 0) return "notfound";
            float money = (float)rows[0]["money"];
            MoveMoney(r, (int)rows[0]["accountid"], (int)rows[0]["isin"] == 1 ? -money : money);
            r.Exec("DELETE FROM shouzhi WHERE id = @p0", r.Int("id"));
            return "success";
        }
    }
}
