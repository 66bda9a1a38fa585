/*
 * Checks the till reports built from till bills: the business overview, sales per cashier, takings
 * per cashier and pay type, and the Excel export of a report grid, plus the button that starts the
 * till program. Seed writes four till bills straight into a fresh account: three sales and one
 * return, split between the account holder and one worker. It then syncs them to the client.
 * Report grids are compared as rows of cells joined with |. The till test starts the till through
 * the main window and finds it under /proc as a child of this process.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using InventoryLib;
using InventoryLib.utils;
using InventoryWinPro;
using InventoryWinPro.posreports;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace InventoryTests
{
    public class PosReportTests
    {
        static void Pos(int model, string cashier, string paytype, string lines, float money, float paymoney)
        {
            // Model 1 is a sale and -1 a return; the time is now, so every bill falls in today's
            // report.
            TestServer.Sql("INSERT INTO posbill (model, dt, cashier, paytype, goodslist, money, paymoney) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)",
                model, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), cashier, paytype, lines, money, paymoney);
        }

        /// <summary>
        /// The administrator (管理员): 2×10 cash (cost 12), 30 at 90% = 27 by 微信 (cost 20).
        /// 小李: 3×10 + 30 = 60 cash (cost 38), and a cash return of 1×10 (cost 6).
        /// </summary>
        static void Seed()
        {
            TestServer.NewAccount();
            TestServer.Sql("INSERT INTO worker (number, name) VALUES ('W01', '小李')");
            // The account holder's phone is the cashier on its own bills and is shown as 管理员 in
            // the reports.
            string me = GlobalVar._current_phone;
            Pos(1, me, "现金", "[{\"number\":\"G1\",\"price\":10,\"count\":2,\"rebate\":100,\"cost\":6}]", 20, 20);
            // money is the list price of 30 and paymoney is the 27 taken after the 90 rebate.
            Pos(1, me, "微信", "[{\"number\":\"G2\",\"price\":30,\"count\":1,\"rebate\":90,\"cost\":20}]", 30, 27);
            Pos(1, "W01", "现金", "[{\"number\":\"G1\",\"price\":10,\"count\":3,\"rebate\":100,\"cost\":6},"
                + "{\"number\":\"G2\",\"price\":30,\"count\":1,\"rebate\":100,\"cost\":20}]", 60, 60);
            Pos(-1, "W01", "现金", "[{\"number\":\"G1\",\"price\":10,\"count\":1,\"rebate\":100,\"cost\":6}]", 10, 10);
            TestServer.Sync();
        }

        static DataGridView Grid(Form form)
        {
            return Ui.Control<DataGridView>(form, "dataGridView1");
        }

        static string[] Lines(Form form)
        {
            // Cells are joined with | so whole rows compare as single strings.
            return Ui.Rows(Grid(form)).Select(r => string.Join("|", r)).ToArray();
        }

        [Fact]
        public void OverviewSumsBillsAndTakingsPerPayType()
        {
            Seed();
            Form form = Ui.Show(new POSJinYinZhuangKuangForm());
            // 20+27+60 = 107 sold, 10 back; cost 12+20+38-6 = 64; cash 20+60-10 = 70, 微信 27
            Assert.Equal(new[] { "销售单数|3", "退货单数|1", "销售金额(元)|107", "退货金额(元)|10", "净销售额(元)|97", "销售成本(元)|64",
                "销售毛利(元)|33", "收款-现金(元)|70", "收款-微信(元)|27" }, Lines(form));
            form.Close();
        }

        [Fact]
        public void CashierReportsSplitSalesAndTakings()
        {
            Seed();
            Form form = Ui.Show(new POSWorkerYejiForm());
            // 管理员 47 - 32 = 15; 小李 60 - 10 = 50 net, 50 - (38 - 6) = 18
            Assert.Equal(new[] { "管理员|2|0|47|15|0", "小李|1|1|50|18|10", "合计|3|1|97|33|10" }, Lines(form));
            form.Close();
            form = Ui.Show(new POSWorkerShouyinForm());
            // One column appears for each pay type found in the bills, here 现金 and 微信, between the
            // cashier and the total.
            Assert.Equal(new[] { "收银员", "现金(元)", "微信(元)", "合计(元)" }, Grid(form).Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
            // 小李's cash is the 60 taken less the 10 returned.
            Assert.Equal(new[] { "管理员|20|27|47", "小李|50|0|50", "合计|70|27|97" }, Lines(form));
            form.Close();
        }

        [Fact]
        public void ExcelExportWritesTheFiguresAsNumbers()
        {
            Seed();
            Form form = Ui.Show(new POSWorkerYejiForm());
            // A random name keeps runs from colliding on the same file.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xls");
            // The date label is passed as the title line written above the grid.
            ExcelWork.saveExcel(file, Grid(form), new List<string> { Ui.Control<Label>(form, "label_dt").Text }, null);
            form.Close();
            using (FileStream stream = File.OpenRead(file))
            {
                ISheet sheet = new HSSFWorkbook(stream).GetSheetAt(0);
                Assert.StartsWith("今日[", sheet.GetRow(0).GetCell(0).StringCellValue);
                Assert.Equal("净销售额(元)", sheet.GetRow(1).GetCell(3).StringCellValue);
                // Row 0 holds the title, row 1 the headers, row 2 管理员 and row 3 小李.
                Assert.Equal("小李", sheet.GetRow(3).GetCell(0).StringCellValue);
                // The five figures after the name must be stored as numeric cells for
                // NumericCellValue to read them.
                Assert.Equal(new double[] { 1, 1, 50, 18, 10 }, Enumerable.Range(1, 5).Select(c => sheet.GetRow(3).GetCell(c).NumericCellValue));
            }
            File.Delete(file);
        }

        [Fact]
        public void TillButtonStartsTheTillAndSeesItExit()
        {
            TestServer.NewAccount();
            StringWriter output = new StringWriter();
            TextWriter console = Console.Out;
            string dir = Environment.CurrentDirectory;
            // The exit message is checked in the console output; Synchronized lets it be written
            // safely from a thread other than the test's.
            Console.SetOut(TextWriter.Synchronized(output));
            try
            {
                // The working directory moves to the parent of the test assembly's folder for the
                // click, and the finally block restores it.
                Environment.CurrentDirectory = Path.GetDirectoryName(Path.GetDirectoryName(typeof(PosReportTests).Assembly.Location));
                // Only the click handler is called; the form is disposed right after, while the
                // started process keeps running.
                using (BackstageForm main = new BackstageForm()) Ui.Call(main, "button_pos_Click", null, EventArgs.Empty);
                Process till = null;
                Ui.Until(() => (till = Till()) != null);
                Assert.NotNull(till);
                // Gives the till a second to show its window before CloseMainWindow asks it to
                // close.
                Ui.Pump(1000);
                till.CloseMainWindow();
                Ui.Until(() => output.ToString().Contains("inventorypos is exited!"));
                Assert.Contains("inventorypos is exited!", output.ToString());
            }
            finally
            {
                Console.SetOut(console);
                Environment.CurrentDirectory = dir;
            }
        }

        /// <summary>
        /// The till stand-in this test process started (mono runs it, so it is found by its command line).
        /// </summary>
        static Process Till()
        {
            int me = Process.GetCurrentProcess().Id;
            // Only the numeric entries of /proc are processes.
            foreach (string proc in Directory.GetDirectories("/proc").Where(d => char.IsDigit(Path.GetFileName(d)[0])))
            {
                try
                {
                    // In /proc/<pid>/stat the fourth field is the parent's pid, so only a till
                    // started by this test process matches.
                    if (File.ReadAllText(proc + "/cmdline").Contains("InventoryPos.exe") && File.ReadAllText(proc + "/stat").Split(' ')[3] == me.ToString())
                        return Process.GetProcessById(int.Parse(Path.GetFileName(proc)));
                }
                catch (IOException) { }
            }
            // Returns null while no such process exists yet; the caller keeps polling.
            return null;
        }
    }
}
