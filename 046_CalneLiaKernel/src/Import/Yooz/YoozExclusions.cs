/*
 * Uses the default ImportExclusions list unchanged for Yooz imports.
 */
namespace CalneLia.Kernel.Import.Yooz {
    public class YoozExclusions : ImportExclusions {
        public YoozExclusions()
            : base() {
        }
    }
}
