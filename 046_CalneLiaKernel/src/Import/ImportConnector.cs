namespace CalneLia.Kernel.Import {
    /// <summary>
    /// A watched folder whose files are imported: the file names it takes (SearchPattern), the
    /// folders the files go to after, its log, its import and its settings.
    /// </summary>
    public class ImportConnector {
        public ImportConnector(string watchDirectory, string aConfigFile) {
            Directory = watchDirectory;
            ConfigFile = aConfigFile;
        }

        public string Directory { get; private set; }

        public string ConfigFile { get; private set; }

        public IImportArchive Archive { get; set; }

        public ImportLog Log { get; set; }

        public Import Import { get; set; }

        public bool DirectCallFunctionClassCoalaScript { get; set; }

        public bool ExistsSubDirectoriesAppliDateHour { get; set; }

        public bool DeleteAccountingEntriesAndAccounts { get; set; }

        public string ProcessedSubDirectory { get; set; }

        public string CharacterSeparatorForFileImmosCSV { get; set; }

        public string CharacterSeparatorForFileFecTXT { get; set; }

        public string TypeEncodingForFileFecTXT { get; set; }

        public string IdentifierDatasBaseDirectory { get; set; }

        /// <summary>
        /// Regular expression of the names of the files taken; all when null.
        /// </summary>
        public string SearchPattern { get; set; }

        public IImportExclusions Exclusions { get; set; }

        public ImportSubApplications SubApplications { get; set; }
    }
}
