using System.Windows.Forms;

namespace InventoryLib.dialog
{
    /// <summary>
    /// A form that disposes the message boxes it owned once closed: Mono's finalizer of one would
    /// lay this form out again after its font was finalized, and crash the program.
    /// </summary>
    public class DialogForm : Form
    {
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            foreach (Form owned in OwnedForms) owned.Dispose();
            base.OnFormClosed(e);
        }
    }
}
