/*
 * Prints a DataGridView through a print preview. Print stores the grid, titles and width option in
 * fields and hooks printPage to the PrintDocument. printPage then draws one page per call, with
 * nextRow as the cursor carried between pages. BeginPrint resets nextRow each time the document is
 * rendered, so printing from the preview starts again at the first row. drawRow draws one line of
 * boxed cells across the visible columns, for either the header or a data row.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace InventoryLib.print
{
    /// <summary>
    /// Prints a grid with a title and a subtitle, through a print preview; the rows run on over
    /// as many pages as they need.
    /// </summary>
    public class PrintDataGridView
    {
        private DataGridView grid;
        private string title;
        private string subtitle;
        private bool fitWidth;
        /// <summary>
        /// Index of the first grid row not yet printed; it carries over from one PrintPage call to
        /// the next.
        /// </summary>
        private int nextRow;

        /// <param name="fitwidth">widen the columns to the page's width</param>
        public void Print(DataGridView grid, string title, string subtitle, bool fitwidth)
        {
            this.grid = grid;
            this.title = title;
            this.subtitle = subtitle;
            this.fitWidth = fitwidth;
            PrintDocument doc = new PrintDocument();
            doc.DocumentName = title;
            doc.BeginPrint += (s, e) => nextRow = 0;
            doc.PrintPage += printPage;
            PrintPreviewDialog dialog = new PrintPreviewDialog();
            dialog.Document = doc;
            dialog.WindowState = FormWindowState.Maximized;
            dialog.ShowDialog();
        }

        private void printPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle area = e.MarginBounds;
            using (Font titleFont = new Font("宋体", 14F, FontStyle.Bold))
            using (Font font = new Font("宋体", 9F))
            {
                float y = area.Top;
                g.DrawString(title, titleFont, Brushes.Black, area.Left, y);
                y += titleFont.GetHeight(g) + 4;
                g.DrawString(subtitle, font, Brushes.Black, area.Left, y);
                y += font.GetHeight(g) + 8;

                int total = 0;
                foreach (DataGridViewColumn col in grid.Columns) if (col.Visible) total += col.Width;
                // Example: visible widths totalling 600 on a 750-wide margin area give 1.25, so
                // every column stretches by that much. Columns wider than the page shrink the same
                // way. Without fitWidth, or with no visible columns, widths stay unscaled.
                float scale = fitWidth && total > 0 ? (float)area.Width / total : 1;
                float rowHeight = font.GetHeight(g) + 6;
                drawRow(g, font, area.Left, y, rowHeight, scale, c => c.HeaderText);
                y += rowHeight;
                // The header is drawn again on every page. Rows are added only while a whole row
                // still fits above the bottom margin.
                while (nextRow < grid.Rows.Count && y + rowHeight <= area.Bottom)
                {
                    DataGridViewRow row = grid.Rows[nextRow++];
                    // Cells are looked up by column Index, so hidden columns drop out of the text
                    // as they do from the widths. Convert.ToString prints a null value as empty
                    // text.
                    drawRow(g, font, area.Left, y, rowHeight, scale, c => Convert.ToString(row.Cells[c.Index].Value));
                    y += rowHeight;
                }
                e.HasMorePages = nextRow < grid.Rows.Count;
            }
        }

        private void drawRow(Graphics g, Font font, float x, float y, float height, float scale, Func<DataGridViewColumn, string> text)
        {
            foreach (DataGridViewColumn col in grid.Columns)
            {
                if (!col.Visible) continue;
                RectangleF cell = new RectangleF(x, y, col.Width * scale, height);
                g.DrawRectangle(Pens.Black, cell.X, cell.Y, cell.Width, cell.Height);
                // The text box is inset 2 at each side and 3 at the top so the text keeps clear of
                // the cell border.
                g.DrawString(text(col), font, Brushes.Black, new RectangleF(cell.X + 2, cell.Y + 3, cell.Width - 4, cell.Height - 3));
                x += cell.Width;
            }
        }
    }
}
