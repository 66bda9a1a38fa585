/*
 * Shows one row per cashier, with sale and return bill counts, net sales, gross profit and
 * returns, followed by a total row.
 */
using System.Collections.Generic;
using InventoryLib;
using InventoryLib.utils.Structs;

namespace InventoryWinPro.posreports
{
    /// <summary>
    /// POS收银员业绩: per cashier, bills, net sales, gross profit and returns.
    /// </summary>
    public class POSWorkerYejiForm : POSReportBase
    {
        public POSWorkerYejiForm() : base("POS收银员业绩", "收银员", "销售单数", "退货单数", "净销售额(元)", "销售毛利(元)", "退货金额(元)")
        {
        }

        protected override void show(List<PosBillItem> bills)
        {
            List<PosSum> sums = group(bills, b => b.cashier);
            foreach (PosSum s in sums)
            {
                // The last group is the 合计 total, so only the other keys are looked up as worker
                // names.
                addRow(s == sums[sums.Count - 1] ? s.key : PlatformFunc.getWorkerName(s.key), s.bills, s.backs, s.net, s.profit, s.backmoney);
            }
        }
    }
}
