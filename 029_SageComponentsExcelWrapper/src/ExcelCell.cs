/*
 * Wraps one NPOI cell at a given row and column of a given sheet. The row and cell are fetched, or
 * created when absent, each time the wrapper is built, read or written, so even reading a blank
 * position adds it to the sheet. Values are read back as text. Writes apply a workbook cell style
 * chosen by index, and comments are attached through the sheet's drawing layer.
 */
using NPOI.SS.UserModel;

namespace Sage.Components.ExcelWrapper
{
    internal sealed class ExcelCell
    {
        private ICell _cell;
        private readonly ExcelStyle _style;
        private readonly ISheet _workSheet;
        private readonly IWorkbook _workBook;

        public ExcelCell(IWorkbook workbook, ISheet worksheet, int row, int column)
        {
            _workBook = workbook;
            _style = new ExcelStyle();
            _workSheet = worksheet;

            Row = row;
            Column = column;

            InitializeCell(row, column);
        }

        /// <summary>
        /// Looks the cell up again from the row and column it is passed, and callers pass Row and
        /// Column, so changing those properties retargets the wrapper before the next read or
        /// write.
        /// </summary>
        private void InitializeCell(int row, int column)
        {
            var rowDetails = _workSheet.GetRow(row) ?? _workSheet.CreateRow(row);
            _cell = rowDetails.GetCell(column) ?? rowDetails.CreateCell(column);
        }

        public int Row { get; set; }
        public int Column { get; set; }

        public bool IsHidden
        {
            // Reflects only the row's zero-height flag; a hidden column is not detected here.
            get { return _cell.Row.ZeroHeight; }
        }

        public string Value
        {
            get
            {
                try
                {
                    InitializeCell(Row, Column);

                    // For a formula, the type of its cached result decides the branch, so a
                    // formula whose last result was the number 3 yields "3" rather than the
                    // formula text.
                    var cellType = _cell.CellType == CellType.Formula ? _cell.CachedFormulaResultType : _cell.CellType;
                    if (cellType == CellType.String)
                        return _cell.StringCellValue;
                    if (cellType == CellType.Boolean)
                        return _cell.BooleanCellValue.ToString();
                    if (cellType == CellType.Numeric)
                        return _cell.NumericCellValue.ToString();

                    return string.Empty;
                }
                catch
                {
                    // Any exception raised while reading becomes an empty string, the same result
                    // as a blank or error cell.
                    return string.Empty;
                }
            }
        }

        public short IndexStyle { get; set; }

        public void WriteCellValue(string value, short indexStyle)
        {
            InitializeCell(Row, Column);

            _cell.CellStyle = _workBook.GetCellStyleAt(indexStyle);
            _cell.SetCellValue(value);
        }

        public void WriteCellValue(string value)
        {
            WriteCellValue(value, IndexStyle);
        }

        public void WriteCellComment(string value)
        {
            InitializeCell(Row, Column);

            // The comment box spans three columns and three rows from the cell; an existing
            // drawing is reused so earlier comments on the sheet are kept.
            var drawing = _workSheet.DrawingPatriarch ?? _workSheet.CreateDrawingPatriarch();
            var comment = drawing.CreateCellComment(drawing.CreateAnchor(0, 0, 0, 0, Column, Row, Column + 3, Row + 3));
            comment.String = _workBook.GetCreationHelper().CreateRichTextString(value);
            _cell.CellComment = comment;
        }
    }
}
