using System.Windows.Forms;
using InventoryLib.dialog;

namespace InventoryLib.pay
{
    /// <summary>
    /// Renewal of an account with no days left: the term, then pay (renew-pay). Until the server
    /// has the payment the account stays expired; the login checks it again.
    /// </summary>
    public class RenewForm : RowsForm
    {
        private readonly string phone;
        private ComboBox comboBox_years;
        private Label label_state;

        public RenewForm(string phone) : base("帐号续费", "支付")
        {
            this.phone = phone;
            addLabel("帐号", "label_phone", phone);
            comboBox_years = addRow("续费时长", "comboBox_years", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
            comboBox_years.Items.AddRange(new object[] { "1年", "2年", "3年" });
            comboBox_years.SelectedIndex = 0;
            label_state = addLabel("状态", "label_state", "帐号已到期，请续费");
            label_state.ForeColor = System.Drawing.Color.Red;
        }

        protected override void submit()
        {
            if (!post(GlobalVar.weburl_pay_page, "续费已支付，请重新登录", new[] { "unpaid", "未支付，续费未完成" },
                "renew-pay", "phone", phone, "years", (comboBox_years.SelectedIndex + 1).ToString()))
            {
                label_state.Text = "未支付，续费未完成";
            }
        }
    }
}
