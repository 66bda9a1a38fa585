// PLACEHOLDER until its own issue is done.
using System.Collections.Generic;
using System.Windows.Forms;
using InventoryLib.utils.Structs;

namespace InventoryWinPro.setting
{
    public class HelpForm : Form
    {
        public HelpForm()
        {
            Text = "HelpForm";
        }
    }
}
