/*
 * Builds a table of net takings with a cashier in each row and a pay type in each column. The
 * columns are the pay types found in the bills plus a total column; the rows are the cashiers plus
 * a total row.
 */
using System.Collections.Generic;
using System.Linq;
using InventoryLib;
using InventoryLib.utils.Structs;

namespace InventoryWinPro.posreports
{
    /// <summary>
    /// POS收银统计: the net money each cashier took per pay type (a column each), with totals.
    /// </summary>
    public class POSWorkerShouyinForm : POSReportBase
    {
        public POSWorkerShouyinForm() : base("POS收银统计")
        {
        }

        protected override void show(List<PosBillItem> bills)
        {
            List<PosSum> paytypes = group(bills, b => b.paytype);
            List<string> columns = new List<string> { "收银员" };
            foreach (PosSum p in paytypes) columns.Add(p.key + "(元)");
            setColumns(columns.ToArray());
            List<PosSum> cashiers = group(bills, b => b.cashier);
            foreach (PosSum c in cashiers)
            {
                // The last group sums all the bills, so its key 合计 is shown as it is instead of
                // being looked up as a worker name.
                bool total = c == cashiers[cashiers.Count - 1];
                List<object> row = new List<object> { total ? c.key : PlatformFunc.getWorkerName(c.key) };
                foreach (PosSum p in paytypes)
                {
                    bool all = p == paytypes[paytypes.Count - 1];
                    // Each cell sums the bills of the row's cashier and the column's pay type
                    // again; the total row and the total column drop their filter, so the
                    // bottom-right cell is the net of all bills.
                    row.Add(sum(bills.Where(b => (total || b.cashier == c.key) && (all || b.paytype == p.key))).net);
                }
                addRow(row.ToArray());
            }
        }
    }
}
