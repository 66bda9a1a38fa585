using System.Collections.Generic;
using System.Windows.Forms;
using InventoryLib.utils.Structs;

namespace InventoryWinPro.manage
{
    /// <summary>
    /// Every field of a goods and its category name, read only.
    /// </summary>
    public class GoodsDetailForm : GoodsEditForm
    {
        public GoodsDetailForm(GoodsItem item, string typename)
            : base("商品详情", item, new List<GTypeItem> { new GTypeItem { number = item.gtnumber, name = typename } }, 0)
        {
            foreach (Control c in Controls)
            {
                if (c is TextBox) ((TextBox)c).ReadOnly = true;
                if (c is ComboBox) c.Enabled = false;
            }
            button_ok.Visible = false;
            button_cancel.Text = "关闭";
        }
    }
}
