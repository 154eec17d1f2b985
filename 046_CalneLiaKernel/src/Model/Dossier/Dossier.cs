using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Model.Dossier
{
    /// <summary>
    /// A dossier of the site: a client company, with its accounts and its payroll.
    /// </summary>
    public class Dossier : ObjetLangageGOO
    {
        public static DossierClass dossierClass = new DossierClass();

        public override CoalaClass ThisClass
        {
            get { return dossierClass; }
        }

        /// <summary>
        /// Name of the dossier, its code in the site.
        /// </summary>
        public string Nom { get; set; }
    }

    public class DossierClass : ObjetLangageGOOClass
    {
        public override object NewInstance()
        {
            return new Dossier();
        }
    }
}
