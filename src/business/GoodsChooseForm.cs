/*
 * Lets the user pick one or more goods with state 1 from the cached goods list, filtering as they
 * type. The picks come back through getGoodsItems after the dialog returns OK. fill redraws the
 * grid from the filter and tags each row with its GoodsItem, and choose then collects the tagged
 * items of the selected rows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using InventoryLib.dialog;
using InventoryLib;
using InventoryLib.utils.Structs;

namespace InventoryWinPro.business
{
    /// <summary>
    /// Picks enabled goods of GlobalVar._goodsItems, found by name, help code, barcode or number.
    /// </summary>
    public class GoodsChooseForm : DialogForm
    {
        private TextBox textBox_search = new TextBox();
        private DataGridView dataGridView1 = new DataGridView();
        private Button button_ok = new Button();
        private Button button_cancel = new Button();
        private List<GoodsItem> chosen = new List<GoodsItem>();

        public GoodsChooseForm()
        {
            Text = "选择商品";
            Font = new Font("宋体", 10F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(700, 440);
            Label label = new Label { Text = "名称/助记码/条码：", AutoSize = true, Location = new Point(12, 16) };
            textBox_search.SetBounds(160, 12, 260, 24);
            dataGridView1.SetBounds(12, 44, 676, 346);
            foreach (string h in new[] { "商品编号", "商品名称", "条码", "规格", "单位", "库存" })
            {
                dataGridView1.Columns.Add("col" + dataGridView1.Columns.Count, h);
            }
            dataGridView1.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            GlobalStyle.datagridview_simple(dataGridView1);
            // Multiple selection lets one OK return several goods at once.
            dataGridView1.MultiSelect = true;
            button_ok.SetBounds(496, 400, 92, 30);
            button_cancel.SetBounds(596, 400, 92, 30);
            button_ok.Text = "确定";
            button_cancel.Text = "取消";
            button_cancel.DialogResult = DialogResult.Cancel;
            AcceptButton = button_ok;
            CancelButton = button_cancel;
            button_ok.Click += (s, e) => choose();
            dataGridView1.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) choose(); };
            textBox_search.TextChanged += (s, e) => fill();
            Controls.AddRange(new Control[] { label, textBox_search, dataGridView1, button_ok, button_cancel });
            Shown += (s, e) => { fill(); textBox_search.Focus(); };
        }

        private void fill()
        {
            // Only the name and help code are compared lowercased; barcode and number must match
            // as typed. An empty box shows every goods item with state 1.
            string key = textBox_search.Text.Trim().ToLower();
            List<GoodsItem> shown = GlobalVar._goodsItems.FindAll(g => g.state == 1 && (g.name.ToLower().Contains(key)
                || g.helpcode.ToLower().Contains(key) || g.barcode.Contains(key) || g.number.Contains(key)));
            dataGridView1.Rows.Clear();
            foreach (GoodsItem g in shown)
            {
                // Add returns the new row's index, which is used to attach the GoodsItem as that
                // row's Tag for choose.
                dataGridView1.Rows[dataGridView1.Rows.Add(g.number, g.name, g.barcode, g.format, g.unit, GlobalFunc.getSmartF2(g.stock))].Tag = g;
            }
            // The first row is preselected, so pressing Enter in the search box picks it through
            // AcceptButton.
            if (shown.Count > 0)
            {
                dataGridView1.CurrentCell = dataGridView1.Rows[0].Cells[0];
                dataGridView1.Rows[0].Selected = true;
            }
        }

        private void choose()
        {
            // Earlier picks are dropped, and rows are read in grid order, so the result follows
            // the list order rather than the click order.
            chosen.Clear();
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                if (row.Selected) chosen.Add((GoodsItem)row.Tag);
            }
            if (chosen.Count == 0)
            {
                MessageBox.Show("请选择商品", "选择商品");
                return;
            }
            // Setting DialogResult closes the modal dialog with OK; when nothing is selected the
            // dialog stays open.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The goods chosen, in the list's order.
        /// </summary>
        public List<GoodsItem> getGoodsItems()
        {
            return chosen;
        }
    }
}
