using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Model.Dossier
{
    /// <summary>
    /// The permanent file of a dossier: the company's lasting data.
    /// </summary>
    public class DossierPermanent : ObjetLangageGOO
    {
        public static DossierPermanentClass dossierPermanentClass = new DossierPermanentClass();

        public override CoalaClass ThisClass
        {
            get { return dossierPermanentClass; }
        }

        /// <summary>
        /// The reports of the permanent file.
        /// </summary>
        public CalneLia.Kernel.Core.CoalaType.CoalaCollection Etats { get; } = new CalneLia.Kernel.Core.CoalaType.CoalaCollection();
    }

    public class DossierPermanentClass : ObjetLangageGOOClass
    {
        public override object NewInstance()
        {
            return new DossierPermanent();
        }
    }
}
