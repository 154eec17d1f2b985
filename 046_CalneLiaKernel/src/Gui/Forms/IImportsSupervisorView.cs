/*
 * Supervisor view that reports whether launching is possible and shows an imported batch log.
 */
using CalneLia.Kernel.Import.Supervisor;

namespace CalneLia.Kernel.Gui.Forms
{


    public interface IImportsSupervisorView
    {
        bool CanLaunch { get; }
        void ReInitPages();
        void ShowImportedBatchLog(ImportedBatchLog importedBatch);
    }
}
