/*
 * Loads the POS bills for one date range and turns them into a grid report: either one row per
 * product or one row per day, each followed by a totals row. The range and its caption live in
 * three string fields, set first by the Shown handler and later by the period combo box. Each
 * change of range runs getTongjiDatas, which refetches the bills into posbillItems and calls
 * loadReport. Switching the list box between the two views only re-aggregates the bills already
 * held, with no new query. The Excel and print buttons both work from what the grid and the date
 * label show at the time.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using InventoryLib.utils.Structs;
using InventoryLib;
using InventoryLib.web;


namespace InventoryWinPro.posreports
{
    /// <summary>
    /// POS前台销售统计报表
    /// </summary>
    public partial class POSReportsSaleForm : InventoryLib.dialog.DialogForm
    {
        protected override CreateParams CreateParams
        {
            get
            {
                //WS_EX_COMPOSITED 创建具有双缓冲的窗口
                CreateParams p = base.CreateParams;
                // OR-ing the flag onto the base value keeps any extended styles the base form
                // already asked for.
                p.ExStyle |= 0x02000000;
                return p;
            }
        }

        /// <summary>
        /// Caption and range bounds used by every query; they are passed to the query as strings
        /// and also joined into label_dt's text.
        /// </summary>
        private string _titleString = "";
        private string _startdtString = "";
        private string _stopdtString = "";

        /// <summary>
        /// Cleared and refilled on each query; both report builders read it, so a change of view
        /// reuses the last query's bills.
        /// </summary>
        private List<PosBillItem> posbillItems = new List<PosBillItem>(); ///当前查询范围内的POS小票


        public POSReportsSaleForm()
        {
            // The designer builds the controls first, so the grid exists before the style helpers
            // run on it.
            InitializeComponent();
            ///列表DATAGRIDVIEW的样式
            GlobalStyle.datagridview_simple(dataGridView1);
            ///双缓冲，防止闪烁
            GlobalStyle.DoubleBuffered(dataGridView1, true);

            // These presets run before any SelectedIndexChanged handler is attached, so they start
            // no query; combo index 1 is today, matching the range the Shown handler loads.
            listBox1.SelectedIndex = 0;
            comboBox1.SelectedIndex = 1;

        }

        /// <summary>
        /// Loads today's range directly rather than through the combo handler, then attaches both
        /// selection handlers. Because they are attached only here, no selection change before the
        /// first load can start a query.
        /// </summary>
        private void ReportsTongjiForm_Shown(object sender, EventArgs e)
        {
            _titleString = "今日";
            DateTime dt = DateTime.Now;
            _startdtString = dt.ToString("yyyy-MM-dd 00:00:00");
            _stopdtString = dt.ToString("yyyy-MM-dd 23:59:59");

            getTongjiDatas();

            listBox1.SelectedIndexChanged += new EventHandler(listBox1_SelectedIndexChanged);
            comboBox1.SelectedIndexChanged += new EventHandler(comboBox1_SelectedIndexChanged);
        }


        /// <summary>
        /// createTabled always clears the grid, so an index other than 0 or 1 (such as -1 with
        /// nothing selected) leaves a grid with no columns and no rows.
        /// </summary>
        private void loadReport(int reportid)
        {
            createTabled(reportid);

            if (reportid == 0)       //==独立的数据插入dataGridView
            {
                jiexiGoodsListDatas();
            }
            else if (1 == reportid)
            {
                jiexiDayListDatas();
            }

        }

        /// <summary>
        /// The steps run in order: clear, fetch, rebuild, caption. If the query fails, posbillItems
        /// is empty, and the chosen view still builds a totals row of zeros, because every division
        /// is guarded against zero.
        /// </summary>
        private void getTongjiDatas()
        {
            label_detail.Text = "";
            dataGridView1.Rows.Clear();

            ///取得：指定日期范围内的POS小票
            getSaleTongjiReport();

            loadReport(listBox1.SelectedIndex);

            ///显示操作的日期是哪一天
            label_dt.Text = _titleString + "[" + _startdtString + " 至 " + _stopdtString + "]";
        }

        /// <summary>
        /// 根据列表的序号创建模板
        /// </summary>
        /// <param name="reportid"></param>
        private void createTabled(int reportid)
        {
            // Rows are cleared before columns, so the column sets of the two views never mix.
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
                dataGridView1.Columns.Add("col7", "销售金额(元)");             
                dataGridView1.Columns.Add("col66", "退货量");            
                dataGridView1.Columns.Add("col77", "退货金额(元)");             
                dataGridView1.Columns.Add("col78", "实销量");            
                dataGridView1.Columns.Add("col79", "实销金额(元)");             
                dataGridView1.Columns.Add("col8", "实销均价(元)");             
                dataGridView1.Columns.Add("col9", "毛利(元)");             
                dataGridView1.Columns.Add("col10", "毛利率(%)");             
                dataGridView1.Columns.Add("col11", "折扣(%)");              
                // Widths are set by index: 0 is the serial number, 2 the barcode and 3 the product
                // name.
                dataGridView1.Columns[0].Width = 70;
                dataGridView1.Columns[2].Width = 120;
                dataGridView1.Columns[3].Width = 170;

            }
            else if (1 == reportid)
            {
                dataGridView1.Columns.Add("col1", "序号");
                dataGridView1.Columns.Add("col2", "日期");
                dataGridView1.Columns.Add("col3", "销售单数");
                dataGridView1.Columns.Add("col4", "销售金额(元)");
                dataGridView1.Columns.Add("col33", "退货单数");
                dataGridView1.Columns.Add("col44", "退货金额(元)");
                dataGridView1.Columns.Add("col78", "实销单数");
                dataGridView1.Columns.Add("col79", "实销金额(元)");
                dataGridView1.Columns.Add("col8", "实销均价(元)");
                dataGridView1.Columns.Add("col9", "毛利(元)");
                dataGridView1.Columns.Add("col10", "毛利率(%)");

                dataGridView1.Columns[0].Width = 70;
            }
        }

        /// <summary>
        /// 报表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilds from the cached bills only; label_dt and the range stay as they were.
            loadReport(listBox1.SelectedIndex);
        }

        /// <summary>
        /// Paints the background first so that old text is covered, then the item's text centred
        /// vertically, then the focus box.
        /// </summary>
        private void listBox1_DrawItem(object sender, DrawItemEventArgs e)
        {
            using (SolidBrush back = new SolidBrush(e.BackColor))
            {
                e.Graphics.FillRectangle(back, e.Bounds);
            }
            // The Index is -1 when there is no item to draw, so only the background and focus box
            // are painted.
            if (e.Index >= 0)
            {
                using (StringFormat strFormat = new StringFormat())
                using (SolidBrush fore = new SolidBrush(e.ForeColor))
                {
                    strFormat.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(((ListBox)sender).Items[e.Index].ToString(), e.Font, fore, e.Bounds, strFormat);
                }
            }
            e.DrawFocusRectangle();//焦点框
        }

        private void listBox1_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            // Adds 12 pixels to the default height, and DrawItem centres the text in the taller
            // row.
            e.ItemHeight += 12;
        }



        /// <summary>
        /// 节点数据进入HASH
        /// </summary>
        private void diejiaOneGoodToOnlyList(List<reportGoodsItem> hashgoodItems, PosItem pitem,int model)
        {
            ///在HASH缓存中查找节点
            reportGoodsItem hiter = null;
            // Scans the list in order by product number, so rows come out in the order each
            // product first appears in the bills.
            foreach (reportGoodsItem iter in hashgoodItems)
            {
                if (pitem.gooditem.number == iter.gooditem.number)
                {
                    hiter = iter;
                    break;
                }
            }
            ///生成新节点
            if (hiter == null)
            {
                hiter = new reportGoodsItem();
                hiter.gooditem = pitem.gooditem;
                hashgoodItems.Add(hiter);
            }
            // Line amount after discount, with rebate as a percent: price 10, count 3, rebate 90
            // gives 10*3*90/100 = 27.
            float onegoodmoney = pitem.price * pitem.count * pitem.rebate / 100.0f;
            // Only model -1 counts as a return; any other model is a sale. Returns add to the back
            // fields as positive numbers, while rebates and cost take the sign. For example,
            // selling 3 at rebate 90 and returning 1 at 90 leaves rebates = 270 - 90 = 180.
            int sign = (-1 == model) ? (-1) : 1;
            
            if (-1 == model)      //=退货单
            {
                hiter.backcounts += pitem.count;
                hiter.backmoneys += onegoodmoney;
            }
            else
            {
                hiter.salecounts += pitem.count;
                hiter.salemoneys += onegoodmoney;
            }
            ///打扣数据
            hiter.rebates += sign * pitem.count * pitem.rebate;
            ///成本
            hiter.costmoneys += sign * pitem.count * pitem.cost;
        }

        /// <summary>
        /// 进行解析POS小票数据，遍历所有小票，并分类统计所有数据--按商品
        /// </summary>
        private void jiexiGoodsListDatas()
        {
            ///全体POS小票
            List<reportGoodsItem> hashgoodItems = new List<reportGoodsItem>();
            // Every line of a bill takes that bill's model, so a return bill reverses all of its
            // lines.
            foreach (PosBillItem pbitem in posbillItems)
            {
                ///解析POS小票保存的商品明细表数据
                List<PosItem> positems = PlatformFunc.decodeGoodsListFromPosBill(pbitem.goodslist);
                for (int j = 0; j < positems.Count; j++)
                {
                    PosItem pitem = positems[j];
                    diejiaOneGoodToOnlyList(hashgoodItems, pitem, pbitem.model);
                }         
            }
            float allsalecounts = 0;
            float allsalemoneys = 0;
            float allbackcounts = 0;
            float allbackmoneys = 0;
            float allprofitmoneys = 0;
            float allrebates = 0;            

            foreach (var iter in hashgoodItems)
            {
                // Derived per-product figures. With sales 27, returns 9 and net cost 12: net money
                // 18, profit 6, margin 6/18, shown as 33.33. Rebates 180 over a net count of 2
                // gives an average discount of 90.
                float salecounts = iter.salecounts - iter.backcounts;
                float salemoneys = iter.salemoneys - iter.backmoneys;
                float profitmoneys = salemoneys - iter.costmoneys;
                float profitmoneyskc = salemoneys == 0 ? 0 : profitmoneys / salemoneys;
                float rebates = salecounts == 0 ? 0 : iter.rebates / salecounts;
                // The grid does not allow new rows to be added by the user, so Rows.Count before
                // the add is the number of data rows, and the serial numbers start at 1.
                dataGridView1.Rows.Add(new object[] {
                    dataGridView1.Rows.Count + 1,
                    iter.gooditem.number, 
                    iter.gooditem.barcode,
                    iter.gooditem.name,
                    iter.gooditem.format,
                    iter.gooditem.unit,
                    iter.salecounts,
                    iter.salemoneys,
                    iter.backcounts,
                    iter.backmoneys,
                    salecounts,
                    salemoneys,
                    GlobalFunc.getSmartF2(salecounts == 0 ? 0 : salemoneys/salecounts),
                    GlobalFunc.getSmartF2(profitmoneys),
                    GlobalFunc.getSmartF2(profitmoneyskc*100.0f),
                    GlobalFunc.getSmartF2(rebates)
                });
                // The total row sums the raw sale and return columns, but it sums profit per
                // product. allrebates carries the signed count*rebate, so allrebaterate is the
                // weighted average discount over all goods.
                allsalecounts += iter.salecounts;
                allsalemoneys += iter.salemoneys;
                allbackcounts += iter.backcounts;
                allbackmoneys += iter.backmoneys;
                allprofitmoneys += profitmoneys;
 
                allrebates += iter.rebates;
            }

            // Net totals. Any zero denominator yields 0 rather than a division by zero.
            float allrealcounts = allsalecounts - allbackcounts;
            float allrealmoneys = allsalemoneys - allbackmoneys;
            float allprofitrate = allrealmoneys == 0 ? 0 : allprofitmoneys / allrealmoneys;
            float allrebaterate = allrealcounts == 0 ? 0 : allrebates / allrealcounts;
            // The totals row puts its label in the serial column and leaves the five text columns
            // empty. Raw sums stay as floats, and the ratios are formatted with getSmartF2.
            dataGridView1.Rows.Add(new object[] {
                    "合计",
                    "",
                    "",
                    "",
                    "",
                    "",
                    allsalecounts, 
                    allsalemoneys,
                    allbackcounts,
                    allbackmoneys,
                    allrealcounts, 
                    allrealmoneys, 
                    GlobalFunc.getSmartF2(allrealcounts == 0 ? 0 : allrealmoneys/allrealcounts),
                    GlobalFunc.getSmartF2(allprofitmoneys),
                    GlobalFunc.getSmartF2(allprofitrate*100.0f),
                    GlobalFunc.getSmartF2(allrebaterate)
                });
            // The totals row is always added, so the last row exists and is the one that gets
            // selected.
            dataGridView1.Rows[dataGridView1.Rows.Count - 1].Selected = true;
        }

        /// <summary>
        /// 节点数据进入HASH
        /// </summary>
        /// <param name="positem"></param>
        private void diejiaOneDayToOnlyList(List<reportDayItem> hashdayItems, PosBillItem positem, float costmoneys)
        {
            //分解日期
            reportDayItem dayitem = null;
            // Takes the first 10 characters of dt as the day key, so dt must hold at least 10
            // characters or Substring throws.
            string daystr = positem.dt.Substring(0, 10);
            foreach (reportDayItem iter in hashdayItems)
            {
                // Days are matched by exact key text, and rows follow the order of first
                // appearance, not calendar order.
                if (iter.day.CompareTo(daystr) == 0)
                {
                    dayitem = iter;
                    break;
                } 
            }
            if (dayitem == null)
            {
                dayitem = new reportDayItem();
                dayitem.day = daystr;
                hashdayItems.Add(dayitem);
            }
            // The daily view counts whole bills and uses each bill's paymoney, not the sum of its
            // lines.
            if (-1 == positem.model)      //=退货单
            {
                dayitem.backbillcounts ++;
                dayitem.backmoneys += positem.paymoney;

            }
            else
            {
                dayitem.salebillcounts++;
                dayitem.salemoneys += positem.paymoney;
            }
            // A return bill subtracts its cost, which mirrors the product view's signed cost.
            int sign = (-1 == positem.model) ? (-1) : 1;
            //成本
            dayitem.costmoneys += sign * costmoneys;

        }


        /// <summary>
        /// ====进行汇总POS小票数据，遍历所有小票，并分类统计所有数据
        /// </summary>
        private void jiexiDayListDatas()
        {
            List<reportDayItem> hashdayItems = new List<reportDayItem>();

            foreach (PosBillItem pbitem in posbillItems)
            {
                ///解析POS小票保存的商品明细表数据
                List<PosItem> positems = PlatformFunc.decodeGoodsListFromPosBill(pbitem.goodslist);
                float itemscosts = 0;           //该POS小票共计成本
                for (int j = 0; j < positems.Count; j++)
                {
                    PosItem pitem = positems[j];
                    itemscosts += pitem.count * pitem.cost;

                }
                diejiaOneDayToOnlyList(hashdayItems, pbitem, itemscosts);
            }

            int allbillcounts = 0;
            float allmoneys = 0;
            int allbackbillcounts = 0;
            float allbackmoneys = 0;
            float allprofitmoneys = 0;

            foreach (var iter in hashdayItems)
            {
                // The net bill count can be zero or negative; only zero is guarded before
                // dividing.
                int billcounts = iter.salebillcounts - iter.backbillcounts;
                float money_tt = iter.salemoneys - iter.backmoneys;
                float profitmoneys = money_tt - iter.costmoneys;
                float profitmoneyskc = money_tt == 0 ? 0 : profitmoneys / money_tt;
                dataGridView1.Rows.Add(new object[] {
                    dataGridView1.Rows.Count + 1,
                    iter.day, 
                    iter.salebillcounts, 
                    iter.salemoneys,
                    iter.backbillcounts,
                    iter.backmoneys,
                    billcounts,
                    money_tt,
                    GlobalFunc.getSmartF2(billcounts == 0 ? 0 : money_tt/billcounts),
                    GlobalFunc.getSmartF2(profitmoneys),
                    GlobalFunc.getSmartF2(profitmoneyskc*100.0f)
                });
                allbillcounts += iter.salebillcounts;
                allmoneys += iter.salemoneys;
                allbackbillcounts += iter.backbillcounts;
                allbackmoneys += iter.backmoneys;
                allprofitmoneys += profitmoneys;
            }
            // Profit in the totals row is the sum of the daily profits, each of which already has
            // costs subtracted.
            int allrealbillcounts = allbillcounts - allbackbillcounts;
            float allrealmoneys = allmoneys - allbackmoneys;
            float allprofitrate = allrealmoneys == 0 ? 0 : allprofitmoneys / allrealmoneys;

            dataGridView1.Rows.Add(new object[] {
                    "合计",
                    "",
                    allbillcounts,
                    allmoneys,
                    allbackbillcounts,
                    allbackmoneys,
                    allrealbillcounts,
                    allrealmoneys,
                    GlobalFunc.getSmartF2(allrealbillcounts == 0 ? 0 : allrealmoneys/allrealbillcounts),
                    GlobalFunc.getSmartF2(allprofitmoneys),
                    GlobalFunc.getSmartF2(allprofitrate*100.0f)
                });
            // Selects the totals row, which is always the last row.
            dataGridView1.Rows[dataGridView1.Rows.Count - 1].Selected = true;
        }

        

        private void getSaleTongjiReport()
        {
            // Cleared first so that a failed or empty query never shows bills from the previous
            // range.
            posbillItems.Clear();

            // The query fills the list it is given. On failure a message box appears, but the
            // caller still builds the report.
            if (!InventoryLib.web.PublicQuery.getPOSSaleTongjiReport(_startdtString, _stopdtString, posbillItems))
            {
                MessageBox.Show("查询失败?", "错误");
            }
        }



        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each choice sets the caption and both bounds and then reloads. The end bound is
            // always the end of the current day, except for yesterday and custom ranges.
            int idx = comboBox1.SelectedIndex;
            //====昨日
            if (idx == 0)
            {
                _titleString = "昨日";
                DateTime dt = DateTime.Now.AddDays(-1);
                _startdtString = dt.ToString("yyyy-MM-dd 0:0:0");
                _stopdtString = dt.ToString("yyyy-MM-dd 23:59:59");

                getTongjiDatas();
            }
            //====今日
            else if (idx == 1)
            {
                _titleString = "今日";
                DateTime dt = DateTime.Now;
                _startdtString = dt.ToString("yyyy-MM-dd 0:0:0");
                _stopdtString = dt.ToString("yyyy-MM-dd 23:59:59");

                getTongjiDatas();
            }
            //===本周
            else if (idx == 2)
            {
                _titleString = "本周";
                DateTime dt = DateTime.Now;
                // Weeks start on Monday. Sunday (0) goes back 6 days and Wednesday (3) goes back
                // 2.
                int dayweek = (int)dt.DayOfWeek;
                if (0 == dayweek)
                    dayweek = 6;
                else
                    dayweek -= 1;

                dt = dt.AddDays(-1 * dayweek);
                _startdtString = dt.ToString("yyyy-MM-dd 0:0:0");
                dt = DateTime.Now;
                _stopdtString = dt.ToString("yyyy-MM-dd 23:59:59");

                getTongjiDatas();
            }
            //本月
            else if (idx == 3)
            {
                _titleString = "本月";
                DateTime dt = DateTime.Now;
                // The literal 01 in the format pins the start to the first day of the current
                // month.
                _startdtString = DateTime.Now.ToString("yyyy-MM-01 0:0:0");
                _stopdtString = dt.ToString("yyyy-MM-dd 23:59:59");

                getTongjiDatas();
            }
            //===本季度
            else if (idx == 4)
            {
                _titleString = "本季度";
                DateTime now = DateTime.Now;
                int year = now.Year;
                int month = now.Month;
                int qrt_month_base = 0;
                // Maps the month to the first month of its quarter; month 8 gives 7.
                if (month >= 1 && month <= 3)
                    qrt_month_base = 1;
                else if (month >= 4 && month <= 6)
                    qrt_month_base = 4;
                else if (month >= 7 && month <= 9)
                    qrt_month_base = 7;
                else if (month >= 10 && month <= 12)
                    qrt_month_base = 10;

                int day = 1;
                // Built by joining the parts, so month and day have no zero padding, for example
                // year-7-1 0:0:0.
                _startdtString = year + "-" + qrt_month_base + "-" + day + " 0:0:0";

                _stopdtString = now.ToString("yyyy-MM-dd 23:59:59");

                getTongjiDatas();
            }
            //本年度
            else if (idx == 5)
            {
                _titleString = "本年度";
                DateTime dt = DateTime.Now;
                _startdtString = dt.ToString("yyyy-01-01 0:0:0");
                _stopdtString = dt.ToString("yyyy-MM-dd 23:59:59");

                getTongjiDatas();
            }
            //自定义
            else if (idx == 6)
            {
                // Picking this item again while it is already selected raises no
                // SelectedIndexChanged event, so the dialog does not reopen.
                InventoryLib.dialog.ChooseDtForm f = new InventoryLib.dialog.ChooseDtForm();
                if (DialogResult.OK == f.ShowDialog())
                {
                    _titleString = "自定义日期";
                    _startdtString = f.getStartDt();
                    _stopdtString = f.getStopDt();

                    getTongjiDatas();
                    f.Dispose();
                }
                else
                {
                    // On cancel only the display is cleared. posbillItems keeps the last query, so
                    // a later switch of listBox1 rebuilds that earlier data.
                    label_dt.Text = "";
                    label_detail.Text = "";
                    dataGridView1.Rows.Clear();
                    f.Dispose();
                    return;
                }

            }
        }

        /// <summary>
        /// The file name depends on the view; with neither view selected it stays empty.
        /// </summary>
        private void button_excel_Click(object sender, EventArgs e)
        {
            string filename = "";
            int index = listBox1.SelectedIndex;
            if (index == 0)
            {
                filename = "POS销售统计报表（按商品）.xls";
            }
            else if (1 == index)
            {
                filename = "POS销售统计报表（按日期）.xls";
            }

            //标题
            List<string> titles = new List<string>();
            titles.Add(label_dt.Text);

            //统计
            List<string> footers = new List<string>();
            if (index == 0)
            {
                // label_detail's lines become footers only for the product view; an empty label
                // gives one empty footer.
                string[] tmps = label_detail.Text.Split('\n');
                for (int ii = 0; ii < tmps.Length; ii ++)
                {
                    footers.Add(tmps[ii]);
                }
            }

            InventoryLib.utils.ExcelWork.ExportExcels(filename, dataGridView1, titles, footers);
        }

        private void button_print_Click(object sender, EventArgs e)
        {
            string titlestr = "";
            int index = listBox1.SelectedIndex;
            if (index == 0)
            {
                titlestr = "POS前台销售统计报表（按商品）";
            }
            else if (1 == index)
            {
                titlestr = "POS前台销售统计报表（按日期）";
            }


            // Prints the grid as shown, with the view title and label_dt's range caption.
            InventoryLib.print.PrintDataGridView printer = new InventoryLib.print.PrintDataGridView();
            printer.Print(dataGridView1, titlestr, label_dt.Text, true);

        }



    }

    public partial class POSReportsSaleForm
    {
        /// <summary>
        /// Running totals for one product, keyed by gooditem.number. Sale and return counts and
        /// money are positive, while rebates (count*rebate) and costmoneys are signed by bill
        /// model.
        /// </summary>
        private class reportGoodsItem
        {
            public GoodsItem gooditem;
            public float salecounts = 0;
            public float salemoneys = 0;
            public float backcounts = 0;
            public float backmoneys = 0;
            public float rebates = 0;       ///累积的打折数据
            public float costmoneys = 0;    ///累积的成本数据
        }


    }

    public partial class POSReportsSaleForm
    {
        /// <summary>
        /// Running totals for one day, keyed by the first 10 characters of the bill time. It counts
        /// bills, not goods, and its cost is signed by bill model.
        /// </summary>
        private class reportDayItem
        {
            public string day = "";       ///日期
            public int salebillcounts = 0;
            public float salemoneys = 0;
            public int backbillcounts = 0;
            public float backmoneys = 0;
            public float costmoneys = 0;    ////累积的成本数据
        }


    }
}
