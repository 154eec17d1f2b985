/*
 * Sets up the Excel import connector with three result folders under the inherited Directory, the
 * Excel archive, log and import objects, every optional setting off or null, and a file-name
 * pattern.
 */
using System.IO;

namespace CalneLia.Kernel.Import.Excel {
    public class ExcelConnector : ImportConnector {
        /// <summary>
        /// Constructeur
        /// </summary>
        public ExcelConnector(string watchDirectory, string aConfigFile, string logFile)
            : base(watchDirectory, aConfigFile) {
            string successDirectory = Path.Combine(new DirectoryInfo(Directory).FullName.ToString(), "Traites");
            string failedDirectory = Path.Combine(new DirectoryInfo(Directory).FullName.ToString(), "Rejetes");
            string archivedDirectory = Path.Combine(new DirectoryInfo(Directory).FullName.ToString(), "Archives");
            Archive = new ExcelArchive(successDirectory, failedDirectory, archivedDirectory);
            Log = new ExcelLog(logFile);
            Import = new ExcelImport();
            DirectCallFunctionClassCoalaScript = false;
            ExistsSubDirectoriesAppliDateHour = false;
            DeleteAccountingEntriesAndAccounts = false;
            ProcessedSubDirectory = null;
            CharacterSeparatorForFileImmosCSV = null;
            CharacterSeparatorForFileFecTXT = null;
            TypeEncodingForFileFecTXT = null;
            IdentifierDatasBaseDirectory = null;
            // Accepts names like "ABC_12345678-123456.xlsx", giving dossier "ABC", an eight-digit
            // date, a six-digit heure and one of five extensions. Because \w+ also takes
            // underscores, "A_B_12345678-123456.zip" gives dossier "A_B".
            SearchPattern = @"^(?<dossier>\w+)_(?<date>\d{8})-(?<heure>\d{6})\.(zip|xls|xlsx|csv|txt)$";
            Exclusions = new ExcelExclusions();
            SubApplications = new ExcelSubApplications();
        }
    }
}
