/*
 * Shows the signed-in phone and three password boxes. On 确定 the checks run in order (filled, then
 * same, then the changepassword post) and stop at the first that fails. The form closes only when
 * all three pass, so after a failure the entered text stays for correction.
 */
using System.Windows.Forms;
using InventoryLib;
using InventoryLib.dialog;

namespace InventoryWinPro.setting
{
    /// <summary>
    /// The administrator's password: the old one, the new one twice (changepassword).
    /// </summary>
    public class ChangePasswordForm : RowsForm
    {
        private TextBox textBox_old, textBox_new, textBox_new2;

        public ChangePasswordForm() : base("密码管理", "确定")
        {
            addLabel("帐号", "label_phone", GlobalVar._current_phone);
            textBox_old = addPassword("原密码", "textBox_old");
            textBox_new = addPassword("新密码", "textBox_new");
            textBox_new2 = addPassword("确认新密码", "textBox_new2");
        }

        protected override void submit()
        {
            if (filled(textBox_old, textBox_new, textBox_new2) && same(textBox_new, textBox_new2)
                && post(GlobalVar.weburl_connectpermission, "密码修改成功", new[] { "oldpassword", "原密码不正确?" }, "changepassword",
                    "phone", GlobalVar._current_phone, "oldpassword", textBox_old.Text, "password", textBox_new.Text))
            {
                Close();
            }
        }
    }
}
