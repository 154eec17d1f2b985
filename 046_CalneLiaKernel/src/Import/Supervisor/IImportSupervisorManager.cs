/*
 * Declares the operations on imported batches: a TestCoalaHttp check, counting and listing the
 * batches that match a filter batch, fetching the types and the log of a batch, refreshing the
 * list, and archiving, deleting or replaying a given list of batches.
 */
using System.Collections;
using System.Collections.Generic;

namespace CalneLia.Kernel.Import.Supervisor {
    /// <summary>
    /// The imported batches, read and acted on through the local HTTP server.
    /// </summary>
    public interface IImportSupervisorManager {
        bool TestCoalaHttp();
        int GetImportedBatchesCount(ImportedBatch filter);
        List<ImportedBatch> GetImportedBatches(ImportedBatch filter);
        /// <summary>
        /// Paged form of the listing: startIndex and count select a window of the batches that
        /// match filter.
        /// </summary>
        List<ImportedBatch> GetImportedBatches(ImportedBatch filter, int startIndex, int count);
        ArrayList GetImportedBatchesTypes();
        ImportedBatchLog GetImportedBatchLog(ImportedBatch importBatch);
        void RefreshImportedBatchesList();
        void ArchiveImportedBatches(List<ImportedBatch> importedBatches);
        void DeleteArchivedBatches(List<ImportedBatch> importedBatches);
        void ReplayImportedBatches(List<ImportedBatch> importedBatches);
    }
}
