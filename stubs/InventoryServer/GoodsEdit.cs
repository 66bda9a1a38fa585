using System.Collections.Generic;

namespace InventoryServer
{
    /// <summary>
    /// The goods add and edit forms: insert-goods answers the new goods number (a zero-padded
    /// sequence), update-goods saves every field but the stock.
    /// </summary>
    public static partial class Handlers
    {
        /// <summary>
        /// The goods fields as @p0..@p10 in the order of GOODS_SET, then the extra values.
        /// </summary>
        static object[] GoodsValues(Req r, params object[] more)
        {
            List<object> values = new List<object> { r["barcode"], r["name"].Trim(), r["helpcode"], r["format"], r["unit"], r["gtnumber"],
                r.Float("retailprice"), r.Float("tradeprice"), r.Float("buying_price"), r.Float("cost_price"), r.Int("state") };
            values.AddRange(more);
            return values.ToArray();
        }

        const string GOODS_SET = "barcode = @p0, name = @p1, helpcode = @p2, format = @p3, unit = @p4, gtnumber = @p5, retailprice = @p6,"
            + " tradeprice = @p7, buying_price = @p8, cost_price = @p9, state = @p10";

        [Code("insert-goods")]
        static object InsertGoods(Req r)
        {
            if (r["name"].Trim().Length == 0) return "empty";
            string number = r.Scalar("SELECT printf('%06d', IFNULL(MAX(CAST(number AS INTEGER)), 0) + 1) FROM goods").ToString();
            object[] values = GoodsValues(r, r.Float("stock"), number);
            r.Exec("INSERT INTO goods (number, name) VALUES (@p0, '')", number);
            r.Exec("UPDATE goods SET " + GOODS_SET + ", stock = @p11 WHERE number = @p12", values);
            return number;
        }

        [Code("update-goods")]
        static object SaveGoods(Req r)
        {
            if (r["name"].Trim().Length == 0) return "empty";
            return r.Exec("UPDATE goods SET " + GOODS_SET + " WHERE number = @p11", GoodsValues(r, r["number"])) == 1 ? "success" : "notfound";
        }
    }
}
