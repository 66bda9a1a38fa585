/*
 * A fixed-size modal dialog that lets the caller pick a 1-or-0 state with two radio buttons. The
 * constructor preselects from the given state. OK and Cancel close the dialog through their
 * DialogResult, so the caller checks ShowDialog's result and then reads getNewState.
 */
using System.Drawing;
using System.Windows.Forms;

namespace InventoryLib.dialog
{
    /// <summary>
    /// Chooses 启用 (1) or 停用 (0).
    /// </summary>
    public class StateForm : Form
    {
        private RadioButton radio_on = new RadioButton();
        private RadioButton radio_off = new RadioButton();
        private Button button_ok = new Button { Text = "确定", DialogResult = DialogResult.OK };
        private Button button_cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };

        public StateForm(int state)
        {
            Text = "状态";
            Font = new Font("宋体", 10F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(260, 110);
            radio_on.Text = "启用";
            radio_on.SetBounds(30, 20, 80, 24);
            radio_off.Text = "停用";
            radio_off.SetBounds(140, 20, 80, 24);
            // Any state other than 1 (0, -1, 2) preselects 停用, so exactly one button starts
            // checked.
            radio_on.Checked = state == 1;
            radio_off.Checked = state != 1;
            button_ok.SetBounds(60, 65, 70, 28);
            button_cancel.SetBounds(145, 65, 70, 28);
            Controls.AddRange(new Control[] { radio_on, radio_off, button_ok, button_cancel });
            AcceptButton = button_ok;
            CancelButton = button_cancel;
        }

        public int getNewState()
        {
            // Off reads back as 0, so a state of 2 comes back as 0 even when the user just presses
            // OK.
            return radio_on.Checked ? 1 : 0;
        }
    }
}
