/*
 * Provides directory names to exclude, filled with "Rejetes", "Traites" and "Archives", the same
 * names the connectors give their result folders.
 */
using System.Collections.Generic;

namespace CalneLia.Kernel.Import {
    public class ImportExclusions : IImportExclusions {
        private readonly List<string> lstDirectories = new List<string>();

        public ImportExclusions() {
            this.lstDirectories.Add("Rejetes");
            this.lstDirectories.Add("Traites");
            this.lstDirectories.Add("Archives");
        }

        /// <summary>
        /// Returns the live list, so changes made by callers affect this instance.
        /// </summary>
        public List<string> LstExcludedDirectories { get { return this.lstDirectories; } }
    }
}
