/*
 * Sets up the Yooz import connector the same way as the Excel one: three result folders under the
 * inherited Directory, its own archive, log and import objects, every optional setting off or
 * null, and a zip-only file-name pattern.
 */
using System.IO;

namespace CalneLia.Kernel.Import.Yooz {
    public class YoozConnector : ImportConnector {
        /// <summary>
        /// Constructeur
        /// </summary>
        public YoozConnector(string watchDirectory, string aConfigFile, string logFile)
            : base(watchDirectory, aConfigFile) {
            string successDirectory = Path.Combine(new DirectoryInfo(Directory).FullName.ToString(), "Traites");
            string failedDirectory = Path.Combine(new DirectoryInfo(Directory).FullName.ToString(), "Rejetes");
            string archivedDirectory = Path.Combine(new DirectoryInfo(Directory).FullName.ToString(), "Archives");
            Archive = new YoozArchive(successDirectory, failedDirectory, archivedDirectory);
            Log = new YoozLog(logFile);
            Import = new YoozImport();
            DirectCallFunctionClassCoalaScript = false;
            ExistsSubDirectoriesAppliDateHour = false;
            DeleteAccountingEntriesAndAccounts = false;
            ProcessedSubDirectory = null;
            CharacterSeparatorForFileImmosCSV = null;
            CharacterSeparatorForFileFecTXT = null;
            TypeEncodingForFileFecTXT = null;
            IdentifierDatasBaseDirectory = null;
            // Matches only .zip names made of an optional fixed prefix, an optional cabinet part
            // ending in "_", then dossier, an eight-digit date, a six-digit heure and an optional
            // "_manual". For example, "CAB_DOS_12345678-123456.zip" gives cabinet "CAB" and
            // dossier "DOS".
            SearchPattern = @"^(EXPORT\sSAGE\sCOALA\s-\s)?((?<cabinet>[\w|\s]+)_)?(?<dossier>\w+)_(?<date>\d{8})-(?<heure>\d{6})(_manual)?\.zip$";
            Exclusions = new YoozExclusions();
            SubApplications = new YoozSubApplications();
        }
    }
}
