/*
 * Reads a legacy .xls workbook through the ACE OLE DB provider; only the connection string differs
 * from the base OLE DB import.
 */
namespace AlteTra.Velnefen.ImportPaie.FlatFileImport
{
    /// <summary>
    /// Import d'un classeur Excel 97-2003 (.xls).
    /// </summary>
    public class ExcelStreamCommon : ImportOleDbStreamCommon
    {
        public ExcelStreamCommon(MainImportHelper importHelper, MainImportHelper.ClassToImport classToImport)
            : base(importHelper, classToImport)
        {
        }

        /// <summary>
        /// A true sansEntete gives HDR=NO, so the first row is read as data. IMEX=1 reads
        /// mixed-type columns as text.
        /// </summary>
        protected override string GetConnectionString(bool sansEntete)
        {
            return "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + ImportHelper.ImportFile.FullName
                + ";Extended Properties=\"Excel 8.0;HDR=" + (sansEntete ? "NO" : "YES") + ";IMEX=1\"";
        }
    }
}
