/*
 * The constructor builds the controls and columns in code, and the first Shown event runs reload,
 * as does each accepted period change. reload writes the period label, clears the rows and calls
 * the subclass's load. load posts the period through query and fills the grid with addRow or
 * addPairs. Print and Excel read the grid and label as they stand.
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
using Newtonsoft.Json.Linq;

namespace InventoryWinPro.reports
{
    /// <summary>
    /// The look every newer report shares: period combo, date label, grid, Excel and print. A
    /// subclass names its columns and fills the grid in load() for the chosen period.
    /// </summary>
    public abstract class ReportBaseForm : DialogForm
    {
        protected ComboBox comboBox1 = new ComboBox();
        protected Label label_dt = new Label();
        protected DataGridView dataGridView1 = new DataGridView();
        protected Button button_excel;
        protected Button button_print;
        protected ReportPeriod period = new ReportPeriod();

        protected ReportBaseForm(string title, params string[] columns)
        {
            InitializeComponent();
            Text = title;
            setColumns(columns);
            // This is set before the handler is attached, so choose and reload do not run here.
            // Index 1 is 今日, which ReportPeriod already holds by default.
            comboBox1.SelectedIndex = 1;
            comboBox1.SelectedIndexChanged += comboBox1_SelectedIndexChanged;
            Shown += (s, e) => reload();
        }

        /// <summary>
        /// The grid format "0.##" shows at most two decimals and drops trailing zeros, so 12.50
        /// shows as 12.5.
        /// </summary>
        private void InitializeComponent()
        {
            Font bold = new Font("宋体", 10F, FontStyle.Bold);
            ClientSize = new Size(919, 599);
            Font = new Font("宋体", 9F);
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            WindowState = FormWindowState.Maximized;
            comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox1.Font = bold;
            comboBox1.Items.AddRange(ReportPeriod.choices);
            comboBox1.SetBounds(12, 12, 127, 21);
            label_dt.Font = bold;
            label_dt.ForeColor = Color.Blue;
            label_dt.TextAlign = ContentAlignment.MiddleLeft;
            label_dt.SetBounds(150, 12, 420, 23);
            button_print = button("打印", 715, 75);
            button_print.Click += (s, e) => new PrintDataGridView().Print(dataGridView1, Text, label_dt.Text, true);
            button_excel = button("导出到Excel", 806, 101);
            button_excel.Click += (s, e) => ExcelWork.ExportExcels(Text + ".xls", dataGridView1, new List<string> { label_dt.Text }, null);
            dataGridView1.SetBounds(12, 48, 895, 539);
            dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridView1.DefaultCellStyle.Format = "0.##";
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            GlobalStyle.datagridview_simple(dataGridView1);
            GlobalStyle.DoubleBuffered(dataGridView1, true);
            Controls.AddRange(new Control[] { comboBox1, label_dt, button_print, button_excel, dataGridView1 });
        }

        private Button button(string text, int x, int width)
        {
            Button b = new Button { Text = text, BackColor = Color.Black, ForeColor = Color.White, FlatStyle = FlatStyle.Flat,
                Anchor = AnchorStyles.Top | AnchorStyles.Right };
            b.FlatAppearance.BorderSize = 0;
            b.FlatAppearance.MouseOverBackColor = Color.SteelBlue;
            b.SetBounds(x, 13, width, 23);
            return b;
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (period.choose(comboBox1.SelectedIndex))
            {
                reload();
            }
            else
            {
                // choose returned false before changing the period, so the period still holds the
                // previous range; only the display is blanked.
                label_dt.Text = "";
                dataGridView1.Rows.Clear();
            }
        }

        /// <summary>
        /// Shows the chosen period again.
        /// </summary>
        protected void reload()
        {
            label_dt.Text = period.label();
            dataGridView1.Rows.Clear();
            load();
        }

        /// <summary>
        /// Adds the rows of the chosen period (period.startdt … period.stopdt).
        /// </summary>
        protected abstract void load();

        protected void setColumns(params string[] names)
        {
            dataGridView1.Columns.Clear();
            foreach (string name in names)
            {
                dataGridView1.Columns.Add(name, name);
            }
        }

        /// <summary>
        /// Adds a row; money (float or double) is rounded to cents and stays a number for Excel.
        /// </summary>
        protected void addRow(params object[] cells)
        {
            for (int i = 0; i < cells.Length; i++)
            {
                // Only float and double cells are rounded, to two decimals, and written back into
                // the caller's array as double. For example, 12.3456f becomes 12.35; ints and
                // strings pass unchanged.
                if (cells[i] is float || cells[i] is double) cells[i] = Math.Round(Convert.ToDouble(cells[i]), 2);
            }
            dataGridView1.Rows.Add(cells);
        }

        /// <summary>
        /// One row per name and value: addPairs("销售金额", 50.0, ...).
        /// </summary>
        protected void addPairs(params object[] pairs)
        {
            // An odd last item has no partner and is skipped. Five items give two rows, (0,1) and
            // (2,3).
            for (int i = 0; i + 1 < pairs.Length; i += 2) addRow(pairs[i], pairs[i + 1]);
        }

        /// <summary>
        /// A report request of the chosen period; null (after saying so) when it failed.
        /// </summary>
        protected JObject query(string code, params object[] pairs)
        {
            // The period's two dates always come first, and the subclass's pairs follow them.
            List<object> all = new List<object> { "startdt", period.startdt, "stopdt", period.stopdt };
            all.AddRange(pairs);
            string result = WebDao.post(GlobalVar.weburl_report_page, "正在查询数据，请稍候...", code, all.ToArray());
            if (result == null)
            {
                MessageBox.Show("查询失败?", "错误");
                return null;
            }
            return JObject.Parse(result);
        }

        /// <summary>
        /// A figure of a report reply, 0 when the period has none.
        /// </summary>
        protected static double figure(JToken row, string name)
        {
            // A missing property or a JSON null converts to a null double?, which ?? turns into 0.
            return (double?)row[name] ?? 0;
        }
    }
}
