/*
 * Pairs the pre-tax and VAT matching line with one shared class object whose NewInstance builds a
 * new LigneCorrespondanceHtTva.
 */
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Model.Accounting
{
    /// <summary>
    /// A line matching a pre-tax account with its VAT account.
    /// </summary>
    public class LigneCorrespondanceHtTva : ObjetLangageGOO
    {
        public static LigneCorrespondanceHtTvaClass ligneCorrespondanceHtTvaClass = new LigneCorrespondanceHtTvaClass();

        public override CoalaClass ThisClass
        {
            get { return ligneCorrespondanceHtTvaClass; }
        }
    }

    /// <summary>
    /// Only the factory is overridden; all other behaviour comes from ObjetLangageGOOClass.
    /// </summary>
    public class LigneCorrespondanceHtTvaClass : ObjetLangageGOOClass
    {
        public override object NewInstance()
        {
            return new LigneCorrespondanceHtTva();
        }
    }
}
