/*
 * Collects a phone number, a password typed twice and a company name, and posts them to the
 * server's register action. The window closes only after that post succeeds.
 */
using System.Windows.Forms;
using InventoryLib;
using InventoryLib.dialog;

namespace InventoryWinPro
{
    /// <summary>
    /// A new account: phone, password twice, company name (register).
    /// </summary>
    public class RegisterForm : RowsForm
    {
        private TextBox textBox_phone, textBox_password, textBox_password2, textBox_company;

        public RegisterForm() : base("注册帐号", "注册")
        {
            textBox_phone = addText("手机号", "textBox_phone");
            // Key presses in the phone box go through digitsOnly before they reach the text.
            textBox_phone.KeyPress += digitsOnly;
            textBox_password = addPassword("密码", "textBox_password");
            textBox_password2 = addPassword("确认密码", "textBox_password2");
            textBox_company = addText("公司名称", "textBox_company");
        }

        protected override void submit()
        {
            // The && chain stops at the first false result, so post runs only after filled and
            // same both pass, and Close runs only when post returns true.
            if (filled(textBox_phone, textBox_password, textBox_password2, textBox_company) && same(textBox_password, textBox_password2)
                && post(GlobalVar.weburl_connectpermission, "注册成功，请登录", new[] { "exists", "此帐号已存在?" }, "register",
                    "phone", textBox_phone.Text, "password", textBox_password.Text, "company", textBox_company.Text))
            {
                Close();
            }
        }
    }
}
