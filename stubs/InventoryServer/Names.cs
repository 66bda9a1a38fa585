namespace InventoryServer
{
    /// <summary>
    /// The name lists of NameListForm: insert-KIND, update-KIND, delete-KIND with key and name.
    /// </summary>
    public static partial class Handlers
    {
        /// <summary>
        /// Each kind: its table, its key column, and the SQL that counts what uses an entry
        /// (@p0 is the key, @p1 the name).
        /// </summary>
        static string[] NameKind(Req r)
        {
            switch (r["code"].Substring(r["code"].IndexOf('-') + 1))
            {
                case "goodstype": return new[] { "goodstype", "number", "SELECT COUNT(*) FROM goods WHERE gtnumber = @p0" };
                case "unit": return new[] { "units", "id", "SELECT COUNT(*) FROM goods WHERE unit = @p1" };
                case "customertype": return new[] { "customertype", "id", "SELECT COUNT(*) FROM customer WHERE typeid = @p0" };
                case "suppliertype": return new[] { "suppliertype", "id", "SELECT COUNT(*) FROM supplier WHERE typeid = @p0" };
                case "paytype": return new[] { "paytype", "id", "SELECT COUNT(*) FROM posbill WHERE paytype = @p1" };
            }
            return null;
        }

        [Code("insert-goodstype")]
        [Code("insert-unit")]
        [Code("insert-customertype")]
        [Code("insert-suppliertype")]
        [Code("insert-paytype")]
        static object InsertName(Req r)
        {
            string[] kind = NameKind(r);
            if (r["name"].Length == 0) return "empty";
            if (kind[1] == "number")
            {
                r.Exec("INSERT INTO goodstype (number, name) VALUES ((SELECT IFNULL(MAX(CAST(number AS INTEGER)), 0) + 1 FROM goodstype), @p0)", r["name"]);
            }
            else
            {
                r.Exec("INSERT INTO " + kind[0] + " (name) VALUES (@p0)", r["name"]);
            }
            return "success";
        }

        [Code("update-goodstype")]
        [Code("update-unit")]
        [Code("update-customertype")]
        [Code("update-suppliertype")]
        [Code("update-paytype")]
        static object UpdateName(Req r)
        {
            string[] kind = NameKind(r);
            if (r["name"].Length == 0) return "empty";
            if (kind[0] == "units")
            {
                r.Exec("UPDATE goods SET unit = @p0 WHERE unit = (SELECT name FROM units WHERE id = @p1)", r["name"], r["key"]);
            }
            return r.Exec("UPDATE " + kind[0] + " SET name = @p0 WHERE " + kind[1] + " = @p1", r["name"], r["key"]) == 1 ? "success" : "notfound";
        }

        [Code("delete-goodstype")]
        [Code("delete-unit")]
        [Code("delete-customertype")]
        [Code("delete-suppliertype")]
        [Code("delete-paytype")]
        static object DeleteName(Req r)
        {
            string[] kind = NameKind(r);
            object name = r.Scalar("SELECT name FROM " + kind[0] + " WHERE " + kind[1] + " = @p0", r["key"]);
            if (name == null) return "notfound";
            if (r.Count(kind[2], r["key"], name) > 0) return "used";
            r.Exec("DELETE FROM " + kind[0] + " WHERE " + kind[1] + " = @p0", r["key"]);
            return "success";
        }
    }
}
