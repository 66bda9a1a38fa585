// PLACEHOLDER until its own issue is done.
using System.Collections.Generic;
using System.Windows.Forms;
using InventoryLib.utils.Structs;

namespace InventoryWinPro.posreports
{
    public class POSWorkerYejiForm : Form
    {
        public POSWorkerYejiForm()
        {
            Text = "POSWorkerYejiForm";
        }
    }
}
