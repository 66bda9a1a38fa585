namespace InventoryServer
{
    /// <summary>
    /// The bill lists: the bills of a period by kind, and deleting a sale or buy bill.
    /// </summary>
    public static partial class Handlers
    {
        static string BillTable(string kind)
        {
            switch (kind)
            {
                case "sale": return "salebill";
                case "buy": return "buybill";
                case "pandian": return "pandianbill";
            }
            return null;
        }

        /// <summary>
        /// kind sale, buy (with isback 0 or 1) or pandian; startdt, stopdt.
        /// </summary>
        [Code("query-bills")]
        static object QueryBills(Req r)
        {
            string table = BillTable(r["kind"]);
            if (table == null) return "unknown kind";
            string isback = table == "pandianbill" ? "" : " AND isback = @p2";
            return r.Json("SELECT * FROM " + table + " WHERE dt BETWEEN @p0 AND @p1" + isback + " ORDER BY dt, id",
                r.Dt("startdt"), r.Dt("stopdt"), r["isback"]);
        }

        /// <summary>
        /// Deletes the bill "id" and undoes what it moved: its stock and its paid money.
        /// </summary>
        [Code("delete-salebill")]
        [Code("delete-buybill")]
        static object DeleteBill(Req r)
        {
            string table = r["code"].Substring("delete-".Length);
            var bills = r.Rows("SELECT goodslist, isback, paymoney, accountid FROM " + table + " WHERE id = @p0", r["id"]);
            if (bills.Count == 0) return "notfound";
            var bill = bills[0];
            // The stock the bill moved: buy and sale return +1, sale and buy return -1; its money moved the other way.
            int sign = (table == "buybill" ? 1 : -1) * ((long)bill["isback"] == 1 ? -1 : 1);
            MoveStock(r, (string)bill["goodslist"], -sign);
            MoveMoney(r, (int)(long)bill["accountid"], sign * (float)bill["paymoney"]);
            r.Exec("DELETE FROM " + table + " WHERE id = @p0", r["id"]);
            return "success";
        }
    }
}
