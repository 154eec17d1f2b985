/*
 * Carries one batch as listed by ImportSupervisorManager. Selected starts false and is never
 * filled from the server, and only Type, FileName, State and FullPathFolder are sent back in
 * commands.
 */
namespace CalneLia.Kernel.Import.Supervisor {
    public class ImportedBatch {
        public ImportedBatch() { Selected = false; }

        public bool Selected { get; set; }

        public string Date { get; set; }

        public string Type { get; set; }

        public string FolderName { get; set; }

        public string FullPathFolder { get; set; }

        public string ApplicationName { get; set; }

        public string FileName { get; set; }

        public string State { get; set; }
    }
}
