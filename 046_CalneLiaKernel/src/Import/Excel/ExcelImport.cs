/*
 * Describes the Excel import as a script call to "importerAvecModel" on "ImportExcelCsv", with the
 * same anchored 0, 1 and 2 result patterns as the other imports.
 */
using System.Collections.Generic;

namespace CalneLia.Kernel.Import.Excel {
    public class ExcelImport : Import {
        /// <summary>
        /// Constructeur
        /// </summary>
        public ExcelImport() {
            this.Type = "script";
            this.ClassName = "ImportExcelCsv";
            this.Method = "importerAvecModel";
            this.SuccessPattern = "^0$";
            this.WaitPattern = "^1$";
            this.FailedPattern = "^2$";
            // Args starts as an empty list rather than null.
            this.Args = new List<string>();
        }
    }
}
