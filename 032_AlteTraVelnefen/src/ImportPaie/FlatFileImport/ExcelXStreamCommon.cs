/*
 * Uses the same OLE DB import as the .xls reader, with the Excel 12.0 Xml property so that the ACE
 * provider opens .xlsx workbooks.
 */
namespace AlteTra.Velnefen.ImportPaie.FlatFileImport
{
    /// <summary>
    /// Import d'un classeur Excel 2007 et suivants (.xlsx).
    /// </summary>
    public class ExcelXStreamCommon : ExcelStreamCommon
    {
        public ExcelXStreamCommon(MainImportHelper importHelper, MainImportHelper.ClassToImport classToImport)
            : base(importHelper, classToImport)
        {
        }

        /// <summary>
        /// This builds its own string rather than reusing the parent's and changes only the Excel
        /// format token; HDR and IMEX follow the same rule.
        /// </summary>
        protected override string GetConnectionString(bool sansEntete)
        {
            return "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + ImportHelper.ImportFile.FullName
                + ";Extended Properties=\"Excel 12.0 Xml;HDR=" + (sansEntete ? "NO" : "YES") + ";IMEX=1\"";
        }
    }
}
