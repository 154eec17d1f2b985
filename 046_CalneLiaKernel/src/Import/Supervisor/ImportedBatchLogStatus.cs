namespace CalneLia.Kernel.Import.Supervisor {
    /// <summary>
    /// Outcome of the import of a batch.
    /// </summary>
    public enum ImportedBatchLogStatus {
        Pending,
        Success,
        Partial,
        Failed
    }
}
