/*
 * Checks the bill list screens for sales, buys, buy returns and stock counts. Bill rows are
 * written straight into the server tables as the bill screens would save them, then listed and
 * deleted through the forms. Seed makes one goods item, one customer, one supplier and settle
 * account 1. Bill adds a bill and sets stock and money to what that bill would leave.
 * DeleteMovesBack deletes the listed bill and checks that stock returns to 10 and money to 100,
 * both on the server and in the client's goods cache. Each test calls TestServer.Sync between
 * writing rows and opening a form.
 */
using System;
using System.Windows.Forms;
using InventoryLib;
using InventoryWinPro.business;
using InventoryWinPro.manage;
using Xunit;

namespace InventoryTests
{
    public class BillListTests
    {
        /// <summary>
        /// Computed once for the class, so every bill in a run shares this exact timestamp and the
        /// expected rows can repeat it.
        /// </summary>
        static readonly string Today = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

        /// <summary>
        /// A fresh account with goods G1 (stock 10), customer C1, supplier S1 and account 1 (money 100).
        /// </summary>
        static void Seed()
        {
            TestServer.NewAccount();
            TestServer.Sql("INSERT INTO goods (number, name, cost_price, stock) VALUES ('G1', '可乐', 3, 10)");
            TestServer.Sql("INSERT INTO customer (number, name) VALUES ('C1', '张三')");
            TestServer.Sql("INSERT INTO supplier (number, name) VALUES ('S1', '饮料厂')");
            TestServer.Sql("INSERT INTO settleaccount (name, startmoney, money) VALUES ('现金', 100, 100)");
        }

        /// <summary>
        /// A bill of 2 × G1 at 5, paid 10 into account 1, as the bill screens save it (stock and money already moved).
        /// </summary>
        static void Bill(string table, string partner, int isback, float stock, float money)
        {
            // The partner column is customernumber for sales and suppliernumber otherwise. Goods
            // money, money and paid are all 10 (2 × 5), and accountid 1 is the account Seed made.
            TestServer.Sql("INSERT INTO " + table + " (isback, " + (table == "salebill" ? "customernumber" : "suppliernumber")
                + ", businessman, dt, goodslist, goodsmoney, money, paymoney, accountid) VALUES (@p0, @p1, @p2, @p3, @p4, 10, 10, 10, 1)",
                isback, partner, GlobalVar._current_phone, Today, "[{\"number\":\"G1\",\"count\":2,\"price\":5,\"cost\":3}]");
            // These updates have no WHERE, so they set every goods row and every account; after
            // Seed there is one of each.
            TestServer.Sql("UPDATE goods SET stock = @p0", stock);
            TestServer.Sql("UPDATE settleaccount SET money = @p0", money);
        }

        static double Num(string sql)
        {
            return Convert.ToDouble(TestServer.Scalar(sql));
        }

        static DataGridView Grid(Form form, string name)
        {
            return Ui.Control<DataGridView>(form, name);
        }

        /// <summary>
        /// Deletes the listed bill, which takes the stock back to 10 and the account back to 100.
        /// </summary>
        static void DeleteMovesBack(BillListForm form)
        {
            Ui.Click(form, "button_delete");
            Assert.Empty(Ui.Rows(Grid(form, "dataGridView_bills")));
            Assert.Equal(10, Num("SELECT stock FROM goods"));
            Assert.Equal(100, Num("SELECT money FROM settleaccount"));
            // getGoodsItem reads the client's cache, so this checks that the deletion also reached
            // the client, not only the server.
            Assert.Equal(10f, PlatformFunc.getGoodsItem("G1").stock);
            form.Close();
        }

