// PLACEHOLDER until its own issue is done.
using System.Collections.Generic;
using System.Windows.Forms;
using InventoryLib.utils.Structs;

namespace InventoryWinPro.setting
{
    public class ChangePasswordForm : Form
    {
        public ChangePasswordForm()
        {
            Text = "ChangePasswordForm";
        }
    }
}
