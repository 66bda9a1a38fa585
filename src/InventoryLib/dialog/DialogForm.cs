using System;
using System.Windows.Forms;

namespace InventoryLib.dialog
{
    /// <summary>
    /// A form that disposes the message boxes it owned as it closes (before its FormClosing handlers,
    /// one of which may end the program): Mono's finalizer of one would lay this form out again after
    /// its font was finalized, and crash the program.
    /// </summary>
    public class DialogForm : Form
    {
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            foreach (Form owned in OwnedForms) owned.Dispose();
            base.OnFormClosing(e);
        }

        /// <summary>
        /// Lets a password box take digits only, as the login's password box does.
        /// </summary>
        protected static void digitsOnly(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\b' && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
                MessageBox.Show("只能输入数字");
            }
        }
    }
}
