/*
 * Writes the visible columns of a DataGridView to a new .xls or .xlsx file, and reads one named
 * sheet of an existing workbook back into a DataTable of strings, both through NPOI. Both methods
 * keep the workbook in a field, and the reading method also keeps its open file stream, until
 * Dispose closes them, so an instance should be disposed after use, for example in a using block.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace IxroTia.Account
{
    /// <summary>
    /// Excel 导入导出（NPOI，.xls 与 .xlsx）
    /// </summary>
    public class ExcelHelper : IDisposable
    {
        private string fileName = null;
        private IWorkbook workbook = null;
        private FileStream fs = null;

        public ExcelHelper(string fileName)
        {
            this.fileName = fileName;
        }

        /// <summary>
        /// 将表格中可见的列导出到 Excel
        /// </summary>
        /// <param name="data">表格</param>
        /// <param name="sheetName">工作表名称</param>
        /// <param name="isColumnWritten">是否写入列标题</param>
        /// <returns>导出的数据行数</returns>
        public int DataTableToExcel(DataGridView data, string sheetName, bool isColumnWritten)
        {
            // The file extension alone picks the format: a name ending in .xlsx, in any letter
            // case, gets XSSF, and anything else gets the older binary HSSF format.
            workbook = fileName.EndsWith(".xlsx", StringComparison.OrdinalIgnoreCase) ? (IWorkbook)new XSSFWorkbook() : new HSSFWorkbook();
            ISheet sheet = workbook.CreateSheet(sheetName);
            int count = 0;
            if (isColumnWritten)
            {
                IRow row = sheet.CreateRow(count++);
                int j = 0;
                foreach (DataGridViewColumn col in data.Columns)
                    if (col.Visible) row.CreateCell(j++).SetCellValue(col.HeaderText);
            }
            foreach (DataGridViewRow dr in data.Rows)
            {
                // The grid's blank new-row placeholder holds no data and is skipped.
                if (dr.IsNewRow) continue;
                IRow row = sheet.CreateRow(count++);
                int j = 0;
                // Hidden columns are skipped and j counts only visible ones, so cells are packed
                // to the left without gaps; a null cell value becomes an empty string through
                // Convert.ToString.
                foreach (DataGridViewColumn col in data.Columns)
                    if (col.Visible) row.CreateCell(j++).SetCellValue(Convert.ToString(dr.Cells[col.Index].Value));
            }
            using (fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                workbook.Write(fs);
            }
            // count includes the header row when one was written; for example, a header plus 3
            // rows gives count 4 and a return value of 3.
            return isColumnWritten ? count - 1 : count;
        }

        /// <summary>
        /// 将 Excel 中的工作表读入 DataTable
        /// </summary>
        /// <param name="sheetName">工作表名称（不存在时抛出异常）</param>
        /// <param name="isFirstRowColumn">第一行是否为列名</param>
        public DataTable ExcelToDataTable(string sheetName, bool isFirstRowColumn)
        {
            DataTable data = new DataTable();
            // The stream stays open after this method returns and is closed only by Dispose.
            fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            workbook = WorkbookFactory.Create(fs);
            ISheet sheet = workbook.GetSheet(sheetName);
            if (sheet == null) throw new ArgumentException("找不到工作表：" + sheetName);
            IRow firstRow = sheet.GetRow(sheet.FirstRowNum);
            if (firstRow == null) return data;
            // LastCellNum is one past the last cell index, so a first row with cells in B to D
            // gives FirstCellNum 1, cellCount 4 and three columns; later rows are read only within
            // that range.
            int cellCount = firstRow.LastCellNum;
            for (int i = firstRow.FirstCellNum; i < cellCount; i++)
                data.Columns.Add(isFirstRowColumn ? firstRow.GetCell(i) + "" : "Column" + (i + 1));
            for (int r = isFirstRowColumn ? sheet.FirstRowNum + 1 : sheet.FirstRowNum; r <= sheet.LastRowNum; r++)
            {
                IRow row = sheet.GetRow(r);
                if (row == null) continue;
                DataRow dataRow = data.NewRow();
                for (int i = firstRow.FirstCellNum; i < cellCount; i++)
                    if (row.GetCell(i) != null) dataRow[i - firstRow.FirstCellNum] = row.GetCell(i).ToString();
                data.Rows.Add(dataRow);
            }
            return data;
        }

        public void Dispose()
        {
            if (fs != null) fs.Close();
            if (workbook != null) workbook.Close();
            fs = null;
            workbook = null;
        }
    }
}
