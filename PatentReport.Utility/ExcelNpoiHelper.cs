/*
 * Converts between the first sheet of a workbook and a DataTable, treating every value as text.
 * Import takes the header row as column names, turns each cell into a string through CellText and
 * keeps only rows that are not blank. Both export methods share Write, which differs only in the
 * workbook format and an optional title row.
 */
using System.Data;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace PatentReport.Utility
{
    /// <summary>
    /// Excel 读写（NPOI）：.xls 与 .xlsx
    /// </summary>
    public static class ExcelNpoiHelper
    {
        /// <summary>
        /// 读取第一个工作表，第一行为列名，其余非空行为数据（单元格均按文本读取，日期为 yyyy-MM-dd）
        /// </summary>
        public static DataTable ImportExcelAllToDt(string path)
        {
            DataTable dt = new DataTable();
            IWorkbook book;
            // FileShare.ReadWrite lets a file still open in another program be read. The stream
            // can close once the workbook is loaded, because the workbook is then held in memory.
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                // The factory picks .xls or .xlsx from the stream content, not from the file
                // extension.
                book = WorkbookFactory.Create(fs);
            }
            ISheet sheet = book.GetSheetAt(0);
            IRow head = sheet.GetRow(sheet.FirstRowNum);
            if (head == null)
            {
                return dt;
            }
            // LastCellNum is one past the last cell index, so this loop reads every header cell; a
            // repeated header name makes Columns.Add throw.
            for (int i = 0; i < head.LastCellNum; i++)
            {
                dt.Columns.Add(CellText(head.GetCell(i)).Trim());
            }
            for (int r = sheet.FirstRowNum + 1; r <= sheet.LastRowNum; r++)
            {
                IRow row = sheet.GetRow(r);
                if (row == null)
                {
                    continue;
                }
                DataRow dr = dt.NewRow();
                bool empty = true;
                // Only as many cells as there are header columns are read: cells right of the
                // header are ignored, and missing cells become empty strings. A row is dropped
                // only when every cell is blank after trimming.
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    string text = CellText(row.GetCell(i));
                    dr[i] = text;
                    empty = empty && text.Trim() == "";
                }
                if (!empty)
                {
                    dt.Rows.Add(dr);
                }
            }
            return dt;
        }

        /// <summary>
        /// 导出为 .xlsx：第一行为列名
        /// </summary>
        public static void TableToExcelForXLSX(DataTable dt, string path)
        {
            Write(new XSSFWorkbook(), dt, "", path);
        }

        /// <summary>
        /// 导出为 .xls：有标题时第一行为标题，其下为列名和数据
        /// </summary>
        public static void ExportDTtoExcel(DataTable dt, string title, string path)
        {
            Write(new HSSFWorkbook(), dt, title, path);
        }

        private static void Write(IWorkbook book, DataTable dt, string title, string path)
        {
            ISheet sheet = book.CreateSheet("Sheet1");
            int r = 0;
            if (!string.IsNullOrEmpty(title))
            {
                // With a title, the header goes to row 1 and data starts at row 2; without one,
                // they start at rows 0 and 1.
                sheet.CreateRow(r++).CreateCell(0).SetCellValue(title);
            }
            IRow head = sheet.CreateRow(r++);
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                head.CreateCell(i).SetCellValue(dt.Columns[i].ColumnName);
            }
            foreach (DataRow dr in dt.Rows)
            {
                IRow row = sheet.CreateRow(r++);
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    // Every value is written as a string cell, so numbers and dates land as text,
                    // and DBNull gives an empty cell.
                    row.CreateCell(i).SetCellValue(dr[i].ToString());
                }
            }
            using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                book.Write(fs);
            }
        }

        /// <summary>
        /// 单元格文本：日期格式的数字取 yyyy-MM-dd，公式取其计算结果
        /// </summary>
        private static string CellText(ICell cell)
        {
            if (cell == null)
            {
                return "";
            }
            // A formula cell is read from its cached result, not evaluated again here.
            CellType type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
            switch (type)
            {
                case CellType.Numeric:
                    // Numbers use the current culture's default format, so 3.5 may show as 3,5
                    // under some cultures.
                    return DateUtil.IsCellDateFormatted(cell) ? cell.DateCellValue.Value.ToString("yyyy-MM-dd") : cell.NumericCellValue.ToString();
                case CellType.String:
                    return cell.StringCellValue;
                case CellType.Boolean:
                    return cell.BooleanCellValue.ToString();
                default:
                    return "";
            }
        }
    }
}
