/*
 * Uses the default ImportExclusions list unchanged for Excel imports.
 */
namespace CalneLia.Kernel.Import.Excel {
    public class ExcelExclusions : ImportExclusions {
        public ExcelExclusions()
            : base() {
        }
    }
}
