using System.Collections.Generic;
using System.Windows.Forms;
using InventoryLib;
using InventoryLib.dao;
using InventoryLib.utils.Structs;

namespace InventoryWinPro.business
{
    /// <summary>
    /// A stock count: each goods' system stock, the counted stock typed in and the difference.
    /// Saved with save-pandian, which sets each stock to the counted one and keeps the count bill.
    /// </summary>
    public class PandianForm : GoodsLinesForm
    {
        private const int STOCK = 4, COUNT = 5, DIFF = 6;

        public PandianForm()
            : base("盘点单", 12, 52, new[] { "商品编号", "商品名称", "规格", "单位", "系统库存", "实盘库存", "差异" }, COUNT)
        {
        }

        protected override object[] newRow(GoodsItem g)
        {
            string stock = GlobalFunc.getSmartF2(g.stock);
            return new object[] { g.number, g.name, g.format, g.unit, stock, stock, "0" };
        }

        protected override void recalc()
        {
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                float? counted = number(row.Cells[COUNT].Value);
                row.Cells[DIFF].Value = counted == null ? "" : GlobalFunc.getSmartF2(counted.Value - number(row.Cells[STOCK].Value).Value);
            }
        }

        protected override void save()
        {
            List<ChooseItem> lines = readLines(COUNT, STOCK);
            if (lines == null) return;
            saved(WebDao.post(GlobalVar.weburl_bill_page, "正在保存数据，请稍候...", "save-pandian", "businessman", GlobalVar._staff_phone,
                "goodslist", PlatformFunc.encodeGoodsToString(lines), "info", textBox_info.Text));
        }
    }
}
