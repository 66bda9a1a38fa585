/*
 * Tests the money bills: paying off what a customer or supplier owes, and entering daily income
 * and expenses. Each test runs against a fresh account holding one partner of each kind and a cash
 * account of 500. Bills are written straight to the server, the forms are driven through their
 * dialogs, and then the test checks the shown amounts, the balance in the server file and the
 * client's cached account list.
 */
using System;
using System.Windows.Forms;
using InventoryLib;
using InventoryServer;
using InventoryWinPro.business;
using Xunit;

namespace InventoryTests
{
    public class MoneyTests
    {
        /// <summary>
        /// A fresh account with customer C1, supplier S1 and account 1 (现金, balance 500).
        /// </summary>
        static void Seed()
        {
            TestServer.Start();
            TestServer.NewAccount();
            TestServer.Sql("INSERT INTO customer (number, name) VALUES ('C1', '张三商行')");
            TestServer.Sql("INSERT INTO supplier (number, name) VALUES ('S1', '李四批发')");
            // As the first account in a fresh account file, this row gets id 1, which Balance and
            // the seeded bills rely on.
            TestServer.Sql("INSERT INTO settleaccount (name, startmoney, money) VALUES ('现金', 500, 500)");
            TestServer.Sync();
        }

        static float Balance()
        {
            // Reads the stored balance from the server file, not the client's cached copy.
            return Convert.ToSingle(TestServer.Scalar("SELECT money FROM settleaccount WHERE id = 1"));
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void MoneyBillFromOwedListPaysOffTheRest(bool customer)
        {
            Seed();
            // The open parenthesis is part of the string, so the same column list completes either
            // INSERT.
            string table = customer ? "salebill (customernumber" : "buybill (suppliernumber";
            string partner = customer ? "C1" : "S1";
            // A bill of 100 with 40 paid, and a return of 10 with nothing paid back: 50 still owed.
            TestServer.Sql("INSERT INTO " + table + ", isback, dt, goodslist, goodsmoney, money, paymoney, accountid) VALUES (@p0, 0, @p1, '[]', 100, 100, 40, 1)",
                partner, Req.Now());
            TestServer.Sql("INSERT INTO " + table + ", isback, dt, goodslist, goodsmoney, money, paymoney, accountid) VALUES (@p0, 1, @p1, '[]', 10, 10, 0, 1)",
                partner, Req.Now());
            // Both list forms share OwedListForm, so one test body covers receivables and
            // payables.
            OwedListForm list = Ui.Show(customer ? (OwedListForm)new ReceivableBillsForm() : new PaymentBillsForm());
            DataGridView grid = Ui.Control<DataGridView>(list, "dataGridView1");
            // The amount owed is (100 - 40) - (10 - 0) = 50, shown with two decimals.
            Assert.Equal(new[] { partner, customer ? "张三商行" : "李四批发", "", "50.00" }, Ui.Rows(grid)[0]);

            string owedShown = null;
            Ui.OnDialog(f =>
            {
                Assert.IsType(customer ? typeof(ReceivableForm) : typeof(PaymentForm), f);
                owedShown = Ui.Control<Label>(f, "label_owed").Text;
                Ui.Set(f, "textBox_money", "50");
                Ui.Click(f, "button_ok");
            });
            // The handler is queued first because button_money opens the receipt or payment form,
            // whose label must show the 50 owed.
            Ui.Click(list, "button_money");
            Ui.Until(() => Ui.Rows(grid)[0][3] == "0.00");
            Assert.Equal("￥50.00", owedShown);
            Assert.Equal("0.00", Ui.Rows(grid)[0][3]);
            // Receiving 50 from the customer raises the cash account to 550; paying the supplier
            // lowers it to 450.
            Assert.Equal(customer ? 550f : 450f, Balance());
            Assert.Equal(customer ? 550f : 450f, GlobalVar._settleAccounts[0].money);
            list.Close();
        }

        [Fact]
        public void MoneyBillRefusesMissingPartnerAndNonPositiveAmount()
        {
            Seed();
            // The partner combo starts with nothing chosen, which gives the first message.
            ReceivableForm form = Ui.Show(new ReceivableForm(-1));
            Ui.Set(form, "textBox_money", "10");
            Ui.Click(form, "button_ok");
            Ui.Control<ComboBox>(form, "comboBox_partner").SelectedIndex = 0;
            Ui.Set(form, "textBox_money", "0");
            Ui.Click(form, "button_ok");
            // A non-number gets the same message as zero.
            Ui.Set(form, "textBox_money", "abc");
            Ui.Click(form, "button_ok");
            Assert.Equal(new[] { "请选择客户?", "请输入大于0的金额?", "请输入大于0的金额?" }, Ui.Messages);
            Assert.Equal(0L, TestServer.Scalar("SELECT COUNT(*) FROM moneybill"));
            // Refused input leaves the form open instead of closing it.
            Assert.True(form.Visible);
            form.Close();
        }

        static void AddEntry(DailyShouzhiForm form, int isin, string money)
        {
            Ui.OnDialog(f =>
            {
                // Index 1 is 收入 and index 0 is 支出, as the listed rows show.
                Ui.Control<ComboBox>(f, "comboBox_isin").SelectedIndex = isin;
                Ui.Set(f, "textBox_money", money);
                Ui.Click(f, "button_ok");
            });
            Ui.Click(form, "button_add");
        }

        [Fact]
        public void ShouzhiEntriesUnderNewCategoriesAreListedAndDeleted()
        {
            Seed();
            DailyShouzhiForm form = Ui.Show(new DailyShouzhiForm());
            // Clicked from the dialog's own message loop, so the name dialogs it opens are answered too.
            Ui.OnDialog(p => p.BeginInvoke((Action)(() =>
            {
                Ui.Click(p, "button_add_in");
                Ui.Click(p, "button_add_out");
                p.Close();
            })));
            // These two handlers answer the name dialogs opened by button_add_in and
            // button_add_out, in that order.
            Ui.OnDialog(f => { Ui.Set(f, "textBox1", "房租收入"); Ui.Click(f, "button_ok"); });
            Ui.OnDialog(f => { Ui.Set(f, "textBox1", "水电费"); Ui.Click(f, "button_ok"); });
            Ui.Click(form, "button_project");
            // Waiting for the expense type in the client's list makes sure both types exist before
            // any entry uses them.
            Ui.Until(() => GlobalVar._outTypes.Count == 1);

            AddEntry(form, 1, "300");
            AddEntry(form, 0, "120.5");
            DataGridView grid = Ui.Control<DataGridView>(form, "dataGridView1");
            Ui.Until(() => grid.Rows.Count == 2);
            Assert.Equal("收入,房租收入,300.00,现金", string.Join(",", Ui.Rows(grid)[0], 1, 4));
            Assert.Equal("支出,水电费,120.50,现金", string.Join(",", Ui.Rows(grid)[1], 1, 4));
            // The cash account holds 500 + 300 - 120.5 = 679.5.
            Assert.Equal(679.5f, Balance());

            grid.CurrentCell = grid.Rows[1].Cells[0];
            Ui.Click(form, "button_delete");
            Ui.Until(() => grid.Rows.Count == 1);
            Assert.Equal("房租收入", Ui.Rows(grid)[0][2]);
            // Deleting the 120.5 expense puts it back: 679.5 + 120.5 = 800.
            Assert.Equal(800f, Balance());
            Assert.Empty(Ui.Messages.FindAll(m => m.Contains("失败")));
            form.Close();
        }
    }
}
