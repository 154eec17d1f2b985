/*
 * Declares the e-invoice label setting line and its class object, which point at each other: every
 * instance returns the one static class object through ThisClass, and that object's NewInstance
 * builds a new line.
 */
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Model.Accounting
{
    /// <summary>
    /// A line setting the label of an e-invoice entry.
    /// </summary>
    public class LigneParamLibelleFactureElectronique : ObjetLangageGOO
    {
        public static LigneParamLibelleFactureElectroniqueClass ligneParamLibelleFactureElectroniqueClass = new LigneParamLibelleFactureElectroniqueClass();

        public override CoalaClass ThisClass
        {
            get { return ligneParamLibelleFactureElectroniqueClass; }
        }
    }

    public class LigneParamLibelleFactureElectroniqueClass : ObjetLangageGOOClass
    {
        /// <summary>
        /// Each call returns a fresh, separate line.
        /// </summary>
        public override object NewInstance()
        {
            return new LigneParamLibelleFactureElectronique();
        }
    }
}
