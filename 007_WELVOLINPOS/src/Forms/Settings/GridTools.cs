using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace WELVOLIN.POS.Forms.Settings
{
    /// <summary>Grid export used by FrmDownWeightScale (exists nowhere in the first commit).</summary>
    internal static class FileTool
    {
        /// <summary>Writes the grid's shown rows (header text as column names) to an XML file.</summary>
        public static void ExportGoodsXml(DataGridView grid, string fileName)
        {
            grid.WriteXml(fileName);
        }

        internal static void WriteXml(this DataGridView grid, string fileName)
        {
            var dt = new DataTable("Goods");
            foreach (DataGridViewColumn c in grid.Columns) dt.Columns.Add(c.Name);
            foreach (DataGridViewRow r in grid.Rows)
            {
                var row = dt.NewRow();
                foreach (DataGridViewColumn c in grid.Columns) row[c.Name] = Convert.ToString(r.Cells[c.Index].FormattedValue);
                dt.Rows.Add(row);
            }
            dt.WriteXml(fileName);
        }
    }

    /// <summary>Prints a grid as plain text rows on the default printer (used by FrmDownWeightScale).</summary>
    internal static class DataGridViewPrintTool
    {
        public static void PrintDataGridView(DataGridView grid)
        {
            int index = 0;
            var doc = new PrintDocument();
            doc.PrintPage += (s, e) =>
            {
                var font = new Font("宋体", 9F);
                float y = e.MarginBounds.Top;
                for (; index < grid.Rows.Count && y < e.MarginBounds.Bottom; index++, y += font.Height + 2)
                {
                    var cells = new string[grid.Columns.Count];
                    for (int i = 0; i < cells.Length; i++) cells[i] = Convert.ToString(grid.Rows[index].Cells[i].FormattedValue);
                    e.Graphics.DrawString(string.Join("  ", cells), font, Brushes.Black, e.MarginBounds.Left, y);
                }
                e.HasMorePages = index < grid.Rows.Count;
            };
            doc.Print();
        }
    }
}
