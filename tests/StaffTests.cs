/*
 * Exercises the staff, member, settlement-account and payment-type forms end to end through Ui,
 * with TestServer giving each test a fresh account. Each test opens a list form and queues a
 * handler with Ui.OnDialog before clicking add, update or delete. It then checks the grid through
 * Ui.Rows and the matching GlobalVar list. The staff tests also drive LoginForm to show how a
 * worker's state, login flag and existence change the prompt. One of them rebuilds BackstageForm
 * under a worker's power string to see which buttons end up enabled.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using InventoryLib;
using InventoryLib.huiyuan;
using InventoryWinPro;
using InventoryWinPro.manage;
using InventoryWinPro.setting;
using Xunit;

namespace InventoryTests
{
    public class StaffTests
    {
        static DataGridView Grid(Form form)
        {
            // Every list form here keeps its rows in a control named dataGridView1, found as a
            // field or by a control search.
            return Ui.Control<DataGridView>(form, "dataGridView1");
        }

        /// <summary>
        /// Makes row i current and clicks the button; fill is then run on the dialog it opens.
        /// </summary>
        static void OnRow(Form form, int i, string button, Action<Form> fill)
        {
            // Setting CurrentCell picks row i for the button to act on; the handler must be queued
            // first because the dialog opens modally inside PerformClick, where only Ui's timer
            // can reach it.
            Grid(form).CurrentCell = Grid(form).Rows[i].Cells[0];
            // A null fill queues nothing, so any message box the click raises is answered OK by
            // Ui, and any other dialog is closed and logged as unexpected.
            if (fill != null) Ui.OnDialog(f => { fill(f); Ui.Click(f, "button_ok"); });
            Ui.Click(form, button);
        }

        static LoginForm Login()
        {
            LoginForm login = Ui.Show(new LoginForm());
            // The window checks the server by itself once shown; waiting for the connected prompt
            // keeps later clicks from racing that check.
            Ui.Until(() => Ui.Control<Label>(login, "label_promit").Text == "服务器连接正常");
            return login;
        }

        static string TryLogin(LoginForm login, string user, string password)
        {
            Label prompt = Ui.Control<Label>(login, "label_promit");
            // Clearing the prompt stops the wait below from matching the previous attempt's text,
            // and the in-progress text is skipped as well, so only a final answer ends the wait.
            prompt.Text = "";
            Ui.Set(login, "tb_user", user);
            Ui.Set(login, "tb_password", password);
            Ui.Click(login, "bt_enter");
            // Ui.Until gives up after ten seconds, so a login that never answers returns whatever
            // text is showing then.
            Ui.Until(() => prompt.Text.Length > 0 && prompt.Text != "正在登录");
            return prompt.Text;
        }

        static void Check(Form f, string name, bool on)
        {
            // Dialog checkboxes share a checkBox_ prefix, so Check(f, "state", false) clears
            // checkBox_state.
            Ui.Control<CheckBox>(f, "checkBox_" + name).Checked = on;
        }

        [Fact]
        public void StaffAddedWithRightsLogsInAndSeesJustThoseTiles()
        {
            TestServer.Start();
            // Appending a digit gives a worker number that differs from the account's; the
            // register attempt below shows the number is taken once the worker exists.
            string number = TestServer.NewAccount() + "1";
            WorkersForm form = Ui.Show(new WorkersForm());
            Ui.OnDialog(f =>
            {
                Ui.Set(f, "textBox_number", number);
                Ui.Set(f, "textBox_name", "小王");
                Ui.Set(f, "textBox_password", "778899");
                foreach (string flag in new[] { "goods", "salebill", "salereport", "pos_yejireport" }) Check(f, flag, true);
                Ui.Click(f, "button_ok");
            });
            Ui.Click(form, "button_add");
            // The row holds number, name, an empty cell, the enabled state and the login
            // permission, and the four ticked boxes come back as one comma-joined power string.
            Assert.Equal(new[] { number, "小王", "", "启用", "允许" }, Ui.Rows(Grid(form)).Single());
            string power = GlobalVar._workers.Single().power;
            Assert.Equal("goods,salebill,salereport,pos_yejireport", power);
            form.Close();
            Assert.Equal(new[] { "此帐号已存在?" }, AccountTests.Submit(new RegisterForm(), "textBox_phone", number, "textBox_password", "112233",
                "textBox_password2", "112233", "textBox_company", "示例商贸"));

            LoginForm login = Login();
            Form opened = null;
            // A correct worker login opens a dialog rather than the main window; the handler
            // records it and closes it, and the assertion requires a RenewForm.
            Ui.OnDialog(f => { opened = f; f.Close(); });
            Ui.Set(login, "tb_user", number);
            Ui.Set(login, "tb_password", "778899");
            Ui.Click(login, "bt_enter");
            Ui.Until(() => opened != null);
            Assert.Equal("RenewForm", opened.GetType().Name);
            opened.Dispose();
            login.Hide();

            // The main window is then built as this worker would see it; the administrator flag is
            // set back after Close so other tests keep running as administrator.
            GlobalVar._power.putPower(power);
            GlobalVar._login_administrator = false;
            BackstageForm main = Ui.Show(new BackstageForm());
            // Reflection gathers every private Button field and keeps the enabled ones, sorted by
            // name; seven are expected, three more than the four flags ticked.
            string[] enabled = typeof(BackstageForm).GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                .Where(f => f.FieldType == typeof(Button) && ((Button)f.GetValue(main)).Enabled).Select(f => f.Name).OrderBy(n => n).ToArray();
            main.Close();
            GlobalVar._login_administrator = true;
            Assert.Equal(new[] { "button_gftypemanage", "button_goodsmanage", "button_help", "button_pos_yejireport", "button_salebill",
                "button_salereport", "button_syncdatas" }, enabled);
        }

        [Fact]
        public void StaffEditedAndDeletedGetsLoginRefusals()
        {
            TestServer.Start();
            string number = TestServer.NewAccount() + "2";
            // The worker is written straight into the server table and TestServer.Sync runs before
            // the form opens, which the row-zero actions below rely on.
            TestServer.Sql("INSERT INTO worker (number, name, password, power) VALUES (@p0, '小李', '123', 'goods')", number);
            TestServer.Sync();
            WorkersForm form = Ui.Show(new WorkersForm());
            LoginForm login = Login();
            // The wrong password is tried while the worker is still enabled, so each later refusal
            // follows from exactly one change.
            Assert.Equal("登录密码不正确", TryLogin(login, number, "321"));

            // Each edit touches only the checkboxes named and leaves the other fields as they are;
            // clearing state turns the fourth column to disabled.
            OnRow(form, 0, "button_update", f => Check(f, "state", false));
            Assert.Equal("停用", Ui.Rows(Grid(form))[0][3]);
            Assert.Equal("此员工没有启用", TryLogin(login, number, "123"));

            // Enabling state again while clearing isoperator moves the refusal to the
            // missing-login-permission prompt, and the power string set at insert survives the
            // edit.
            OnRow(form, 0, "button_update", f => { Check(f, "state", true); Check(f, "isoperator", false); });
            Assert.Equal("此员工没有登录权限", TryLogin(login, number, "123"));
            Assert.Equal("goods", GlobalVar._workers.Single().power);

            // After the delete the worker leaves GlobalVar._workers, and login then reports an
            // unknown account.
            OnRow(form, 0, "button_delete", null);
            Assert.Empty(GlobalVar._workers);
            Assert.Equal("此帐号不存在", TryLogin(login, number, "123"));
            login.Hide();
            form.Close();
        }

        [Fact]
        public void MemberAddedSearchedEditedDeleted()
        {
            TestServer.Start();
            TestServer.NewAccount();
            HuiyuanForm form = Ui.Show(new HuiyuanForm(false));
            // The first member's rebate is not a number, so its dialog needs a second submit; the
            // second member goes through on the first OK.
            foreach (string[] m in new[] { new[] { "M001", "张三", "abc" }, new[] { "M002", "李四", "90" } })
            {
                // Clicked after the dialog handler returns, so the refusal's message box is answered.
                Ui.OnDialog(f => f.BeginInvoke(new Action(() =>
                {
                    Ui.Set(f, "textBox_number", m[0]);
                    Ui.Set(f, "textBox_name", m[1]);
                    Ui.Set(f, "textBox_rebate", m[2]);
                    Ui.Click(f, "button_ok");
                    // A dialog still open after OK means the input was refused, so the rebate is
                    // corrected to 95 and OK is pressed again.
                    if (f.DialogResult != DialogResult.OK)
                    {
                        Ui.Set(f, "textBox_rebate", "95");
                        Ui.Click(f, "button_ok");
                    }
                })));
                Ui.Click(form, "button_add");
            }
            // Only the one refusal reaches Ui.Messages, and 95 rather than abc is stored; the
            // rebate sits in the grid's fourth column.
            Assert.Equal(new[] { "折扣(%)必须是数字?" }, Ui.Messages);
            Assert.Equal(new[] { "M001 张三 95", "M002 李四 90" }, Ui.Rows(Grid(form)).Select(r => r[0] + " " + r[1] + " " + r[3]));

            // The search leaves only the matching member, so row zero is the one edited and then
            // deleted.
            Ui.Set(form, "textBox_search", "李");
            Ui.Click(form, "button_search");
            OnRow(form, 0, "button_update", f => { Ui.Set(f, "textBox_rebate", "85"); Ui.Set(f, "textBox_info", "老顾客"); });
            Assert.Equal(new[] { "M002", "李四", "", "85", "老顾客" }, Ui.Rows(Grid(form)).Single());

            OnRow(form, 0, "button_delete", null);
            Assert.Empty(Ui.Rows(Grid(form)));
            // Deleting the searched row removes one of the two members; the other stays in the
            // member table.
            Assert.Equal(1L, TestServer.Scalar("SELECT COUNT(*) FROM member"));
            form.Close();
        }

        [Fact]
        public void SettleAccountEditShiftsBalanceAndDeleteRefusedWhileUsed()
        {
            TestServer.Start();
            TestServer.NewAccount();
            SettleAccountsForm form = Ui.Show(new SettleAccountsForm());
            Ui.OnDialog(f => { Ui.Set(f, "textBox_name", "现金"); Ui.Set(f, "textBox_startmoney", "100"); Ui.Click(f, "button_ok"); });
            Ui.Click(form, "button_add");
            // A new account shows its starting money twice: as the start and as the current
            // balance.
            Assert.Equal(new[] { "现金", "100", "100", "" }, Ui.Rows(Grid(form)).Single());

            int id = GlobalVar._settleAccounts.Single().id;
            // Income of 30 is recorded against the account directly, which raises its balance from
            // 100 to 130 outside the form.
            TestServer.Sql("INSERT INTO shouzhi (isin, typeid, money, accountid, dt) VALUES (1, 1, 30, @p0, '2024-05-01 10:00:00')", id);
            TestServer.Sql("UPDATE settleaccount SET money = money + 30 WHERE id = @p0", id);
            // Raising the start from 100 to 150 shifts the balance by the same 50, from 130 to
            // 180, so the edit keeps the recorded income.
            OnRow(form, 0, "button_update", f => { Ui.Set(f, "textBox_name", "现金柜"); Ui.Set(f, "textBox_startmoney", "150"); });
            Assert.Equal(new[] { "现金柜", "150", "180", "" }, Ui.Rows(Grid(form)).Single());

            // While a shouzhi row refers to the account, the delete is refused with a message and
            // the list keeps the account; once those rows are removed, the same delete succeeds.
            OnRow(form, 0, "button_delete", null);
            Assert.Equal("此结算账户正在使用，不能删除", Ui.Messages.Last());
            Assert.Single(GlobalVar._settleAccounts);

            TestServer.Sql("DELETE FROM shouzhi");
            OnRow(form, 0, "button_delete", null);
            Assert.Empty(GlobalVar._settleAccounts);
            form.Close();
        }

        [Fact]
        public void PayTypeAddedRenamedDeleted()
        {
            TestServer.Start();
            TestServer.NewAccount();
            PosPayType form = Ui.Show(new PosPayType());
            // The same textBox1 dialog serves add and rename, so the rename handler is queued on
            // its own, since OnRow with a null fill queues nothing.
            Ui.OnDialog(f => { Ui.Set(f, "textBox1", "微信"); Ui.Click(f, "button_ok"); });
            Ui.Click(form, "button_add");
            Assert.Equal("微信", GlobalVar._posPayTypes.Single().name);

            Ui.OnDialog(f => { Ui.Set(f, "textBox1", "支付宝"); Ui.Click(f, "button_ok"); });
            OnRow(form, 0, "button_update", null);
            Assert.Equal(new[] { "支付宝" }, Ui.Rows(Grid(form)).Single());

            OnRow(form, 0, "button_delete", null);
            Assert.Empty(GlobalVar._posPayTypes);
            form.Close();
        }
    }
}
