// PLACEHOLDER until its own issue is done.
using System.Collections.Generic;
using System.Windows.Forms;
using InventoryLib.utils.Structs;

namespace InventoryWinPro.manage
{
    public class CustomerTypeForm : Form
    {
        public CustomerTypeForm()
        {
            Text = "CustomerTypeForm";
        }
    }
}
