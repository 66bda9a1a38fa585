namespace InventoryServer
{
    /// <summary>
    /// The requests of 商品管理.
    /// </summary>
    public static partial class Handlers
    {
        /// <summary>
        /// Whether any bill's goods list names the goods.
        /// </summary>
        static bool GoodsInBills(Req r, string number)
        {
            string like = "%\"number\":\"" + number.Replace("%", "").Replace("_", "") + "\"%";
            return r.Count("SELECT (SELECT COUNT(*) FROM salebill WHERE goodslist LIKE @p0) + (SELECT COUNT(*) FROM buybill WHERE goodslist LIKE @p0)"
                + " + (SELECT COUNT(*) FROM pandianbill WHERE goodslist LIKE @p0) + (SELECT COUNT(*) FROM posbill WHERE goodslist LIKE @p0)", like) > 0;
        }

        [Code("delete-goods")]
        static object DeleteGoods(Req r)
        {
            if (GoodsInBills(r, r["number"])) return "used";
            return r.Exec("DELETE FROM goods WHERE number = @p0", r["number"]) == 1 ? "success" : "notfound";
        }

        static string UpdateGoods(Req r, string column, object value)
        {
            return r.Exec("UPDATE goods SET " + column + " = @p0 WHERE number = @p1", value, r["number"]) == 1 ? "success" : "notfound";
        }

        [Code("update-goods-retailprice")]
        static object UpdateRetailPrice(Req r) { return UpdateGoods(r, "retailprice", r.Float("retailprice")); }

        [Code("update-goods-tradeprice")]
        static object UpdateTradePrice(Req r) { return UpdateGoods(r, "tradeprice", r.Float("tradeprice")); }

        [Code("update-goods-buyingprice")]
        static object UpdateBuyingPrice(Req r) { return UpdateGoods(r, "buying_price", r.Float("buyingprice")); }

        [Code("update-goods-costprice")]
        static object UpdateCostPrice(Req r) { return UpdateGoods(r, "cost_price", r.Float("costprice")); }

        [Code("update-goods-state")]
        static object UpdateState(Req r) { return UpdateGoods(r, "state", r.Int("state")); }
    }
}
