using System.Collections.Generic;

namespace CalneLia.Kernel.Import {
    /// <summary>
    /// The sub-folders of a watched folder the imports leave alone.
    /// </summary>
    public interface IImportExclusions {
        List<string> LstExcludedDirectories { get; }
    }
}
