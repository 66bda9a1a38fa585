// PLACEHOLDER until its own issue is done.
using System.Collections.Generic;
using System.Windows.Forms;
using InventoryLib.utils.Structs;

namespace InventoryLib.huiyuan
{
    public class HuiyuanForm : Form
    {
        public HuiyuanForm(bool choose)
        {
            Text = "HuiyuanForm";
        }
    }
}
