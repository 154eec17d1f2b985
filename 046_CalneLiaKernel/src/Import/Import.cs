using System.Collections.Generic;

namespace CalneLia.Kernel.Import {
    /// <summary>
    /// How a connector's files are imported: a script of the language (Type "script") whose
    /// class and method are run with the arguments; its answer tells, by the patterns, whether
    /// the import succeeded, must wait or failed.
    /// </summary>
    public class Import {
        public string Type { get; set; }

        public string ClassName { get; set; }

        public string Method { get; set; }

        public string SuccessPattern { get; set; }

        public string WaitPattern { get; set; }

        public string FailedPattern { get; set; }

        public List<string> Args { get; set; }
    }
}
