/*
 * Fills a two-column grid from the "total" object of the report-days reply: sales figures with net
 * sales and gross margin worked out here, then purchases, income, expenses, money received and
 * paid, and current stock, receivable and payable. When the query fails, nothing is added.
 */
using Newtonsoft.Json.Linq;

namespace InventoryWinPro.reports
{
    /// <summary>
    /// 经营状况: the figures of the period, then what stock, customers and suppliers stand at now.
    /// </summary>
    public class JinYinZhuangKuangForm : ReportBaseForm
    {
        public JinYinZhuangKuangForm() : base("经营状况", "项目", "金额(元)")
        {
        }

        protected override void load()
        {
            JObject reply = query("report-days");
            if (reply == null) return;
            JToken t = reply["total"];
            // Cost is net of returned goods. For example, sale 500, back 50, salecost 300 and
            // salebackcost 30 give net sales 450, cost 270 and gross margin 180.
            double sale = figure(t, "sale"), back = figure(t, "saleback"), cost = figure(t, "salecost") - figure(t, "salebackcost");
            addPairs("销售金额", sale, "销售退货金额", back, "净销售额", sale - back, "销售成本", cost, "销售毛利", sale - back - cost,
                "进货金额", figure(t, "buy"), "进货退货金额", figure(t, "buyback"), "其他收入", figure(t, "income"),
                "费用支出", figure(t, "expense"), "收款金额", figure(t, "received"), "付款金额", figure(t, "paid"),
                "当前库存金额", figure(t, "stockvalue"), "当前应收款总额", figure(t, "receivable"), "当前应付款总额", figure(t, "payable"));
        }
    }
}
