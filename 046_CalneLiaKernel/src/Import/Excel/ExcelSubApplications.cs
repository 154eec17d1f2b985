/*
 * Keeps the base sub-application list as it is; Excel adds no entries.
 */
namespace CalneLia.Kernel.Import.Excel {
    public class ExcelSubApplications : ImportSubApplications {
        /// <summary>
        /// Constructeur
        /// </summary>
        public ExcelSubApplications()
            : base() {
        }
    }
}
