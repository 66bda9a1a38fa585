/*
 * Modal dialog that picks a day range for reports. OK closes the dialog only when the start day is
 * not after the end day; Cancel always closes it. Callers read the range as two strings that
 * together cover whole days.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace InventoryLib.dialog
{
    /// <summary>
    /// Chooses a range of days for the reports; a start after the end is refused.
    /// </summary>
    public class ChooseDtForm : DialogForm
    {
        private DateTimePicker picker_start = new DateTimePicker();
        private DateTimePicker picker_stop = new DateTimePicker();
        private Button button_ok = new Button { Text = "确定" };
        private Button button_cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };

        public ChooseDtForm()
        {
            Text = "自定义查询";
            Font = new Font("宋体", 10F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(300, 140);
            Label l1 = new Label { Text = "开始日期" };
            l1.SetBounds(15, 18, 70, 20);
            Label l2 = new Label { Text = "结束日期" };
            l2.SetBounds(15, 55, 70, 20);
            picker_start.Format = picker_stop.Format = DateTimePickerFormat.Custom;
            picker_start.CustomFormat = picker_stop.CustomFormat = "yyyy-MM-dd";
            picker_start.SetBounds(90, 15, 190, 24);
            picker_stop.SetBounds(90, 52, 190, 24);
            button_ok.SetBounds(110, 98, 80, 28);
            button_ok.Click += button_ok_Click;
            button_cancel.SetBounds(200, 98, 80, 28);
            Controls.AddRange(new Control[] { l1, l2, picker_start, picker_stop, button_ok, button_cancel });
            // Enter runs the same check as clicking 确定. Esc and 取消 close with Cancel and skip the
            // check, because that button carries its own DialogResult.
            AcceptButton = button_ok;
            CancelButton = button_cancel;
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            // Only the dates are compared, so the time of day on each picker is ignored and a
            // one-day range is allowed.
            if (picker_start.Value.Date > picker_stop.Value.Date)
            {
                MessageBox.Show("开始日期不能晚于结束日期?", "错误");
                return;
            }
            // Setting DialogResult is what closes the modal dialog, so it happens only after the
            // check passes.
            DialogResult = DialogResult.OK;
        }

        public string getStartDt()
        {
            // The start is fixed at midnight and the stop at 23:59:59, so a single chosen day D
            // gives D 00:00:00 to D 23:59:59.
            return picker_start.Value.ToString("yyyy-MM-dd 00:00:00");
        }

        public string getStopDt()
        {
            return picker_stop.Value.ToString("yyyy-MM-dd 23:59:59");
        }
    }
}
