/*
 * Sets up the connector for the Compta and Immos import. At construction it fills every setting
 * the ImportConnector base exposes, builds the archive, log and import objects, and derives four
 * result folders from the inherited Directory value. Unlike the Excel and Yooz connectors, it adds
 * a "Partiels" folder, turns the two boolean options on, names a subfolder, two separators and an
 * encoding, and leaves SearchPattern null.
 */
using System.IO;

namespace CalneLia.Kernel.Import.ComptaFECImmosANAAFA {
    public class ComptaFECImmosANAAFAConnector : ImportConnector {
        /// <summary>
        /// Constructeur
        /// </summary>
        public ComptaFECImmosANAAFAConnector(string watchDirectory, string aConfigFile, string logFile)
            : base(watchDirectory, aConfigFile) {
            // Each folder is the absolute form of Directory plus one fixed name, so a relative
            // Directory resolves against the process's current directory.
            string successDirectory = Path.Combine(new DirectoryInfo(Directory).FullName.ToString(), "Traites");
            string failedDirectory = Path.Combine(new DirectoryInfo(Directory).FullName.ToString(), "Rejetes");
            string partialDirectory = Path.Combine(new DirectoryInfo(Directory).FullName.ToString(), "Partiels");
            string archivedDirectory = Path.Combine(new DirectoryInfo(Directory).FullName.ToString(), "Archives");
            Archive = new ComptaFECImmosANAAFAArchive(successDirectory, failedDirectory, partialDirectory, archivedDirectory);
            Log = new ComptaFECImmosANAAFALog(logFile);
            Import = new ComptaFECImmosANAAFAImport();
            DirectCallFunctionClassCoalaScript = true;
            ExistsSubDirectoriesAppliDateHour = true;
            DeleteAccountingEntriesAndAccounts = false;
            ProcessedSubDirectory = "A traiter";
            CharacterSeparatorForFileImmosCSV = "SEMICOLON";
            CharacterSeparatorForFileFecTXT = "TABULATION";
            TypeEncodingForFileFecTXT = "ISO 8859-15";
            IdentifierDatasBaseDirectory = identifierDatasBaseDirectory_CUSTOMER_CODE_GROUPE_DOSSIER;
            SearchPattern = null;
            Exclusions = new ComptaFECImmosANAAFAExclusions();
            SubApplications = new ComptaFECImmosANAAFASubApplications();
        }

        public const string identifierDatasBaseDirectory_CUSTOMER_CODE_GROUPE_DOSSIER = "CUSTOMER_CODE_GROUPE_DOSSIER";
    }
}
