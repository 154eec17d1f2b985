namespace CalneLia.Kernel.Import.ComptaFECImmosANAAFA {
    /// <summary>
    /// The folders the FEC, fixed assets and analytical files go to after their import, with a
    /// folder for the partly imported ones.
    /// </summary>
    public class ComptaFECImmosANAAFAArchive : ImportArchive {
        public ComptaFECImmosANAAFAArchive(string aSuccessDirectory, string aFailedDirectory, string aPartialDirectory, string aArchivedDirectory)
            : base(aSuccessDirectory, aFailedDirectory, aArchivedDirectory, aPartialDirectory) {
        }
    }
}
