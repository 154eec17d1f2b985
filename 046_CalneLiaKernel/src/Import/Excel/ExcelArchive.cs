namespace CalneLia.Kernel.Import.Excel {
    /// <summary>
    /// The folders the Excel files go to after their import.
    /// </summary>
    public class ExcelArchive : ImportArchive {
        public ExcelArchive(string aSuccessDirectory, string aFailedDirectory, string aArchivedDirectory)
            : base(aSuccessDirectory, aFailedDirectory, aArchivedDirectory) {
        }
    }
}
