/*
 * Writes one bold cell to a new workbook, takes its bytes and opens them as a second workbook to
 * read back the cell and the default sheet name.
 */
using System.IO;
using Sage.Components.ExcelWrapper;
using Xunit;

namespace Sage.Components.ExcelWrapper.Tests
{
    public class WorkBookTests
    {
        [Fact]
        public void WriteCell_SaveXlsx_ReadBack()
        {
            var book = new WorkBook();
            book.InitializeWorkBook("rapport.xlsx");
            book.WriteCellValue(2, 1, "Cotisations", book.AddStyleToWorkBook(new ExcelStyle { IsBold = true }));

            var reread = new WorkBook(new MemoryStream(book.GetBytes()));

            Assert.Equal("Sheet1", reread.GetCurrentSheetName());
            Assert.Equal("Cotisations", reread.GetCellValue(2, 1));
        }
    }
}
