// PLACEHOLDER until its own issue is done.
using System.Collections.Generic;
using System.Windows.Forms;
using InventoryLib.utils.Structs;

namespace InventoryWinPro.business
{
    public class SaleBacksForm : Form
    {
        public SaleBacksForm()
        {
            Text = "SaleBacksForm";
        }
    }
}
