/*
 * Lists the period's money moves for all settle accounts or for the one chosen in the combo,
 * keeping a running balance. It starts from the reply's opening balance and ends with totals of
 * money in and money out. The combo is filled once at construction, and changing it reloads the
 * report.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using InventoryLib;
using InventoryLib.utils.Structs;
using Newtonsoft.Json.Linq;

namespace InventoryWinPro.reports
{
    /// <summary>
    /// 资金流水: the money moves of the period, of all settle accounts or one, with the balance after each.
    /// </summary>
    public class AccountWaterForm : ReportBaseForm
    {
        /// <summary>
        /// Maps each row's kind to its label; a kind missing here throws a KeyNotFoundException.
        /// </summary>
        static readonly Dictionary<string, string> sources = new Dictionary<string, string> {
            { "sale", "销售" }, { "saleback", "销售退货" }, { "buy", "进货" }, { "buyback", "进货退货" },
            { "received", "收款" }, { "paid", "付款" }, { "income", "收入" }, { "expense", "支出" } };

        private ComboBox comboBox_account = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Font = new Font("宋体", 10F, FontStyle.Bold) };

        public AccountWaterForm() : base("资金流水", "日期", "账户", "来源", "收入(元)", "支出(元)", "余额(元)")
        {
            comboBox_account.Items.Add("全部账户");
            foreach (AccountItem a in GlobalVar._settleAccounts) comboBox_account.Items.Add(a.name);
            comboBox_account.SelectedIndex = 0;
            comboBox_account.SelectedIndexChanged += (s, e) => reload();
            comboBox_account.SetBounds(580, 12, 120, 21);
            Controls.Add(comboBox_account);
            dataGridView1.Columns[0].FillWeight = 150;
        }

        protected override void load()
        {
            int index = comboBox_account.SelectedIndex;
            // Combo index 0 is 全部账户 and is sent as accountid 0; any other index picks
            // _settleAccounts[index - 1]. A null reply adds no rows.
            JObject reply = query("report-water", "accountid", index > 0 ? GlobalVar._settleAccounts[index - 1].id : 0);
            if (reply == null) return;
            // Each flow is added to the running balance; positive flows count as income and
            // negative ones as expense, shown as positive. E.g. start 100, flows +50 and -30 give
            // balances 150 and 120, and a total row of 50 in, 30 out, 120.
            double balance = (double)reply["start"], allin = 0, allout = 0;
            addRow("", "", "期初余额", null, null, balance);
            foreach (JToken m in reply["rows"])
            {
                double flow = (double)m["flow"];
                balance += flow;
                if (flow > 0) allin += flow; else allout -= flow;
                // An account id missing from the synced list leaves the account name blank.
                AccountItem account = GlobalVar._settleAccounts.Find(a => a.id == (int)m["accountid"]);
                addRow((string)m["dt"], account == null ? "" : account.name, sources[(string)m["kind"]],
                    flow > 0 ? (object)flow : null, flow < 0 ? (object)(-flow) : null, balance);
            }
            addRow("合计", "", "", allin, allout, balance);
        }
    }
}
