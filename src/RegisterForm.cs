// PLACEHOLDER until its own issue is done.
using System.Collections.Generic;
using System.Windows.Forms;
using InventoryLib.utils.Structs;

namespace InventoryWinPro
{
    public class RegisterForm : Form
    {
        public RegisterForm()
        {
            Text = "RegisterForm";
        }
    }
}
