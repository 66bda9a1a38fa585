/*
 * Shows sales statistics for a chosen time range, grouped by goods, by customer or by day. A range
 * choice sets the title and start/stop strings, then getTongjiDatas refetches sale bills and
 * sale-return bills into two shared lists through PublicQuery. loadReport rebuilds the grid
 * columns for the view picked in listBox1, folds both lists into per-key accumulators (returns
 * subtract, sales add) and writes a summary into label_detail. Changing the view re-aggregates the
 * cached lists without a new query. The Excel and print buttons export whatever the grid and the
 * range label currently show.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using InventoryLib.utils.Structs;
using InventoryLib.web;
using InventoryLib;
using InventoryLib.dialog;
using InventoryLib.utils;
using InventoryLib.print;

namespace InventoryWinPro.reports
{
    public partial class ReportsSaleForm : DialogForm
    {
        /// <summary>
        /// ORs an extra extended window style flag onto the parameters supplied by the base form,
        /// so it applies on top of whatever DialogForm already sets when the window handle is
        /// created.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// Title and range strings are always set together before a query; the strings go unchanged
        /// both to the query and to label_dt.
        /// </summary>
        string _titleString = "";
        string _startdtString = "";
        string _stopdtString = "";

        /// <summary>
        /// Filled only by getSaleTongjiReport and read by all three report views and the summary;
        /// returns are kept in their own list and subtracted, not stored as negative bills.
        /// </summary>
        List<SaleBillItem> salebillItems = new List<SaleBillItem>();
        List<SaleBillItem> backbillItems = new List<SaleBillItem>();

        public ReportsSaleForm()
        {
            // The indexes are set before any SelectedIndexChanged handler exists, so no query or
            // report build runs here; combo index 1 matches the today range that the Shown handler
            // loads.
            InitializeComponent();
            GlobalStyle.datagridview_simple(this.dataGridView1);
            GlobalStyle.DoubleBuffered(this.dataGridView1, true);
            listBox1.SelectedIndex = 0;
            comboBox1.SelectedIndex = 1;
        }

        /// <summary>
        /// Runs the first load, then attaches the selection handlers; attaching them earlier would
        /// run an extra query for each index set in the constructor.
        /// </summary>
        private void ReportsTongjiForm_Shown(object sender, EventArgs e)
        {
            _titleString = "今日";
            DateTime dt = DateTime.Now;
            // Start and stop cover the whole current day, from midnight to 23:59:59, in yyyy-MM-dd
            // form.
            _startdtString = dt.ToString("yyyy-MM-dd 00:00:00");
            _stopdtString = dt.ToString("yyyy-MM-dd 23:59:59");

            getTongjiDatas();

            listBox1.SelectedIndexChanged += new EventHandler(this.listBox1_SelectedIndexChanged);
            comboBox1.SelectedIndexChanged += new EventHandler(comboBox1_SelectedIndexChanged);
        }

        /// <summary>
        /// Rebuilds the columns first, because each fill method adds rows whose cell count must
        /// match the columns for that view. An id outside 0 to 2 leaves a grid with no columns, but
        /// the summary is still written.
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
                jiexiCustomersListDatas();
            }
            else if (2 == reportid)
            {
                jiexiDayListDatas();
            }

            // Summary amounts come from each bill's money field, unlike the goods view, which
            // works from line prices.
            float allsalemoney = 0;
            foreach (SaleBillItem item in salebillItems)
            {
                allsalemoney += item.money;
            }
            float allbackmoney = 0;
            foreach (SaleBillItem item in backbillItems)
            {
                allbackmoney += item.money;
            }

            StringBuilder sb = new StringBuilder();
            // Net figures are sales minus returns; for example 10 sale bills worth 1000 and 2
            // return bills worth 150 give 8 bills and 850.
            sb.Append("实销单数：" + (salebillItems.Count - backbillItems.Count));
            sb.Append("\n");
            sb.Append("实销金额：￥" + (allsalemoney - allbackmoney));
            sb.Append("\n");

            sb.Append("\n");
            sb.Append("销售单数：" + salebillItems.Count);
            sb.Append("\n");
            sb.Append("销售金额：￥" + allsalemoney );
            sb.Append("\n");

            sb.Append("销售退货单数：" + backbillItems.Count);
            sb.Append("\n");
            sb.Append("销售退货金额：￥" + allbackmoney);
            sb.Append("\n");
            // The summary text is newline-separated; button_excel_Click splits it back into lines
            // for the goods view's footer.
            label_detail.Text = sb.ToString();
        }

        /// <summary>
        /// Shared by the Shown handler and every range choice: clears the display, refetches both
        /// lists and rebuilds the currently selected view.
        /// </summary>
        void getTongjiDatas()
        {
            label_detail.Text = "";
            dataGridView1.Rows.Clear();
            // The fetch must come before loadReport, since the aggregation reads only the lists
            // this call fills.
            getSaleTongjiReport();
            loadReport(listBox1.SelectedIndex);
            label_dt.Text = this._titleString + "[" + this._startdtString + " 至 " + this._stopdtString + "]";
        }

        #region 报表列表
        /// <summary>
        /// Clears rows before columns and defines 11, 8 or 5 columns for views 0, 1 and 2; these
        /// counts must match the values passed to Rows.Add in jiexiGoodsListDatas,
        /// jiexiCustomersListDatas and jiexiDayListDatas.
        /// </summary>
        void createTabled(int reportid)
        {
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            if (reportid == 0)
            {
                dataGridView1.Columns.Add("col1", "序号");
                dataGridView1.Columns.Add("col2", "商品编号");
                dataGridView1.Columns.Add("col22", "条码");
                dataGridView1.Columns.Add("col3", "商品名称");
                dataGridView1.Columns.Add("col4", "规格");
                dataGridView1.Columns.Add("col5", "单位");
                dataGridView1.Columns.Add("col6", "销售量");
                dataGridView1.Columns.Add("col7", "销售额(元)");
                dataGridView1.Columns.Add("col8", "销售均价(元)");
                dataGridView1.Columns.Add("col9", "销售毛利(元)");
                dataGridView1.Columns.Add("col10", "毛利率(%)");


                // Widens the barcode and goods name columns.
                dataGridView1.Columns[2].Width = 150;
                dataGridView1.Columns[3].Width = 170;
            }
            else if (1 == reportid)
            {
                dataGridView1.Columns.Add("col1", "序号");
                dataGridView1.Columns.Add("col2", "客户编号");
                dataGridView1.Columns.Add("col3", "客户名称");
                dataGridView1.Columns.Add("col4", "销售单数");
                dataGridView1.Columns.Add("col5", "销售额(元)");
                dataGridView1.Columns.Add("col6", "销售毛利(元)");
                dataGridView1.Columns.Add("col7", "折扣额(元)");
                dataGridView1.Columns.Add("col8", "优惠额(元)");
            }
            else if (2 == reportid)
            {
                dataGridView1.Columns.Add("col1", "序号");
                dataGridView1.Columns.Add("col2", "日期");
                dataGridView1.Columns.Add("col3", "销售单数");
                dataGridView1.Columns.Add("col4", "销售额(元)");
                dataGridView1.Columns.Add("col5", "销售毛利(元)");
            }
        }
        /// <summary>
        /// Switching the view re-aggregates the already fetched lists; it does not query again or
        /// change label_dt.
        /// </summary>
        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            loadReport(listBox1.SelectedIndex);
        }

        /// <summary>
        /// Fills the item background in the state colour, draws the item text vertically centred in
        /// its bounds, then draws the focus rectangle.
        /// </summary>
        private void listBox1_DrawItem(object sender, DrawItemEventArgs e)
        {
            // 绘制背景
            using (SolidBrush back = new SolidBrush(e.BackColor))
            {
                e.Graphics.FillRectangle(back, e.Bounds);
            }

            // Index is -1 when there is no item to paint, so only the background and focus
            // rectangle are drawn.
            if (e.Index >= 0)
            {
                using (StringFormat format = new StringFormat())
                using (SolidBrush fore = new SolidBrush(e.ForeColor))
                {
                    format.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(((ListBox)sender).Items[e.Index].ToString(), e.Font, fore, e.Bounds, format);
                }
            }
            // 绘制焦点框
            e.DrawFocusRectangle();
        }

        /// <summary>
        /// Adds 12 pixels to the default item height as padding around each entry.
        /// </summary>
        private void listBox1_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            e.ItemHeight += 12;
        }

        /// <summary>
        /// 商品统计报表
        /// </summary>
        class reportGoodsItem
        {
            //销售品
            public GoodsItem gooditem;
            /// <summary>
            /// Quantity, amount and cost are net values: sales add and returns subtract.
            /// </summary>
            public float realcounts = 0;//实际销售量
            public float realmoneys = 0;//销售额

            /// <summary>
            /// Net cost, the sum of signed cost times count over all lines for this goods item.
            /// </summary>
            public float costmoneys = 0;
        }

        /// <summary>
        /// Finds the accumulator whose goods number matches the line by a linear search, creating
        /// and appending one on first sight, so rows appear in first-seen order. For example, a
        /// sale of 3 at price 5 and cost 4, then a return of 1, leaves count 2, money 10 and cost
        /// 8.
        /// </summary>
        void diejiaOneGoodToOnlyList(List<reportGoodsItem> hashgoodItems, ChooseItem sitem, bool issale)
        {
            reportGoodsItem reportitem = null;
            foreach (reportGoodsItem item in hashgoodItems)
            {
                if (sitem.gooditem.number == item.gooditem.number)
                {
                    reportitem = item;
                    break;
                }
            }
            // Sales add and returns subtract in every accumulated field.
            int _sign_ = issale ? 1 : -1;
            if (reportitem == null)
            {
                reportitem = new reportGoodsItem();
                reportitem.gooditem = sitem.gooditem;
                hashgoodItems.Add(reportitem);
            }
            reportitem.realcounts = reportitem.realcounts + _sign_ * sitem.count;
            // Amount is line price times count, not the bill's money field that the other two
            // views and the summary use.
            reportitem.realmoneys = reportitem.realmoneys + _sign_ * sitem.price * sitem.count;
            reportitem.costmoneys = reportitem.costmoneys + _sign_ * sitem.cost * sitem.count;
        }
        
        /// <summary>
        /// Decodes each bill's goods string into lines, folds all sale lines and then all return
        /// lines into one list per goods number, then writes one row per goods item and a total
        /// row.
        /// </summary>
        private void jiexiGoodsListDatas()
        {
            List<reportGoodsItem> resultData = new List<reportGoodsItem>();
            foreach (SaleBillItem saleitem in this.salebillItems)
            {
                List<ChooseItem> sitems = PlatformFunc.decodeGoodsFromString(saleitem.goodslist);
                for (int s = 0; s < sitems.Count; s++)
                {
                    ChooseItem sitem = sitems[s];
                    diejiaOneGoodToOnlyList(resultData, sitem, true);
                }
            }
            foreach (SaleBillItem saleitem in this.backbillItems)
            {
                List<ChooseItem> sitems = PlatformFunc.decodeGoodsFromString(saleitem.goodslist);
                for (int s = 0; s < sitems.Count; s++)
                {
                    ChooseItem sitem = sitems[s];
                    diejiaOneGoodToOnlyList(resultData, sitem, false);
                }
            }

            //统计总数
            float allRealCounts = 0;//实际销售量
            float allRealMoneys = 0;//销售额
            float allProfitMoneys = 0;//销售毛利

            foreach (reportGoodsItem goodsitem in resultData)
            {
                // The rate guards against a zero amount; with money 10 and cost 8 the profit is 2
                // and the rate 0.2, shown as 20.
                float profit =  goodsitem.realmoneys-goodsitem.costmoneys;
                float profitrate = goodsitem.realmoneys == 0 ? 0 : profit / goodsitem.realmoneys;
                // The row number is the current row count plus one; createTabled has just cleared
                // the rows and AllowUserToAddRows is false, so the first data row is numbered 1.
                dataGridView1.Rows.Add((dataGridView1.Rows.Count + 1),
                    goodsitem.gooditem.number,
                    goodsitem.gooditem.barcode,
                    goodsitem.gooditem.name,
                    goodsitem.gooditem.format,
                    goodsitem.gooditem.unit,
                    goodsitem.realcounts,
                    goodsitem.realmoneys,
                    GlobalFunc.getSmartF2(goodsitem.realcounts == 0 ? 0 : goodsitem.realmoneys/goodsitem.realcounts),
                    GlobalFunc.getSmartF2(profit),
                    GlobalFunc.getSmartF2(profitrate * 100));


                allRealCounts = allRealCounts + goodsitem.realcounts;
                allRealMoneys = allRealMoneys + goodsitem.realmoneys;
                allProfitMoneys += profit;
            }
            // The total rate is total profit over total amount, not an average of the per-item
            // rates.
            float allProfitRate = allRealMoneys == 0 ? 0 : allProfitMoneys / allRealMoneys;
            // The total row puts its label in the number column and blanks in the five text
            // columns, keeping the 11 cells the columns require.
            dataGridView1.Rows.Add("合计", "", "", "", "", "",
                    allRealCounts,
                    allRealMoneys, 
                    GlobalFunc.getSmartF2(allRealCounts == 0 ? 0 : allRealMoneys / allRealCounts),
                    GlobalFunc.getSmartF2(allProfitMoneys),
                    GlobalFunc.getSmartF2(allProfitRate*100));
            // Selects the total row, which is always the last row added.
            dataGridView1.Rows[dataGridView1.Rows.Count-1].Selected = true;
        }
        #endregion

        #region 客户列表
        /// <summary>
        /// 客户统计
        /// </summary>
        void diejiaOneCustomerToOnlyList(List<reportCustomerItem> hashcustomerItems, SaleBillItem sitem, float costmoneys, bool issale)
        {
            // Groups by customer number with a linear search; each call stands for one whole bill,
            // so the bill count moves by exactly one.
            reportCustomerItem reportitem = null;
            foreach (reportCustomerItem item in hashcustomerItems)
            {
                if (sitem.customernumber == item.customernumber)
                {
                    reportitem = item;
                    break;
                }
            }
            int _sign_ = issale ? 1 : -1; //销售为正
            if (reportitem == null)
            {
                reportitem = new reportCustomerItem();
                reportitem.customernumber = sitem.customernumber;
                hashcustomerItems.Add(reportitem);
            }
            // A return bill lowers the customer's bill count, so a customer with only returns
            // shows a negative count.
            reportitem.realbillcounts = reportitem.realbillcounts + _sign_;
            reportitem.realmoneys = reportitem.realmoneys + _sign_ * sitem.money;

            reportitem.youhuimoneys = reportitem.youhuimoneys + _sign_ * sitem.youhui;
            // Rebate is a percentage kept: goodsmoney 200 with rebate 90 gives a discount of 200 ×
            // 10 / 100 = 20.
            reportitem.zhekoumoneys = reportitem.zhekoumoneys + _sign_ * (sitem.goodsmoney * (100 - sitem.rebate)) / 100;

            // The bill's cost is computed by the caller from the decoded goods lines.
            reportitem.costmoneys += _sign_ * costmoneys;
        }

        /// <summary>
        /// 客户统计
        /// </summary>
        class reportCustomerItem
        {
            /// <summary>
            /// Grouping key; also used to look up the customer name when the row is written.
            /// </summary>
            public string customernumber = "";
            public int realbillcounts = 0;//销售单数
            public float realmoneys = 0;//销售额
            public float costmoneys = 0;

            /// <summary>
            /// Discount and concession totals carry the same sign rule as the amount: returns
            /// subtract.
            /// </summary>
            public float zhekoumoneys = 0;//折扣额
            public float youhuimoneys = 0;//优惠额
        }

        /// <summary>
        /// For each bill, sums count times cost over its decoded lines, then folds the bill into
        /// its customer's accumulator. Sales go first, then returns, and one row per customer is
        /// written, followed by a total row.
        /// </summary>
        private void jiexiCustomersListDatas()
        {
            List<reportCustomerItem> resultData = new List<reportCustomerItem>();
            foreach (SaleBillItem saleitem in this.salebillItems)
            {
                List<ChooseItem> sitems = PlatformFunc.decodeGoodsFromString(saleitem.goodslist);

                // Cost is summed from the lines because the bill itself carries no cost field
                // here.
                float cost = 0;
                for (int s = 0; s < sitems.Count; s++)
                {
                    ChooseItem sitem = sitems[s];
                    cost += (sitem.count * sitem.cost);
                }
                diejiaOneCustomerToOnlyList(resultData, saleitem, cost, true);
            }
            foreach (SaleBillItem saleitem in this.backbillItems)
            {
                List<ChooseItem> sitems = PlatformFunc.decodeGoodsFromString(saleitem.goodslist);

                float cost = 0;
                for (int s = 0; s < sitems.Count; s++)
                {
                    ChooseItem sitem = sitems[s];
                    cost += (sitem.count * sitem.cost);
                }
                diejiaOneCustomerToOnlyList(resultData, saleitem, cost, false);
            }
            //统计总数
            reportCustomerItem tongjiitem = new reportCustomerItem();
            foreach (reportCustomerItem reportitem in resultData)
            {
                //计算利润
                float profit = reportitem.realmoneys - reportitem.costmoneys;
                // The name is looked up separately for each row from the customer number.
                dataGridView1.Rows.Add(
                    (dataGridView1.Rows.Count + 1),
                    reportitem.customernumber,
                    PlatformFunc.getCustomerName(reportitem.customernumber),
                    reportitem.realbillcounts,
                    reportitem.realmoneys,
                    GlobalFunc.getSmartF2(profit),
                    reportitem.zhekoumoneys,
                    reportitem.youhuimoneys);

                // tongjiitem is used only as a running total and never appears in resultData.
                tongjiitem.realbillcounts += reportitem.realbillcounts;
                tongjiitem.realmoneys += reportitem.realmoneys;
                tongjiitem.costmoneys += reportitem.costmoneys;
                tongjiitem.zhekoumoneys += reportitem.zhekoumoneys;
                tongjiitem.youhuimoneys += reportitem.youhuimoneys;
            }
            //计算利润
            float profit2 = tongjiitem.realmoneys - tongjiitem.costmoneys;
            // Two blank cells stand in for the customer number and name, keeping the 8 cells the
            // columns require.
            dataGridView1.Rows.Add("合计", "", "",
                    tongjiitem.realbillcounts,
                    tongjiitem.realmoneys,
                    GlobalFunc.getSmartF2(profit2),
                    tongjiitem.zhekoumoneys,
                    tongjiitem.youhuimoneys
                    );
            dataGridView1.Rows[dataGridView1.Rows.Count-1].Selected = true;
        }
        #endregion

        #region 日期列表
        /// <summary>
        /// 日期统计
        /// </summary>
        void diejiaOneDayToOnlyList(List<reportDayItem> hashdayItems, SaleBillItem sitem, float costmoneys, bool issale)
        {
            // The day key is the first 10 characters of the bill's dt string, so dt must have at
            // least 10 characters. Days appear in the order they are first seen, not sorted.
            reportDayItem reportitem = null;
            string dayString = sitem.dt.Substring(0, 10);
            foreach (reportDayItem item in hashdayItems)
            {
                // Two bills share a row only when their day strings compare as equal.
                if (item.day.CompareTo(dayString) == 0)
                {
                    reportitem = item;
                    break;
                }
            }
            int _sign_ = issale ? 1 : -1; //销售为正
            if (reportitem == null)
            {
                reportitem = new reportDayItem();
                reportitem.day = dayString;
                hashdayItems.Add(reportitem);
            }
            // As with customers, each bill moves the count by one and a return subtracts.
            reportitem.realbillcounts = reportitem.realbillcounts + _sign_;
            reportitem.realmoneys = reportitem.realmoneys + _sign_ * sitem.money;

            reportitem.costmoneys += _sign_ * costmoneys;
        }

        /// <summary>
        /// 按日期统计
        /// </summary>
        class reportDayItem
        {
            /// <summary>
            /// Day key as cut from the bill's dt string.
            /// </summary>
            public string day = "";

            public int realbillcounts = 0;//销售单数
            public float realmoneys = 0;//销售额
            public float costmoneys = 0;
        }

        /// <summary>
        /// Same per-bill cost summing as the customer view, but grouped by day. It writes one row
        /// per day and then a total row with blanks in the date column.
        /// </summary>
        private void jiexiDayListDatas()
        {
            List<reportDayItem> resultData = new List<reportDayItem>();
            foreach (SaleBillItem saleitem in this.salebillItems)
            {
                List<ChooseItem> sitems = PlatformFunc.decodeGoodsFromString(saleitem.goodslist);
                float cost = 0;
                for (int s = 0; s < sitems.Count; s++)
                {
                    ChooseItem sitem = sitems[s];
                    cost += (sitem.count * sitem.cost);
                }
                diejiaOneDayToOnlyList(resultData, saleitem, cost, true);
            }
            foreach (SaleBillItem saleitem in this.backbillItems)
            {
                List<ChooseItem> sitems = PlatformFunc.decodeGoodsFromString(saleitem.goodslist);

                float cost = 0;
                for (int s = 0; s < sitems.Count; s++)
                {
                    ChooseItem sitem = sitems[s];
                    cost += (sitem.count * sitem.cost);
                }
                diejiaOneDayToOnlyList(resultData, saleitem, cost, false);
            }
            //统计总数
            float allBillCount = 0;//销售单数
            // allBillCount is a float although the per-day counts are ints, so the total row shows
            // it as a float value.
            float allRealMoneys = 0;//销售额
            float allProfitMoneys = 0;//利润

            foreach (reportDayItem reportitem in resultData)
            {
                //计算利润
                float profit = reportitem.realmoneys - reportitem.costmoneys;

                dataGridView1.Rows.Add(
                    (dataGridView1.Rows.Count + 1),
                    reportitem.day,
                    reportitem.realbillcounts,
                    reportitem.realmoneys,
                    GlobalFunc.getSmartF2(profit));

                allBillCount += reportitem.realbillcounts;
                allRealMoneys += reportitem.realmoneys;
                allProfitMoneys += profit;
            }
            // Two leading cells hold the label and an empty date, keeping the 5 cells the columns
            // require.
            dataGridView1.Rows.Add("合计", "", allBillCount, allRealMoneys, GlobalFunc.getSmartF2(allProfitMoneys));
            dataGridView1.Rows[dataGridView1.Rows.Count-1].Selected = true;
        }
        #endregion


        /// <summary>
        /// 获取销售统计
        /// </summary>
        void getSaleTongjiReport()
        {
            // Both lists are emptied before the query fills them. On failure a message is shown,
            // and the report is still built from whatever the lists then hold.
            salebillItems.Clear();
            backbillItems.Clear();
            if (PublicQuery.getSaleTongjiReport(_startdtString, _stopdtString, salebillItems, backbillItems) == false)
            {
                MessageBox.Show("查询失败?", "错误");
            }
        }

        /// <summary>
        /// Each case sets the title and range strings and then calls getTongjiDatas. Custom formats
        /// here end the start time as 0:0:0, while the Shown handler writes 00:00:00; both reach
        /// the query and the label unchanged.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = comboBox1.SelectedIndex;
            switch (index)
            {
                case 0://昨日
                    {
                        this._titleString = "昨日";
                        DateTime dt = DateTime.Now.AddDays(-1);
                        _startdtString = dt.ToString("yyyy-MM-dd 0:0:0");
                        _stopdtString = dt.ToString("yyyy-MM-dd 23:59:59");
                        getTongjiDatas();
                    }
                    break;
                case 1://今日
                    {
                        this._titleString = "今日";
                        DateTime dt = DateTime.Now;
                        _startdtString = dt.ToString("yyyy-MM-dd 0:0:0");
                        _stopdtString = dt.ToString("yyyy-MM-dd 23:59:59");
                        getTongjiDatas();
                    }
                    break;
                case 2://本周
                    {
                        this._titleString = "本周";
                        DateTime dtnow = DateTime.Now;
                        // DayOfWeek counts Sunday as 0, so this turns it into days since Monday.
                        // Wednesday (3) gives 2 days back and Sunday (0) gives 6, so the week
                        // always starts on Monday.
                        int dayweek = (int)dtnow.DayOfWeek;
                        if (dayweek == 0)
                        {
                            dayweek = 6;
                        }
                        else
                        {
                            dayweek = dayweek - 1;
                        }
                        dtnow = dtnow.AddDays(-1 * dayweek);
                        _startdtString = dtnow.ToString("yyyy-MM-dd 0:0:0");
                        // The stop time is the end of today, not the end of the week; the month,
                        // quarter and year ranges do the same.
                        _stopdtString = DateTime.Now.ToString("yyyy-MM-dd 23:59:59");
                        getTongjiDatas();
                    }
                    break;
                case 3://本月
                    this._titleString = "本月";
                    // The 01 in the format is literal text, giving the first day of the current
                    // month.
                    _startdtString = DateTime.Now.ToString("yyyy-MM-01 0:0:0");
                    _stopdtString = DateTime.Now.ToString("yyyy-MM-dd 23:59:59");
                    getTongjiDatas();
                    break;
                case 4://本季度
                    {
                        this._titleString = "本季度";
                        DateTime dtnow = DateTime.Now;
                        int _YearNum = dtnow.Year;
                        int _MonthNum = dtnow.Month;
                        int _MonthStart = 0;
                        // Maps the month to the first month of its quarter; for example August (8)
                        // gives 7.
                        if (_MonthNum >= 1 && _MonthNum <= 3)
                        {
                            _MonthStart = 1;
                        }
                        else if (_MonthNum >= 4 && _MonthNum <= 6)
                        {
                            _MonthStart = 4;
                        }
                        else if (_MonthNum >= 7 && _MonthNum <= 9)
                        {
                            _MonthStart = 7;
                        }
                        else if (_MonthNum >= 10 && _MonthNum <= 12)
                        {
                            _MonthStart = 10;
                        }
                        int _DayNum = 1;
                        // Built by concatenation without zero padding, giving a form like
                        // <year>-7-1 0:0:0, unlike the formatted strings in the other cases.
                        _startdtString = _YearNum + "-" + _MonthStart + "-" + _DayNum + " 0:0:0";
                        _stopdtString = DateTime.Now.ToString("yyyy-MM-dd 23:59:59");
                        getTongjiDatas();
                    }
                    break;
                case 5://本年度
                    this._titleString = "本年度";
                    // The literal 01-01 gives the first day of the current year.
                    _startdtString = DateTime.Now.ToString("yyyy-01-01 0:0:0");
                    _stopdtString = DateTime.Now.ToString("yyyy-MM-dd 23:59:59");
                    getTongjiDatas();
                    break;
                case 6:
                    {
                        //自定义时间
                        ChooseDtForm dtdlg = new ChooseDtForm();
                        // On cancel only the display is cleared; the cached lists and range
                        // strings keep their previous values, so a later view change rebuilds the
                        // grid and summary from them while label_dt stays empty.
                        if (DialogResult.OK == dtdlg.ShowDialog())
                        {
                            this._titleString = "自定义日期";
                            _startdtString = dtdlg.getStartDt();
                            _stopdtString = dtdlg.getStopDt();
                            getTongjiDatas();
                        }
                        else
                        {
                            label_dt.Text = "";
                            label_detail.Text = "";
                            dataGridView1.Rows.Clear();
                        }
                        // The dialog is disposed only after its start and stop values have been
                        // read.
                        dtdlg.Dispose();
                    }
                    break;
            }
        }

        /// <summary>
        /// Picks the file name from the selected view and passes the range label as the title. Only
        /// the goods view gets the summary lines as footers; since the summary ends in a newline,
        /// the split also yields a trailing empty line.
        /// </summary>
        private void button_excel_Click(object sender, EventArgs e)
        {
            string filename = "";
            int index = listBox1.SelectedIndex;
            if (index == 0)
            {
                filename = "销售统计报表（按商品）.xls";
            }
            else if (1 == index)
            {
                filename = "销售统计报表（按客户）.xls";
            }
            else if (2 == index)
            {
                filename = "销售统计报表（按日期）.xls";
            }

            List<string> titles = new List<string>();
            titles.Add(label_dt.Text);
            List<string> footers = new List<string>();
            if (index == 0)
                foreach (string s in label_detail.Text.Split('\n')) footers.Add(s);//销售统计表 存在多行数据
            ExcelWork.ExportExcels(filename, dataGridView1, titles, footers);
        }

        /// <summary>
        /// Prints the grid under a title chosen from the selected view, with the range label as the
        /// second text.
        /// </summary>
        private void button_print_Click(object sender, EventArgs e)
        {
            string printtitle = "";
            int index = listBox1.SelectedIndex;
            if (index == 0)
            {
                printtitle = "销售统计报表（按商品）";
            }
            else if (1 == index)
            {
                printtitle = "销售统计报表（按客户）";
            }
            else if (2 == index)
            {
                printtitle = "销售统计报表（按日期）";
            }

            PrintDataGridView pdgv = new PrintDataGridView();
            pdgv.Print(dataGridView1, printtitle, label_dt.Text, true);
        }
    }
}
