namespace InventoryServer
{
    /// <summary>
    /// The bills of a period, for the reports.
    /// </summary>
    public static partial class Handlers
    {
        [Code("query-salebills")]
        static object QuerySaleBills(Req r)
        {
            return r.Json("SELECT * FROM salebill WHERE dt BETWEEN @p0 AND @p1 ORDER BY dt, id", r.Dt("startdt"), r.Dt("stopdt"));
        }

        [Code("query-buybills")]
        static object QueryBuyBills(Req r)
        {
            return r.Json("SELECT * FROM buybill WHERE dt BETWEEN @p0 AND @p1 ORDER BY dt, id", r.Dt("startdt"), r.Dt("stopdt"));
        }

        [Code("query-posbills")]
        static object QueryPosBills(Req r)
        {
            return r.Json("SELECT * FROM posbill WHERE dt BETWEEN @p0 AND @p1 ORDER BY dt, id", r.Dt("startdt"), r.Dt("stopdt"));
        }
    }
}
