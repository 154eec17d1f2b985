/*
 * Stores the folder paths used for successful, failed, partial and archived imports.
 */
namespace CalneLia.Kernel.Import {
    public class ImportArchive : IImportArchive {
        public string SuccessDirectory { get; set; }

        public string FailedDirectory { get; set; }

        public string PartialDirectory { get; set; }

        public string ArchivedDirectory { get; set; }

        /// <summary>
        /// This overload leaves PartialDirectory null.
        /// </summary>
        public ImportArchive(string aSuccessDirectory, string aFailedDirectory, string aArchivedDirectory) {
            this.SuccessDirectory = aSuccessDirectory;
            this.FailedDirectory = aFailedDirectory;
            this.ArchivedDirectory = aArchivedDirectory;
        }

        /// <summary>
        /// Takes the partial folder last, after the archive folder, so callers must pass the
        /// arguments in that order.
        /// </summary>
        public ImportArchive(string aSuccessDirectory, string aFailedDirectory, string aArchivedDirectory, string aPartialDirectory) {
            this.SuccessDirectory = aSuccessDirectory;
            this.FailedDirectory = aFailedDirectory;
            this.PartialDirectory = aPartialDirectory;
            this.ArchivedDirectory = aArchivedDirectory;
        }
    }
}
