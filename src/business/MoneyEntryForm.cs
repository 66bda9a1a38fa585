using System;
using System.Drawing;
using System.Windows.Forms;
using InventoryLib.dialog;
using InventoryLib;
using InventoryLib.utils.Structs;

namespace InventoryWinPro.business
{
    /// <summary>
    /// A small form of labelled rows that saves an amount of money into or out of a settle account:
    /// the money, account and remark boxes, and 保存, which calls save() and closes on success.
    /// </summary>
    public class MoneyEntryForm : DialogForm
    {
        protected TextBox textBox_money = new TextBox();
        protected ComboBox comboBox_account = new ComboBox();
        protected TextBox textBox_info = new TextBox();
        protected Button button_ok = new Button();
        protected Button button_cancel = new Button();

        public MoneyEntryForm()
        {
            Font = new Font("宋体", 10F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            comboBox_account.DropDownStyle = ComboBoxStyle.DropDownList;
            foreach (AccountItem a in GlobalVar._settleAccounts)
            {
                comboBox_account.Items.Add(a.name);
            }
            if (comboBox_account.Items.Count > 0) comboBox_account.SelectedIndex = 0;
            button_ok.Text = "保存";
            button_ok.Click += button_ok_Click;
            button_cancel.Text = "取消";
            button_cancel.DialogResult = DialogResult.Cancel;
            CancelButton = button_cancel;
        }

        /// <summary>
        /// Places the rows (label text, control, label text, control ...) and the buttons below them.
        /// </summary>
        protected void layout(params object[] rows)
        {
            int y = 15;
            for (int i = 0; i + 1 < rows.Length; i += 2, y += 36)
            {
                Label label = new Label { Text = (string)rows[i], TextAlign = ContentAlignment.MiddleRight };
                label.SetBounds(10, y, 90, 24);
                Control c = (Control)rows[i + 1];
                c.SetBounds(105, y, 220, 24);
                Controls.Add(label);
                Controls.Add(c);
            }
            button_ok.SetBounds(150, y + 6, 80, 28);
            button_cancel.SetBounds(245, y + 6, 80, 28);
            Controls.Add(button_ok);
            Controls.Add(button_cancel);
            ClientSize = new Size(345, y + 48);
        }

        /// <summary>
        /// The chosen account's id, or 0 when none is chosen.
        /// </summary>
        protected int accountId()
        {
            return comboBox_account.SelectedIndex < 0 ? 0 : GlobalVar._settleAccounts[comboBox_account.SelectedIndex].id;
        }

        /// <summary>
        /// The money typed, or 0 after refusing it when it is not a positive number or no account is chosen.
        /// </summary>
        protected float checkedMoney()
        {
            float money;
            if (!float.TryParse(textBox_money.Text.Trim(), out money) || money <= 0)
            {
                MessageBox.Show("请输入大于0的金额?", "错误");
                return 0;
            }
            if (comboBox_account.SelectedIndex < 0)
            {
                MessageBox.Show("请选择结算账户?", "错误");
                return 0;
            }
            return money;
        }

        /// <summary>
        /// Whether the server's reply says saved; says so when not.
        /// </summary>
        protected bool saved(string result)
        {
            if (result == "success") return true;
            MessageBox.Show("保存失败?", "错误");
            return false;
        }

        /// <summary>
        /// Checks and saves the entry; true when saved.
        /// </summary>
        protected virtual bool save()
        {
            return false;
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            if (save())
            {
                GlobalFunc.syncServerDataOnce();
                DialogResult = DialogResult.OK;
            }
        }
    }
}
