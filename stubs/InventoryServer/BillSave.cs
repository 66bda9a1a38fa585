using System;
using System.Globalization;
using Newtonsoft.Json.Linq;

namespace InventoryServer
{
    /// <summary>
    /// Saving the bills of BillForm and PandianForm.
    /// </summary>
    public static partial class Handlers
    {
        /// <summary>
        /// The goods list, or null when it is empty or names goods that are not there.
        /// </summary>
        static JArray BillLines(Req r)
        {
            JArray lines = JArray.Parse(r["goodslist"]);
            foreach (JToken line in lines)
            {
                if (r.Count("SELECT COUNT(*) FROM goods WHERE number = @p0", (string)line["number"]) == 0) return null;
            }
            return lines.Count == 0 ? null : lines;
        }

        /// <summary>
        /// A number sent by the client, without the noise of its float.
        /// </summary>
        static double Num(Req r, string name)
        {
            return Math.Round(double.Parse(r[name], CultureInfo.InvariantCulture), 4);
        }

        /// <summary>
        /// A sale or buy bill (isback 1: its return) with partner, businessman, dt, goodslist,
        /// rebate, youhui, paymoney, accountid, info. Moves stock and the account's money; answers the id.
        /// </summary>
        [Code("save-salebill")]
        [Code("save-buybill")]
        static object SaveBill(Req r)
        {
            bool sale = r["code"] == "save-salebill";
            string partner = sale ? "customer" : "supplier";
            JArray lines = BillLines(r);
            if (lines == null) return "empty";
            if (r.Count("SELECT COUNT(*) FROM " + partner + " WHERE number = @p0", r[partner + "number"]) == 0) return "nopartner";
            double goodsmoney = 0;
            foreach (JToken line in lines)
            {
                goodsmoney += (double)line["count"] * (double)line["price"];
            }
            goodsmoney = Math.Round(goodsmoney, 4);
            int isback = r.Int("isback");
            double money = Math.Round(goodsmoney * Num(r, "rebate") / 100 - Num(r, "youhui"), 4);
            int sign = (sale ? 1 : -1) * (isback == 1 ? -1 : 1);
            r.Exec("BEGIN");
            r.Exec("INSERT INTO " + (sale ? "salebill" : "buybill") + " (isback, " + partner + "number, businessman, dt, goodslist, goodsmoney,"
                + " rebate, youhui, money, paymoney, accountid, info) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11)",
                isback, r[partner + "number"], r["businessman"], r.Dt("dt"), r["goodslist"], goodsmoney, Num(r, "rebate"),
                Num(r, "youhui"), money, Num(r, "paymoney"), r.Int("accountid"), r["info"]);
            string id = r.LastId();
            MoveStock(r, r["goodslist"], -sign);
            MoveMoney(r, r.Int("accountid"), sign * r.Float("paymoney"));
            r.Exec("COMMIT");
            return id;
        }

        /// <summary>
        /// A stock count: each goods' stock becomes the line's count; the bill keeps the stock
        /// before as the line's price. Answers the id.
        /// </summary>
        [Code("save-pandian")]
        static object SavePandian(Req r)
        {
            JArray lines = BillLines(r);
            if (lines == null) return "empty";
            r.Exec("BEGIN");
            foreach (JToken line in lines)
            {
                line["price"] = System.Convert.ToSingle(r.Scalar("SELECT stock FROM goods WHERE number = @p0", (string)line["number"]));
                r.Exec("UPDATE goods SET stock = @p0 WHERE number = @p1", (float)line["count"], (string)line["number"]);
            }
            r.Exec("INSERT INTO pandianbill (businessman, dt, goodslist, info) VALUES (@p0, @p1, @p2, @p3)",
                r["businessman"], Req.Now(), lines.ToString(Newtonsoft.Json.Formatting.None), r["info"]);
            string id = r.LastId();
            r.Exec("COMMIT");
            return id;
        }
    }
}
