/*
 * Shows purchase statistics for a chosen date range, grouped by goods, by supplier or by day. The
 * range comes from comboBox1 and is kept as title, start and stop strings. getTongjiDatas uses
 * these strings to fetch purchase bills and purchase-return bills into two lists, then loadReport
 * rebuilds the grid for the grouping picked in listBox1. Each grouping folds bills into a list of
 * accumulators, adding purchases and subtracting returns, and appends a total row. Changing the
 * grouping re-aggregates the lists already fetched without querying; changing the range fetches
 * again.
 */
using InventoryLib;
using InventoryLib.utils.Structs;
using InventoryLib.web;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace InventoryWinPro.reports
{
    /// <summary>
    /// Selection-change handlers are attached in the Shown handler rather than in
    /// InitializeComponent, which decides when the first query runs.
    /// </summary>
    public class ReportsBuyForm : InventoryLib.dialog.DialogForm
    {
        // Necessário para não apresentar qualquer flick durante o preenchimento.
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // 0x02000000 is the Win32 WS_EX_COMPOSITED extended style, which makes Windows
                // paint the form and all its child controls together, bottom to top, through one
                // off-screen buffer.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// Current range shared by every query and label: the start and stop strings are passed as
        /// text to PublicQuery, and all three strings are shown in label_dt. Each comboBox1 case
        /// overwrites them before calling getTongjiDatas.
        /// </summary>
        private string _titleString = "";
        private string _startdtString = "";
        private string _stopdtString = "";
        /// <summary>
        /// Runs the first query for today, then attaches the selection handlers. Because they are
        /// attached only here, the SelectedIndex values set in the constructor raise no handler, so
        /// the report is loaded once, here, and not during construction.
        /// </summary>
        private void ReportsTongjiForm_Shown(object sender, EventArgs e)
        {
            _titleString = "今日";

            DateTime now = DateTime.Now;
            _startdtString = now.ToString("yyyy-MM-dd 00:00:00");
            _stopdtString = now.ToString("yyyy-MM-dd 23:59:59");

            getTongjiDatas();

            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
        }
        private IContainer components;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label label_dt;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label_detail;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.Button button_excel;
        private System.Windows.Forms.Button button_print;

        /// <summary>
        /// Filled together by getBuyTongjiReport: buybillItems holds purchase bills and
        /// backbillItems holds purchase-return bills for the current range. Every report mode reads
        /// both lists, adding the first and subtracting the second.
        /// </summary>
        private List<BuyBillItem> buybillItems = new List<BuyBillItem>();
        private List<BuyBillItem> backbillItems = new List<BuyBillItem>();

        public ReportsBuyForm()
        {
            this.components = null;
            InitializeComponent();

            GlobalStyle.datagridview_simple(dataGridView1);
            GlobalStyle.DoubleBuffered(dataGridView1, true);

            // Index 0 selects the by-goods grouping and comboBox1 index 1 selects today. No
            // handler is attached yet, so neither assignment runs a query.
            this.listBox1.SelectedIndex = 0;
            this.comboBox1.SelectedIndex = 1;
        }

        /// <summary>
        /// Rebuilds the columns for reportid (0 goods, 1 supplier, 2 day, matching listBox1's item
        /// order) and fills rows from the lists already fetched. It then writes the summary into
        /// label_detail. It never queries, so switching the grouping only re-aggregates.
        /// </summary>
        private void loadReport(int reportid)
        {
            createTabled(reportid);

            if (reportid == 0)
            {
                jiexiGoodsListDatas();
            }
            else if (1 == reportid)
            {
                jiexiSuppliersListDatas();
            }
            else if (2 == reportid)
            {
                jiexiDayListDatas();
            }

            // The summary sums each bill's money field, not line prices. Example: 5 purchase bills
            // totalling 1000 and 2 returns totalling 150 give a net count of 3 and a net amount of
            // 850.
            float allrealmoneys = 0;
            float allbackmoneys = 0;
            foreach (BuyBillItem item in buybillItems)
            {
                allrealmoneys += item.money;
            }
            foreach (BuyBillItem item in backbillItems)
            {
                allbackmoneys += item.money;
            }

            StringBuilder strb = new StringBuilder();
            strb.Append("实进单数：" + (buybillItems.Count - backbillItems.Count));
            strb.Append("\n");
            strb.Append("实进金额：￥" + (allrealmoneys - allbackmoneys));
            strb.Append("\n");
            strb.Append("\n");
            strb.Append("进货单数：" + buybillItems.Count);
            strb.Append("\n");
            strb.Append("进货金额：￥" + allrealmoneys);
            strb.Append("\n");
            strb.Append("进货退货单数：" + backbillItems.Count);
            strb.Append("\n");
            strb.Append("进货退货金额：￥" + allbackmoneys);
            strb.Append("\n");

            label_detail.Text = strb.ToString();
        }

        /// <summary>
        /// Fetches and redraws for the current range by clearing the summary and rows, filling both
        /// bill lists, building the report for the current grouping and setting label_dt. Callers
        /// must set the range fields first, since the query reads them.
        /// </summary>
        private void getTongjiDatas()
        {
            label_detail.Text = "";
            dataGridView1.Rows.Clear();

            getBuyTongjiReport();
            loadReport(this.listBox1.SelectedIndex);

            label_dt.Text = _titleString + "[" + _startdtString + " 至 " + _stopdtString + "]";
        }

        /// <summary>
        /// Clearing Columns also removes the designer's Column1. The column count and order here
        /// must match the Rows.Add calls in the matching jiexi method. Any other reportid leaves
        /// the grid with no columns.
        /// </summary>
        private void createTabled(int reportid)
        {
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            if (reportid == 0)
            {
                this.dataGridView1.Columns.Add("col1", "序号");
                this.dataGridView1.Columns.Add("col2", "商品编号");
                this.dataGridView1.Columns.Add("col22", "条码");
                this.dataGridView1.Columns.Add("col3", "商品名称");
                this.dataGridView1.Columns.Add("col4", "规格");
                this.dataGridView1.Columns.Add("col5", "单位");
                this.dataGridView1.Columns.Add("col6", "进货量");
                this.dataGridView1.Columns.Add("col7", "进货额(元)");
                this.dataGridView1.Columns.Add("col8", "进货均价(元)");
                // Indexes 2 and 3 are the barcode and goods name columns.
                this.dataGridView1.Columns[2].Width = 150;
                this.dataGridView1.Columns[3].Width = 170;
            }
            else if (1 == reportid)
            {
                this.dataGridView1.Columns.Add("col1", "序号");
                this.dataGridView1.Columns.Add("col2", "供应商编号");
                this.dataGridView1.Columns.Add("col3", "供应商名称");
                this.dataGridView1.Columns.Add("col4", "进货单数");
                this.dataGridView1.Columns.Add("col5", "进货额(元)");
                this.dataGridView1.Columns.Add("col6", "优惠额(元)");
            }
            else if (2 == reportid)
            {
                this.dataGridView1.Columns.Add("col1", "序号");
                this.dataGridView1.Columns.Add("col2", "日期");
                this.dataGridView1.Columns.Add("col3", "进货单数");
                this.dataGridView1.Columns.Add("col4", "进货额(元)");
            }
        }


        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            loadReport(this.listBox1.SelectedIndex);
        }



        /// <summary>
        /// Paints one list entry by filling its bounds with the state's back colour. For a real
        /// item (Index is -1 when there is none) it draws the text vertically centred, and it
        /// always finishes with the focus rectangle.
        /// </summary>
        private void listBox1_DrawItem(object sender, DrawItemEventArgs e)
        {
            using (SolidBrush back = new SolidBrush(e.BackColor))
            {
                e.Graphics.FillRectangle(back, e.Bounds);
            }
            if (e.Index >= 0)
            {
                using (StringFormat sf = new StringFormat())
                using (SolidBrush fore = new SolidBrush(e.ForeColor))
                {
                    sf.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(((ListBox)sender).Items[e.Index].ToString(), e.Font, fore, e.Bounds, sf);
                }
            }

            e.DrawFocusRectangle();
        }

        private void listBox1_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            // Adds 12 pixels to the default item height to give each entry more room.
            e.ItemHeight = e.ItemHeight + 12;
        }


        #region （按商品）进货报表

        /// <summary>
        /// Per-goods accumulator holding the net quantity and net amount over every bill in the
        /// range.
        /// </summary>
        class reportGoodsItem
        {
            public GoodsItem gooditem;
            public float realcounts;
            public float realmoneys;
        }
        /// <summary>
        /// Finds the accumulator by goods number with a linear scan, creating and appending one
        /// when none matches, so rows come out in order of first appearance. Return lines (isbuy
        /// false) subtract. The amount is price times count. Example: buying 10 at 2.5, then
        /// returning 4 at 2.5, leaves count 6 and amount 15.
        /// </summary>
        private void diejiaOneGoodToOnlyList(List<reportGoodsItem> hashgoodItems, ChooseItem sitem, bool isbuy)
        {
            reportGoodsItem item = null;
            foreach (reportGoodsItem e in hashgoodItems)
            {
                if (sitem.gooditem.number == e.gooditem.number)
                {
                    item = e;
                    break;
                }

            }

            int sign = isbuy ? 1 : -1;

            if (item == null)
            {
                item = new reportGoodsItem();
                item.gooditem = sitem.gooditem;
                hashgoodItems.Add(item);
            }

            item.realcounts += sign * sitem.count;
            item.realmoneys += sign * sitem.price * sitem.count;

        }

        /// <summary>
        /// Decodes each bill's goodslist text into line items and merges them per goods, purchases
        /// before returns. It then adds one row per goods and a total row.
        /// </summary>
        private void jiexiGoodsListDatas()
        {
            List<reportGoodsItem> hashgoodItems = new List<reportGoodsItem>();

            foreach (BuyBillItem billitem in buybillItems)
            {
                List<ChooseItem> itemlist = PlatformFunc.decodeGoodsFromString(billitem.goodslist);
                for (int i = 0; i < itemlist.Count; ++i)
                {
                    ChooseItem item = itemlist[i];
                    diejiaOneGoodToOnlyList(hashgoodItems, item, true);
                }
            }
            foreach (BuyBillItem billitem in backbillItems)
            {
                List<ChooseItem> itemlist = PlatformFunc.decodeGoodsFromString(billitem.goodslist);
                for (int i = 0; i < itemlist.Count; ++i)
                {
                    ChooseItem item = itemlist[i];
                    diejiaOneGoodToOnlyList(hashgoodItems, item, false);
                }
            }

            float allrealcounts = 0;
            float allrealmoneys = 0;
            foreach (reportGoodsItem item in hashgoodItems)
            {
                // The serial number is read before the add, so the first row gets 1. The average
                // price is amount over net quantity, and 0 when net quantity is 0. Example: 15 / 6
                // gives 2.5, while goods fully returned show 0.
                this.dataGridView1.Rows.Add(
                        this.dataGridView1.Rows.Count + 1,
                        item.gooditem.number,
                        item.gooditem.barcode,
                        item.gooditem.name,
                        item.gooditem.format,
                        item.gooditem.unit,
                        item.realcounts,
                        item.realmoneys,
                        GlobalFunc.getSmartF2(item.realcounts == 0 ? 0 : item.realmoneys / item.realcounts)
                    );

                allrealcounts += item.realcounts;
                allrealmoneys += item.realmoneys;
            }

            // The total row puts its label in the serial column. Its average is total amount over
            // total quantity, not a mean of the row averages.
            this.dataGridView1.Rows.Add(
                        "合计",
                        "",
                        "",
                        "",
                        "",
                        "",
                        allrealcounts,
                        allrealmoneys,
                        GlobalFunc.getSmartF2(allrealcounts == 0 ? 0 : allrealmoneys / allrealcounts)
                    );

            // Selects the total row, which is always the last row added.
            this.dataGridView1.Rows[this.dataGridView1.Rows.Count - 1].Selected = true;
        }

        #endregion

        #region （按供应商）进货报表

        /// <summary>
        /// Per-supplier net bill count, net amount and net discount. It is also reused as the
        /// accumulator for the total row, where suppliernumber stays empty.
        /// </summary>
        class reportSupplierItem
        {
            public string suppliernumber = "";
            public int realbillcounts;
            public float realmoneys;
            public float youhuimoneys;
        }
        /// <summary>
        /// Each purchase bill adds 1 to the count and adds its money and youhui, and each return
        /// bill subtracts them. A supplier with one purchase and one return ends with count 0.
        /// Matching uses exact string equality on suppliernumber.
        /// </summary>
        private void diejiaOneSupplierToOnlyList(List<reportSupplierItem> hashsupplierItems, BuyBillItem sitem, bool isbuy)
        {
            reportSupplierItem item = null;
            foreach (reportSupplierItem e in hashsupplierItems)
            {
                if (sitem.suppliernumber == e.suppliernumber)
                {
                    item = e;
                    break;
                }
            }

            int sign = isbuy ? 1 : -1;

            if (item == null)
            {
                item = new reportSupplierItem();
                item.suppliernumber = sitem.suppliernumber;
                hashsupplierItems.Add(item);
            }
            item.realbillcounts += sign;
            item.realmoneys += sign * sitem.money;
            item.youhuimoneys += sign * sitem.youhui;

        }

        private void jiexiSuppliersListDatas()
        {
            List<reportSupplierItem> hashsupplierItems = new List<reportSupplierItem>();

            foreach (BuyBillItem billitem in buybillItems)
            {
                diejiaOneSupplierToOnlyList(hashsupplierItems, billitem, true);
            }
            foreach (BuyBillItem backitem in backbillItems)
            {
                diejiaOneSupplierToOnlyList(hashsupplierItems, backitem, false);
            }
            reportSupplierItem tongjiitem = new reportSupplierItem();
            foreach (reportSupplierItem item in hashsupplierItems)
            {
                // The supplier name is looked up through PlatformFunc.getSupplierName once per
                // row.
                this.dataGridView1.Rows.Add(
                            this.dataGridView1.Rows.Count + 1,
                            item.suppliernumber,
                            PlatformFunc.getSupplierName(item.suppliernumber),
                            item.realbillcounts,
                            item.realmoneys,
                            item.youhuimoneys
                        );
                tongjiitem.realbillcounts += item.realbillcounts;
                tongjiitem.realmoneys += item.realmoneys;
                tongjiitem.youhuimoneys += item.youhuimoneys;
            }

            this.dataGridView1.Rows.Add(
                            "合计",
                            "",
                            "",
                            tongjiitem.realbillcounts,
                            tongjiitem.realmoneys,
                            tongjiitem.youhuimoneys
                        );
            this.dataGridView1.Rows[this.dataGridView1.Rows.Count - 1].Selected = true;
        }

        #endregion

        #region （按日期）进货报表
        /// <summary>
        /// Per-day accumulator keyed by the day text cut from each bill's dt.
        /// </summary>
        class reportDayItem
        {
            public string day = "";
            public int realbillcounts;
            public float realmoneys;
        }
        /// <summary>
        /// Groups by the first 10 characters of dt, which is the calendar day when dt begins with a
        /// yyyy-MM-dd date. If dt is shorter than 10 characters, Substring throws
        /// ArgumentOutOfRangeException. Rows follow first appearance in buybillItems, then
        /// backbillItems, and are not sorted here.
        /// </summary>
        private void diejiaOneDayToOnlyList(List<reportDayItem> hashdayItems, BuyBillItem sitem, bool isbuy)
        {
            reportDayItem item = null;
            string day = sitem.dt.Substring(0, 10);

            foreach (reportDayItem e in hashdayItems)
            {
                if (day.CompareTo(e.day) == 0)
                {
                    item = e;
                    break;
                }
            }

            int sign = isbuy ? 1 : -1;

            if (item == null)
            {
                item = new reportDayItem();
                item.day = day;
                hashdayItems.Add(item);
            }
            item.realbillcounts += sign;
            item.realmoneys += sign * sitem.money;

        }

        private void jiexiDayListDatas()
        {
            List<reportDayItem> hashdayItems = new List<reportDayItem>();

            foreach (BuyBillItem billitem in buybillItems)
            {
                diejiaOneDayToOnlyList(hashdayItems, billitem, true);
            }
            foreach (BuyBillItem backitem in backbillItems)
            {
                diejiaOneDayToOnlyList(hashdayItems, backitem, false);
            }
            // Declared float although per-day counts are int, so the total row shows the count as
            // a float.
            float realbillcounts = 0;
            float realmoneys = 0;

            foreach (reportDayItem item in hashdayItems)
            {
                this.dataGridView1.Rows.Add(
                        dataGridView1.Rows.Count + 1,
                        item.day,
                        item.realbillcounts,
                        item.realmoneys
                    );

                realbillcounts += item.realbillcounts;
                realmoneys += item.realmoneys;
            }

            this.dataGridView1.Rows.Add(
                        "合计",
                        "",
                        realbillcounts,
                        realmoneys
                    );

            this.dataGridView1.Rows[this.dataGridView1.Rows.Count - 1].Selected = true;
        }

        #endregion

        /// <summary>
        /// Clears both lists first so bills from the previous range never mix with the new ones. On
        /// failure a message is shown, and the report is still built from whatever the lists hold.
        /// </summary>
        private void getBuyTongjiReport()
        {
            buybillItems.Clear();
            backbillItems.Clear();

            if (!PublicQuery.getBuyTongjiReport(_startdtString, _stopdtString, buybillItems, backbillItems))
            {
                MessageBox.Show("查询失败?", "错误");
            }
        }

        /// <summary>
        /// Each index sets the title and a start/stop pair, then fetches again; the indexes follow
        /// comboBox1's item order. Start strings put 0:0:0 in the custom format for midnight,
        /// without zero padding. Every preset ends at 23:59:59 of today, except index 0, which ends
        /// at 23:59:59 of yesterday.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = this.comboBox1.SelectedIndex;
            switch (index)
            {
                case 0://昨日
                    {
                        _titleString = "昨日";
                        DateTime yesterday = DateTime.Now.AddDays(-1);
                        _startdtString = yesterday.ToString("yyyy-MM-dd 0:0:0");
                        _stopdtString = yesterday.ToString("yyyy-MM-dd 23:59:59");
                        getTongjiDatas();
                    }
                    break;
                case 1://今日
                    {
                        _titleString = "今日";
                        DateTime today = DateTime.Now;
                        _startdtString = today.ToString("yyyy-MM-dd 0:0:0");
                        _stopdtString = today.ToString("yyyy-MM-dd 23:59:59");
                        getTongjiDatas();
                    }
                    break;
                case 2://本周
                    {
                        _titleString = "本周";
                        DateTime xingqi = DateTime.Now;
                        // DayOfWeek counts Sunday as 0, so the value is remapped to days since
                        // Monday, with Monday 0 and Sunday 6. On a Wednesday (3), week becomes 2
                        // and the start moves back two days to Monday.
                        int week = (int)xingqi.DayOfWeek;
                        if (week == 0)
                        {
                            week = 6;//由[本周以周天始]变为[本周以周一始]
                        }
                        else
                        {
                            week = week - 1;
                        }
                        xingqi = xingqi.AddDays(-1 * week);
                        _startdtString = xingqi.ToString("yyyy-MM-dd 0:0:0");
                        _stopdtString = DateTime.Now.ToString("yyyy-MM-dd 23:59:59");
                        getTongjiDatas();
                    }
                    break;
                case 3://本月
                    _titleString = "本月";
                    // yyyy and MM are replaced while 01 is copied literally, giving the first day
                    // of the current month.
                    _startdtString = System.DateTime.Now.ToString("yyyy-MM-01 0:0:0");
                    _stopdtString = System.DateTime.Now.ToString("yyyy-MM-dd 23:59:59");
                    getTongjiDatas();
                    break;
                case 4://本季度
                    {
                        _titleString = "本季度";
                        DateTime now = DateTime.Now;
                        int year = now.Year;
                        int month = now.Month;
                        int top_month = 0;
                        // Maps the month to the first month of its quarter; for example, month 8
                        // gives 7.
                        if (month >= 1 && month <= 3)
                        {
                            top_month = 1;
                        }
                        else if (month >= 4 && month <= 6)
                        {
                            top_month = 4;
                        }
                        else if (month >= 7 && month <= 9)
                        {
                            top_month = 7;
                        }
                        else if (month >= 10 && month <= 12)
                        {
                            top_month = 10;
                        }
                        int first_day = 1;
                        // Built by concatenation without zero padding, so month 4 gives a start
                        // such as year-4-1 0:0:0, unlike the padded ToString forms in the other
                        // cases.
                        _startdtString = year + "-" + top_month + "-" + first_day + " 0:0:0";
                        _stopdtString = System.DateTime.Now.ToString("yyyy-MM-dd 23:59:59");
                        getTongjiDatas();
                    }
                    break;
                case 5://本年度
                    _titleString = "本年度";
                    _startdtString = System.DateTime.Now.ToString("yyyy-01-01 0:0:0");
                    _stopdtString = System.DateTime.Now.ToString("yyyy-MM-dd 23:59:59");
                    getTongjiDatas();
                    break;
                case 6://自定义查询
                    {
                        // Only OK applies the dialog's start and stop. Cancelling blanks both
                        // labels and the grid rows but leaves the range fields and bill lists
                        // unchanged. The dialog is disposed here because closing a form shown with
                        // ShowDialog does not dispose it.
                        InventoryLib.dialog.ChooseDtForm chooseDialog = new InventoryLib.dialog.ChooseDtForm();
                        if (DialogResult.OK == chooseDialog.ShowDialog())
                        {
                            _titleString = "自定义日期";
                            _startdtString = chooseDialog.getStartDt();
                            _stopdtString = chooseDialog.getStopDt();
                            getTongjiDatas();
                        }
                        else
                        {
                            label_dt.Text = "";
                            label_detail.Text = "";
                            dataGridView1.Rows.Clear();
                        }
                        chooseDialog.Dispose();
                    }
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// Chooses the file name by grouping and passes label_dt as the single title line. For the
        /// goods grouping only, it also passes the summary lines as footers.
        /// </summary>
        private void button_excel_Click(object sender, EventArgs e)
        {
            String filename = "";
            int index = this.listBox1.SelectedIndex;
            if (index == 0)
            {
                filename = "进货统计报表（按商品）.xls";
            }
            else if (1 == index)
            {
                filename = "进货统计报表（按供应商）.xls";
            }
            else if (2 == index)
            {
                filename = "进货统计报表（按日期）.xls";
            }
            List<String> titles = new List<string>();
            titles.Add(this.label_dt.Text);

            List<String> footers = new List<string>();
            if (index == 0)
            {
                // Splitting on '\n' keeps the blank line between the net and gross figures. It
                // also yields an empty last entry, because the summary ends with a newline.
                String[] ss = this.label_detail.Text.Split(new char[] { '\n' });
                for (int i = 0; i < ss.Length; ++i)
                {
                    footers.Add(ss[i]);
                }
            }
            InventoryLib.utils.ExcelWork.ExportExcels(filename, this.dataGridView1, titles, footers);
        }

        /// <summary>
        /// Prints the grid as shown, with a title chosen by grouping and label_dt as the second
        /// heading. An index outside 0 to 2 leaves the title empty.
        /// </summary>
        private void button_print_Click(object sender, EventArgs e)
        {
            String printtitle = "";
            int index = this.listBox1.SelectedIndex;
            if (index == 0)
            {
                printtitle = "进货统计报表（按商品）";
            }
            else if (1 == index)
            {
                printtitle = "进货统计报表（按供应商）";
            }
            else if (2 == index)
            {
                printtitle = "进货统计报表（按日期）";
            }
            new InventoryLib.print.PrintDataGridView().Print(this.dataGridView1, printtitle, this.label_dt.Text, true);
        }

        /// <summary>
        /// Disposes the components container when one exists, then lets the base form release its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls. listBox1's items are in the reportid order loadReport
        /// expects, and comboBox1's items are in the order comboBox1_SelectedIndexChanged switches
        /// on. The grid is read-only with single full-row selection, so the Selected assignment
        /// after each report highlights only the total row.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportsBuyForm));
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label_dt = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label_detail = new System.Windows.Forms.Label();
            this.button_excel = new System.Windows.Forms.Button();
            this.button_print = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // listBox1
            // 
            this.listBox1.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Items.AddRange(new object[] {
            "按商品",
            "按供应商",
            "按日期"});
            this.listBox1.Location = new System.Drawing.Point(12, 12);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(194, 238);
            this.listBox1.TabIndex = 1;
            this.listBox1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBox1_DrawItem);
            this.listBox1.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.listBox1_MeasureItem);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.BackgroundColor = System.Drawing.Color.Gray;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1});
            this.dataGridView1.GridColor = System.Drawing.Color.LightGray;
            this.dataGridView1.Location = new System.Drawing.Point(212, 48);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(695, 539);
            this.dataGridView1.TabIndex = 2;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "序号";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // label_dt
            // 
            this.label_dt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label_dt.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_dt.ForeColor = System.Drawing.Color.Blue;
            this.label_dt.Location = new System.Drawing.Point(355, 12);
            this.label_dt.Name = "label_dt";
            this.label_dt.Size = new System.Drawing.Size(345, 23);
            this.label_dt.TabIndex = 4;
            this.label_dt.Text = "...";
            this.label_dt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "昨日",
            "今日",
            "本周",
            "本月",
            "本季度",
            "本年度",
            "自定义查询"});
            this.comboBox1.Location = new System.Drawing.Point(212, 12);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(127, 21);
            this.comboBox1.TabIndex = 3;
            // 
            // label_detail
            // 
            this.label_detail.BackColor = System.Drawing.Color.Transparent;
            this.label_detail.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_detail.ForeColor = System.Drawing.Color.Red;
            this.label_detail.Location = new System.Drawing.Point(12, 274);
            this.label_detail.Name = "label_detail";
            this.label_detail.Size = new System.Drawing.Size(194, 313);
            this.label_detail.TabIndex = 4;
            this.label_detail.Text = "...";
            // 
            // button_excel
            // 
            this.button_excel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_excel.BackColor = System.Drawing.Color.Black;
            this.button_excel.FlatAppearance.BorderSize = 0;
            this.button_excel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SteelBlue;
            this.button_excel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_excel.ForeColor = System.Drawing.Color.White;
            this.button_excel.Location = new System.Drawing.Point(806, 13);
            this.button_excel.Name = "button_excel";
            this.button_excel.Size = new System.Drawing.Size(101, 23);
            this.button_excel.TabIndex = 6;
            this.button_excel.Text = "导出到Excel";
            this.button_excel.UseVisualStyleBackColor = false;
            this.button_excel.Click += new System.EventHandler(this.button_excel_Click);
            // 
            // button_print
            // 
            this.button_print.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_print.BackColor = System.Drawing.Color.Black;
            this.button_print.FlatAppearance.BorderSize = 0;
            this.button_print.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SteelBlue;
            this.button_print.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_print.ForeColor = System.Drawing.Color.White;
            this.button_print.Location = new System.Drawing.Point(715, 13);
            this.button_print.Name = "button_print";
            this.button_print.Size = new System.Drawing.Size(75, 23);
            this.button_print.TabIndex = 67;
            this.button_print.Text = "打印";
            this.button_print.UseVisualStyleBackColor = false;
            this.button_print.Click += new System.EventHandler(this.button_print_Click);
            // 
            // ReportsBuyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(919, 599);
            this.Controls.Add(this.button_print);
            this.Controls.Add(this.button_excel);
            this.Controls.Add(this.label_detail);
            this.Controls.Add(this.label_dt);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.listBox1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "ReportsBuyForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "进货统计报表";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Shown += new System.EventHandler(this.ReportsTongjiForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
