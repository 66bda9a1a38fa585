/*
 * Lists each customer (or supplier) with what it owes (or is owed), as returned by queryOwed, and
 * shows their sum below the grid. fill runs the query when the form is first shown and again each
 * time the money bill opened by the 收款/付款 button closes. items keeps the queried partners in the
 * same order as fill adds the grid rows, so the current row's index is used to look up the chosen
 * partner's number.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using InventoryLib;

namespace InventoryWinPro.business
{
    /// <summary>
    /// 客户应收款 (customers) or 供应商应付款 (suppliers): each partner with what it owes (is owed);
    /// 收款 (付款) opens the money bill for the chosen partner and the list is queried again after it.
    /// </summary>
    public class OwedListForm : Form
    {
        protected DataGridView dataGridView1 = new DataGridView();
        protected Label label_total = new Label();
        protected Button button_money = new Button();
        private readonly bool customer;
        /// <summary>
        /// One entry per grid row, in the order fill adds them; it is empty until the first fill.
        /// </summary>
        private List<OwedItem> items = new List<OwedItem>();

        public OwedListForm(bool customer)
        {
            this.customer = customer;
            string word = customer ? "收" : "付";
            Text = customer ? "客户应收款" : "供应商应付款";
            Font = new Font("宋体", 10F);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            ClientSize = new Size(640, 460);
            dataGridView1.SetBounds(12, 12, 616, 390);
            dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridView1.Columns.Add("colnumber", customer ? "客户编号" : "供应商编号");
            dataGridView1.Columns.Add("colname", customer ? "客户名称" : "供应商名称");
            dataGridView1.Columns.Add("coltel", "电话");
            dataGridView1.Columns.Add("colowed", "应" + word + "金额(元)");
            dataGridView1.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            GlobalStyle.datagridview_simple(dataGridView1);
            label_total.SetBounds(12, 418, 400, 24);
            label_total.Anchor = button_money.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            button_money.Text = word + "款";
            button_money.SetBounds(528, 414, 100, 30);
            button_money.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            button_money.Click += button_money_Click;
            Controls.AddRange(new Control[] { dataGridView1, label_total, button_money });
            // The first query waits until the form is shown, and later ones follow each money
            // bill.
            Shown += (s, e) => fill();
        }

        private void fill()
        {
            // A failed query (queryOwed returns null after its own message) becomes an empty list,
            // so the grid is cleared and the total is 0.
            items = MoneyBillForm.queryOwed(customer) ?? new List<OwedItem>();
            dataGridView1.Rows.Clear();
            float total = 0;
            foreach (OwedItem it in items)
            {
                dataGridView1.Rows.Add(it.number, it.name, it.tel, GlobalFunc.getF2(it.owed));
                total += it.owed;
            }
            label_total.Text = "合计应" + (customer ? "收" : "付") + "：￥" + GlobalFunc.getF2(total);
        }

        private void button_money_Click(object sender, EventArgs e)
        {
            int row = dataGridView1.CurrentRow == null ? -1 : dataGridView1.CurrentRow.Index;
            // With no current row the number stays null.
            string number = row < 0 ? null : items[row].number;
            // FindIndex returns -1 when the number is null or matches no partner, and the money
            // bill then opens with no partner selected.
            Form fm = customer ? (Form)new ReceivableForm(GlobalVar._customers.FindIndex(p => p.number == number))
                : new PaymentForm(GlobalVar._suppliers.FindIndex(p => p.number == number));
            fm.ShowDialog();
            // The list is queried again however the bill was closed, so a saved bill's effect on
            // the amounts shows.
            fill();
        }
    }
}
