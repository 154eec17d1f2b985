/*
 * Describes the Yooz import as a script call to "traiterFichier" on "ConnecteurYooz", with no
 * arguments and the same anchored 0, 1 and 2 result patterns.
 */
namespace CalneLia.Kernel.Import.Yooz {
    public class YoozImport : Import {
        /// <summary>
        /// Constructeur
        /// </summary>
        public YoozImport() {
            this.Type = "script";
            this.ClassName = "ConnecteurYooz";
            this.Method = "traiterFichier";
            this.SuccessPattern = "^0$";
            this.WaitPattern = "^1$";
            this.FailedPattern = "^2$";
            this.Args = null;
        }
    }
}
