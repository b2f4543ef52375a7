/*
 * Reads one worksheet of an .xls or .xlsx file into a DataTable whose columns are all strings, and
 * writes a DataTable back out in either format, all through NPOI. Import opens the file with
 * WorkbookFactory, which detects the format from the content. It takes one row as the header and
 * turns every cell into text through CellText. Export picks the workbook class from the file
 * extension, puts column names in row 0 and data from row 1, and overwrites the target file.
 */
using System;
using System.Data;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace WELVOLIN.Utils.Excel
{
    /// <summary>
    /// Excel 导入导出（NPOI）；.xls 与 .xlsx 均可
    /// </summary>
    public static class NPOIExcel
    {
        /// <summary>
        /// 读取工作表为 DataTable，首行为列名
        /// </summary>
        public static DataTable ImportExceltoDt(string strFileName, string sheetName)
        {
            // Passing -1 takes the sheet's first used row as the header, and 0 removes the row
            // limit.
            return ImportExceltoDt(strFileName, sheetName, -1, 0);
        }

        /// <summary>
        /// 读取工作表为 DataTable
        /// </summary>
        /// <param name="headerRowIndex">列名所在行；小于 0 时为工作表的第一行</param>
        /// <param name="maxRows">最多读取的数据行数；小于等于 0 时读取全部</param>
        public static DataTable ImportExceltoDt(string strFileName, string sheetName, int headerRowIndex, int maxRows)
        {
            IWorkbook workbook = OpenWorkbook(strFileName);
            // A null or empty name takes the first sheet; GetSheet returns null for an unknown
            // name, and that becomes the ArgumentException below.
            ISheet sheet = string.IsNullOrEmpty(sheetName) ? workbook.GetSheetAt(0) : workbook.GetSheet(sheetName);
            if (sheet == null) throw new ArgumentException("工作表不存在：" + sheetName);

            DataTable table = new DataTable(sheet.SheetName);
            if (headerRowIndex < 0) headerRowIndex = sheet.FirstRowNum;
            IRow header = sheet.GetRow(headerRowIndex);
            if (header == null) return table;

            DataFormatter formatter = new DataFormatter();
            // LastCellNum is one past the last cell index in the header row, so it serves as the
            // column count. Later rows are read only up to this width, and cells further right are
            // dropped.
            int cellCount = header.LastCellNum;
            for (int i = 0; i < cellCount; i++)
            {
                string name = CellText(header.GetCell(i), formatter);
                if (string.IsNullOrWhiteSpace(name)) name = "Column" + (i + 1);
                string unique = name;
                // Blank headers become Column1, Column2 and so on by position. A repeated name
                // gets a suffix that starts at 2: three headers named Qty give the columns Qty,
                // Qty2 and Qty3.
                for (int n = 2; table.Columns.Contains(unique); n++) unique = name + n;
                table.Columns.Add(unique, typeof(string));
            }

            for (int r = headerRowIndex + 1; r <= sheet.LastRowNum; r++)
            {
                // The limit counts only rows that were kept, so skipped blank rows do not use it
                // up.
                if (maxRows > 0 && table.Rows.Count >= maxRows) break;
                IRow row = sheet.GetRow(r);
                // Rows that are absent from the file come back null and are skipped. Rows whose
                // cells all give empty text are also left out below.
                if (row == null) continue;
                DataRow dataRow = table.NewRow();
                bool hasValue = false;
                for (int i = 0; i < cellCount; i++)
                {
                    string text = CellText(row.GetCell(i), formatter);
                    if (!string.IsNullOrEmpty(text)) hasValue = true;
                    dataRow[i] = text;
                }
                if (hasValue) table.Rows.Add(dataRow);
            }
            return table;
        }

        /// <summary>
        /// 第一个工作表的名称；文件不是工作簿时抛出异常
        /// </summary>
        public static string GetSheetName(string strFileName)
        {
            return OpenWorkbook(strFileName).GetSheetName(0);
        }

        /// <summary>
        /// 把 DataTable 导出为 Excel 文件，首行为列名；扩展名为 .xls 时写旧格式，否则写 .xlsx
        /// </summary>
        public static void ExportDTtoExcel(DataTable dt, string sheetName, string strFileName)
        {
            // Only an .xls extension, in any case, gives the binary HSSF format; every other
            // extension, including none, is written as XSSF.
            IWorkbook workbook = string.Equals(Path.GetExtension(strFileName), ".xls", StringComparison.OrdinalIgnoreCase)
                ? (IWorkbook)new HSSFWorkbook()
                : new XSSFWorkbook();
            ISheet sheet = workbook.CreateSheet(string.IsNullOrEmpty(sheetName) ? "Sheet1" : sheetName);
            IRow header = sheet.CreateRow(0);
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                header.CreateCell(i).SetCellValue(dt.Columns[i].ColumnName);
            }
            for (int r = 0; r < dt.Rows.Count; r++)
            {
                IRow row = sheet.CreateRow(r + 1);
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    object value = dt.Rows[r][i];
                    ICell cell = row.CreateCell(i);
                    if (value is DBNull || value == null) continue;
                    if (value is IConvertible && !(value is string) && !(value is DateTime) && !(value is bool) && !(value is char))
                        cell.SetCellValue(Convert.ToDouble(value));
                    else
                        cell.SetCellValue(value.ToString());
                }
            }
            using (FileStream fs = new FileStream(strFileName, FileMode.Create, FileAccess.Write))
            {
                workbook.Write(fs);
            }
        }

        private static IWorkbook OpenWorkbook(string strFileName)
        {
            // FileShare.ReadWrite lets the file be read while another program has it open for
            // writing. The stream is disposed as soon as Create returns.
            using (FileStream fs = new FileStream(strFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                return WorkbookFactory.Create(fs);
            }
        }

        private static string CellText(ICell cell, DataFormatter formatter)
        {
            if (cell == null) return "";
            if (cell.CellType == CellType.Formula)
            {
                switch (cell.CachedFormulaResultType)
                {
                    // A formula cell gives its cached result and is not re-evaluated. Numbers come
                    // out as the raw invariant value rather than in the cell's display format, so
                    // a date result gives its serial number; error results give an empty string.
                    case CellType.Numeric: return cell.NumericCellValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    case CellType.String: return cell.StringCellValue;
                    case CellType.Boolean: return cell.BooleanCellValue.ToString();
                    default: return "";
                }
            }
            return formatter.FormatCellValue(cell);
        }
    }
}
