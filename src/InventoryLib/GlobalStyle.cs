/*
 * Shared DataGridView setup. One method gives a grid a fixed read-only look with single, whole-row
 * selection and alternating row colours. The other turns the grid's double buffering on or off.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace InventoryLib
{
    public static class GlobalStyle
    {
        /// <summary>
        /// The plain read-only look of every grid: whole rows selected, no row headers, no new row.
        /// </summary>
        public static void datagridview_simple(DataGridView grid)
        {
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AllowUserToResizeRows = false;
            grid.ReadOnly = true;
            grid.RowHeadersVisible = false;
            grid.MultiSelect = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.BackgroundColor = Color.White;
            grid.BorderStyle = BorderStyle.Fixed3D;
            // Header visual styles must be off, or the header BackColor on the next line is
            // ignored.
            grid.EnableHeadersVisualStyles = false;
            grid.ColumnHeadersDefaultCellStyle.BackColor = Color.WhiteSmoke;
            grid.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(245, 248, 252);
            grid.DefaultCellStyle.SelectionBackColor = Color.SteelBlue;
        }

        public static void DoubleBuffered(DataGridView grid, bool setting)
        {
            // DoubleBuffered is a protected property of Control, so it can only be set through
            // reflection with NonPublic and Instance binding flags.
            typeof(DataGridView).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(grid, setting, null);
        }
    }
}
