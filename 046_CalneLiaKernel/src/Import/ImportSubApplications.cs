using System.Collections.Generic;

namespace CalneLia.Kernel.Import {
    /// <summary>
    /// The sub-folders of a watched folder, one per application its files are for.
    /// </summary>
    public class ImportSubApplications {
        public ImportSubApplications() {
            LstSubApplications = new List<string>();
        }

        public List<string> LstSubApplications { get; private set; }
    }
}
