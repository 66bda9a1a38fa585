/*
 * Lists the income and expense entries of a chosen period from the server (query-shouzhi), totals
 * each side, and lets the user add or delete entries or edit the categories. ShouzhiBillItem is
 * the row shape the query results are read into. DailyShouzhiForm keeps the loaded list parallel
 * to the grid rows, so a row index picks its entry. ShouzhiEntryForm builds a new entry on
 * MoneyEntryForm, picking its category from the cached income or expense types, and posts
 * insert-shouzhi. After every change the period is queried again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using InventoryLib.dialog;
using InventoryLib;
using InventoryLib.dao;
using InventoryLib.utils.Structs;
using InventoryWinPro.reports;

namespace InventoryWinPro.business
{
    /// <summary>
    /// An income (isin 1) or expense (isin 0) entry of table shouzhi, with its category's name.
    /// </summary>
    public class ShouzhiBillItem
    {
        public int id;
        /// <summary>
        /// 1 marks income and 0 expense; fill uses the value directly as an index into its two
        /// totals, so it must be 0 or 1.
        /// </summary>
        public int isin;
        public int typeid;
        public string typename = "";
        public float money;
        /// <summary>
        /// Matched by id against the cached settle accounts; when no account matches, the account
        /// cell stays empty.
        /// </summary>
        public int accountid;
        /// <summary>
        /// A worker number, shown in the grid through getWorkerName.
        /// </summary>
        public string businessman = "";
        public string dt = "";
        public string info = "";
    }

    /// <summary>
    /// 收支管理: the income and expense entries of a period; add, delete, and 收支项目 for the categories.
    /// </summary>
    public class DailyShouzhiForm : DialogForm
    {
        protected ComboBox comboBox_period = new ComboBox();
        protected Label label_period = new Label();
        protected DataGridView dataGridView1 = new DataGridView();
        protected Label label_total = new Label();
        protected Button button_add = new Button();
        protected Button button_delete = new Button();
        protected Button button_project = new Button();
        private readonly ReportPeriod period = new ReportPeriod();
        private List<ShouzhiBillItem> items = new List<ShouzhiBillItem>();

        public DailyShouzhiForm()
        {
            Text = "收支管理";
            Font = new Font("宋体", 10F);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            ClientSize = new Size(820, 500);
            comboBox_period.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_period.Items.AddRange(ReportPeriod.choices);
            comboBox_period.SelectedIndex = 1;
            comboBox_period.SetBounds(12, 12, 120, 24);
            label_period.SetBounds(145, 15, 420, 20);
            dataGridView1.SetBounds(12, 46, 796, 400);
            dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            foreach (string col in new[] { "日期", "收支", "项目", "金额(元)", "结算账户", "经手人", "备注" })
            {
                dataGridView1.Columns.Add("col" + dataGridView1.Columns.Count, col);
            }
            dataGridView1.Columns[0].Width = 150;
            dataGridView1.Columns[6].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            GlobalStyle.datagridview_simple(dataGridView1);
            label_total.SetBounds(12, 462, 420, 24);
            label_total.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            int x = 488;
            foreach (Button b in new[] { button_project, button_add, button_delete })
            {
                b.SetBounds(x, 458, 100, 30);
                b.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
                x += 110;
            }
            button_project.Text = "收支项目";
            button_add.Text = "添加";
            button_delete.Text = "删除";
            button_project.Click += button_project_Click;
            button_add.Click += button_add_Click;
            button_delete.Click += button_delete_Click;
            Controls.AddRange(new Control[] { comboBox_period, label_period, dataGridView1, label_total, button_project, button_add, button_delete });
            // The first query runs when the window is shown, and the period handler is attached
            // only afterwards, so setting SelectedIndex in the constructor starts no query.
            Shown += (s, e) =>
            {
                fill();
                comboBox_period.SelectedIndexChanged += (s2, e2) => { if (period.choose(comboBox_period.SelectedIndex)) fill(); };
            };
        }

        private void fill()
        {
            label_period.Text = period.label();
            items = WebDao.query<ShouzhiBillItem>(GlobalVar.weburl_notepad_page, "query-shouzhi", "startdt", period.startdt, "stopdt", period.stopdt);
            // A failed query leaves an empty list, so the grid clears and both totals show zero.
            if (items == null)
            {
                MessageBox.Show("查询失败?", "错误");
                items = new List<ShouzhiBillItem>();
            }
            dataGridView1.Rows.Clear();
            // totals[0] sums expenses and totals[1] sums income.
            float[] totals = new float[2];
            foreach (ShouzhiBillItem it in items)
            {
                AccountItem account = GlobalVar._settleAccounts.Find(a => a.id == it.accountid);
                dataGridView1.Rows.Add(it.dt, it.isin == 1 ? "收入" : "支出", it.typename, GlobalFunc.getF2(it.money),
                    account == null ? "" : account.name, PlatformFunc.getWorkerName(it.businessman), it.info);
                // Example: incomes of 100 and 50 and one expense of 30 give an income total of 150
                // and an expense total of 30.
                totals[it.isin] += it.money;
            }
            label_total.Text = "收入合计：￥" + GlobalFunc.getF2(totals[1]) + "    支出合计：￥" + GlobalFunc.getF2(totals[0]);
        }

        private void button_project_Click(object sender, EventArgs e)
        {
            // The categories dialog works on the cached income and expense type lists, and the
            // period is queried again whatever the dialog returns.
            new ShouzhiProject(GlobalVar._inTypes, GlobalVar._outTypes).ShowDialog();
            fill();
        }

        private void button_add_Click(object sender, EventArgs e)
        {
            // The list reloads only when the entry dialog returns OK.
            if (new ShouzhiEntryForm().ShowDialog() == DialogResult.OK) fill();
        }

        private void button_delete_Click(object sender, EventArgs e)
        {
            // fill adds one row per item in order, so the row index is also the position in items.
            int row = dataGridView1.CurrentRow == null ? -1 : dataGridView1.CurrentRow.Index;
            if (row < 0) return;
            ShouzhiBillItem it = items[row];
            if (DialogResult.OK != MessageBox.Show("确定删除此" + (it.isin == 1 ? "收入" : "支出") + "[" + it.typename + " ￥" + GlobalFunc.getF2(it.money) + "]?",
                "收支管理", MessageBoxButtons.OKCancel)) return;
            // The entry is deleted by its id; on success the cached data is refreshed, then the
            // period is queried again.
            if (WebDao.post(GlobalVar.weburl_notepad_page, "正在删除数据，请稍候...", "delete-shouzhi", "id", it.id) == "success")
            {
                GlobalFunc.syncServerDataOnce();
                fill();
            }
            else
            {
                MessageBox.Show("删除失败?", "错误");
            }
        }
    }

    /// <summary>
    /// 添加收支: in or out, its category, money, account and remark, saved into table shouzhi.
    /// </summary>
    public class ShouzhiEntryForm : MoneyEntryForm
    {
        protected ComboBox comboBox_isin = new ComboBox();
        protected ComboBox comboBox_type = new ComboBox();

        public ShouzhiEntryForm()
        {
            Text = "添加收支";
            comboBox_isin.DropDownStyle = comboBox_type.DropDownStyle = ComboBoxStyle.DropDownList;
            // Index 0 is 支出 and index 1 is 收入, matching the isin value that save sends.
            comboBox_isin.Items.AddRange(new object[] { "支出", "收入" });
            // Changing the side reloads the category combo from the matching cached list and
            // selects its first entry, if there is one.
            comboBox_isin.SelectedIndexChanged += (s, e) =>
            {
                comboBox_type.Items.Clear();
                foreach (ShouzhiItem it in types()) comboBox_type.Items.Add(it.name);
                if (comboBox_type.Items.Count > 0) comboBox_type.SelectedIndex = 0;
            };
            // This is set after the handler is attached, so the income categories load at once.
            comboBox_isin.SelectedIndex = 1;
            layout("收支：", comboBox_isin, "项目：", comboBox_type, "金额：", textBox_money, "结算账户：", comboBox_account, "备注：", textBox_info);
        }

        private List<ShouzhiItem> types()
        {
            // Both the combo fill and save call this, so a category index always maps back to the
            // same list.
            return comboBox_isin.SelectedIndex == 1 ? GlobalVar._inTypes : GlobalVar._outTypes;
        }

        protected override bool save()
        {
            if (comboBox_type.SelectedIndex < 0)
            {
                MessageBox.Show("请选择收支项目?", "错误");
                return false;
            }
            float money = checkedMoney();
            // Zero or negative money ends the save without posting.
            if (money <= 0) return false;
            // The side index goes out as isin and the current staff member as businessman; the
            // method returns what saved reports.
            return saved(WebDao.post(GlobalVar.weburl_notepad_page, "正在保存数据，请稍候...", "insert-shouzhi", "isin", comboBox_isin.SelectedIndex,
                "typeid", types()[comboBox_type.SelectedIndex].id, "money", money, "accountid", accountId(), "businessman", GlobalVar._staff_phone,
                "info", textBox_info.Text.Trim()));
        }
    }
}
