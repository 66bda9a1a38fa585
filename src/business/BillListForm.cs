/*
 * Lists the bills of one kind and return flag within a chosen period, queried from the server as
 * query-bills. The goods lines of the selected bill appear in a second grid. The bills list feeds
 * both grids: load refills it and redraws them, and the upper grid's row index indexes it
 * directly. Stocktake bills (pandian) use their own columns and keep book stock in each line's
 * price and counted stock in its count. Print and Excel take the upper grid with the period and
 * total labels. Delete posts delete-<kind>bill, resyncs the cached data and reloads.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using InventoryLib.dialog;
using InventoryLib;
using InventoryLib.dao;
using InventoryLib.print;
using InventoryLib.utils;
using InventoryLib.utils.Structs;
using InventoryWinPro.reports;
using Newtonsoft.Json.Linq;

namespace InventoryWinPro.business
{
    /// <summary>
    /// The bills of one kind in a period (query-bills), the selected bill's goods lines below;
    /// print, Excel, and for sale and buy bills delete (delete-salebill / delete-buybill, which
    /// moves the bill's stock and money back).
    /// </summary>
    public class BillListForm : DialogForm
    {
        protected ComboBox comboBox1 = new ComboBox();
        protected Label label_dt = new Label();
        protected Label label_total = new Label();
        protected DataGridView dataGridView_bills = new DataGridView();
        protected DataGridView dataGridView_lines = new DataGridView();
        protected Button button_delete = new Button();
        protected Button button_print = new Button();
        protected Button button_excel = new Button();
        /// <summary>
        /// Holds the start and stop of the chosen range; load runs again only when choose returns
        /// true for a new combo index.
        /// </summary>
        private readonly ReportPeriod period = new ReportPeriod();
        private readonly string word;
        private readonly string kind;
        private readonly int isback;
        private List<JObject> bills = new List<JObject>();

        /// <param name="word">what one bill is called, e.g. 销售退货单</param>
        /// <param name="kind">sale, buy or pandian</param>
        /// <param name="isback">1 for the return bills</param>
        public BillListForm(string word, string kind, int isback)
        {
            this.word = word;
            this.kind = kind;
            this.isback = isback;
            Text = word + "管理";
            Font = new Font("宋体", 10F);
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(900, 600);

            comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox1.Items.AddRange(ReportPeriod.choices);
            // Index 1 of ReportPeriod.choices is the range shown first.
            comboBox1.SelectedIndex = 1;
            comboBox1.SetBounds(12, 12, 127, 21);
            label_dt.SetBounds(150, 12, 420, 23);
            label_dt.ForeColor = Color.Blue;
            label_dt.TextAlign = ContentAlignment.MiddleLeft;
            label_total.SetBounds(12, 567, 876, 23);
            label_total.ForeColor = Color.Red;
            label_total.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // The buttons are laid out leftwards from the right edge, 101 pixels apart: Excel at
            // 787, print at 686 and delete at 585.
            int x = 888;
            foreach (Button b in new[] { button_excel, button_print, button_delete })
            {
                x -= 101;
                b.SetBounds(x, 10, 95, 27);
                b.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            }
            button_delete.Text = "删除";
            button_print.Text = "打印";
            button_excel.Text = "导出到Excel";
            // Stocktake bills have no delete button.
            button_delete.Visible = kind != "pandian";

            bool pandian = kind == "pandian";
            string partner = kind == "sale" ? "客户" : "供应商";
            string paid = isback == 1 ? "已退(元)" : kind == "sale" ? "已收(元)" : "已付(元)";
            setColumns(dataGridView_bills, pandian ? new[] { "单号", "日期", "经手人", "商品数", "盘盈盘亏" }
                : new[] { "单号", "日期", partner, "经手人", "金额(元)", paid });
            setColumns(dataGridView_lines, pandian ? new[] { "商品编号", "商品名称", "账面库存", "盘点库存", "盘盈盘亏" }
                : new[] { "商品编号", "商品名称", "数量", "单价(元)", "金额(元)" });
            dataGridView_bills.SetBounds(12, 44, 876, 300);
            dataGridView_bills.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            dataGridView_lines.SetBounds(12, 352, 876, 210);
            dataGridView_lines.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            Controls.AddRange(new Control[] { comboBox1, label_dt, button_delete, button_print, button_excel,
                dataGridView_bills, dataGridView_lines, label_total });
            button_delete.Click += button_delete_Click;
            button_print.Click += (s, e) => new PrintDataGridView().Print(dataGridView_bills, Text, label_dt.Text, true);
            button_excel.Click += (s, e) => ExcelWork.ExportExcels(Text + ".xls", dataGridView_bills,
                new List<string> { label_dt.Text }, new List<string> { label_total.Text });
            dataGridView_bills.SelectionChanged += (s, e) => showLines();
            // The first query runs when the window is shown, and the period handler is attached
            // only afterwards. As a result, setting SelectedIndex in the constructor starts no
            // query.
            Shown += (s, e) =>
            {
                load();
                comboBox1.SelectedIndexChanged += comboBox1_SelectedIndexChanged;
            };
        }

        private static void setColumns(DataGridView grid, string[] headers)
        {
            foreach (string h in headers)
            {
                grid.Columns.Add("col" + grid.Columns.Count, h);
            }
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            // Column 1 (date or goods name) gets fill weight 180 against the default 100, so it
            // takes the widest share.
            grid.Columns[1].FillWeight = 180;
            GlobalStyle.datagridview_simple(grid);
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (period.choose(comboBox1.SelectedIndex)) load();
        }

        /// <summary>
        /// Queries the bills of the period again and redraws both grids.
        /// </summary>
        private void load()
        {
            label_dt.Text = period.label();
            dataGridView_bills.Rows.Clear();
            dataGridView_lines.Rows.Clear();
            bills = WebDao.query<JObject>(GlobalVar.weburl_bill_page, "query-bills", "kind", kind, "isback", isback,
                "startdt", period.startdt, "stopdt", period.stopdt);
            // A failed query leaves an empty list, so both grids and the count still draw.
            if (bills == null)
            {
                bills = new List<JObject>();
                MessageBox.Show("查询" + word + "失败?", "错误");
            }
            float total = 0;
            foreach (JObject bill in bills)
            {
                if (kind == "pandian")
                {
                    // In a stocktake line, count minus price is counted minus book stock. Example:
                    // book 10 counted 8 plus book 5 counted 6 gives −2 + 1 = −1 as the bill's net
                    // gain or loss.
                    List<ChooseItem> lines = PlatformFunc.decodeGoodsFromString((string)bill["goodslist"]);
                    float diff = 0;
                    lines.ForEach(l => diff += l.count - l.price);
                    dataGridView_bills.Rows.Add(bill["id"], bill["dt"], PlatformFunc.getWorkerName((string)bill["businessman"]),
                        lines.Count, GlobalFunc.getSmartF2(diff));
                    continue;
                }
                string partner = kind == "sale" ? PlatformFunc.getCustomerName((string)bill["customernumber"])
                    : PlatformFunc.getSupplierName((string)bill["suppliernumber"]);
                dataGridView_bills.Rows.Add(bill["id"], bill["dt"], partner, PlatformFunc.getWorkerName((string)bill["businessman"]),
                    GlobalFunc.getSmartF2((float)bill["money"]), GlobalFunc.getSmartF2((float)bill["paymoney"]));
                // Only sale and buy bills add to the money total; stocktake bills continue before
                // this line.
                total += (float)bill["money"];
            }
            label_total.Text = "单数：" + bills.Count + (kind == "pandian" ? "" : "    金额合计：￥" + GlobalFunc.getSmartF2(total));
            showLines();
        }

        private int currentIndex()
        {
            // Returns -1 when no row is current or the current row lies past the end of bills, so
            // callers can index bills safely.
            return dataGridView_bills.CurrentRow == null || dataGridView_bills.CurrentRow.Index >= bills.Count ? -1 : dataGridView_bills.CurrentRow.Index;
        }

        private void showLines()
        {
            dataGridView_lines.Rows.Clear();
            int index = currentIndex();
            if (index < 0) return;
            // The lines are decoded again from the stored goodslist on every selection change.
            foreach (ChooseItem line in PlatformFunc.decodeGoodsFromString((string)bills[index]["goodslist"]))
            {
                // v holds the three numeric columns: book, counted and difference for stocktakes,
                // or count, price and count × price otherwise.
                float[] v = kind == "pandian" ? new[] { line.price, line.count, line.count - line.price }
                    : new[] { line.count, line.price, line.count * line.price };
                dataGridView_lines.Rows.Add(line.gooditem.number, line.gooditem.name,
                    GlobalFunc.getSmartF2(v[0]), GlobalFunc.getSmartF2(v[1]), GlobalFunc.getSmartF2(v[2]));
            }
        }

        private void button_delete_Click(object sender, EventArgs e)
        {
            int index = currentIndex();
            if (index < 0)
            {
                MessageBox.Show("请先选择要删除的" + word, word);
                return;
            }
            string id = bills[index]["id"].ToString();
            if (DialogResult.OK != MessageBox.Show("确定删除" + word + "[" + id + "]?\n删除后其商品库存和结算账户金额将退回。", word, MessageBoxButtons.OKCancel))
            {
                return;
            }
            // The action name is built from kind, so sale becomes delete-salebill; only the reply
            // success counts as done.
            if (WebDao.post(GlobalVar.weburl_bill_page, "正在删除数据，请稍候...", "delete-" + kind + "bill", "id", id) == "success")
            {
                // The cached global data is refreshed before the list is queried again.
                GlobalFunc.syncServerDataOnce();
                load();
            }
            else
            {
                MessageBox.Show("删除失败?", "错误");
            }
        }
    }
}
