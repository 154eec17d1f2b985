/*
 * Describes the import as a script call to the "importerFichiersAnaafa" method of "ImportANAAFA",
 * with no arguments.
 */
namespace CalneLia.Kernel.Import.ComptaFECImmosANAAFA {
    public class ComptaFECImmosANAAFAImport : Import {
        /// <summary>
        /// Constructeur
        /// </summary>
        public ComptaFECImmosANAAFAImport() {
            this.Type = "script";
            this.ClassName = "ImportANAAFA";
            this.Method = "importerFichiersAnaafa";
            // The patterns are anchored, so each matches only the exact string "0", "1" or "2",
            // and "10" matches none of them.
            this.SuccessPattern = "^0$";
            this.WaitPattern = "^1$";
            this.FailedPattern = "^2$";
            this.Args = null;
        }
    }
}
