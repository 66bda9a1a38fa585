using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using InventoryLib;
using InventoryLib.utils.Structs;
using InventoryLib.web;
using InventoryWinPro.reports;

namespace InventoryWinPro.posreports
{
    /// <summary>
    /// A report of the period's POS bills (getPOSSaleTongjiReport), summed by what show() needs.
    /// </summary>
    public abstract class POSReportBase : ReportBaseForm
    {
        protected POSReportBase(string title, params string[] columns) : base(title, columns)
        {
        }

        protected override void load()
        {
            List<PosBillItem> bills = new List<PosBillItem>();
            if (!PublicQuery.getPOSSaleTongjiReport(period.startdt, period.stopdt, bills))
            {
                MessageBox.Show("查询失败?", "错误");
                return;
            }
            show(bills);
        }

        protected abstract void show(List<PosBillItem> bills);

        /// <summary>
        /// Sums of POS bills: sale and return bills and takings (paymoney), and the cost of their
        /// lines, returns taken off.
        /// </summary>
        protected class PosSum
        {
            public string key;
            public int bills, backs;
            public float sales, backmoney, cost;
            public float net { get { return sales - backmoney; } }
            public float profit { get { return net - cost; } }

            public void add(PosBillItem bill)
            {
                bool back = bill.model == -1;
                float billcost = 0;
                foreach (PosItem line in PlatformFunc.decodeGoodsListFromPosBill(bill.goodslist)) billcost += line.count * line.cost;
                if (back) { backs++; backmoney += bill.paymoney; cost -= billcost; }
                else { bills++; sales += bill.paymoney; cost += billcost; }
            }
        }

        protected static PosSum sum(IEnumerable<PosBillItem> bills, string key = "合计")
        {
            PosSum sum = new PosSum { key = key };
            foreach (PosBillItem bill in bills) sum.add(bill);
            return sum;
        }

        /// <summary>
        /// The bills summed per key, in the order the keys first appear; the last item sums them all.
        /// </summary>
        protected static List<PosSum> group(List<PosBillItem> bills, Func<PosBillItem, string> key)
        {
            List<PosSum> sums = new List<PosSum>();
            foreach (string k in bills.Select(key).Distinct()) sums.Add(sum(bills.Where(b => key(b) == k), k));
            sums.Add(sum(bills));
            return sums;
        }
    }
}
