/*
 * Enters bills through the real bill forms (sale, sale return, buy, buy return and stock count),
 * saves them, and checks the result in three places: the server tables, the client goods cache and
 * the report forms. Seed makes the account, two goods, a partner of each kind and the 100 cash
 * account, then syncs. Bill opens a form of type T, picks the first partner and adds each line
 * through AddLine. Saves types the paid amount and saves. Stock insists that server and cache
 * agree. Report turns a report form's label and grid into one string for Contains checks.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using InventoryLib;
using InventoryWinPro.business;
using InventoryWinPro.reports;
using Xunit;

namespace InventoryTests
{
    public class BillTests
    {
        /// <summary>
        /// A new account with 可乐 (stock 10, retail 5, buying and cost 3), 雪碧 (stock 20, retail 8,
        /// buying and cost 4), a customer, a supplier and the account 现金 holding 100.
        /// </summary>
        static void Seed()
        {
            TestServer.NewAccount();
            TestServer.Sql("INSERT INTO goods (number, barcode, name, helpcode, retailprice, buying_price, cost_price, stock) VALUES"
                + " ('1', '6901', '可乐', 'kl', 5, 3, 3, 10), ('2', '6902', '雪碧', 'xb', 8, 4, 4, 20)");
            TestServer.Sql("INSERT INTO customer (number, name) VALUES ('c1', '张三')");
            TestServer.Sql("INSERT INTO supplier (number, name) VALUES ('s1', '饮料批发')");
            TestServer.Sql("INSERT INTO settleaccount (name, startmoney, money) VALUES ('现金', 100, 100)");
            TestServer.Sync();
        }

        /// <summary>
        /// Picks goods with the chooser (searched by the key) and types its count and price.
        /// </summary>
        static void AddLine(GoodsLinesForm form, string key, int countColumn, string count, string price = null)
        {
            // The handler is registered before the click so that it answers the chooser that
            // button_add opens. The chosen goods become the grid's last row, whose cells are then
            // filled.
            Ui.OnDialog(f => { Ui.Set(f, "textBox_search", key); Ui.Click(f, "button_ok"); });
            Ui.Click(form, "button_add");
            DataGridView grid = Ui.Control<DataGridView>(form, "dataGridView1");
            DataGridViewRow row = grid.Rows[grid.Rows.Count - 1];
            // Values go in as strings, so the form's own number parsing is tested. countColumn + 1
            // is the price cell, left as the form set it when price is null.
            row.Cells[countColumn].Value = count;
            if (price != null) row.Cells[countColumn + 1].Value = price;
        }

        static T Bill<T>(params (string key, string count, string price)[] lines) where T : BillForm, new()
        {
            T form = Ui.Show(new T());
            Ui.Control<ComboBox>(form, "comboBox_partner").SelectedIndex = 0;
            // Column 5 is passed as the count column for every bill type here.
            foreach (var l in lines) AddLine(form, l.key, 5, l.count, l.price);
            return form;
        }

        static void Saves(Form form, string paymoney)
        {
            Ui.Set(form, "textBox_paymoney", paymoney);
            Ui.Click(form, "button_save");
            // Messages are joined, so the check passes whichever message holds the saved text.
            Assert.Contains("已保存", string.Join("|", Ui.Messages));
            form.Close();
        }

        static float Stock(string number)
        {
            // Fails the test if the server's stock and the client cache differ, then returns the
            // cache value.
            Assert.Equal(Convert.ToSingle(TestServer.Scalar("SELECT stock FROM goods WHERE number = @p0", number)), PlatformFunc.getGoodsItem(number).stock);
            return PlatformFunc.getGoodsItem(number).stock;
        }

        static float Cash()
        {
            return Convert.ToSingle(TestServer.Scalar("SELECT money FROM settleaccount"));
        }

        static string Report(Form form)
        {
            Ui.Show(form);
            // When a form has no label_detail, ?. yields null and the text is just a newline
            // followed by the grid rows.
            string text = Ui.Control<Label>(form, "label_detail")?.Text + "\n"
                + string.Join("\n", Ui.Rows(Ui.Control<DataGridView>(form, "dataGridView1")).Select(r => string.Join(",", r)));
            form.Close();
            return text;
        }

        [Fact]
        public void SaleOfTwoGoodsMovesStockAndMoneyAndShowsInReports()
        {
            Seed();
            // Two 可乐 at retail 5, since no price is typed, plus three 雪碧 found by help code xb at
            // 8: goods money 10 + 24 = 34. A rebate of 90 gives 30.6, and youhui 0.6 brings it to
            // 30.
            SaleForm form = Bill<SaleForm>(("可乐", "2", null), ("xb", "3", "8"));
            Ui.Set(form, "textBox_rebate", "90");
            Ui.Set(form, "textBox_youhui", "0.6");
            Assert.Equal("34", Ui.Control<Label>(form, "label_goodsmoney").Text);
            Assert.Equal("30", Ui.Control<Label>(form, "label_money").Text);
            // Paying 20 of 30 moves cash from 100 to 120 and stock from 10 to 8 and from 20 to 17.
            Saves(form, "20");

            Assert.Equal(8, Stock("1"));
            Assert.Equal(17, Stock("2"));
            Assert.Equal(120, Cash());
            // The row stores goodsmoney, rebate, money and paymoney as floats. Each goods line
            // keeps its cost price.
            Assert.Equal("0|c1|" + GlobalVar._staff_phone + "|34.0|90.0|30.0|20.0|[{\"number\":\"1\",\"count\":2.0,\"price\":5.0,\"cost\":3.0},"
                + "{\"number\":\"2\",\"count\":3.0,\"price\":8.0,\"cost\":4.0}]", TestServer.Scalar(
                "SELECT isback||'|'||customernumber||'|'||businessman||'|'||goodsmoney||'|'||rebate||'|'||money||'|'||paymoney||'|'||goodslist FROM salebill"));

            string sales = Report(new ReportsSaleForm());
            Assert.Contains("销售单数：1\n销售金额：￥30", sales);
            // 可乐 line: 2 units, money 10, average 5, profit 10 − 2 × 3 = 4, margin 40. Total: 5
            // units, 34, average 6.8, profit 34 − 18 = 16, margin 16 / 34 = 47.06.
            Assert.Contains("1,1,6901,可乐,,,2,10,5,4,40", sales);
            Assert.Contains("合计,,,,,,5,34,6.8,16,47.06", sales);
            // One bill, money 30, profit 30 − 18 cost = 12.
            Assert.Contains("1,管理员,1,30.00,12.00,0.00,3.00,0.60", Report(new WorkerYejiForm()));
        }

        [Fact]
        public void SaleReturnTakesGoodsBackAndPaysOut()
        {
            Seed();
            // Returning one 可乐 at 5, paid out 5: stock 11, cash 95, and the worker row shows −1
            // bill, −5 money and −5 + 3 = −2 profit.
            Saves(Bill<SaleBack>(("可乐", "1", null)), "5");

            Assert.Equal(11, Stock("1"));
            Assert.Equal(95, Cash());
            Assert.Contains("销售退货单数：1\n销售退货金额：￥5", Report(new ReportsSaleForm()));
            Assert.Contains("1,管理员,-1,-5.00,-2.00,5.00,0.00,0.00", Report(new WorkerYejiForm()));
        }

        [Fact]
        public void BuyBringsGoodsInAndPaysOut()
        {
            Seed();
            // Ten 雪碧 found by barcode 6902 at buying price 4 makes 40, all paid: stock 30, cash
            // 60, average 4.
            Saves(Bill<BuyForm>(("6902", "10", null)), "40");

            Assert.Equal(30, Stock("2"));
            Assert.Equal(60, Cash());
            string buys = Report(new ReportsBuyForm());
            Assert.Contains("进货单数：1\n进货金额：￥40", buys);
            Assert.Contains("1,2,6902,雪碧,,,10,40,4", buys);
        }

        [Fact]
        public void BuyReturnSendsGoodsBackAndIsPaidBack()
        {
            Seed();
            // Two 雪碧 sent back at 3.5 makes 7, paid back 7: stock 18, cash 107, and the totals
            // show −2 units and −7 at 3.5.
            Saves(Bill<BuyBack>(("雪碧", "2", "3.5")), "7");

            Assert.Equal(18, Stock("2"));
            Assert.Equal(107, Cash());
            string buys = Report(new ReportsBuyForm());
            Assert.Contains("进货退货单数：1\n进货退货金额：￥7", buys);
            Assert.Contains("合计,,,,,,-2,-7,3.5", buys);
        }

        [Fact]
        public void BillWithoutPartnerGoodsOrNumberIsRefused()
        {
            Seed();
            SaleForm form = Ui.Show(new SaleForm());
            // Each save click adds one refusal in turn: no customer, no goods, a count that is not
            // a number, then a price that is not a number.
            Ui.Click(form, "button_save");
            Ui.Control<ComboBox>(form, "comboBox_partner").SelectedIndex = 0;
            Ui.Click(form, "button_save");
            AddLine(form, "可乐", 5, "两");
            Ui.Click(form, "button_save");
            AddLine(form, "可乐", 5, "1", "五");
            Ui.Click(form, "button_save");
            Assert.Equal(new[] { "请选择客户", "请添加商品", "第1行的数量不是有效的数字", "第1行的单价不是有效的数字" }, Ui.Messages);
            form.Close();
            // After all four refusals no sale is stored and the stock is still 10.
            Assert.Equal(0L, TestServer.Scalar("SELECT COUNT(*) FROM salebill"));
            Assert.Equal(10, Stock("1"));
        }

        [Fact]
        public void StockCountSetsTheStock()
        {
            Seed();
            PandianForm form = Ui.Show(new PandianForm());
            // 可乐 found by help code kl and counted 7 against 10 gives −3; saving sets the stock to
            // 7.
            AddLine(form, "kl", 5, "7");
            Assert.Equal("1,可乐,,,10,7,-3", string.Join(",", Ui.Rows(Ui.Control<DataGridView>(form, "dataGridView1"))[0]));
            Ui.Click(form, "button_save");
            Assert.Contains("盘点单已保存", string.Join("|", Ui.Messages));
            form.Close();

            Assert.Equal(7, Stock("1"));
            Assert.Equal("[{\"number\":\"1\",\"count\":7.0,\"price\":10.0,\"cost\":3.0}]", TestServer.Scalar("SELECT goodslist FROM pandianbill"));
        }
    }
}
