using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace InventoryServer
{
    /// <summary>
    /// The business overview, profit and money flow reports of a period.
    /// </summary>
    public static partial class Handlers
    {
        /// <summary>
        /// Every bill and money entry: kind, bill money, the sale lines (for their cost), and flow,
        /// the money it moved into (+) or out of (−) settle account accountid.
        /// </summary>
        const string Moves =
            "SELECT dt, CASE isback WHEN 0 THEN 'sale' ELSE 'saleback' END AS kind, money, goodslist, accountid," +
            " CASE isback WHEN 0 THEN paymoney ELSE -paymoney END AS flow FROM salebill" +
            " UNION ALL SELECT dt, CASE isback WHEN 0 THEN 'buy' ELSE 'buyback' END, money, '', accountid," +
            " CASE isback WHEN 0 THEN -paymoney ELSE paymoney END FROM buybill" +
            " UNION ALL SELECT dt, CASE iscustomer WHEN 1 THEN 'received' ELSE 'paid' END, money, '', accountid," +
            " CASE iscustomer WHEN 1 THEN money ELSE -money END FROM moneybill" +
            " UNION ALL SELECT dt, CASE isin WHEN 1 THEN 'income' ELSE 'expense' END, money, '', accountid," +
            " CASE isin WHEN 1 THEN money ELSE -money END FROM shouzhi";

        /// <summary>
        /// The period's figures per day ("days") and in all ("total"): sale, saleback, salecost,
        /// salebackcost, buy, buyback, received, paid, income, expense (missing = 0); the total also
        /// holds today's stockvalue, receivable and payable.
        /// </summary>
        [Code("report-days")]
        static object ReportDays(Req r)
        {
            SortedDictionary<string, JObject> days = new SortedDictionary<string, JObject>();
            JObject total = new JObject();
            foreach (JToken m in r.Rows("SELECT * FROM (" + Moves + ") WHERE dt BETWEEN @p0 AND @p1", r.Dt("startdt"), r.Dt("stopdt")))
            {
                string day = ((string)m["dt"]).Substring(0, 10);
                if (!days.ContainsKey(day)) days[day] = new JObject(new JProperty("day", day));
                string kind = (string)m["kind"], goodslist = (string)m["goodslist"];
                double cost = 0;
                if (goodslist.Length > 0)
                {
                    foreach (JToken line in JArray.Parse(goodslist)) cost += (double)line["count"] * (double)line["cost"];
                }
                foreach (JObject o in new[] { days[day], total })
                {
                    o[kind] = ((double?)o[kind] ?? 0) + (double)m["money"];
                    if (goodslist.Length > 0) o[kind + "cost"] = ((double?)o[kind + "cost"] ?? 0) + cost;
                }
            }
            total["stockvalue"] = Convert.ToDouble(r.Scalar("SELECT COALESCE(SUM(stock * cost_price), 0) FROM goods"));
            total["receivable"] = Owed(r, "salebill", 1);
            total["payable"] = Owed(r, "buybill", 0);
            return new JObject(new JProperty("days", new JArray(days.Values)), new JProperty("total", total)).ToString(Formatting.None);
        }

        /// <summary>
        /// What all customers owe (salebill, receipts) or all suppliers are owed (buybill, payments).
        /// </summary>
        static double Owed(Req r, string billtable, int iscustomer)
        {
            return Convert.ToDouble(r.Scalar("SELECT (SELECT COALESCE(SUM(CASE isback WHEN 0 THEN money - paymoney ELSE paymoney - money END), 0) FROM "
                + billtable + ") - (SELECT COALESCE(SUM(money), 0) FROM moneybill WHERE iscustomer = @p0)", iscustomer));
        }

        /// <summary>
        /// The money moves of the period of settle account accountid (0: all): "start" the balance
        /// before the period, "rows" {dt, kind, accountid, flow} in time order.
        /// </summary>
        [Code("report-water")]
        static object ReportWater(Req r)
        {
            int account = r.Int("accountid");
            string start = r.Dt("startdt");
            double balance = Convert.ToDouble(r.Scalar("SELECT COALESCE(SUM(startmoney), 0) FROM settleaccount WHERE @p0 = 0 OR id = @p0", account))
                + Convert.ToDouble(r.Scalar("SELECT COALESCE(SUM(flow), 0) FROM (" + Moves + ") WHERE dt < @p0 AND (@p1 = 0 OR accountid = @p1)", start, account));
            JArray rows = r.Rows("SELECT dt, kind, accountid, flow FROM (" + Moves + ") WHERE dt BETWEEN @p0 AND @p1 AND (@p2 = 0 OR accountid = @p2)"
                + " AND flow <> 0 ORDER BY dt", start, r.Dt("stopdt"), account);
            return new JObject(new JProperty("start", balance), new JProperty("rows", rows)).ToString(Formatting.None);
        }
    }
}
