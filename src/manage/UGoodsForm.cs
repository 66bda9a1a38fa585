// PLACEHOLDER until its own issue is done.
using System.Collections.Generic;
using System.Windows.Forms;
using InventoryLib.utils.Structs;

namespace InventoryWinPro.manage
{
    public class UGoodsForm : Form
    {
        public UGoodsForm(GoodsItem item, List<GTypeItem> types)
        {
            Text = "UGoodsForm";
        }
        public GoodsItem getGoodItem() { return null; }
    }
}
