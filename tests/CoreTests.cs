/*
 * Tests the goods list, the income and expense categories, the sale, buy, worker and POS reports,
 * and the backstage sync button against TestServer. SeedGoods makes a fresh account with two goods
 * types and three goods, then syncs so the client cache holds them. SeedBills adds a customer, a
 * supplier, and sale, buy and POS bills on top, including one sale dated 2001 that today's reports
 * leave out. Tests change data through the forms, then check both the server table and the cache
 * that PlatformFunc.getGoodsItem reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using InventoryLib;
using InventoryLib.utils.Structs;
using InventoryWinPro;
using InventoryWinPro.business;
using InventoryWinPro.manage;
using InventoryWinPro.posreports;
using InventoryWinPro.reports;
using Xunit;

namespace InventoryTests
{
    /// <summary>
    /// The first commit's screens against the stand-in server: goods management, income/expense
    /// categories, the four reports and the sync.
    /// </summary>
    public class CoreTests
    {
        /// <summary>
        /// Puts today's date before a time, so "09:00:00" becomes today at 09:00:00 and the bill
        /// falls on the current day.
        /// </summary>
        static string Today(string time) { return DateTime.Now.ToString("yyyy-MM-dd ") + time; }

        static void SeedGoods()
        {
            TestServer.NewAccount();
            TestServer.Sql("INSERT INTO goodstype (number, name) VALUES ('1', '水果'), ('2', '饮料')");
            TestServer.Sql("INSERT INTO goods (number, barcode, name, helpcode, gtnumber, retailprice, cost_price, stock, state) VALUES "
                + "('G1', '6901', '苹果', 'pg', '1', 5, 2.5, 12, 1), ('G2', '6902', '香蕉', 'xj', '1', 4, 2, 10, 1), "
                + "('G3', '6903', '可乐', 'kl', '2', 3, 1.5, 40, 1)");
            TestServer.Sync();
        }

        static GoodsManage ShowGoods()
        {
            GoodsManage form = Ui.Show(new GoodsManage());
            // Waiting for the total label to leave "..." is how these tests know the goods have
            // loaded.
            Ui.Until(() => Ui.Control<Label>(form, "label_total").Text != "...");
            return form;
        }

        static void Select(DataGridView grid, int row)
        {
            // Setting CurrentCell selects the row that the form's buttons then act on.
            grid.CurrentCell = grid.Rows[row].Cells[0];
        }

        [Fact]
        public void GoodsManageFiltersCachedGoodsAndTotalsStock()
        {
            SeedGoods();
            GoodsManage form = ShowGoods();
            DataGridView grid = Ui.Control<DataGridView>(form, "dataGridView_goods");
            Assert.Equal(3, grid.Rows.Count);
            // 12×2.5 + 10×2 + 40×1.5 = 110; the highest stock value is 可乐's 60.
            Assert.Equal("库存总量：62；库存总金额：￥110；库存总额最高商品：可乐 [￥60]", Ui.Control<Label>(form, "label_total").Text);

            Ui.Control<ComboBox>(form, "comboBox1").SelectedIndex = 2; // 水果
            Ui.Until(() => Ui.Control<Label>(form, "label_total").Text != "...");
            // Filtering by 水果 keeps G1 and G2, both of goods type 1.
            Assert.Equal(new[] { "G1", "G2" }, Ui.Rows(grid).Select(r => r[0]));

            Ui.Set(form, "textBox1", "xj");
            Ui.Click(form, "button_query");
            Ui.Until(() => Ui.Control<Label>(form, "label_total").Text != "...");
            // xj is G2's help code.
            Assert.Equal(new[] { "G2" }, Ui.Rows(grid).Select(r => r[0]));
            form.Close();
        }

        [Fact]
        public void GoodsManageChangesPriceAndStateAndDeletesUnusedGoodsOnly()
        {
            SeedGoods();
            // This sale makes G1 referenced, so deleting it is refused below, while the unused G3
            // can be deleted.
            TestServer.Sql("INSERT INTO salebill (isback, customernumber, dt, goodslist) VALUES (0, '', @p0, '[{\"number\":\"G1\",\"count\":1,\"price\":5,\"cost\":2.5}]')", Today("10:00:00"));
            GoodsManage form = ShowGoods();
            DataGridView grid = Ui.Control<DataGridView>(form, "dataGridView_goods");

            Select(grid, 1);
            // Row 1 is G2. Its new retail price must reach both the server and the client cache.
            Ui.OnDialog(f => { Ui.Set(f, "textBox1", "4.5"); Ui.Click(f, "button_ok"); });
            Ui.Click(form, "button_retailprice");
            Assert.Equal(4.5, Convert.ToDouble(TestServer.Scalar("SELECT retailprice FROM goods WHERE number = 'G2'")));
            Assert.Equal(4.5f, PlatformFunc.getGoodsItem("G2").retailprice);

            Ui.OnDialog(f => { Ui.Control<RadioButton>(f, "radio_off").Checked = true; Ui.Click(f, "button_ok"); });
            Ui.Click(form, "button_state");
            Assert.Equal(0L, TestServer.Scalar("SELECT state FROM goods WHERE number = 'G2'"));
            // Column 10 of the grid shows the state.
            Assert.Equal("停用", Ui.Rows(grid)[1][10]);

            Select(grid, 0); // 苹果 is on a bill
            Ui.Click(form, "button_delete_goods");
            Assert.Contains("此数据有引用，不能删除", Ui.Messages);
            Assert.Equal(3, grid.Rows.Count);

            Select(grid, 2);
            Ui.Click(form, "button_delete_goods");
            Assert.Equal(2, grid.Rows.Count);
            // Deletion also drops G3 from the client cache, so the lookup returns null.
            Assert.Null(PlatformFunc.getGoodsItem("G3"));
            Assert.Equal(0L, TestServer.Scalar("SELECT COUNT(*) FROM goods WHERE number = 'G3'"));
            form.Close();
        }

        [Fact]
        public void ShouzhiProjectAddsRenamesAndDeletesCategories()
        {
            TestServer.NewAccount();
            // The form adds to and removes from the lists passed in, so the test reads names and
            // ids from them.
            List<ShouzhiItem> ins = new List<ShouzhiItem>(), outs = new List<ShouzhiItem>();
            ShouzhiProject form = Ui.Show(new ShouzhiProject(ins, outs));
            Ui.OnDialog(f => { Ui.Set(f, "textBox1", "房租"); Ui.Click(f, "button_ok"); });
            Ui.Click(form, "button_add_out");
            Ui.OnDialog(f => { Ui.Set(f, "textBox1", "水电"); Ui.Click(f, "button_ok"); });
            Ui.Click(form, "button_add_out");
            Assert.Equal(new[] { "房租", "水电" }, outs.Select(i => i.name));

            Ui.OnDialog(f => { Ui.Set(f, "textBox1", "租金"); Ui.Click(f, "button_ok"); });
            Ui.Click(form, "button_update_out");
            // The rename acts on the selected category, here the first.
            Assert.Equal("租金", TestServer.Scalar("SELECT name FROM outtype WHERE id = @p0", outs[0].id));

            // A shouzhi entry under the first category blocks deleting it. Selecting row 1 then
            // deletes 水电 instead, leaving only 租金.
            TestServer.Sql("INSERT INTO shouzhi (isin, typeid, money, dt) VALUES (0, @p0, 100, @p1)", outs[0].id, Today("09:00:00"));
            Ui.Click(form, "button_delete_out");
            Assert.Contains("此项目下有收支流水项，请先删除", Ui.Messages);
            Select(Ui.Control<DataGridView>(form, "dataGridView_out"), 1);
            Ui.Click(form, "button_delete_out");
            Assert.Equal(new[] { "租金" }, outs.Select(i => i.name));
            Assert.Equal(1L, TestServer.Scalar("SELECT COUNT(*) FROM outtype"));

            // Names with & and + reach the server as typed.
            Ui.OnDialog(f => { Ui.Set(f, "textBox1", "R&D"); Ui.Click(f, "button_ok"); });
            Ui.Click(form, "button_add_in");
            // ins[0] is the one income category just added.
            Assert.Equal("R&D", TestServer.Scalar("SELECT name FROM intype WHERE id = @p0", ins[0].id));
            Ui.OnDialog(f => { Ui.Set(f, "textBox1", "A+B"); Ui.Click(f, "button_ok"); });
            Ui.Click(form, "button_update_in");
            Assert.Equal("A+B", TestServer.Scalar("SELECT name FROM intype WHERE id = @p0", ins[0].id));
            form.Close();
        }

        static void SeedBills()
        {
            SeedGoods();
            TestServer.Sql("INSERT INTO customer (number, name) VALUES ('C1', '张三')");
            TestServer.Sql("INSERT INTO supplier (number, name) VALUES ('S1', '果园')");
            string two = "[{\"number\":\"G1\",\"count\":2,\"price\":5,\"cost\":2.5},{\"number\":\"G3\",\"count\":4,\"price\":3,\"cost\":1.5}]";
            string one = "[{\"number\":\"G1\",\"count\":1,\"price\":5,\"cost\":2.5}]";
            // Today's sale: 2 × 5 + 4 × 3 = 22. The return of one G1 is 5. The 2001 sale is dated
            // outside today.
            TestServer.Sql("INSERT INTO salebill (isback, customernumber, businessman, dt, goodslist, goodsmoney, money) VALUES (0, 'C1', @p0, @p1, @p2, 22, 22)", GlobalVar._current_phone, Today("09:00:00"), two);
            TestServer.Sql("INSERT INTO salebill (isback, customernumber, businessman, dt, goodslist, goodsmoney, money) VALUES (1, 'C1', @p0, @p1, @p2, 5, 5)", GlobalVar._current_phone, Today("11:00:00"), one);
            TestServer.Sql("INSERT INTO salebill (isback, customernumber, dt, goodslist, goodsmoney, money) VALUES (0, 'C1', '2001-01-01 10:00:00', @p0, 5, 5)", one);
            // The buy has goods money 22, less youhui 2, so money 20.
            TestServer.Sql("INSERT INTO buybill (isback, suppliernumber, dt, goodslist, goodsmoney, money, youhui) VALUES (0, 'S1', @p0, @p1, 22, 20, 2)", Today("08:00:00"), two);
            // POS model 1 is a sale of 22 and model −1 a return of 5. Each line gets a rebate of
            // 100 inserted before its cost.
            TestServer.Sql("INSERT INTO posbill (model, dt, cashier, paytype, goodslist, money, paymoney) VALUES (1, @p0, 'W1', '现金', @p1, 22, 22), (-1, @p0, 'W1', '现金', @p2, 5, 5)",
                Today("12:00:00"), two.Replace("\"cost\"", "\"rebate\":100,\"cost\""), one.Replace("\"cost\"", "\"rebate\":100,\"cost\""));
            TestServer.Sync();
        }

        [Fact]
        public void SaleReportTotalsTodaysBillsFromTheServer()
        {
            SeedBills();
            ReportsSaleForm form = Ui.Show(new ReportsSaleForm());
            DataGridView grid = Ui.Control<DataGridView>(form, "dataGridView1");
            // By goods: 苹果 2 sold − 1 returned = 1, 5 yuan, profit 2.5; 可乐 4, 12 yuan, profit 6.
            List<string[]> rows = Ui.Rows(grid);
            Assert.Equal(new[] { "1", "G1", "6901", "苹果", "", "", "1", "5", "5", "2.5", "50" }, rows[0]);
            // The total is 1 + 4 = 5 units and 5 + 12 = 17 money, so the average is 17 / 5 = 3.4;
            // profit is 2.5 + 6 = 8.5, so the margin is 8.5 / 17 = 50.
            Assert.Equal(new[] { "合计", "", "", "", "", "", "5", "17", "3.4", "8.5", "50" }, rows[2]);
            // One sale minus one return makes 0 bills.
            Assert.StartsWith("实销单数：0\n实销金额：￥17\n", Ui.Control<Label>(form, "label_detail").Text);

            Ui.Control<ListBox>(form, "listBox1").SelectedIndex = 1; // by customer
            // Per customer: 0 bills, 17 money and 8.5 profit.
            Assert.Equal(new[] { "1", "C1", "张三", "0", "17", "8.5", "0", "0" }, Ui.Rows(grid)[0]);

            // Yesterday has no bills: the total row's average and margin are 0.
            Ui.Control<ListBox>(form, "listBox1").SelectedIndex = 0;
            Ui.Control<ComboBox>(form, "comboBox1").SelectedIndex = 0;
            Assert.Equal(new[] { "合计", "", "", "", "", "", "0", "0", "0", "0", "0" }, Ui.Rows(grid).Single());
            form.Close();
        }

        [Fact]
        public void BuyWorkerAndPosReportsReadTheirBills()
        {
            SeedBills();
            ReportsBuyForm buy = Ui.Show(new ReportsBuyForm());
            // 2 + 4 = 6 units for 22 gives an average of 22 / 6 ≈ 3.67.
            Assert.Equal(new[] { "合计", "", "", "", "", "", "6", "22", "3.67" }, Ui.Rows(Ui.Control<DataGridView>(buy, "dataGridView1")).Last());
            Ui.Control<ListBox>(buy, "listBox1").SelectedIndex = 1;
            // Per supplier: 1 bill, money 20 after youhui 2.
            Assert.Equal(new[] { "1", "S1", "果园", "1", "20", "2" }, Ui.Rows(Ui.Control<DataGridView>(buy, "dataGridView1"))[0]);
            buy.Close();

            WorkerYejiForm worker = Ui.Show(new WorkerYejiForm());
            // The administrator: 1 sale − 1 return = 0 bills, 22 − 5 = 17, cost 11 − 2.5 = 8.5.
            Assert.Equal(new[] { "1", "管理员", "0", "17.00", "8.50", "5.00", "0.00", "0.00" }, Ui.Rows(Ui.Control<DataGridView>(worker, "dataGridView1"))[0]);
            worker.Close();

            POSReportsSaleForm pos = Ui.Show(new POSReportsSaleForm());
            // 6 units for 22 sold and 1 unit for 5 returned gives a net 5 units for 17, average
            // 3.4, profit 8.5 and margin 50. The last column matches the lines' rebate of 100.
            Assert.Equal(new[] { "合计", "", "", "", "", "", "6", "22", "1", "5", "5", "17", "3.4", "8.5", "50", "100" },
                Ui.Rows(Ui.Control<DataGridView>(pos, "dataGridView1")).Last());
            pos.Close();
        }

        [Fact]
        public void SyncButtonReloadsTheAccountAndSaysDone()
        {
            SeedGoods();
            // G9 is added on the server after the last sync, so it can only reach the cache
            // through the sync button.
            TestServer.Sql("INSERT INTO goods (number, name) VALUES ('G9', '新品')");
            BackstageForm form = Ui.Show(new BackstageForm());
            Ui.Click(form, "button_syncdatas");
            Assert.Contains("同步完成", Ui.Messages);
            Assert.NotNull(PlatformFunc.getGoodsItem("G9"));
            form.Close();
        }
    }
}
