/*
 * Declares the accounting models type and its class object: every ModelesComptables answers
 * ThisClass with the one static ModelesComptablesClass, whose NewInstance builds a new
 * ModelesComptables.
 */
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Model.Accounting
{
    /// <summary>
    /// The accounting models of an exercice.
    /// </summary>
    public class ModelesComptables : ObjetLangageGOO
    {
        /// <summary>
        /// Created once and shared by every instance.
        /// </summary>
        public static ModelesComptablesClass modelesComptablesClass = new ModelesComptablesClass();

        public override CoalaClass ThisClass
        {
            get { return modelesComptablesClass; }
        }
    }

    public class ModelesComptablesClass : ObjetLangageGOOClass
    {
        public override object NewInstance()
        {
            return new ModelesComptables();
        }
    }
}
