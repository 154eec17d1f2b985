/*
 * Helper functions that read establishment settings: its working-day calendars and open public
 * holidays from its parameters, the value of a payroll variable for its profile, and historised
 * properties at a date. The calendar, holiday and parameter readers return null or zero when the
 * establishment or the object they need is missing. The historised readers call GetValeurAtDate on
 * the establishment, its address, one TauxAT entry or its parameters.
 */
using Valdera.Kernel.Collections;
using AlteTra.Model.Dossier;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Model.Bulletins
{
    /// <summary>
    /// Regroupement des fonctions propres à l'établissement
    /// </summary>
    internal static class FonctionsPaieEtablissement
    {
        /// <summary>
        /// Both calendars come from EtablissementParametres. A null establishment or null
        /// parameters gives a null calendar.
        /// </summary>
        internal static UbiCalendar CalendrierJoursOuvres(IEtablissement etablissement)
        {
            return etablissement?.EtablissementParametres?.CalendrierJoursOuvres;
        }

        internal static UbiCalendar CalendrierJoursOuvrables(IEtablissement etablissement)
        {
            return etablissement?.EtablissementParametres?.CalendrierJoursOuvrables;
        }

        internal static int NbJoursFeriesOuverts(IEtablissement etablissement, UbiDate dateDebut, UbiDate dateFin)
        {
            // A null establishment, a null bound or missing parameters all give 0.
            if (etablissement != null && etablissement.EtablissementParametres != null && dateDebut != null && dateFin != null)
            {
                // The UbiDate bounds are converted with ToDateTime because the parameters count
                // holidays from DateTime values.
                return etablissement.EtablissementParametres.NbJoursFeriesOuverts(dateDebut.ToDateTime(), dateFin.ToDateTime());
            }
            return 0;
        }

        internal static UbiVariant ValeurParametre(IEtablissement etablissement, UbiHashtable profilDemandeur, string aliasUnique)
        {
            if (etablissement == null || etablissement.EtablissementProfil == null)
            {
                return null;
            }

            // The variable is found in the payroll plan through the establishment's MainManager.
            // It is then valued against the establishment profile and the caller's profile table.
            // An unknown alias gives null.
            IVariable variable = etablissement.MainManager.PlanPaieManager.GetVariableByAliasUnique(aliasUnique);
            if (variable != null)
            {
                return variable.GetValeurReelle(etablissement.EtablissementProfil, profilDemandeur, false);
            }
            return null;
        }

        #region Propriétés historisées de l'établissement

        internal static object ValeurHistoriqueEtablissement(IEtablissement etablissement, string propriete, UbiDate dateFin)
        {
            // propriete names the historised property, and dateFin is the date at which its value
            // is read.
            return etablissement.GetValeurAtDate(propriete, dateFin);
        }

        internal static object ValeurHistoriqueEtablissementAdresse(IEtablissement etablissement, string propriete, UbiDate dateFin)
        {
            return etablissement.Adresse.GetValeurAtDate(propriete, dateFin);
        }

        /// <summary>
        /// Propriété du taux AT de rang indiceTaux (à partir de 0) ; null hors de la liste.
        /// </summary>
        internal static object ValeurHistoriqueEtablissementTauxAT(IEtablissement etablissement, string propriete, UbiDate dateFin, int indiceTaux)
        {
            // For example, with two rates, indices 0 and 1 are read, while 2 or -1 give null.
            if (indiceTaux < 0 || indiceTaux >= etablissement.TauxAT.Count)
            {
                return null;
            }
            return etablissement.TauxAT[indiceTaux].GetValeurAtDate(propriete, dateFin);
        }

        internal static object ValeurHistoriqueEtablissementParametres(IEtablissement etablissement, string propriete, UbiDate dateFin)
        {
            return etablissement.EtablissementParametres.GetValeurAtDate(propriete, dateFin);
        }

        #endregion
    }
}
