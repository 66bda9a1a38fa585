using System.Drawing;
using System.Windows.Forms;

namespace InventoryLib.dialog
{
    /// <summary>
    /// The frame of the list screens: a grid, with 添加 / 修改 / 删除 down its right side.
    /// </summary>
    public class ListForm : DialogForm
    {
        protected DataGridView dataGridView1 = new DataGridView();
        protected Button button_add = new Button();
        protected Button button_update = new Button();
        protected Button button_delete = new Button();

        /// <param name="top">where the grid and the buttons begin</param>
        protected ListForm(string word, int width, int height, int top)
        {
            Text = word + "管理";
            Font = new Font("宋体", 10F);
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(width, height);
            dataGridView1.SetBounds(12, top, width - 130, height - 12 - top);
            dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            GlobalStyle.datagridview_simple(dataGridView1);
            foreach (Button b in new[] { button_add, button_update, button_delete })
            {
                b.SetBounds(width - 105, top, 92, 32);
                b.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                top += 42;
            }
            button_add.Text = "添加";
            button_update.Text = "修改";
            button_delete.Text = "删除";
            Controls.AddRange(new Control[] { dataGridView1, button_add, button_update, button_delete });
        }

        /// <summary>
        /// The index of the current row, -1 when there is none.
        /// </summary>
        protected int currentIndex()
        {
            return dataGridView1.CurrentRow == null ? -1 : dataGridView1.CurrentRow.Index;
        }
    }
}
