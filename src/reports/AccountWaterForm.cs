// PLACEHOLDER until its own issue is done.
using System.Collections.Generic;
using System.Windows.Forms;
using InventoryLib.utils.Structs;

namespace InventoryWinPro.reports
{
    public class AccountWaterForm : Form
    {
        public AccountWaterForm()
        {
            Text = "AccountWaterForm";
        }
    }
}
