using System.Collections.Generic;
using InventoryLib.utils.Structs;
using Newtonsoft.Json.Linq;

namespace InventoryLib
{
    public static class PlatformFunc
    {
        public static GoodsItem getGoodsItem(string number)
        {
            return GlobalVar._goodsItems.Find(g => g.number == number);
        }

        /// <summary>
        /// Replaces the cached goods of the same number.
        /// </summary>
        public static void updateGoodsItem(GoodsItem item)
        {
            int index = GlobalVar._goodsItems.FindIndex(g => g.number == item.number);
            if (index >= 0)
            {
                GlobalVar._goodsItems[index] = item;
            }
        }

        /// <summary>
        /// A goods line's goods, or one that holds only the number when it is no longer cached.
        /// </summary>
        private static GoodsItem lineGoods(JToken line)
        {
            string number = (string)line["number"];
            return getGoodsItem(number) ?? new GoodsItem { number = number };
        }

        /// <summary>
        /// A bill's goods list as saved: a JSON array of {number, count, price, cost}.
        /// </summary>
        public static string encodeGoodsToString(List<ChooseItem> items)
        {
            JArray array = new JArray();
            foreach (ChooseItem item in items)
            {
                array.Add(new JObject(new JProperty("number", item.gooditem.number), new JProperty("count", item.count),
                    new JProperty("price", item.price), new JProperty("cost", item.cost)));
            }
            return array.ToString(Newtonsoft.Json.Formatting.None);
        }

        public static List<ChooseItem> decodeGoodsFromString(string goodslist)
        {
            List<ChooseItem> items = new List<ChooseItem>();
            foreach (JToken line in JArray.Parse(goodslist))
            {
                items.Add(new ChooseItem { gooditem = lineGoods(line), count = (float)line["count"],
                    price = (float)line["price"], cost = (float)line["cost"] });
            }
            return items;
        }

        /// <summary>
        /// A POS bill's goods list: a JSON array of {number, price, count, rebate, cost}.
        /// </summary>
        public static List<PosItem> decodeGoodsListFromPosBill(string goodslist)
        {
            List<PosItem> items = new List<PosItem>();
            foreach (JToken line in JArray.Parse(goodslist))
            {
                items.Add(new PosItem { gooditem = lineGoods(line), price = (float)line["price"], count = (float)line["count"],
                    rebate = (float)line["rebate"], cost = (float)line["cost"] });
            }
            return items;
        }

        public static string getCustomerName(string number)
        {
            PartnerItem item = GlobalVar._customers.Find(c => c.number == number);
            return item == null ? "" : item.name;
        }

        public static string getSupplierName(string number)
        {
            PartnerItem item = GlobalVar._suppliers.Find(c => c.number == number);
            return item == null ? "" : item.name;
        }

        /// <summary>
        /// A bill's businessman is a staff number, or the account's phone for the administrator.
        /// </summary>
        public static string getWorkerName(string number)
        {
            WorkerItem item = GlobalVar._workers.Find(w => w.number == number);
            if (item != null)
            {
                return item.name;
            }
            return number == GlobalVar._current_phone ? "管理员" : number;
        }
    }
}
