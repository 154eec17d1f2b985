using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.IO;

namespace CalneLia.Kernel.Model.Common
{
    /// <summary>
    /// A report: an object of a class of the site whose pages print its values; it is worked
    /// out for a month, a quarter or the year ("periodicite"), and at each date it may be
    /// computed, checked, locked, closed or copied.
    /// </summary>
    public class Etat : ObjetLangageGOO
    {
        public static EtatClass etatClass = new EtatClass();

        public override CoalaClass ThisClass
        {
            get { return etatClass; }
        }

        public override string Nom { get; set; }

        private string Periodicite()
        {
            return GetValueIdFor_date_("periodicite", -1) as string;
        }

        public bool EstMensuel()
        {
            return Periodicite() == "mois";
        }

        public bool EstTrimestriel()
        {
            return Periodicite() == "trimestre";
        }

        public bool EstAnnuel()
        {
            return Periodicite() == "annee";
        }

        /// <summary>
        /// The exercice or the accounts the report is on.
        /// </summary>
        public virtual ObjetGOO ExerciceOuComptabilite()
        {
            return null;
        }

        public virtual bool EstClotureAu_(int uneDate)
        {
            return GetValueLongFor_date_("EstCloture", uneDate) == 1;
        }

        public virtual bool EstValideAu_(int uneDate)
        {
            return GetValueLongFor_date_("EstCalcule", uneDate) == 1;
        }

        public virtual bool EstVerrouilleAu_(int uneDate)
        {
            return GetValueLongFor_date_("EstVerrouille", uneDate) == 1;
        }

        public virtual bool EstDupliqueAu_(int uneDate)
        {
            return GetValueLongFor_date_("EstDuplique", uneDate) == 1;
        }

        /// <summary>
        /// Marks the report to compute again from the date.
        /// </summary>
        public virtual void InvaliderAu_(int uneDate)
        {
            SetValueFor_withLong_type_date_noFuture_touch_("EstCalcule", 0, -30008, uneDate, true, true);
        }

        /// <summary>
        /// The currency the amounts are shown in at the date.
        /// </summary>
        public virtual string GetDeviseAu_(int uneDate)
        {
            return GetValueIdFor_date_("devise", uneDate) as string ?? Devise;
        }

        /// <summary>
        /// The currency the amounts are kept in.
        /// </summary>
        public virtual string GetDeviseStockage()
        {
            return Devise;
        }

        /// <summary>
        /// Prints the report in a PDF file; false when it cannot be.
        /// </summary>
        public override bool GeneratePdfIn_au_(CoalaFilename aFilename, int dte)
        {
            return false;
        }

        /// <summary>
        /// The address of the report in the SData service.
        /// </summary>
        public virtual string GetUriAu_(int uneDate)
        {
            return Nom;
        }
    }

    public class EtatClass : ObjetLangageGOOClass
    {
        public override object NewInstance()
        {
            return new Etat();
        }
    }
}
