/*
 * Holds one NPOI workbook and a current sheet that all cell reads and writes target, and converts
 * between sheets and DataTables. A workbook comes from an existing file or stream, or from
 * InitializeWorkBook after the parameterless constructor; until one of these runs, the workbook
 * field is null. Each cell operation builds a fresh ExcelCell on the current sheet, so calls that
 * switch or create sheets change where later writes land. Styles are registered with
 * AddStyleToWorkBook and referenced by the returned index, and the result is saved through Write
 * or GetBytes.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace Sage.Components.ExcelWrapper
{
    public sealed class WorkBook
    {
        //Private variables
        private IWorkbook _workBook;
        /// <summary>
        /// Target of every cell operation; stays null if the workbook has no sheets, or after a
        /// failed name lookup with no sheet to fall back to.
        /// </summary>
        private ISheet _workSheet;
        private ExcelCell _currentCell;
        

        public WorkBook()
        {
        }

        public WorkBook(string path)
        {
            // The file is only read here and then closed; saving changes means writing the output
            // of Write or GetBytes somewhere.
            using (var file = new FileStream(path, FileMode.Open, FileAccess.ReadWrite))
            {
                _workBook = WorkbookFactory.Create(file);
                if (_workBook.NumberOfSheets > 0)
                    _workSheet = _workBook.GetSheetAt(0);
            }
        }

        public WorkBook(Stream stream)
        {
            _workBook = WorkbookFactory.Create(stream);
            if (_workBook.NumberOfSheets > 0)
                _workSheet = _workBook.GetSheetAt(0);
        }

        public void InitializeWorkBook(string path)
        {
            // The format follows the path suffix, compared case-insensitively: "out.xlsx" gives an
            // XSSF workbook, while "out.xls" or any other path gives an HSSF one. The path itself
            // is never opened.
            if (path.ToUpper().EndsWith("XLSX"))
            {
                _workBook = new XSSFWorkbook();
            }
            else
            {
                _workBook = new HSSFWorkbook();
            }

            _workSheet = _workBook.CreateSheet("Sheet1");
        }

        public MemoryStream Write()
        {
            // The returned stream is left positioned after the written data, so a reader must seek
            // back to the start first.
            var ms = new MemoryStream();
            _workBook.Write(ms);
            return ms;
        }

        public byte[] GetBytes()
        {
            using (var ms = new MemoryStream())
            {
                _workBook.Write(ms);
                return ms.ToArray();
            }
        }
        
        public int WorksheetCount
        {
            get
            {
                // Returning -1 distinguishes "no workbook yet" from a workbook with zero sheets.
                if (_workBook == null) return -1;
                return _workBook.NumberOfSheets;
            }
        }

        private void InitializeCell(int row, int column)
        {
            _currentCell = new ExcelCell(_workBook, _workSheet, row, column);
        }

        public void WriteCellValue(int row, int column, string value, short indexStyle)
        {
            InitializeCell(row, column);
            _currentCell.IndexStyle = indexStyle;
            _currentCell.WriteCellValue(value, indexStyle);
        }

        public void WriteCellValue(int row, int column, string value)
        {
            // The fresh ExcelCell starts with IndexStyle 0, so this overload gives the cell the
            // workbook's style at index 0, replacing any earlier style.
            InitializeCell(row, column);
            _currentCell.WriteCellValue(value);
        }

        public void WriteCellComment(int row, int column, string value)
        {
            InitializeCell(row, column);
            _currentCell.WriteCellComment(value);
        }

        public void SetActiveSheet(int index)
        {
            // Indexes at or beyond the sheet count are ignored, and the current sheet stays as it
            // was.
            if (WorksheetCount > index)
            {
                _workSheet = _workBook.GetSheetAt(index);
                _workBook.SetActiveSheet(index);
            }
        }

        public void SetActiveSheet(string sheetName)
        {
            _workSheet = _workBook.GetSheet(sheetName);

            // An unknown name falls back to the first sheet, so later writes land there instead of
            // failing.
            if (_workSheet != null)
                _workSheet.SetActive(true);
            else
                SetActiveSheet(0);
        }

        public void RenameSheetAt(int index, string newName)
        {
            _workBook.SetSheetName(index, newName);
        }

        public void DeleteSheet(string sheetName)
        {
            var sheet = _workBook.GetSheet(sheetName);

            if (sheet != null)
                _workBook.RemoveSheetAt(_workBook.GetSheetIndex(sheet));

            // The sheet is removed before this check, so index 0 then refers to a remaining sheet.
            if (sheetName == _workSheet.SheetName)
                SetActiveSheet(0);
        }

        public void DeleteSheet(int index)
        {
            var sheet = _workBook.GetSheetAt(index);

            if (sheet != null)
                _workBook.RemoveSheetAt(_workBook.GetSheetIndex(sheet));

            if (sheet?.SheetName == _workSheet.SheetName)
                SetActiveSheet(0);
        }

        public void CreateSheet(string sheetName)
        {
            var sheet = _workBook.GetSheet(sheetName);

            // An existing sheet is left untouched and does not become current. A new one does
            // become current, though it is not marked active in the workbook.
            if (sheet != null) return;

            _workSheet = _workBook.CreateSheet(sheetName);            
        }

        public string GetCellValue(int row, int column)
        {
            InitializeCell(row, column);
            return _currentCell.Value;
        }

        public bool CellIsHidden(int row, int column)
        {
            // Bypasses the shared current cell but still creates the row and cell if absent.
            var cell = new ExcelCell(_workBook, _workSheet, row, column);

            return cell.IsHidden;
        }

        public string GetCurrentSheetName()
        {
            if (_workSheet == null) return string.Empty;
            return _workSheet.SheetName;
        }

        public int GetNumberOfRows()
        {
            if (_workSheet == null) return 0;

            // Counts rows that exist, not the last row index: a sheet with only rows 0 and 9 gives
            // 2.
            return _workSheet.PhysicalNumberOfRows;
        }

        public int GetNumberOfColumns()
        {
            if (_workSheet == null) return 0;

            var firstRow = _workSheet.GetRow(0);
            if (firstRow == null) return 0;

            return firstRow.PhysicalNumberOfCells;
        }

        public void FromDataTable(DataTable inputTable)
        {
            FromDataTable(inputTable, false);
        }

        public void FromDataTable(DataTable inputTable, bool withComments)
        {
            // Verificando se a tabela possui colunas
            if (inputTable == null || inputTable.Columns.Count == 0)
                return;

            //Trabalhando primeiro as colunas

            for (var i = 0; i < inputTable.Columns.Count; i++)
            {
                var columnInfo = inputTable.Columns[i];

                WriteCellValue(0, i, columnInfo.ColumnName);

                // DataColumn.Caption returns the column name when no caption was set, so with
                // comments on, each header gets at least its own name as a comment.
                if (withComments && !string.IsNullOrEmpty(columnInfo.Caption)) WriteCellComment(0, i, columnInfo.Caption);
            }

            //Trabalhando as linhas
            for (var i = 0; i < inputTable.Rows.Count; i++)
            {
                for (var j = 0; j < inputTable.Columns.Count; j++)
                {
                    // Every value is written as text via ToString with style index 0, so DBNull
                    // becomes an empty string and numbers are stored as strings.
                    var cellName = inputTable.Rows[i][j].ToString();
                    WriteCellValue(i + 1, j, cellName);
                }
            }
        }

        public void FromDataTable(DataTable inputTable, string outputSheet)
        {
            // The target sheet is not created here; if no sheet has that name, the data goes to
            // the first sheet.
            SetActiveSheet(outputSheet);
            FromDataTable(inputTable);
        }

        public void AutoSizeColumn(int column)
        {
            _workSheet.AutoSizeColumn(column);
        }

        public void AutoSizeAllColumns()
        {
            // The column count comes from the physical cells of row 0. With header cells only at
            // columns 0 and 5, the count is 2, so only columns 0 and 1 are sized.
            for (var i = GetNumberOfColumns() - 1; i >= 0; --i)
            {
                AutoSizeColumn(i);

                var sz = _workSheet.GetColumnWidth(i);

                // Autosized widths above 24000 in the sheet's column-width units are cut back to
                // that limit.
                if (sz > 24000)
                {
                    SetColumnWidth(i, 24000);
                }
            }
        }

        public void SetColumnWidth(int column, int width)
        {
            _workSheet.SetColumnWidth(column, width);
        }

        private DataTable ConvertToDataTable(int numSheet)
        {
            var table = new DataTable();
            var worksheet = _workBook.GetSheetAt(numSheet);
            var headerRow = worksheet.GetRow(0);
            if (headerRow != null)
            {
                // LastCellNum is one past the last header cell index, so gaps in the header still
                // produce columns, built with an empty name.
                int cellCount = headerRow.LastCellNum;

                for (var j = 0; j < cellCount; j++)
                {
                    var column = new DataColumn(headerRow.GetCell(j) == null
                        ? string.Empty
                        : headerRow.GetCell(j).StringCellValue);
                    table.Columns.Add(column);
                }
                // Data starts after the first physical row and runs to LastRowNum inclusive; rows
                // missing from the sheet still add a DataRow holding only nulls.
                for (var i = worksheet.FirstRowNum + 1; i < worksheet.LastRowNum + 1; i++)
                {
                    var iRow = worksheet.GetRow(i);
                    var dataRow = table.NewRow();
                    for (var j = 0; j < cellCount; j++)
                    {
                        var iCell = iRow?.GetCell(j);
                        if (iCell == null) continue;
                        
                        // Each cell is converted by its own type: formula cells give their formula
                        // text rather than a result, unlike ExcelCell.Value, and error cells give
                        // the error's display text.
                        if (iCell.CellType == CellType.Boolean)
                            dataRow[j] = iCell.BooleanCellValue.ToString();
                        else if (iCell.CellType == CellType.Numeric)
                        {
                            // Date-formatted numbers become day/month/year text; other numbers use
                            // the current culture's formatting.
                            if (DateUtil.IsCellDateFormatted(iCell))
                                dataRow[j] = iCell.DateCellValue.Value.ToString("dd/MM/yyyy");
                            else
                                dataRow[j] = iCell.NumericCellValue.ToString();
                        }
                        else if (iCell.CellType == CellType.Formula)
                            dataRow[j] = iCell.CellFormula;
                        else if (iCell.CellType == CellType.Error)
                            dataRow[j] = FormulaError.ForInt(iCell.ErrorCellValue).String;
                        else
                            dataRow[j] = iCell.ToString();
                    }

                    table.Rows.Add(dataRow);
                }
            }

            return table;            
        }

        private Hashtable ConvertToHashtable()
        {
            var hashtable = new Hashtable();

            for (var i = 0; i < _workBook.NumberOfSheets; i++)
            {
                var sheetName = _workBook.GetSheetAt(i).SheetName;
                hashtable.Add(sheetName, ConvertToDataTable(i));
            }

            return hashtable;
        }
        
        public DataTable ConvertExcelToDataTable()
        {
            return ConvertToDataTable(0);
        }

        public Hashtable ConvertExcelToHashTable()
        {
            return ConvertToHashtable();
        }

        public short AddStyleToWorkBook(ExcelStyle style)
        {
            // Each call adds a new style and font to the workbook, even for an ExcelStyle equal to
            // an earlier one. The returned index is what WriteCellValue expects.
            var cs = _workBook.CreateCellStyle();
            cs.Alignment = (HorizontalAlignment)style.Alignment;

            cs.WrapText = style.WrapText;

            if (style.BorderBottom)
                cs.BorderBottom = (NPOI.SS.UserModel.BorderStyle)(short)style.BorderStyle;
            if (style.BorderLeft)
                cs.BorderLeft = (NPOI.SS.UserModel.BorderStyle)(short)style.BorderStyle;
            if (style.BorderRight)
                cs.BorderRight = (NPOI.SS.UserModel.BorderStyle)(short)style.BorderStyle;
            if (style.BorderTop)
                cs.BorderTop = (NPOI.SS.UserModel.BorderStyle)(short)style.BorderStyle;

            var font = _workBook.CreateFont();
            font.FontName = style.FontFace;

            if (style.IsBold) font.Boldweight = (int)(FontBoldWeight.Bold);

            if (style.IsItalics) font.IsItalic = true;

            if (style.IsUnderlined) font.Underline = FontUnderlineType.Single;

            // Cast to short; the 409-point cap on ExcelStyle.FontSize keeps the value in range.
            font.FontHeightInPoints = (short)style.FontSize;

            font.Color = (short)style.ForeColor;

            cs.SetFont(font);

            cs.FillBackgroundColor = (short)style.BackColor;

            // Only a non-white back colour gets a solid fill pattern, so White leaves the cell
            // with no fill. Under a solid pattern, the fill foreground colour is the one shown.
            if (style.BackColor != ExcelColor.White) cs.FillPattern = FillPattern.SolidForeground;

            cs.FillForegroundColor = (short)style.BackColor;

            return cs.Index;
        }
    }
}
