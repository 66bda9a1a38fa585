using Newtonsoft.Json.Linq;

namespace InventoryServer
{
    /// <summary>
    /// What a saved or deleted bill moves: goods stock and settle account balances.
    /// </summary>
    public static partial class Handlers
    {
        /// <summary>
        /// Adds sign × count of each line of a goods list (PlatformFunc.encodeGoodsToString) to
        /// the goods' stock: +1 for what comes in (buy, sale return), -1 for what goes out.
        /// </summary>
        static void MoveStock(Req r, string goodslist, int sign)
        {
            foreach (JToken line in JArray.Parse(goodslist))
            {
                r.Exec("UPDATE goods SET stock = stock + @p0 WHERE number = @p1", sign * (float)line["count"], (string)line["number"]);
            }
        }

        /// <summary>
        /// Adds money (negative for money paid out) to a settle account's balance.
        /// </summary>
        static void MoveMoney(Req r, int accountid, float money)
        {
            r.Exec("UPDATE settleaccount SET money = money + @p0 WHERE id = @p1", money, accountid);
        }
    }
}
