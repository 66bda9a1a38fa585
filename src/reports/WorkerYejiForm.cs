/*
 * Builds a per-employee sales performance report for a chosen date range and shows it as a grid
 * and a two-series chart. When the form is shown, it sets today's range and runs the query.
 * `getTongjiDatas` fetches sale bills and return bills, folds them into one aggregate per
 * businessman through `jiexiWorkerListDatas` and `diejiaOneWorkerToOnlyList`, and then redraws the
 * grid and chart. The three range fields are shared state: every caller sets them before calling
 * `getTongjiDatas`. Export and print read back whatever the grid and date label currently show.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Web;
using System.Web.UI;
using System.Drawing;

using InventoryLib;
using InventoryLib.dialog;
using InventoryLib.utils;
using InventoryLib.utils.Structs;
using InventoryLib.print;
using System.Windows.Forms.DataVisualization.Charting;

namespace InventoryWinPro.reports
{
    public class WorkerYejiForm : DialogForm
    {
        private IContainer components = null;
        private Button button_excel;
        private Label label_dt;
        private ComboBox comboBox1;
        private DataGridView dataGridView1;
        private Chart chartworker;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn Column8;
        private Button button_print;

        /// <summary>
        /// Reads the base creation parameters and ORs a fixed flag into the extended window style
        /// before the handle is created.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams paras = base.CreateParams;
                paras.ExStyle |= 0x02000000;
                return paras;
            }
        }
        /// <summary>
        /// These title and range strings are always assigned together before a query. The range
        /// strings go to the query exactly as written, so their text format is what the server
        /// receives.
        /// </summary>
        private string _titleString = "";
        private string _startdtString = "";
        private string _stopdtString = "";

        #region 构造函数

        public WorkerYejiForm()
        {
            InitializeComponent();
            GlobalStyle.datagridview_simple(dataGridView1);
            GlobalStyle.DoubleBuffered(dataGridView1, true);
            // Selects the "today" entry before the change handler is attached, so this assignment
            // does not start a query; the `Shown` handler runs the matching first query instead.
            comboBox1.SelectedIndex = 1;

            initChartWorker();
        }

        /// <summary>
        /// Relies on the designer having created chart area 0; it only adjusts the axis title and
        /// grid lines.
        /// </summary>
        private void initChartWorker()
        {
            ChartArea area = chartworker.ChartAreas[0];
            area.AxisY.Title = "单位（元）";
            area.AxisX.MajorGrid.Enabled = false;
            area.AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
        }
        #endregion

        #region 报表查询

        private void WorkerYejiForm_Shown(object sender, EventArgs e)
        {
            _titleString = "今日";
            DateTime now = DateTime.Now;
            // The day bounds come from one `DateTime.Now` reading, so start and stop fall on the
            // same calendar day.
            _startdtString = now.ToString("yyyy-MM-dd 00:00:00");
            _stopdtString = now.ToString("yyyy-MM-dd 23:59:59");
            getTongjiDatas();

            // The handler is attached only after the first query, so the constructor's index
            // assignment never triggered a second fetch.
            comboBox1.SelectedIndexChanged += comboBox1_SelectedIndexChanged;
        }

        /// <summary>
        /// 统计报表数据
        /// </summary>
        private void getTongjiDatas()
        {
            // This label text is also the header row for the Excel export and the caption for
            // printing, so it must be set before those run.
            label_dt.Text = _titleString+"["+_startdtString + " 至 " + _stopdtString+"]";

            /*请求接口*/
            List<SaleBillItem> saleBillItems = new List<SaleBillItem>();
            // The query call fills these two lists in place: sale bills go into the first list and
            // return bills into the second.
            List<SaleBillItem> backBillItems = new List<SaleBillItem>();
            InventoryLib.web.PublicQuery.getSaleTongjiReport(_startdtString, _stopdtString, saleBillItems, backBillItems);


            //解析数据为按员工分类的报表数据
            List<reportWorkerItem> workerList = jiexiWorkerListDatas(saleBillItems, backBillItems);

            //显示在表格中
            showWorkerDatas(workerList);
        }

        /// <summary>
        /// Merges one bill into its businessman's aggregate, creating the aggregate on first sight.
        /// Sales add to the count, money and cost, while returns subtract from them through the
        /// sign factor. Discount is recorded only for sales and return money only for returns.
        /// </summary>
        private void diejiaOneWorkerToOnlyList(
            List<reportWorkerItem> hashworkerItems,
            SaleBillItem sitem,
            float costmoneys, bool saleorback)
        {
            int zhengfuliang = saleorback ? 1 : -1;
            float backmoneys = 0;
            float zhekoumoneys = 0;
            float youhuimoneys = sitem.youhui;

            if (saleorback)
            {
                // `rebate` is treated as the percent of money kept, so the discount is the rest.
                // For example, money 200 with rebate 90 gives 200 − 0.9×200 = 20.
                zhekoumoneys = sitem.money - (sitem.rebate / 100.0f) * sitem.money;
            }
            else
            {
                backmoneys = sitem.money;
            }

            reportWorkerItem item = null;
            foreach (reportWorkerItem value in hashworkerItems)
            {
                // This is a linear search, so the cost grows with workers × bills. A match needs
                // `CompareTo` to return 0 on the businessman string.
                if (value.worker.CompareTo(sitem.businessman) == 0)
                {
                    item = value;
                    break;
                }
            }

            if (item == null)
            {
                item = new reportWorkerItem();
                item.worker = sitem.businessman;
                hashworkerItems.Add(item);
            }

            // A return lowers the net bill count. For example, 3 sales and 1 return leave
            // `realbillcounts` at 2.
            item.realbillcounts += zhengfuliang;
            item.realmoneys += (zhengfuliang * sitem.money);
            item.costmoneys += (zhengfuliang * costmoneys);

            //以下已经是正数了
            item.backmoneys += backmoneys;
            item.zhekoumoneys += zhekoumoneys;
            // `youhui` is added unchanged for both sales and returns, unlike the signed totals
            // above.
            item.youhuimoneys += youhuimoneys;
        }

        /// <summary>
        /// 解析员工报表的数据
        /// </summary>
        /// <param name="salebillItems"></param>
        /// <param name="backbillItems"></param>
        /// <returns></returns>
        private List<reportWorkerItem> jiexiWorkerListDatas(
            List<SaleBillItem> salebillItems,
            List<SaleBillItem> backbillItems
            )
        {
            // A list is used instead of a dictionary, so rows keep first-seen order. Workers from
            // sale bills come first, then workers who appear only in returns.
            List<reportWorkerItem> hashworkerItems = new List<reportWorkerItem>();

            foreach (SaleBillItem sitem in salebillItems)
            {
                // Bill cost is the sum of count × cost over the decoded goods. For example, 2×15
                // plus 1×30 gives 60. An empty goods list gives a cost of 0.
                List<ChooseItem> goodsList = PlatformFunc.decodeGoodsFromString(sitem.goodslist);
                float costmoneys = 0;
                for (int j = 0; j < goodsList.Count; j++)
                {
                    ChooseItem chooseitem = goodsList[j];
                    costmoneys += chooseitem.count *chooseitem.cost;
                }
                diejiaOneWorkerToOnlyList(hashworkerItems, sitem, costmoneys, true);
            }

            foreach (SaleBillItem sitem in backbillItems)
            {
                List<ChooseItem> goodsList = PlatformFunc.decodeGoodsFromString(sitem.goodslist);
                float costmoneys = 0;
                for (int j = 0; j < goodsList.Count; j++)
                {
                    ChooseItem chooseitem = goodsList[j];
                    costmoneys += chooseitem.count * chooseitem.cost;
                }
                diejiaOneWorkerToOnlyList(hashworkerItems, sitem, costmoneys, false);
            }

            return hashworkerItems;
        }

        private void showWorkerDatas(List<reportWorkerItem> workerList)
        {
            // Clearing first stops a re-query from appending rows under the previous range's rows.
            dataGridView1.Rows.Clear();

            for (int i = 0; i < workerList.Count; i++)
            {
                reportWorkerItem item = workerList[i];

                // Values follow the designer's column order, `Column1` to `Column8`. Gross profit
                // is net sales minus net cost, so returns reduce both terms.
                dataGridView1.Rows.Add(
                    (i+1),
                    PlatformFunc.getWorkerName(item.worker),
                    item.realbillcounts,
                    GlobalFunc.getF2(item.realmoneys),
                    GlobalFunc.getF2(item.realmoneys - item.costmoneys),
                    GlobalFunc.getF2(item.backmoneys),
                    GlobalFunc.getF2(item.zhekoumoneys),
                    GlobalFunc.getF2(item.youhuimoneys)
                );
            }

            //显示图表
            Series s1 = chartworker.Series[0];
            // Expects the two series the designer adds. Points are cleared so each query redraws
            // from scratch.
            Series s2 = chartworker.Series[1];
            s1.LegendText = "销售额";
            s2.LegendText = "毛利";
            s1.Points.Clear();
            s2.Points.Clear();
            // `k` is both the X value and the index into `Points`. That only holds because both
            // series were just cleared and get exactly one point per worker.
            int k = 0;
            foreach (reportWorkerItem item in workerList)
            {
                float xianshou = item.realmoneys;
                s1.Points.AddXY(k, xianshou);
                s1.Points[k].ToolTip = GlobalFunc.getSmartF2(xianshou);
                s1.Points[k].Label = GlobalFunc.getSmartF2(xianshou);
                // Only the sales series carries the worker name as axis label; the profit point at
                // the same X shares that category.
                s1.Points[k].AxisLabel = PlatformFunc.getWorkerName(item.worker);

                float maoli = item.realmoneys - item.costmoneys;
                s2.Points.AddXY(k, maoli);
                s2.Points[k].ToolTip = GlobalFunc.getSmartF2(maoli);
                s2.Points[k].Label = GlobalFunc.getSmartF2(maoli);
                k++;
            }
        }

        #endregion

        #region 时间选择 导出

        /// <summary>
        /// Each case sets the title and range, then queries. Except for "yesterday" and a cancelled
        /// custom choice, the stop bound is the end of today.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (comboBox1.SelectedIndex)
            {
                case 0:
                    {
                        _titleString = "昨日";
                        DateTime dt = DateTime.Now.AddDays(-1);
                        _startdtString = dt.ToString("yyyy-MM-dd 0:0:0");
                        _stopdtString = dt.ToString("yyyy-MM-dd 23:59:59");

                        //查询接口数据
                        getTongjiDatas();
                        break;
                    }
                case 1:
                    {
                        _titleString = "今日";
                        DateTime now = DateTime.Now;
                        _startdtString = now.ToString("yyyy-MM-dd 0:0:0");
                        _stopdtString = now.ToString("yyyy-MM-dd 23:59:59");

                        //查询接口数据
                        getTongjiDatas();
                        break;
                    }
                case 2:
                    {
                        _titleString = "本周";
                        DateTime dt = DateTime.Now;
                        // `DayOfWeek` counts Sunday as 0, so it is remapped to days since Monday.
                        // Sunday gives 6 and Wednesday (3) gives 2, which moves the start back to
                        // that week's Monday.
                        int dayOfWeek = (int)dt.DayOfWeek;
                        if (dayOfWeek == 0)
                        {
                            dayOfWeek = 6;
                        }
                        else
                        {
                            dayOfWeek -= 1;//距本周一的天数
                        }
                        dt = dt.AddDays(-1 * dayOfWeek);
                        _startdtString = dt.ToString("yyyy-MM-dd 0:0:0");
                        _stopdtString = DateTime.Now.ToString("yyyy-MM-dd 23:59:59");

                        //查询接口数据
                        getTongjiDatas();
                        break;
                    }
                case 3:
                    {
                        _titleString = "本月";
                        // The literal "01" in the format string pins the start to the first day of
                        // the current month.
                        _startdtString = DateTime.Now.ToString("yyyy-MM-01 0:0:0");
                        _stopdtString = DateTime.Now.ToString("yyyy-MM-dd 23:59:59");
                        //查询接口数据
                        getTongjiDatas();
                        break;
                    }
                case 4:
                    {
                        _titleString = "本季度";
                        DateTime dt = DateTime.Now;
                        int year = dt.Year;
                        int month = dt.Month;
                        int quarterFirstMonth = 0;//季度第一月
                        if (month >= 1 && month <= 3)
                        {
                            quarterFirstMonth = 1;
                        }
                        else if (month >= 4 && month <= 6)
                        {
                            quarterFirstMonth = 4;
                        }
                        else if (month >= 7 && month <= 9)
                        {
                            quarterFirstMonth = 7;
                        }
                        else if (month >= 10 && month <= 12)
                        {
                            quarterFirstMonth = 10;
                        }
                        int day = 1;
                        // The string is built by concatenation, so the month and day are not
                        // zero-padded. In August, for example, `quarterFirstMonth` is 7 and the
                        // text reads year-7-1 0:0:0.
                        _startdtString = year + "-" + quarterFirstMonth + "-" + day + " 0:0:0";
                        _stopdtString = DateTime.Now.ToString("yyyy-MM-dd 23:59:59");
                        //查询接口数据
                        getTongjiDatas();
                        break;
                    }
                case 5:
                    {
                        _titleString = "本年度";
                        _startdtString = DateTime.Now.ToString("yyyy-01-01 0:0:0");
                        _stopdtString = DateTime.Now.ToString("yyyy-MM-dd 23:59:59");
                        //查询接口数据
                        getTongjiDatas();
                        break;
                    }
                case 6:
                    {
                        // On cancel only the label is cleared. The range fields and the grid and
                        // chart keep the previous query's data. The dialog is disposed explicitly
                        // after `ShowDialog` returns.
                        ChooseDtForm dialog = new ChooseDtForm();
                        if (DialogResult.OK == dialog.ShowDialog())
                        {
                            _titleString = "自定义日期";
                            _startdtString = dialog.getStartDt();
                            _stopdtString = dialog.getStopDt();
                            getTongjiDatas();
                        }
                        else
                        {
                            label_dt.Text = "";
                        }
                        dialog.Dispose();
                        break;
                    }
                default:
                    break;
            }
        }

        private void button_excel_Click(object sender, EventArgs e)
        {
            // A relative file name is passed, and the current label text becomes the first row
            // written with the grid contents.
            string filePath = "员工业绩报表.xls";
            List<string> firstRows = new List<string>();firstRows.Add(
                label_dt.Text
                );
            ExcelWork.ExportExcels(filePath, dataGridView1, firstRows, null);
        }
        #endregion

        /// <summary>
        /// Holds per-worker totals. Bill count, money and cost are net values (sales minus
        /// returns), while return, discount and `youhui` totals only accumulate.
        /// </summary>
        private class reportWorkerItem
        {
            public int realbillcounts;//销售笔数
            public float realmoneys;//销售额
            public float costmoneys;
            public float backmoneys;//退货
            public float zhekoumoneys;//折扣
            public float youhuimoneys;//优惠

            public string worker = "";
        }

        private void button_print_Click(object sender, EventArgs e)
        {
            PrintDataGridView printer = new PrintDataGridView();
            // Prints the grid as currently filled, with the date-range label text passed along
            // with the report title.
            printer.Print(dataGridView1, "员工业绩报表",label_dt.Text,true);
        }

        /// <summary>
        /// Releases designer components before the base form disposes its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The combo box items are added in an order that must match the switch indices 0–6 in the
        /// change handler. The `Shown` handler is wired here, while the combo handler is attached
        /// later at runtime.
        /// </summary>
        private void InitializeComponent()
        {
            ChartArea chartArea1 = new ChartArea();
            Legend legend1 = new Legend();
            Series series1 = new Series();
            Series series2 = new Series();
            Title title1 = new Title();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(WorkerYejiForm));
            this.button_excel = new Button();
            this.label_dt = new Label();
            this.comboBox1 = new ComboBox();
            this.dataGridView1 = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.Column5 = new DataGridViewTextBoxColumn();
            this.Column6 = new DataGridViewTextBoxColumn();
            this.Column7 = new DataGridViewTextBoxColumn();
            this.Column8 = new DataGridViewTextBoxColumn();
            this.chartworker = new Chart();
            this.button_print = new Button();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((ISupportInitialize)(this.chartworker)).BeginInit();
            this.SuspendLayout();
            // 
            // button_excel
            // 
            this.button_excel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button_excel.BackColor = Color.Black;
            this.button_excel.FlatAppearance.BorderSize = 0;
            this.button_excel.FlatAppearance.MouseOverBackColor = Color.SteelBlue;
            this.button_excel.FlatStyle = FlatStyle.Flat;
            this.button_excel.ForeColor = Color.White;
            this.button_excel.Location = new Point(927, 10);
            this.button_excel.Name = "button_excel";
            this.button_excel.Size = new Size(101, 23);
            this.button_excel.TabIndex = 10;
            this.button_excel.Text = "导出到Excel";
            this.button_excel.UseVisualStyleBackColor = false;
            this.button_excel.Click += new EventHandler(this.button_excel_Click);
            // 
            // label_dt
            // 
            this.label_dt.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.label_dt.Font = new Font("宋体", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.label_dt.ForeColor = Color.Blue;
            this.label_dt.Location = new Point(153, 9);
            this.label_dt.Name = "label_dt";
            this.label_dt.Size = new Size(674, 23);
            this.label_dt.TabIndex = 9;
            this.label_dt.Text = "...";
            this.label_dt.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.Font = new Font("宋体", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "昨日",
            "今日",
            "本周",
            "本月",
            "本季度",
            "本年度",
            "自定义查询"});
            this.comboBox1.Location = new Point(10, 9);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(127, 21);
            this.comboBox1.TabIndex = 8;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView1.BackgroundColor = Color.Gray;
            this.dataGridView1.BorderStyle = BorderStyle.None;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column8});
            this.dataGridView1.GridColor = Color.LightGray;
            this.dataGridView1.Location = new Point(10, 39);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(1018, 244);
            this.dataGridView1.TabIndex = 7;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "序号";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 70;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "员工名称";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 150;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "销售笔数";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "销售额（元）";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 150;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "销售毛利（元）";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 150;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "退货额（元）";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Width = 120;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "折扣额（元）";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.Width = 120;
            // 
            // Column8
            // 
            this.Column8.HeaderText = "优惠额（元）";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Width = 120;
            // 
            // chartworker
            // 
            this.chartworker.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            chartArea1.Name = "ChartArea1";
            this.chartworker.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            this.chartworker.Legends.Add(legend1);
            this.chartworker.Location = new Point(10, 289);
            this.chartworker.Name = "chartworker";
            series1.ChartArea = "ChartArea1";
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            series2.ChartArea = "ChartArea1";
            series2.Legend = "Legend1";
            series2.Name = "Series2";
            this.chartworker.Series.Add(series1);
            this.chartworker.Series.Add(series2);
            this.chartworker.Size = new Size(1018, 372);
            this.chartworker.TabIndex = 11;
            this.chartworker.Text = "chartworker";
            title1.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold);
            title1.Name = "Title1";
            title1.Text = "员工销售情况";
            this.chartworker.Titles.Add(title1);
            // 
            // button_print
            // 
            this.button_print.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button_print.BackColor = Color.Black;
            this.button_print.FlatAppearance.BorderSize = 0;
            this.button_print.FlatAppearance.MouseOverBackColor = Color.SteelBlue;
            this.button_print.FlatStyle = FlatStyle.Flat;
            this.button_print.ForeColor = Color.White;
            this.button_print.Location = new Point(837, 10);
            this.button_print.Name = "button_print";
            this.button_print.Size = new Size(75, 23);
            this.button_print.TabIndex = 69;
            this.button_print.Text = "打印";
            this.button_print.UseVisualStyleBackColor = false;
            this.button_print.Click += new EventHandler(this.button_print_Click);
            // 
            // WorkerYejiForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1040, 673);
            this.Controls.Add(this.button_print);
            this.Controls.Add(this.chartworker);
            this.Controls.Add(this.button_excel);
            this.Controls.Add(this.label_dt);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.dataGridView1);
            this.DoubleBuffered = true;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "WorkerYejiForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "员工业绩报表";
            this.WindowState = FormWindowState.Maximized;
            this.Shown += new EventHandler(this.WorkerYejiForm_Shown);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            ((ISupportInitialize)(this.chartworker)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
