/*
 * Checks the business overview, profit and account flow reports against one day of bills,
 * receipts, payments, income and expense written into a fresh account. Seed builds the data
 * through Lines and Bill, and each test reads the report grid as |-joined rows.
 * ChooseEarlierPeriod then picks an earlier custom period to show that the dated figures fall to
 * zero while current figures such as stock value stay the same.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using InventoryWinPro.reports;
using Xunit;

namespace InventoryTests
{
    public class ReportTests
    {
        /// <summary>
        /// The trailing space lets a time of day be appended to make a full timestamp.
        /// </summary>
        static readonly string Today = DateTime.Now.ToString("yyyy-MM-dd ");

        static string Lines(params object[] quads)
        {
            // Each group of four becomes one goods line, e.g. ("G1", 1, 10, 6) gives
            // [{"number":"G1","count":1,"price":10,"cost":6}]; any arguments left after the last
            // full group are dropped.
            return "[" + string.Join(",", Enumerable.Range(0, quads.Length / 4).Select(i =>
                $"{{\"number\":\"{quads[4 * i]}\",\"count\":{quads[4 * i + 1]},\"price\":{quads[4 * i + 2]},\"cost\":{quads[4 * i + 3]}}}")) + "]";
        }

        static void Bill(string table, int isback, string dt, string lines, float goodsmoney, float rebate, float youhui, float money, float paymoney, int account)
        {
            // Every bill names partner P1; which partner column is used depends on the table.
            TestServer.Sql("INSERT INTO " + table + " (isback, " + (table == "salebill" ? "customernumber" : "suppliernumber")
                + ", dt, goodslist, goodsmoney, rebate, youhui, money, paymoney, accountid) VALUES (@p0, 'P1', @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8)",
                isback, dt, lines, goodsmoney, rebate, youhui, money, paymoney, account);
        }

        /// <summary>
        /// Yesterday: a sale of 100, paid 100 into 现金. Today: a sale (goods 60 less 10% less 4 = 50,
        /// cost 3×6+20 = 38, paid 30 into 现金), its return (10, cost 6, 10 back out of 现金), a buy
        /// (36, paid 20 from 银行), a buy return (5, 5 back into 银行), a receipt of 15 (银行), a
        /// payment of 8 (现金), income 12 (现金), an expense 7 (银行). Goods now: 10×6 + 5×20 = 160.
        /// </summary>
        static void Seed()
        {
            TestServer.NewAccount();
            // The balances already include every seeded flow: 现金 1000 + 100 + 30 - 10 - 8 + 12 =
            // 1124 and 银行 500 - 20 + 5 + 15 - 7 = 493.
            TestServer.Sql("INSERT INTO settleaccount (id, name, startmoney, money) VALUES (1, '现金', 1000, 1124), (2, '银行', 500, 493)");
            TestServer.Sql("INSERT INTO goods (number, name, cost_price, stock) VALUES ('G1', '苹果', 6, 10), ('G2', '梨', 20, 5)");
            Bill("salebill", 0, DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd 09:00:00"), Lines("G1", 10, 10, 6), 100, 100, 0, 100, 100, 1);
            // A rebate of 90 means 90%: 60 × 0.9 = 54, and taking off the youhui of 4 gives 50.
            Bill("salebill", 0, Today + "09:00:00", Lines("G1", 3, 10, 6, "G2", 1, 30, 20), 60, 90, 4, 50, 30, 1);
            Bill("salebill", 1, Today + "09:10:00", Lines("G1", 1, 10, 6), 10, 100, 0, 10, 10, 1);
            Bill("buybill", 0, Today + "09:20:00", Lines("G2", 2, 18, 20), 36, 100, 0, 36, 20, 2);
            Bill("buybill", 1, Today + "09:30:00", Lines("G1", 1, 5, 6), 5, 100, 0, 5, 5, 2);
            TestServer.Sql("INSERT INTO moneybill (iscustomer, partner, money, accountid, dt) VALUES (1, 'P1', 15, 2, @p0), (0, 'P1', 8, 1, @p1)",
                Today + "09:40:00", Today + "09:50:00");
            TestServer.Sql("INSERT INTO shouzhi (isin, typeid, money, accountid, dt) VALUES (1, 1, 12, 1, @p0), (0, 1, 7, 2, @p1)",
                Today + "10:00:00", Today + "10:10:00");
            TestServer.Sync();
        }

        static string[] Grid(Form form)
        {
            return Ui.Rows(Ui.Control<DataGridView>(form, "dataGridView1")).Select(r => string.Join("|", r)).ToArray();
        }

        /// <summary>
        /// Picks 自定义查询 and the days 2020-01-01 … 2020-01-02, before anything was seeded.
        /// </summary>
        static void ChooseEarlierPeriod(Form form)
        {
            Ui.OnDialog(f =>
            {
                Ui.Control<DateTimePicker>(f, "picker_start").Value = new DateTime(2020, 1, 1);
                Ui.Control<DateTimePicker>(f, "picker_stop").Value = new DateTime(2020, 1, 2);
                f.AcceptButton.PerformClick();
            });
            // Index 6 is 自定义查询; selecting it opens the date dialog, so the handler above has to be
            // queued first.
            Ui.Control<ComboBox>(form, "comboBox1").SelectedIndex = 6;
            // The stop day runs to 23:59:59, so the whole of 2020-01-02 is included.
            Assert.StartsWith("自定义日期[2020-01-01 00:00:00 至 2020-01-02 23:59:59]", Ui.Control<Label>(form, "label_dt").Text);
        }

        [Fact]
        public void OverviewShowsTodaysFiguresAndNowFigures()
        {
            Seed();
            Form form = Ui.Show(new JinYinZhuangKuangForm());
            // net 50-10 = 40, cost 38-6 = 32, gross 8; receivable (50-30)-(10-10)-15 = 5; payable (36-20)-(5-5)-8 = 8
            string[] now = { "当前库存金额|160", "当前应收款总额|5", "当前应付款总额|8" };
            Assert.Equal(new[] { "销售金额|50", "销售退货金额|10", "净销售额|40", "销售成本|32", "销售毛利|8", "进货金额|36", "进货退货金额|5",
                "其他收入|12", "费用支出|7", "收款金额|15", "付款金额|8" }.Concat(now), Grid(form));
            // Only the period figures fall to zero; stock value, receivables and payables are
            // current and stay unchanged.
            ChooseEarlierPeriod(form);
            Assert.Equal(new[] { "销售金额|0", "销售退货金额|0", "净销售额|0", "销售成本|0", "销售毛利|0", "进货金额|0", "进货退货金额|0",
                "其他收入|0", "费用支出|0", "收款金额|0", "付款金额|0" }.Concat(now), Grid(form));
            form.Close();
        }

        [Fact]
        public void ProfitShowsEachDayAndTotal()
        {
            Seed();
            Form form = Ui.Show(new ProfitForm());
            // 40 net less 32 cost = 8 gross, + 12 income - 7 expense = 13 net; yesterday's sale is not today's
            Assert.Equal(new[] { Today.Trim() + "|40|32|8|12|7|13", "合计|40|32|8|12|7|13" }, Grid(form));
            ChooseEarlierPeriod(form);
            // With no days in the period, only the total row is left.
            Assert.Equal(new[] { "合计|0|0|0|0|0|0" }, Grid(form));
            form.Close();
        }

        [Fact]
        public void AccountWaterRunsTheBalanceOfAllAccountsOrOne()
        {
            Seed();
            // The full listing takes in 30 + 5 + 15 + 12 = 62 and pays out 10 + 20 + 8 + 7 = 45,
            // ending at 1600 + 62 - 45 = 1617.
            Form form = Ui.Show(new AccountWaterForm());
            // opening: 1000 + 500 + yesterday's 100
            Assert.Equal(new[] { "||期初余额|||1600",
                Today + "09:00:00|现金|销售|30||1630", Today + "09:10:00|现金|销售退货||10|1620",
                Today + "09:20:00|银行|进货||20|1600", Today + "09:30:00|银行|进货退货|5||1605",
                Today + "09:40:00|银行|收款|15||1620", Today + "09:50:00|现金|付款||8|1612",
                Today + "10:00:00|现金|收入|12||1624", Today + "10:10:00|银行|支出||7|1617", "合计|||62|45|1617" }, Grid(form));
            // Index 0 covers every account; index 1 is 现金 alone.
            Ui.Control<ComboBox>(form, "comboBox_account").SelectedIndex = 1;
            // 现金: 1000 + 100, then +30 -10 -8 +12 = 1124, its balance on the server
            Assert.Equal("||期初余额|||1100", Grid(form)[0]);
            // Today 现金 takes in 30 + 12 = 42 and pays out 10 + 8 = 18.
            Assert.Equal("合计|||42|18|1124", Grid(form).Last());
            // The opening row, four 现金 movements and the total row.
            Assert.Equal(6, Grid(form).Length);
            ChooseEarlierPeriod(form);
            // Before any bill, the 现金 opening balance is its start money of 1000.
            Assert.Equal(new[] { "||期初余额|||1000", "合计|||0|0|1000" }, Grid(form));
            form.Close();
        }
    }
}
