/*
 * Exports a DataGridView to an .xls workbook with NPOI. ExportExcels asks for the path and reports
 * when it is done; cancelling writes nothing. saveExcel builds one sheet with a single running row
 * counter, so titles, headers, data and footers follow each other with no gaps.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace InventoryLib.utils
{
    public static class ExcelWork
    {
        /// <summary>
        /// Asks where to save, then writes the grid as an .xls sheet: the title lines, the column
        /// headers, every row, then the footer lines.
        /// </summary>
        public static void ExportExcels(string filename, DataGridView grid, List<string> titles, List<string> footers)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "Excel 文件|*.xls";
            dialog.FileName = filename;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                saveExcel(dialog.FileName, grid, titles, footers);
                MessageBox.Show("导出完成：" + dialog.FileName, "导出");
            }
        }

        public static void saveExcel(string path, DataGridView grid, List<string> titles, List<string> footers)
        {
            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("Sheet1");
            int r = 0;
            // A null title or footer list counts as empty. Each line goes in the first column of
            // its own row.
            foreach (string line in titles ?? new List<string>())
            {
                sheet.CreateRow(r++).CreateCell(0).SetCellValue(line);
            }
            IRow head = sheet.CreateRow(r++);
            // Every column is written by position, hidden ones included.
            for (int c = 0; c < grid.Columns.Count; c++)
            {
                head.CreateCell(c).SetCellValue(grid.Columns[c].HeaderText);
            }
            foreach (DataGridViewRow row in grid.Rows)
            {
                IRow xrow = sheet.CreateRow(r++);
                for (int c = 0; c < grid.Columns.Count; c++)
                {
                    object value = row.Cells[c].Value;
                    double number;
                    // Non-string values whose text parses as a number become numeric cells, so an
                    // int 5 or a decimal 2.50 is stored as 5 and 2.5. Strings stay text even when
                    // they look numeric, so a code like "0012" keeps its zeros.
                    if (value != null && !(value is string) && double.TryParse(value.ToString(), out number))
                    {
                        xrow.CreateCell(c).SetCellValue(number);
                    }
                    else
                    {
                        xrow.CreateCell(c).SetCellValue(value == null ? "" : value.ToString());
                    }
                }
            }
            foreach (string line in footers ?? new List<string>())
            {
                sheet.CreateRow(r++).CreateCell(0).SetCellValue(line);
            }
            // File.Create replaces any existing file at the path.
            using (FileStream stream = File.Create(path))
            {
                book.Write(stream);
            }
        }
    }
}
