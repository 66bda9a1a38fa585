/*
 * Drives LoginForm through its server check and login refusals. An unreachable server address
 * yields the access-failed prompt. A connected reply with a lower server version raises no message
 * box and leaves the prompt unchanged. An unknown number and a wrong password each get their own
 * refusal.
 */
using System.Windows.Forms;
using InventoryLib;
using InventoryWinPro;
using Xunit;

namespace InventoryTests
{
    public class StartTests
    {
        static string Prompt(LoginForm form)
        {
            // The form reports each state through this one label, so every step waits on its text.
            return Ui.Control<Label>(form, "label_promit").Text;
        }

        [Fact]
        public void LoginWithoutServerSaysServerUnreachable()
        {
            TestServer.Start();
            string url = GlobalVar.weburl_server;
            // The server address is swapped so that the check fails, and the finally block puts it
            // back even if the wait or an assertion throws.
            GlobalVar.weburl_server = "http://127.0.0.1:9/";
            try
            {
                LoginForm form = Ui.Show(new LoginForm());
                Ui.Until(() => Prompt(form) == "访问服务器失败");
                Assert.Equal("访问服务器失败", Prompt(form));
                form.Hide();
            }
            finally
            {
                GlobalVar.weburl_server = url;
            }
        }

        [Fact]
        public void LoginRefusesUnknownAccountAndWrongPassword()
        {
            TestServer.Start();
            string phone = TestServer.NewAccount();
            LoginForm form = Ui.Show(new LoginForm());
            Ui.Until(() => Prompt(form) == "服务器连接正常");
            Assert.Equal("服务器连接正常", Prompt(form));

            // Versions compare by number: a server's 1.9.0 is older than 1.10.0 and asks for no upgrade.
            // (Closing the login window ends the program, so its handler is taken off: a wrong prompt fails here.)
            form.FormClosing -= (FormClosingEventHandler)System.Delegate.CreateDelegate(typeof(FormClosingEventHandler), form, "LoginForm_FormClosing");
            string version = GlobalVar.altaria_version;
            GlobalVar.altaria_version = "1.10.0";
            // startTimer is called first, then the completion handler is handed the reply JSON
            // directly, so no network answer is involved in the version check.
            Ui.Call(form, "startTimer", "");
            Ui.Call(form, "slottryrequestcompleted", "{\"state\":\"connected\",\"type\":0,\"version\":\"1.9.0\",\"apkurl\":\"\",\"info\":\"\"}");
            GlobalVar.altaria_version = version;
            Assert.Empty(Ui.Messages);
            Assert.Equal("服务器连接正常", Prompt(form));

            // A number with no account is tried first, then the real account with a wrong
            // password, and each waits for its own prompt.
            Ui.Set(form, "tb_user", "13000000000");
            Ui.Set(form, "tb_password", "123456");
            Ui.Click(form, "bt_enter");
            Ui.Until(() => Prompt(form) == "此帐号不存在");
            Assert.Equal("此帐号不存在", Prompt(form));

            Ui.Set(form, "tb_user", phone);
            Ui.Set(form, "tb_password", "654321");
            Ui.Click(form, "bt_enter");
            Ui.Until(() => Prompt(form) == "登录密码不正确");
            Assert.Equal("登录密码不正确", Prompt(form));

            form.Hide();
        }
    }
}
