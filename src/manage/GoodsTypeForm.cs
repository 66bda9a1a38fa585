// PLACEHOLDER until its own issue is done.
using System.Collections.Generic;
using System.Windows.Forms;
using InventoryLib.utils.Structs;

namespace InventoryWinPro.manage
{
    public class GoodsTypeForm : Form
    {
        public GoodsTypeForm()
        {
            Text = "GoodsTypeForm";
        }
        public bool getHadChanged() { return false; }
    }
}
