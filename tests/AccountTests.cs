/*
 * Drives the account screens (register, login, password recovery and change) through the Ui
 * helpers and checks two things: the messages each form shows, and whether the server's
 * checkpermission call then accepts the phone and password. Submit and Login are the shared
 * drivers and are internal, so other test classes can use them too. Accepted asks the server
 * directly, without any form. Each test gets its own phone, either a random one or one from
 * TestServer.NewAccount, whose password the tests take to be 123456.
 */
using System;
using System.Linq;
using System.Web;
using System.Windows.Forms;
using InventoryWinPro;
using InventoryWinPro.setting;
using Xunit;

namespace InventoryTests
{
    public class AccountTests
    {
        /// <summary>
        /// Fills the named boxes, clicks the form's button and returns the messages it showed.
        /// </summary>
        internal static string[] Submit(Form form, params string[] boxes)
        {
            Ui.Show(form);
            // Boxes come as name/value pairs. The i + 1 bound drops a trailing name with no value,
            // so five strings fill two boxes.
            for (int i = 0; i + 1 < boxes.Length; i += 2)
            {
                Ui.Set(form, boxes[i], boxes[i + 1]);
            }
            Ui.Click(form, "button_ok");
            // The form is disposed here, so every call needs a fresh form instance, as each test
            // passes one.
            form.Dispose();
            // ToArray returns a new array, so later clicks cannot change what the caller asserts
            // on.
            return Ui.Messages.ToArray();
        }

        /// <summary>
        /// Logs in through LoginForm, which must accept the password and open the renewal form;
        /// that form is handed to onRenew, then closed.
        /// </summary>
        internal static void Login(string phone, string password, Action<Form> onRenew = null)
        {
            LoginForm form = Ui.Show(new LoginForm());
            // Waits for the status label to report the server connection before typing, so the
            // login is not sent before the form can reach the server.
            Ui.Until(() => Ui.Control<Label>(form, "label_promit").Text == "服务器连接正常");
            string opened = null;
            // BeginInvoke lets the dialog finish showing before the handler runs. The handler runs
            // onRenew first, then records the dialog's type name, which is what ends the wait
            // below.
            Ui.OnDialog(f => f.BeginInvoke(new Action(() => { onRenew?.Invoke(f); opened = f.GetType().Name; f.Close(); })));
            Ui.Set(form, "tb_user", phone);
            Ui.Set(form, "tb_password", password);
            Ui.Click(form, "bt_enter");
            Ui.Until(() => opened != null);
            form.Hide();
            // Any dialog ends the wait, but only RenewForm passes here.
            Assert.Equal("RenewForm", opened);
        }

        static bool Accepted(string phone, string password)
        {
            // Asks the server directly and URL-decodes the reply before looking for a success
            // state.
            return HttpUtility.UrlDecode(TestServer.Post("code=checkpermission&phone=" + phone + "&password=" + password)).Contains("\"state\":\"success\"");
        }

        [Fact]
        public void RegisterMakesAnAccountOnce()
        {
            // Gives an 11-digit phone such as 13712345678. The same form data is then sent twice:
            // the first time it must register, the second it must be refused as existing, with
            // exactly one message each time.
            string phone = "137" + new Random().Next(10000000, 99999999);
            foreach (string said in new[] { "注册成功，请登录", "此帐号已存在?" })
            {
                Assert.Equal(new[] { said }, Submit(new RegisterForm(), "textBox_phone", phone, "textBox_password", "112233",
                    "textBox_password2", "112233", "textBox_company", "示例商贸"));
            }
            Assert.True(Accepted(phone, "112233"));
        }

        [Fact]
        public void LoginGoesToRenewalWhosePaymentIsUnpaid()
        {
            string phone = TestServer.NewAccount();
            string state = null;
            // The dialog's OK is clicked and its state label read inside the callback, before
            // Login closes the dialog.
            Login(phone, "123456", f => { Ui.Click(f, "button_ok"); state = Ui.Control<Label>(f, "label_state").Text; });
            Assert.Equal("未支付，续费未完成", state);
            Assert.Contains("未支付，续费未完成", Ui.Messages);
            // The backstage form must not be open while the renewal is unpaid.
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is BackstageForm);
        }

        [Fact]
        public void FoundPasswordSetsANewOneForAKnownAccountOnly()
        {
            string phone = TestServer.NewAccount();
            // An unknown phone is refused. The known one is then reset to 654321, which Login must
            // accept.
            Assert.Equal(new[] { "此帐号不存在?" }, Submit(new FoundPasswordForm(), "textBox_phone", "13000000000",
                "textBox_password", "654321", "textBox_password2", "654321"));
            Assert.Equal(new[] { "密码已重置，请登录" }, Submit(new FoundPasswordForm(), "textBox_phone", phone,
                "textBox_password", "654321", "textBox_password2", "654321"));
            Login(phone, "654321");
        }

        [Fact]
        public void ChangePasswordChecksTheOldOneAndTheRepeat()
        {
            string phone = TestServer.NewAccount();
            // A wrong old password and a mismatched repeat are each refused. Accepted confirms
            // that 123456 still holds before the real change.
            Assert.Equal(new[] { "原密码不正确?" }, Submit(new ChangePasswordForm(), "textBox_old", "111111", "textBox_new", "654321", "textBox_new2", "654321"));
            Assert.Equal(new[] { "两次输入的密码不一致?" }, Submit(new ChangePasswordForm(), "textBox_old", "123456", "textBox_new", "654321", "textBox_new2", "654322"));
            Assert.True(Accepted(phone, "123456"));
            Assert.Equal(new[] { "密码修改成功" }, Submit(new ChangePasswordForm(), "textBox_old", "123456", "textBox_new", "654321", "textBox_new2", "654321"));
            Assert.True(Accepted(phone, "654321"));
        }

        [Fact]
        public void AnEmptyFieldIsRefused()
        {
            // Only the server is started, with no account made. Leaving out the company box must
            // give the empty-field message and register nothing.
            TestServer.Start();
            string phone = "136" + new Random().Next(10000000, 99999999);
            Assert.Equal(new[] { "公司名称不能为空?" }, Submit(new RegisterForm(), "textBox_phone", phone, "textBox_password", "112233", "textBox_password2", "112233"));
            Assert.False(Accepted(phone, "112233"));
        }
    }
}
