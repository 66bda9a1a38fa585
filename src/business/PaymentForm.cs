// PLACEHOLDER until its own issue is done.
using System.Collections.Generic;
using System.Windows.Forms;
using InventoryLib.utils.Structs;

namespace InventoryWinPro.business
{
    public class PaymentForm : Form
    {
        public PaymentForm(int index)
        {
            Text = "PaymentForm";
        }
    }
}
