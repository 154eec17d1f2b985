/*
 * Declares the type of objects that carry accounting lines, with its class object: ThisClass
 * returns the shared static ObjetALignesComptablesClass, and its NewInstance makes a new
 * ObjetALignesComptables.
 */
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Model.Accounting
{
    /// <summary>
    /// An object that carries accounting lines.
    /// </summary>
    public class ObjetALignesComptables : ObjetLangageGOO
    {
        public static ObjetALignesComptablesClass objetALignesComptablesClass = new ObjetALignesComptablesClass();

        public override CoalaClass ThisClass
        {
            get { return objetALignesComptablesClass; }
        }
    }

    public class ObjetALignesComptablesClass : ObjetLangageGOOClass
    {
        /// <summary>
        /// Builds a plain ObjetALignesComptables, not a subtype.
        /// </summary>
        public override object NewInstance()
        {
            return new ObjetALignesComptables();
        }
    }
}
