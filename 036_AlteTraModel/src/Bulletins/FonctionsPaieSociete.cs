using Valdera.Kernel.Collections;
using AlteTra.Model.Dossier;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Model.Bulletins
{
    /// <summary>
    /// Regroupement des fonctions propres à la société
    /// </summary>
    internal static class FonctionsPaieSociete
    {
        /// <summary>
        /// Retourne le calendrier jours ouvrés d'une société.
        /// </summary>
        /// <param name="societe">Societe</param>
        /// <returns></returns>
        internal static UbiCalendar CalendrierJoursOuvres(ISociete societe)
        {
            if (societe != null)
            {
                ISocieteParametres societeParametres = societe.SocieteParametres;
                if (societeParametres != null)
                {
                    return societeParametres.CalendrierJoursOuvres;
                }
            }
            return null;
        }

        /// <summary>
        /// Retourne le calendrier jours ouvrables d'une société.
        /// </summary>
        /// <param name="societe">Societe</param>
        /// <returns></returns>
        internal static UbiCalendar CalendrierJoursOuvrables(ISociete societe)
        {
            if (societe != null)
            {
                ISocieteParametres societeParametres = societe.SocieteParametres;
                if (societeParametres != null)
                {
                    return societeParametres.CalendrierJoursOuvrables;
                }
            }
            return null;
        }

        /// <summary>
        /// Retourne le nombre de jours fériés pour une plage de date donnée en ne tenant compte que des jours ouvrés
        /// if (NbJoursFeriesOuverts(dateDebut, dateFin) - NbJoursFeriesOuverts(dateDebut, dateDebut-1) != 0)
        /// </summary>
        /// <param name="societe">Societe</param>
        /// <param name="dateDebut"></param>
        /// <param name="dateFin"></param>
        /// <returns></returns>
        internal static int NbJoursFeriesOuverts(ISociete societe, UbiDate dateDebut, UbiDate dateFin)
        {
            // A null society, a null bound or missing parameters all give 0.
            if (societe != null && dateDebut != null && dateFin != null)
            {
                ISocieteParametres societeParametres = societe.SocieteParametres;
                if (societeParametres != null)
                {
                    return societeParametres.NbJoursFeriesOuverts(dateDebut.ToDateTime(), dateFin.ToDateTime());
                }
            }
            return 0;
        }


        /// <summary>
        /// Retourne la valeur du paramètre de la société correspondant à l'alias unique passé.
        /// </summary>
        /// <param name="societe">La société</param>
        /// <param name="profilDemandeur">Le profil demandeur</param>
        /// <param name="aliasUnique">L'alias unique</param>
        /// <returns>La valeur</returns>
        internal static UbiVariant ValeurParametre(ISociete societe, UbiHashtable profilDemandeur, string aliasUnique)
        {
            // A null society or profile gives null, before the cast to IPaieTransactable is tried.
            if (societe == null || societe.SocieteProfil == null)
            {
                return null;
            }

            // The cast assumes every ISociete implements IPaieTransactable.
            IVariable variable = societe.MainManager.PlanPaieManager.GetVariableByAliasUnique(aliasUnique);
            if (variable != null)
            {
                return variable.GetValeurReelle(societe.SocieteProfil, profilDemandeur, false);
            }

            return null;
        }
    }
}
