// PLACEHOLDER until its own issue is done.
using System.Collections.Generic;
using System.Windows.Forms;
using InventoryLib.utils.Structs;

namespace InventoryWinPro.manage
{
    public class GoodsDetailForm : Form
    {
        public GoodsDetailForm(GoodsItem item, string typename)
        {
            Text = "GoodsDetailForm";
        }
    }
}
