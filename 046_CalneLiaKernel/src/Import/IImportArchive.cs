namespace CalneLia.Kernel.Import {
    /// <summary>
    /// The folders the files of an import go to, by outcome.
    /// </summary>
    public interface IImportArchive {
        string SuccessDirectory { get; set; }

        string FailedDirectory { get; set; }

        string PartialDirectory { get; set; }

        string ArchivedDirectory { get; set; }
    }
}
