/*
 * Reuses the goods edit layout, with a category list holding only the goods' own category, so that
 * category's combo shows typename. Each combo is then swapped for a read-only text box with the
 * same text and bounds, 保存 is hidden and 取消 becomes 关闭.
 */
using System.Collections.Generic;
using System.Linq;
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
            // ToList copies the combos first, because the loop removes controls from Controls
            // while going through them.
            foreach (ComboBox combo in Controls.OfType<ComboBox>().ToList())
            {
                Controls.Remove(combo);
                Controls.Add(new TextBox { Text = combo.Text, Bounds = combo.Bounds });
            }
            foreach (TextBox box in Controls.OfType<TextBox>()) box.ReadOnly = true;
            button_ok.Visible = false;
            button_cancel.Text = "关闭";
        }
    }
}
