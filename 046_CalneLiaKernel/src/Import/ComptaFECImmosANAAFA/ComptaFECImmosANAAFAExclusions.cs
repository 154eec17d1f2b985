/*
 * Gives this connector the default ImportExclusions list with nothing added.
 */
namespace CalneLia.Kernel.Import.ComptaFECImmosANAAFA {
    public class ComptaFECImmosANAAFAExclusions : ImportExclusions {
        public ComptaFECImmosANAAFAExclusions()
            : base() {
        }
    }
}
