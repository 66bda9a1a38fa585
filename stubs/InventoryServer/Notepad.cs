namespace InventoryServer
{
    /// <summary>
    /// 收支项目: the income (in) and expense (out) categories.
    /// </summary>
    public static partial class Handlers
    {
        [Code("insert-in-type")]
        [Code("insert-out-type")]
        static object InsertShouzhiType(Req r)
        {
            if (r["name"].Length == 0) return "";
            r.Exec("INSERT INTO " + ShouzhiTable(r) + " (name, info) VALUES (@p0, @p1)", r["name"], r["info"]);
            return r.LastId();
        }

        [Code("update-in-type")]
        [Code("update-out-type")]
        static object UpdateShouzhiType(Req r)
        {
            return r.Exec("UPDATE " + ShouzhiTable(r) + " SET name = @p0, info = @p1 WHERE id = @p2", r["name"], r["info"], r.Int("id")) == 1 ? "success" : "notfound";
        }

        [Code("delete-in-type")]
        [Code("delete-out-type")]
        static object DeleteShouzhiType(Req r)
        {
            if (r.Count("SELECT COUNT(*) FROM shouzhi WHERE isin = @p0 AND typeid = @p1", r["code"].Contains("-in-") ? 1 : 0, r.Int("id")) > 0) return "used";
            return r.Exec("DELETE FROM " + ShouzhiTable(r) + " WHERE id = @p0", r.Int("id")) == 1 ? "success" : "notfound";
        }

        static string ShouzhiTable(Req r)
        {
            return r["code"].Contains("-in-") ? "intype" : "outtype";
        }
    }
}
