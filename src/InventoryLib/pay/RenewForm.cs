// PLACEHOLDER until its own issue is done.
using System.Collections.Generic;
using System.Windows.Forms;
using InventoryLib.utils.Structs;

namespace InventoryLib.pay
{
    public class RenewForm : Form
    {
        public RenewForm(string phone)
        {
            Text = "RenewForm";
        }
    }
}
