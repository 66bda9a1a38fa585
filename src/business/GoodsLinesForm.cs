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
    /// A screen of goods lines picked with GoodsChooseForm (one row per goods, its Tag the
    /// GoodsItem): remark, add and remove buttons, the grid and a save button. Subclasses give the
    /// columns, a new goods' row, what the rows add up to and the save.
    /// </summary>
    public abstract class GoodsLinesForm : DialogForm
    {
        protected DataGridView dataGridView1 = new DataGridView();
        protected TextBox textBox_info = new TextBox();
        protected Button button_add = new Button();
        protected Button button_remove = new Button();
        protected Button button_save = new Button();
        private bool busy = false;

        /// <param name="top">where the remark row begins, below the subclass's own fields</param>
        /// <param name="bottom">the height below the grid, whose last row holds the save button</param>
        /// <param name="headers">the columns; those named in editable can be typed in</param>
        protected GoodsLinesForm(string title, int top, int bottom, string[] headers, params int[] editable)
        {
            Text = title;
            Font = new Font("宋体", 10F);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(900, top + 390 + bottom);
            put(textBox_info, "备注：", 12, top, 500);
            button_add.SetBounds(600, top - 2, 92, 30);
            button_remove.SetBounds(700, top - 2, 92, 30);
            button_save.SetBounds(796, ClientSize.Height - 42, 92, 32);
            button_add.Text = "添加商品";
            button_remove.Text = "删除商品";
            button_save.Text = "保存";
            dataGridView1.SetBounds(12, top + 36, 876, 354);
            foreach (string h in headers)
            {
                dataGridView1.Columns.Add("col" + dataGridView1.Columns.Count, h);
                dataGridView1.Columns[dataGridView1.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            dataGridView1.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            GlobalStyle.datagridview_simple(dataGridView1);
            dataGridView1.ReadOnly = false;
            dataGridView1.SelectionMode = DataGridViewSelectionMode.CellSelect;
            dataGridView1.EditMode = DataGridViewEditMode.EditOnEnter;
            foreach (DataGridViewColumn c in dataGridView1.Columns)
            {
                c.ReadOnly = Array.IndexOf(editable, c.Index) < 0;
                if (!c.ReadOnly) c.DefaultCellStyle.BackColor = Color.LightYellow;
            }
            dataGridView1.CellValueChanged += (s, e) => changed();
            button_add.Click += button_add_Click;
            button_remove.Click += (s, e) =>
            {
                if (dataGridView1.CurrentRow != null) dataGridView1.Rows.Remove(dataGridView1.CurrentRow);
                changed();
            };
            button_save.Click += (s, e) => { dataGridView1.EndEdit(); save(); };
            Controls.AddRange(new Control[] { dataGridView1, button_add, button_remove, button_save });
        }

        /// <summary>
        /// Adds a control with its caption before it; returns the control.
        /// </summary>
        protected T put<T>(T control, string caption, int x, int y, int width) where T : Control
        {
            int w = caption.Length * 14 + 4;
            Controls.Add(new Label { Text = caption, AutoSize = true, Location = new Point(x, y + 4) });
            control.SetBounds(x + w, control is Label ? y + 4 : y, width, 24);
            Controls.Add(control);
            return control;
        }

        private void button_add_Click(object sender, EventArgs e)
        {
            GoodsChooseForm fm = new GoodsChooseForm();
            if (DialogResult.OK != fm.ShowDialog()) return;
            foreach (GoodsItem g in fm.getGoodsItems())
            {
                DataGridViewRow row = rowOf(g);
                if (row != null)
                {
                    again(row);
                }
                else
                {
                    dataGridView1.Rows[dataGridView1.Rows.Add(newRow(g))].Tag = g;
                }
            }
            changed();
        }

        private DataGridViewRow rowOf(GoodsItem g)
        {
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                if (((GoodsItem)row.Tag).number == g.number) return row;
            }
            return null;
        }

        /// <summary>
        /// The cells of a newly picked goods' row.
        /// </summary>
        protected abstract object[] newRow(GoodsItem g);

        /// <summary>
        /// A goods picked again that already has a row.
        /// </summary>
        protected virtual void again(DataGridViewRow row) { }

        /// <summary>
        /// Redraws what the rows add up to; the cell changes it makes do not call it again.
        /// </summary>
        protected abstract void recalc();

        protected void changed()
        {
            if (busy) return;
            busy = true;
            try { recalc(); }
            finally { busy = false; }
        }

        protected abstract void save();

        /// <summary>
        /// A cell's number, or null when it is not a number.
        /// </summary>
        protected static float? number(object value)
        {
            float f;
            return float.TryParse(Convert.ToString(value).Trim(), out f) ? f : (float?)null;
        }

        /// <summary>
        /// The rows as bill lines (count and price from the given columns, cost the goods' cost
        /// price), or null after a message when there are none or a cell is not a number ≥ 0.
        /// </summary>
        protected List<ChooseItem> readLines(int countColumn, int priceColumn)
        {
            if (dataGridView1.Rows.Count == 0)
            {
                MessageBox.Show("请添加商品", Text);
                return null;
            }
            List<ChooseItem> items = new List<ChooseItem>();
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                foreach (int c in new[] { countColumn, priceColumn })
                {
                    float? v = number(row.Cells[c].Value);
                    if (v == null || v < 0)
                    {
                        MessageBox.Show("第" + (row.Index + 1) + "行的" + dataGridView1.Columns[c].HeaderText + "不是有效的数字", Text);
                        return null;
                    }
                }
                GoodsItem g = (GoodsItem)row.Tag;
                items.Add(new ChooseItem { gooditem = g, count = number(row.Cells[countColumn].Value).Value,
                    price = number(row.Cells[priceColumn].Value).Value, cost = g.cost_price });
            }
            return items;
        }

        /// <summary>
        /// After a save request: on an id, syncs (the goods' new stock), says so and empties the
        /// lines; false after a message when it failed.
        /// </summary>
        protected bool saved(string reply)
        {
            int id;
            if (!int.TryParse(reply, out id))
            {
                MessageBox.Show("保存失败?", "错误");
                return false;
            }
            GlobalFunc.syncServerDataOnce();
            MessageBox.Show(Text + "已保存，单号：" + id, Text);
            dataGridView1.Rows.Clear();
            textBox_info.Text = "";
            changed();
            return true;
        }
    }
}
