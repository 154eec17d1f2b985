// Stand-in for Microsoft.Office.Interop.Excel (Excel is a host program that can't run here): the members
// that ComparaisonFichierDSn (001) calls, writing the workbook with NPOI in the legacy binary format (.xls).
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlFileFormat
    {
        xlWorkbookNormal = -4143
    }

    public enum XlSaveAsAccessMode
    {
        xlNoChange = 1
    }

    public class Application
    {
        public Application()
        {
            Workbooks = new Workbooks(this);
        }

        public Workbooks Workbooks { get; private set; }

        public Workbook ActiveWorkbook { get; internal set; }

        public void Quit()
        {
            ActiveWorkbook = null;
        }
    }

    public class Workbooks
    {
        private readonly Application application;

        internal Workbooks(Application application)
        {
            this.application = application;
        }

        /// <summary>A new workbook with one sheet, which becomes the active workbook.</summary>
        public Workbook Add(object Template)
        {
            Workbook workbook = new Workbook();
            workbook.Sheets.Add(Template, Template, Template, Template);
            application.ActiveWorkbook = workbook;
            return workbook;
        }
    }

    public class Workbook
    {
        internal readonly IWorkbook Book = new HSSFWorkbook();

        public Workbook()
        {
            Sheets = new Sheets(this);
        }

        public Sheets Sheets { get; private set; }

        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended,
            object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution, object AddToMru, object TextCodepage,
            object TextVisualLayout, object Local)
        {
            // Only Filename is used: FileFormat, Password and the other arguments are ignored, and
            // the book is always written as .xls.
            using (FileStream stream = new FileStream((string)Filename, FileMode.Create, FileAccess.Write))
                Book.Write(stream);
        }

        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
            Book.Close();
        }
    }

    public class Sheets
    {
        private readonly Workbook workbook;

        internal Sheets(Workbook workbook)
        {
            this.workbook = workbook;
        }

        /// <summary>Adds a sheet named FeuilN (N = its number) and makes it the active one.</summary>
        public object Add(object Before, object After, object Count, object Type)
        {
            // Before, After, Count and Type are ignored, and one sheet is always appended last.
            // Excel instead inserts Count sheets at Before or After, or before the active sheet
            // when neither is given.
            ISheet sheet = workbook.Book.CreateSheet("Feuil" + (workbook.Book.NumberOfSheets + 1));
            workbook.Book.SetActiveSheet(workbook.Book.GetSheetIndex(sheet));
            return new Worksheet(sheet);
        }
    }

    public class Worksheet
    {
        internal Worksheet(ISheet sheet)
        {
            Cells = new Range(sheet);
        }

        public Range Cells { get; private set; }
    }

    /// <summary>The sheet's cells, addressed from 1 as in Excel.</summary>
    public class Range
    {
        private readonly ISheet sheet;

        internal Range(ISheet sheet)
        {
            this.sheet = sheet;
        }

        public object this[object RowIndex, object ColumnIndex]
        {
            get
            {
                IRow row = sheet.GetRow((int)RowIndex - 1);
                ICell cell = row == null ? null : row.GetCell((int)ColumnIndex - 1);
                return cell == null ? null : cell.ToString();
            }
            set
            {
                IRow row = sheet.GetRow((int)RowIndex - 1) ?? sheet.CreateRow((int)RowIndex - 1);
                // Every value is stored as text, whereas Excel keeps numbers as numbers.
                row.CreateCell((int)ColumnIndex - 1).SetCellValue(value == null ? null : value.ToString());
            }
        }
    }
}
