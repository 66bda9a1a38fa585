/*
 * A password reset dialog for an account. It takes the account's phone and a new password entered
 * twice, and posts them as a "foundpassword" request to the connect page. The form closes only
 * when that request succeeds.
 */
using System.Windows.Forms;
using InventoryLib;
using InventoryLib.dialog;

namespace InventoryWinPro
{
    /// <summary>
    /// A new password for an account (foundpassword).
    /// </summary>
    public class FoundPasswordForm : RowsForm
    {
        private TextBox textBox_phone, textBox_password, textBox_password2;

        public FoundPasswordForm() : base("找回密码", "确定")
        {
            textBox_phone = addText("帐号", "textBox_phone");
            // The account box takes only digits and backspace; any other key is blocked and a
            // message is shown.
            textBox_phone.KeyPress += digitsOnly;
            textBox_password = addPassword("新密码", "textBox_password");
            textBox_password2 = addPassword("确认新密码", "textBox_password2");
        }

        protected override void submit()
        {
            // The && chain short-circuits: post runs only after filled and same both return true,
            // and Close runs only when post returns true.
            if (filled(textBox_phone, textBox_password, textBox_password2) && same(textBox_password, textBox_password2)
                && post(GlobalVar.weburl_connectpermission, "密码已重置，请登录", new[] { "zhanghao", "此帐号不存在?" }, "foundpassword",
                    "phone", textBox_phone.Text, "password", textBox_password.Text))
            {
                Close();
            }
        }
    }
}
