/*
 * Pairs the collective account with one shared class object, derived from CompteClass, that builds
 * new CompteCollectif instances.
 */
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Model.Accounting
{
    /// <summary>
    /// A collective account, that groups third-party accounts.
    /// </summary>
    public class CompteCollectif : Compte
    {
        public static CompteCollectifClass compteCollectifClass = new CompteCollectifClass();

        public override CoalaClass ThisClass
        {
            get { return compteCollectifClass; }
        }
    }

    /// <summary>
    /// Only NewInstance is overridden, so everything else comes from CompteClass.
    /// </summary>
    public class CompteCollectifClass : CompteClass
    {
        public override object NewInstance()
        {
            return new CompteCollectif();
        }
    }
}
