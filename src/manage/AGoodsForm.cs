// PLACEHOLDER until its own issue is done.
using System.Collections.Generic;
using System.Windows.Forms;
using InventoryLib.utils.Structs;

namespace InventoryWinPro.manage
{
    public class AGoodsForm : Form
    {
        public AGoodsForm(List<GTypeItem> types, int index)
        {
            Text = "AGoodsForm";
        }
        public GoodsItem getGoodItem() { return null; }
        public bool getAddAgin() { return false; }
    }
}