        [Fact]
        public void SaleBillsOfTodayAreListedWithTheirLinesAndNoneYesterday()
        {
            Seed();
            // A sale (stock 10 → 8, money 100 → 110) and a return (isback 1) of the same day. The
            // sale list built with false shows only the sale, as bill 1.
            Bill("salebill", "C1", 0, 8, 110);
            Bill("salebill", "C1", 1, 10, 100);
            TestServer.Sync();
            SaleBillsForm form = Ui.Show(new SaleBillsForm(false));

            var bills = Ui.Rows(Grid(form, "dataGridView_bills"));
            Assert.Single(bills);
            Assert.Equal(new[] { "1", Today, "张三", "管理员", "10", "10" }, bills[0]);
            Assert.Equal(new[] { "G1", "可乐", "2", "5", "10" }, Ui.Rows(Grid(form, "dataGridView_lines"))[0]);

            // Index 0 selects a period with no bills, so both grids empty and delete has nothing
            // selected to act on.
            Ui.Control<ComboBox>(form, "comboBox1").SelectedIndex = 0;
            Assert.Empty(Ui.Rows(Grid(form, "dataGridView_bills")));
            Assert.Empty(Ui.Rows(Grid(form, "dataGridView_lines")));
            Ui.Click(form, "button_delete");
            Assert.Equal(new[] { "请先选择要删除的销售单" }, Ui.Messages);
            form.Close();
        }

        [Fact]
        public void DeletingASaleBillMovesItsStockAndMoneyBack()
        {
            Seed();
            Bill("salebill", "C1", 0, 8, 110);
            TestServer.Sync();
            SaleBillsForm form = Ui.Show(new SaleBillsForm(false));

            DeleteMovesBack(form);
            GoodsManage goods = Ui.Show(new GoodsManage());
            Ui.Until(() => Grid(goods, "dataGridView_goods").Rows.Count > 0);
            // Column 9 of the goods grid is expected to show the restored stock of 10.
            Assert.Equal("10", Ui.Rows(Grid(goods, "dataGridView_goods"))[0][9]);
            goods.Close();
        }

        [Fact]
        public void DeletingABuyReturnMovesItsStockInAndItsMoneyOut()
        {
            Seed();
            // A buy return takes stock out (10 → 8) and brings money in (100 → 110). Deleting it
            // must move stock in and money out again.
            Bill("buybill", "S1", 1, 8, 110);
            TestServer.Sync();
            BuyBacksForm form = Ui.Show(new BuyBacksForm());
            Assert.Equal("饮料厂", Ui.Rows(Grid(form, "dataGridView_bills"))[0][2]);

            DeleteMovesBack(form);
        }

        [Fact]
        public void DeletingABillAlreadyGoneFails()
        {
            Seed();
            Bill("buybill", "S1", 0, 12, 90);
            TestServer.Sync();
            BuyBillsForm form = Ui.Show(new BuyBillsForm(false));
            // The row is removed after the form has listed it, so the delete must fail and leave
            // the stock at the bill's 12.
            TestServer.Sql("DELETE FROM buybill");

            Ui.Click(form, "button_delete");
            Assert.Contains("删除失败?", Ui.Messages);
            Assert.Equal(12, Num("SELECT stock FROM goods"));
            form.Close();
        }

        [Fact]
        public void PandianBillsAreListedWithTheDifferences()
        {
            Seed();
            // One line counts G1 as 7 against a stock of 10, so both rows show a difference of 7 −
            // 10 = −3. The bill row also shows 1 line.
            TestServer.Sql("INSERT INTO pandianbill (businessman, dt, goodslist) VALUES (@p0, @p1, @p2)", GlobalVar._current_phone, Today,
                "[{\"number\":\"G1\",\"count\":7,\"price\":10,\"cost\":3}]");
            TestServer.Sync();
            PandianBillsForm form = Ui.Show(new PandianBillsForm());

            Assert.Equal(new[] { "1", Today, "管理员", "1", "-3" }, Ui.Rows(Grid(form, "dataGridView_bills"))[0]);
            Assert.Equal(new[] { "G1", "可乐", "10", "7", "-3" }, Ui.Rows(Grid(form, "dataGridView_lines"))[0]);
            // Stock-count bills cannot be deleted from this list.
            Assert.False(Ui.Control<Button>(form, "button_delete").Visible);
            form.Close();
        }
    }
}
