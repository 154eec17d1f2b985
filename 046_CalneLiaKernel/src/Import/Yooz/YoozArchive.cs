namespace CalneLia.Kernel.Import.Yooz {
    /// <summary>
    /// The folders the Yooz files go to after their import.
    /// </summary>
    public class YoozArchive : ImportArchive {
        public YoozArchive(string aSuccessDirectory, string aFailedDirectory, string aArchivedDirectory)
            : base(aSuccessDirectory, aFailedDirectory, aArchivedDirectory) {
        }
    }
}
