using System.Collections.Generic;
using InventoryLib.utils.Structs;

namespace InventoryWinPro.posreports
{
    /// <summary>
    /// POS经营状况: bill counts, sales, returns, net, cost, gross profit, and the net takings per pay type.
    /// </summary>
    public class POSJinYinZhuangKuangForm : POSReportBase
    {
        public POSJinYinZhuangKuangForm() : base("POS经营状况", "项目", "数值")
        {
        }

        protected override void show(List<PosBillItem> bills)
        {
            List<PosSum> paytypes = group(bills, b => b.paytype);
            PosSum all = paytypes[paytypes.Count - 1];
            addPairs("销售单数", all.bills, "退货单数", all.backs, "销售金额(元)", all.sales, "退货金额(元)", all.backmoney,
                "净销售额(元)", all.net, "销售成本(元)", all.cost, "销售毛利(元)", all.profit);
            paytypes.Remove(all);
            foreach (PosSum p in paytypes) addRow("收款-" + p.key + "(元)", p.net);
        }
    }
}
