/*
 * Accumulates the amounts of payments that share a contribution code, attachment period and
 * reference. An instance starts at zero whichever constructor builds it. Update adds one payment's
 * amount, so the payment used to build it counts only once it is also passed to Update.
 * EstMemeCotisation compares code, dates and reference, but not the establishment ids or the group
 * key.
 */
using System;
using AlteTra.Model.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
    public class DSNCotisationEtablissementCached
    {
        public decimal Valeur { get; private set; }

        public string CodeCotisation { get; }

        public UbiDate DebutPeriodeRattachement { get; }

        public UbiDate FinPeriodeRattachement { get; }

        public string Reference { get; }

        public Guid? IdEtablissementDeclarant { get; private set; }

        public Guid? IdEtablissementOrigine { get; private set; }

        public string ClePourGroupe { get; private set; }

        public DSNCotisationEtablissementCached(IVersementOpsDSN versement, string reference, string clePourGroupe)
        {
            Valeur = 0m;
            CodeCotisation = versement.CodeCotisation;
            DebutPeriodeRattachement = versement.DebutPeriodeRattachement;
            FinPeriodeRattachement = versement.FinPeriodeRattachement;
            IdEtablissementOrigine = versement.IdEtablissementOrigine;
            IdEtablissementDeclarant = versement.IdEtablissementDeclarant;
            Reference = reference;
            ClePourGroupe = clePourGroupe;
        }

        /// <summary>
        /// This constructor leaves both establishment ids null.
        /// </summary>
        public DSNCotisationEtablissementCached(string codeCotisation, UbiDate dateDebut, UbiDate dateFin, string reference, string clePourGroupe)
        {
            Valeur = 0m;
            CodeCotisation = codeCotisation;
            DebutPeriodeRattachement = dateDebut;
            FinPeriodeRattachement = dateFin;
            Reference = reference;
            ClePourGroupe = clePourGroupe;
        }

        public bool EstMemeCotisation(DSNCotisationEtablissementCached cotisation)
        {
            // Strings count as equal when CompareNullableProperty returns 0, and dates are
            // compared with ==.
            return PaieOutils.CompareNullableProperty(CodeCotisation, cotisation.CodeCotisation) == 0
                   && DebutPeriodeRattachement == cotisation.DebutPeriodeRattachement
                   && FinPeriodeRattachement == cotisation.FinPeriodeRattachement
                   && PaieOutils.CompareNullableProperty(Reference, cotisation.Reference) == 0;
        }

        public void Update(IVersementOpsDSN versement)
        {
            // No check that the payment matches this cotisation, so callers must test
            // EstMemeCotisation first.
            Valeur += versement.Montant;
        }
    }
}
