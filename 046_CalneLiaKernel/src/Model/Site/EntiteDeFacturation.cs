using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Model.Site
{
    /// <summary>
    /// A billing entity of the site: a practice, kept as a dossier.
    /// </summary>
    public class EntiteDeFacturation : Dossier.Dossier
    {
        public static EntiteDeFacturationClass entiteDeFacturationClass = new EntiteDeFacturationClass();

        public override CoalaClass ThisClass
        {
            get { return entiteDeFacturationClass; }
        }

        /// <summary>
        /// Name of the dossier of the entity.
        /// </summary>
        public string NomDossier()
        {
            return Nom;
        }
    }

    public class EntiteDeFacturationClass : Dossier.DossierClass
    {
        public override object NewInstance()
        {
            return new EntiteDeFacturation();
        }
    }
}
