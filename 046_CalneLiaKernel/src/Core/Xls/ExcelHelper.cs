using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace CalneLia.Kernel.Core.Xls
{
    /// <summary>
    /// Writes tables in Excel workbooks (.xlsx).
    /// </summary>
    public static class ExcelHelper
    {
        /// <summary>
        /// Writes the columns of the table named by the keys of the dictionary, in its order,
        /// under the titles it gives, one sheet; false when the file could not be written.
        /// </summary>
        public static bool ExportToExcel(DataTable dataTable, string fileName, Dictionary<string, string> codesTitles)
        {
            try
            {
                IWorkbook workbook = new XSSFWorkbook();
                ISheet sheet = workbook.CreateSheet(string.IsNullOrEmpty(dataTable.TableName) ? "Export" : dataTable.TableName);
                IRow header = sheet.CreateRow(0);
                int column = 0;
                foreach (string title in codesTitles.Values)
                    header.CreateCell(column++).SetCellValue(title);
                for (int r = 0; r < dataTable.Rows.Count; r++)
                {
                    IRow row = sheet.CreateRow(r + 1);
                    column = 0;
                    foreach (string code in codesTitles.Keys)
                    {
                        object value = dataTable.Columns.Contains(code) ? dataTable.Rows[r][code] : null;
                        row.CreateCell(column++).SetCellValue(value == null || value == DBNull.Value ? string.Empty : Convert.ToString(value));
                    }
                }
                using (FileStream stream = File.Create(fileName))
                    workbook.Write(stream);
                return true;
            }
            catch (IOException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }
    }
}
