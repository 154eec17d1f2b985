/*
 * Holds the status, output message and integration report that GetImportedBatchLog reads for one
 * batch.
 */
namespace CalneLia.Kernel.Import.Supervisor {
    public class ImportedBatchLog {
        public ImportedBatchLogStatus Status { get; set; }

        public string Message { get; set; }

        public string IntegrationReportDescription { get; set; }
    }
}
