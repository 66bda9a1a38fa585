namespace InventoryServer
{
    /// <summary>
    /// Customers and suppliers: insert-KIND, update-KIND, delete-KIND with number, name, typeid, tel,
    /// address, info. The server numbers new ones C0001, C0002 ... (S0001 ... for suppliers).
    /// </summary>
    public static partial class Handlers
    {
        /// <summary>
        /// The table, and the SQL that counts the bills naming a partner (@p0 is its number).
        /// </summary>
        static string[] PartnerKind(Req r)
        {
            return r["code"].EndsWith("-customer")
                ? new[] { "customer", "SELECT (SELECT COUNT(*) FROM salebill WHERE customernumber = @p0) + (SELECT COUNT(*) FROM moneybill WHERE iscustomer = 1 AND partner = @p0)" }
                : new[] { "supplier", "SELECT (SELECT COUNT(*) FROM buybill WHERE suppliernumber = @p0) + (SELECT COUNT(*) FROM moneybill WHERE iscustomer = 0 AND partner = @p0)" };
        }

        [Code("insert-customer")]
        [Code("insert-supplier")]
        static object InsertPartner(Req r)
        {
            string table = PartnerKind(r)[0];
            if (r["name"].Trim().Length == 0) return "empty";
            long next = r.Count("SELECT IFNULL(MAX(CAST(SUBSTR(number, 2) AS INTEGER)), 0) + 1 FROM " + table);
            r.Exec("INSERT INTO " + table + " (number, name, typeid, tel, address, info) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)",
                table.Substring(0, 1).ToUpper() + next.ToString("0000"), r["name"], r.Int("typeid"), r["tel"], r["address"], r["info"]);
            return "success";
        }

        [Code("update-customer")]
        [Code("update-supplier")]
        static object UpdatePartner(Req r)
        {
            if (r["name"].Trim().Length == 0) return "empty";
            return r.Exec("UPDATE " + PartnerKind(r)[0] + " SET name = @p0, typeid = @p1, tel = @p2, address = @p3, info = @p4 WHERE number = @p5",
                r["name"], r.Int("typeid"), r["tel"], r["address"], r["info"], r["number"]) == 1 ? "success" : "notfound";
        }

        [Code("delete-customer")]
        [Code("delete-supplier")]
        static object DeletePartner(Req r)
        {
            string[] kind = PartnerKind(r);
            if (r.Count(kind[1], r["number"]) > 0) return "used";
            return r.Exec("DELETE FROM " + kind[0] + " WHERE number = @p0", r["number"]) == 1 ? "success" : "notfound";
        }
    }
}
