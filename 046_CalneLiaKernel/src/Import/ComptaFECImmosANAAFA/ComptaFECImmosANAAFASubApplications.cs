/*
 * Registers the two sub-applications "Compta" and "Immos", appended in that order after whatever
 * the base constructor puts in the list.
 */
namespace CalneLia.Kernel.Import.ComptaFECImmosANAAFA {
    public class ComptaFECImmosANAAFASubApplications : ImportSubApplications {
        /// <summary>
        /// Constructeur
        /// </summary>
        public ComptaFECImmosANAAFASubApplications()
            : base() {
            LstSubApplications.Add("Compta");
            LstSubApplications.Add("Immos");
        }
    }
}
