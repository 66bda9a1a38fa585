using Newtonsoft.Json.Linq;

namespace InventoryWinPro.reports
{
    /// <summary>
    /// 利润报表: per day of the period and in all, net sales less their cost, plus other income,
    /// less expenses.
    /// </summary>
    public class ProfitForm : ReportBaseForm
    {
        public ProfitForm() : base("利润报表", "日期", "净销售额(元)", "销售成本(元)", "销售毛利(元)", "其他收入(元)", "费用支出(元)", "净利润(元)")
        {
        }

        protected override void load()
        {
            JObject reply = query("report-days");
            if (reply == null) return;
            foreach (JToken day in reply["days"]) addProfit((string)day["day"], day);
            addProfit("合计", reply["total"]);
        }

        private void addProfit(string name, JToken t)
        {
            double net = figure(t, "sale") - figure(t, "saleback"), cost = figure(t, "salecost") - figure(t, "salebackcost");
            double income = figure(t, "income"), expense = figure(t, "expense");
            addRow(name, net, cost, net - cost, income, expense, net - cost + income - expense);
        }
    }
}
