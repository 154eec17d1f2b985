using System;
using Valdera.Kernel.Collections;
using AlteTra.Model.Dossier;
using AlteTra.Model.Salaries;
using AlteTra.Model.InfosGlobales;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.DeclarationDADSU;

namespace AlteTra.Model.Bulletins
{
    /// <summary>
    /// Regroupement des fonctions propres au salarié
    /// </summary>
    internal static class FonctionsPaieSalarie
    {
        /// <summary>
        /// Retourne le calendrier jours ouvrés du salarié
        /// </summary>
        /// <param name="salarie"></param>
        /// <returns></returns>
        internal static UbiCalendar CalendrierJoursOuvres(ISalarie salarie)
        {
            // Stays null unless the employee, the position and its parameters are all present, so
            // callers must accept a null calendar.
            UbiCalendar calendarJoursOuvres = null;
            if (salarie != null)
            {
                ISalariePoste salariePoste = salarie.SalariePoste;
                if (salariePoste != null)
                {
                    ISalariePosteParametres salariePosteParametres = salariePoste.SalariePosteParametres;
                    if (salariePosteParametres != null)
                    {
                        calendarJoursOuvres = salariePosteParametres.CalendrierJoursOuvres;
                    }
                }
            }
            return calendarJoursOuvres;
        }

        /// <summary>
        /// Retourne le calendrier jours ouvrables du salarié
        /// </summary>
        /// <param name="salarie"></param>
        /// <returns></returns>
        internal static UbiCalendar CalendrierJoursOuvrables(ISalarie salarie)
        {
            // Same rule as the working-day calendar: any missing link in the chain gives a null
            // calendar, not an exception.
            UbiCalendar calendarJoursOuvrables = null;
            if (salarie != null)
            {
                ISalariePoste salariePoste = salarie.SalariePoste;
                if (salariePoste != null)
                {
                    ISalariePosteParametres salariePosteParametres = salariePoste.SalariePosteParametres;
                    if (salariePosteParametres != null)
                    {
                        calendarJoursOuvrables = salariePosteParametres.CalendrierJoursOuvrables;
                    }
                }
            }
            return calendarJoursOuvrables;
        }

        /// <summary>
        /// Retourne le nombre de jours fériés pour une plage de date donnée en ne tenant compte que des jours ouvrés
        /// if (NbJoursFeriesOuverts(dateDebut, dateFin) - NbJoursFeriesOuverts(dateDebut, dateDebut-1) != 0)
        /// </summary>
        /// <param name="salarie"></param>
        /// <param name="dateDebut"></param>
        /// <param name="dateFin"></param>
        /// <returns></returns>
        internal static int NbJoursFeriesOuverts(ISalarie salarie, UbiDate dateDebut, UbiDate dateFin)
        {
            // A null bound or any missing link yields 0 holidays, which callers cannot tell apart
            // from a range with no holidays.
            if (salarie != null && dateDebut != null && dateFin != null)
            {
                ISalariePoste salariePoste = salarie.SalariePoste;
                if (salariePoste != null)
                {
                    ISalariePosteParametres salariePosteParametres = salariePoste.SalariePosteParametres;
                    if (salariePosteParametres != null)
                    {
                        // The date range is passed as DateTime values; this helper does not check
                        // that the start date comes before the end date.
                        return salariePosteParametres.NbJoursFeriesOuverts(dateDebut.ToDateTime(), dateFin.ToDateTime());
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Retourne la valeur du paramètres du salarié correspondant à l'alias unique passé.
        /// </summary>
        /// <param name="salarie">Le salarié</param>
        /// <param name="profilDemandeur">Le profil demandeur</param>
        /// <param name="aliasUnique">L'alias unique</param>
        /// <returns>La valeur</returns>
        internal static UbiVariant ValeurParametre(ISalarie salarie, UbiHashtable profilDemandeur, string aliasUnique)
        {
            // The profile is read through SalariePoste twice, so all three links are tested here
            // before the cast and the lookup run.
            if (salarie != null && salarie.SalariePoste != null && salarie.SalariePoste.SalariePosteProfil != null)
            {
                // The cast assumes every ISalarie also implements IPaieTransactable; an instance
                // that does not would throw InvalidCastException here.
                IVariable variable = salarie.MainManager.PlanPaieManager.GetVariableByAliasUnique(aliasUnique);
                if (variable != null)
                {
                    // A null result means either that no variable has this alias or that the
                    // employee chain is incomplete.
                    return variable.GetValeurReelle(salarie.SalariePoste.SalariePosteProfil, profilDemandeur, false);
                }
            }
            return null;
        }

        /// <summary>
        /// Retourne le nombre cumulé de bulletins sur la période mensuelle demandée.
        /// </summary>
        /// <param name="salarie">Obligatoire. Contrat de travail de référence</param>
        /// <param name="uniquementValide">Obligatoire. Renseigné si on se limite aux bulletins valides</param>
        /// <param name="numeroMois">Obligatoire. Mois de la période demandée (de 1 à 12).</param>
        /// <param name="numeroAnnee">Obligatoire. Le numéro de l'année de la période demandée.</param>
        /// <param name="dateDebut">La date de début de chargement de la période mensuel</param>
        /// <param name="dateFin">La date de fin de chargement de la période mensuel</param>
        /// <returns>Nombre des bulletins sur la période</returns>
        internal static int NbBulletinsMensuel(ISalarie salarie, Boolean uniquementValide, int numeroMois, int numeroAnnee, UbiDate dateDebut, UbiDate dateFin)
        {
            // Only a year number of 0 lets the count run; any non-zero year returns 0, and the
            // month number is never read.
            if (salarie != null && salarie.SalariePoste != null && numeroAnnee == 0)
            {
                // The range comes only from dateDebut and dateFin, so the caller has to build the
                // monthly range itself.
                return salarie.SalariePoste.NbBulletinsPeriode(RechercheDate.PeriodeCumul, uniquementValide, dateDebut, dateFin);
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Retourne le cumul sur la période mensuelle donnée par l'utilisateur, comme suit :
        /// - sur le bulletin en cours, le cumul ne comprend aucun bulletin
        /// - sur un bulletin annexe le cumul ne comprend que les lignes antérieures
        /// - sur un bulletin courant le cumul ne comprend que les lignes antérieures
        /// - sur un bulletin définitif le cumul comprend tous les bulletins de la période
        /// Dans les cas des bulletins courant et définitif les bulletins déjà présents en base sont pris en compte.
        /// </summary>
        /// <param name="salarie">Obligatoire. SalariePoste ou ContratTravail de référence</param>
        /// <param name="code">Obligatoire. le code de la rubrique ou du compteur</param>
        /// <param name="uniquementValide">Obligatoire. Renseigné si on se limite aux bulletins valides</param>
        /// <param name="numeroMois">Obligatoire. Mois de la période demandée (de 1 à 12).</param>
        /// <param name="numeroAnnee">Obligatoire. Le numéro de l'année de la période demandée.</param>
        /// <param name="dateDebut">La date de début de chargement de la période mensuel</param>
        /// <param name="dateFin">La date de fin de chargement de la période mensuel</param>
        /// <returns>Montant du cumul de la rubrique</returns>
        internal static decimal SommeMensuelleCumul(ISalarie salarie, string code, Boolean uniquementValide, int numeroMois, int numeroAnnee, UbiDate dateDebut, UbiDate dateFin)
        {
            // As with the payslip count, only a year of 0 is served and the month is ignored; any
            // other year gives zero.
            if (salarie != null && salarie.SalariePoste != null && numeroAnnee == 0)
            {
                // The true argument is passed on every cumulative call in this class, and no
                // averaging is applied to the total.
                return salarie.SalariePoste.SommePeriodeCumul(RechercheDate.PeriodeCumul, true, code, uniquementValide, dateDebut,
                    dateFin, TypeMoyenneEnum.Aucune);
            }
            else
            {
                return decimal.Zero;
            }

        }

        /// <summary>
        /// Retourne le cumul sur la période annuelle donnée par l'utilisateur, comme suit :
        /// - sur le bulletin en cours, le cumul ne comprend aucun bulletin
        /// - sur un bulletin annexe le cumul ne comprend que les lignes antérieures
        /// - sur un bulletin courant le cumul ne comprend que les lignes antérieures
        /// - sur un bulletin définitif le cumul comprend tous les bulletins de la période
        /// Dans les cas des bulletins courant et définitif les bulletins déjà présents en base sont pris en compte.
        /// </summary>
        /// <param name="salarie">Obligatoire. SalariePoste ou ContratTravail de référence</param>
        /// <param name="code">Obligatoire. le code de la rubrique ou du compteur</param>
        /// <param name="uniquementValide">Obligatoire. Renseigné si on se limite aux bulletins valides</param>
        /// <param name="numeroAnnee">Obligatoire. Le numéro de l'année de la période demandée.</param>
        /// <param name="dateDebut">La date de début de chargement de la période mensuel</param>
        /// <param name="dateFin">La date de fin de chargement de la période mensuel</param>
        /// <param name="uniquementStocke">Vrai, si on se limite aux montants stockés</param>
        /// <returns>Montant du cumul de la rubrique</returns>
        internal static decimal SommeAnnuelleCumul(ISalarie salarie, string code, Boolean uniquementValide, int numeroAnnee, UbiDate dateDebut, UbiDate dateFin, Boolean uniquementStocke)
        {
            // A non-zero year gives zero here too; the yearly range is taken entirely from the two
            // dates.
            if (salarie != null && salarie.SalariePoste != null && numeroAnnee == 0)
            {
                // The uniquementStocke flag is passed on, so this overload can restrict the total
                // to stored amounts.
                return salarie.SalariePoste.SommePeriodeCumul(RechercheDate.PeriodeCumul, true, code, uniquementValide, dateDebut,
                    dateFin, TypeMoyenneEnum.Aucune, uniquementStocke);
            }
            return decimal.Zero;

        }

        /// <summary>
        /// Calcule la somme des cumuls de la période en prenant la rubrique en entrée ou en sortie selon le type de rubrique (utilisé dans les régles avancées)
        /// </summary>
        /// <param name="salarie">ISalarie</param>
        /// <param name="code">Code de la rubrique à calculer</param>
        /// <param name="uniquementValide"></param>
        /// <param name="dateDebut"></param>
        /// <param name="dateFin"></param>
        /// <param name="uniquementStocke"></param>
        /// <returns></returns>
        internal static decimal SommePeriodeCumul(ISalarie salarie, string code, Boolean uniquementValide, UbiDate dateDebut, UbiDate dateFin, Boolean uniquementStocke)
        {
            // Unlike the monthly and yearly forms, this one has no year check and sums over
            // whatever range it is given.
            if (salarie != null && salarie.SalariePoste != null)
            {
                return salarie.SalariePoste.SommePeriodeCumul(RechercheDate.PeriodeCumul, true, code, uniquementValide,
                    dateDebut, dateFin, TypeMoyenneEnum.Aucune, uniquementStocke);
            }
            return decimal.Zero;
        }

        /// <summary>
        /// Retourne le cumul sur la période mensuelle donnée par l'utilisateur, comme suit :
        /// - sur le bulletin en cours, le cumul ne comprend aucun bulletin
        /// - sur un bulletin annexe le cumul ne comprend que les lignes antérieures
        /// - sur un bulletin courant le cumul ne comprend que les lignes antérieures
        /// - sur un bulletin définitif le cumul comprend tous les bulletins de la période
        /// Dans les cas des bulletins courant et définitif les bulletins déjà présents en base sont pris en compte.
        /// <b>On ne prend en compte que les variables</b>
        /// </summary>
        /// <param name="salarie">Obligatoire. SalariePoste ou ContratTravail de référence</param>
        /// <param name="code">Obligatoire. le code de la rubrique ou du compteur</param>
        /// <param name="uniquementValide">Obligatoire. Renseigné si on se limite aux bulletins valides</param>
        /// <param name="numeroMois">Obligatoire. Mois de la période demandée (de 1 à 12).</param>
        /// <param name="numeroAnnee">Obligatoire. Le numéro de l'année de la période demandée.</param>
        /// <param name="dateDebut">La date de début de chargement de la période mensuel</param>
        /// <param name="dateFin">La date de fin de chargement de la période mensuel</param>
        /// <returns>Montant du cumul de la rubrique</returns>
        internal static decimal SommeMensuelleCumulVariable(ISalarie salarie, string code, Boolean uniquementValide, int numeroMois, int numeroAnnee, UbiDate dateDebut, UbiDate dateFin)
        {
            // The year gate matches SommeMensuelleCumul, but the total only counts variables.
            if (salarie != null && salarie.SalariePoste != null && numeroAnnee == 0)
            {
                return salarie.SalariePoste.SommePeriodeCumulVariable(RechercheDate.PeriodeCumul, code, uniquementValide, dateDebut,
                    dateFin, TypeMoyenneEnum.Aucune);
            }
            else
            {
                return decimal.Zero;
            }
        }

        /// <summary>
        /// Retourne le cumul sur la période annuelle donnée par l'utilisateur, comme suit :
        /// - sur le bulletin en cours, le cumul ne comprend aucun bulletin
        /// - sur un bulletin annexe le cumul ne comprend que les lignes antérieures
        /// - sur un bulletin courant le cumul ne comprend que les lignes antérieures
        /// - sur un bulletin définitif le cumul comprend tous les bulletins de la période
        /// Dans les cas des bulletins courant et définitif les bulletins déjà présents en base sont pris en compte.
        /// <b>On ne prend en compte que les variables</b>
        /// </summary>
        /// <param name="salarie">Obligatoire. SalariePoste ou ContratTravail de référence</param>
        /// <param name="code">Obligatoire. le code de la rubrique ou du compteur</param>
        /// <param name="uniquementValide">Obligatoire. Renseigné si on se limite aux bulletins valides</param>
        /// <param name="numeroAnnee">Obligatoire. Le numéro de l'année de la période demandée.</param>
        /// <param name="dateDebut">La date de début de chargement de la période mensuel</param>
        /// <param name="dateFin">La date de fin de chargement de la période mensuel</param>
        /// <param name="uniquementStocke">Vrai, si on se limite aux montants stockés</param>
        /// <returns>Montant du cumul de la rubrique</returns>
        internal static decimal SommeAnnuelleCumulVariable(ISalarie salarie, string code, Boolean uniquementValide, int numeroAnnee, UbiDate dateDebut, UbiDate dateFin, Boolean uniquementStocke)
        {
            // Same year-0 gate and stored-only flag as SommeAnnuelleCumul, limited to variables.
            if (salarie != null && salarie.SalariePoste != null && numeroAnnee == 0)
            {
                return salarie.SalariePoste.SommePeriodeCumulVariable(RechercheDate.PeriodeCumul, code, uniquementValide, dateDebut,
                    dateFin, TypeMoyenneEnum.Aucune, uniquementStocke);
            }
            return decimal.Zero;
        }

        /// <summary>
        /// Calcule la somme des cumuls de la période en prenant la rubrique en entrée ou en sortie selon le type de rubrique (utilisé dans les régles avancées)<br />
        /// <b>On ne prend en compte que les variables</b>
        /// </summary>
        /// <param name="salarie">ISalarie</param>
        /// <param name="code">Code de la rubrique à calculer</param>
        /// <param name="uniquementValide"></param>
        /// <param name="dateDebut"></param>
        /// <param name="dateFin"></param>
        /// <param name="uniquementStocke"></param>
        /// <returns></returns>
        internal static decimal SommePeriodeCumulVariable(ISalarie salarie,
                                                    string code,
                                                    Boolean uniquementValide,
                                                    UbiDate dateDebut,
                                                    UbiDate dateFin,
                                                    Boolean uniquementStocke)
        {
            // No year check here; this is the variable-only counterpart of SommePeriodeCumul.
            if (salarie != null && salarie.SalariePoste != null)
            {
                return salarie.SalariePoste.SommePeriodeCumulVariable(RechercheDate.PeriodeCumul, code, uniquementValide,
                    dateDebut, dateFin, TypeMoyenneEnum.Aucune, uniquementStocke);
            }
            return decimal.Zero;
        }

        /// <summary>
        /// Retourne l'évènement demandé. Le montant peut être calculé à partir de son code en entré ou de son code en sortie ce qui nécessite une lecture en base car il faut connaitre le code en entrée qui correspond au code en sortie demandé. 
        /// </summary>
        /// <param name="salarie">Salarié sur lequel on demande le calcul de l'évènement</param>
        /// <param name="valeur">Si on veut le montant en entrée ou en sortie.</param>
        /// <param name="code">Code de la l'évènement dont on veut le montant.</param>
        /// <param name="dateDebut">Composant de la clé.</param>
        /// <param name="dateFin">Composant de la clé.</param>
        /// <returns>Le montant de l'évènement demandé ou Zero si l'évènement est introuvable.</returns>
        internal static decimal SommePeriodeEvenement(ISalarie salarie, TypeValeurEvenementEnum valeur, string code, UbiDate dateDebut, UbiDate dateFin)
        {
            // Returns zero when there is no position, the same value the summary gives for an
            // event that is not found.
            if (salarie != null && salarie.SalariePoste != null)
            {
                return salarie.SalariePoste.SommePeriodeEvenement(valeur, code, dateDebut, dateFin, TypeMoyenneEnum.Aucune);
            }
            return decimal.Zero;
        }

        /// <summary>
        /// Class spécifique aux paramètres généraux du contrat de travail pour le calcul de la valeur historisé d'une propriété d'un instance à une date donnée
        /// à noter que si la valeur est null alors on renvoi la valeur actuelle de la propriété cherchée
        /// </summary>
        /// <param name="paieTransactable">Un objet dérivé de IPaieTransactable</param>
        /// <param name="nomPropriete">Le nom de la propriété dont on doit récupérer la valeur historisée</param>
        /// <param name="dateDemandee">La date de dernière modif pour récupérer la valeur historisée</param>
        /// <param name="valeurActuelle">Valeur actuelle de la propriété de l'instance paieTransactable</param>
        /// <returns>La valeur de la propriété à une date donnée</returns>
        private static object GetFromPaieAtDate(IPaieTransactable paieTransactable, String nomPropriete, UbiDate dateDemandee, object valeurActuelle)
        {
            // A null historised value, whether no history exists or the stored value was null,
            // falls back to valeurActuelle.
            object value = paieTransactable.GetValeurAtDate(nomPropriete, dateDemandee);
            // Callers that pass null as the current value get null back when no history is found.
            return value ?? valeurActuelle;
        }

        #region // Liste regroupement des propriétés historisées du salarié -------------

        /// <summary>
        /// Retourne la valeur historisée à une date d'une propriété du salarié
        /// </summary>
        /// <param name="salarie">Le salarié</param>
        /// <param name="propriete">Le nom de la propriété</param>
        /// <param name="dateFin">La date demandée</param>
        /// <returns>La valeur historisée, ou null</returns>
        internal static object ValeurHistoriqueSalarie(ISalarie salarie, string propriete, UbiDate dateFin)
        {
            // With a null fallback, a missing history returns null rather than the current value
            // of the property.
            return GetFromPaieAtDate(salarie, propriete, dateFin, null);
        }

        /// <summary>
        /// Retourne la valeur historisée à une date d'une propriété du poste du salarié
        /// </summary>
        /// <param name="salarie">Le salarié</param>
        /// <param name="propriete">Le nom de la propriété</param>
        /// <param name="dateFin">La date demandée</param>
        /// <returns>La valeur historisée, ou null</returns>
        internal static object ValeurHistoriqueSalariePoste(ISalarie salarie, string propriete, UbiDate dateFin)
        {
            // Unlike the salarie-level helpers, this one does not check SalariePoste for null, so
            // a missing position throws.
            return GetFromPaieAtDate(salarie.SalariePoste, propriete, dateFin, null);
        }

        /// <summary>
        /// Retourne la valeur historisée à une date d'une propriété des paramètres du poste du salarié
        /// </summary>
        /// <param name="salarie">Le salarié</param>
        /// <param name="propriete">Le nom de la propriété</param>
        /// <param name="dateFin">La date demandée</param>
        /// <returns>La valeur historisée, ou null</returns>
        internal static object ValeurHistoriqueSalariePosteParametres(ISalarie salarie, string propriete, UbiDate dateFin)
        {
            // Both SalariePoste and its parameters must be non-null, because neither is checked
            // before use.
            return GetFromPaieAtDate(salarie.SalariePoste.SalariePosteParametres, propriete, dateFin, null);
        }

        /// <summary>
        /// Retourne la valeur historisée à une date d'une propriété de l'adresse du salarié
        /// </summary>
        /// <param name="salarie">Le salarié</param>
        /// <param name="propriete">Le nom de la propriété</param>
        /// <param name="dateFin">La date demandée</param>
        /// <returns>La valeur historisée, ou null</returns>
        internal static object ValeurHistoriqueSalarieAdresse(ISalarie salarie, string propriete, UbiDate dateFin)
        {
            // The address must be non-null; there is no guard before the lookup.
            return GetFromPaieAtDate(salarie.Adresse, propriete, dateFin, null);
        }

        /// <summary>
        /// Retourne un établissement à partir d'un id récupéré historisé à une date
        /// </summary>
        /// <param name="salarie"></param>
        /// <param name="dateFin"></param>
        /// <returns></returns>
        internal static IEtablissement ValeurHistoriqueSalarieEtablissement(ISalarie salarie, UbiDate dateFin)
        {
            // The current id is used as the fallback, so with no history at the date the current
            // establishment is returned.
            Guid? result = (Guid?)GetFromPaieAtDate(salarie.SalariePoste, CstSalariePoste.IdEtablissement, dateFin, salarie.SalariePoste.IdEtablissement);
            // A null id, historised or current, gives null instead of a lookup by an empty key.
            if (result.HasValue)
            {
                return salarie.MainManager.DossierManager.GetEtablissementByPK(result.Value);
            }

            return null;
        }

        /// <summary>
        /// Retourne un Statut à partir d'un id récupéré historisé à une date
        /// </summary>
        /// <param name="salarie"></param>
        /// <param name="dateFin"></param>
        /// <returns></returns>
        internal static IStatutConventionnel ValeurHistoriqueSalarieStatutConventionnel(ISalarie salarie, UbiDate dateFin)
        {
            // Spec non modifiée par rapport à la valeur actuelle du salarié poste donc on n'a pas besoin de vérifier 
            // si l'objet metier renvoyé est différent de l'actuel
            Guid? result = (Guid?)GetFromPaieAtDate(salarie.SalariePoste, CstSalariePoste.IdStatutConventionnel, dateFin, salarie.SalariePoste.IdStatutConventionnel);
            // The current statut id is the fallback; a null id returns no status.
            if (result.HasValue)
            {
                return salarie.MainManager.InfosGlobalesManager.GetStatutConventionnelByPK(result.Value);
            }

            return null;
        }

        /// <summary>
        /// Retourne un Contrat à partir d'un id récupéré historisé à une date
        /// </summary>
        /// <param name="salarie"></param>
        /// <param name="dateFin"></param>
        /// <returns></returns>
        internal static IContrat ValeurHistoriqueSalarieContrat(ISalarie salarie, UbiDate dateFin)
        {
            // Falls back to the current contract id; a null id returns null.
            Guid? result = (Guid?)GetFromPaieAtDate(salarie.SalariePoste, CstSalariePoste.IdContrat, dateFin, salarie.SalariePoste.IdContrat);
            if (result.HasValue)
            {
                return salarie.MainManager.InfosGlobalesManager.GetContratByPK(result.Value);
            }

            return null;
        }

        /// <summary>
        /// Retourne un ContratParticulier à partir d'un id récupéré historisé à une date
        /// </summary>
        /// <param name="salarie"></param>
        /// <param name="dateFin"></param>
        /// <returns></returns>
        internal static IContratParticulier ValeurHistoriqueSalarieContratParticulier(ISalarie salarie, UbiDate dateFin)
        {
            // Falls back to the current special-contract id; a null id returns null.
            Guid? result = (Guid?)GetFromPaieAtDate(salarie.SalariePoste, CstSalariePoste.IdContratParticulier, dateFin, salarie.SalariePoste.IdContratParticulier);
            if (result.HasValue)
            {
                return salarie.MainManager.InfosGlobalesManager.GetContratParticulierByPK(result.Value);
            }

            return null;
        }

        /// <summary>
        /// Retourne une SituationFamiliale à partir d'un id récupéré historisé à une date
        /// </summary>
        /// <param name="salarie"></param>
        /// <param name="dateFin"></param>
        /// <returns></returns>
        internal static ISituationFamiliale ValeurHistoriqueSalarieSituationFamiliale(ISalarie salarie, UbiDate dateFin)
        {
            // The history is read on the employee, not the position, because this id belongs to
            // ISalarie.
            Guid? result = (Guid?)GetFromPaieAtDate(salarie, CstSalarie.IdSituationFamiliale, dateFin, salarie.IdSituationFamiliale);
            if (result.HasValue)
            {
                return salarie.MainManager.InfosGlobalesManager.GetSituationFamilialeByPK(result.Value);
            }

            return null;
        }



        #endregion

        /// <summary>
        /// Retourne le compteur d'acquis total
        /// </summary>
        /// <param name="salarie">Le salarié</param>
        /// <param name="code">Le code du compteur</param>
        /// <param name="uniquementValide">Si on ne renvoi que les bulletins valides</param>
        /// <param name="periode">La période</param>
        /// <returns>La valeur</returns>
        internal static decimal CompteurAcquisTotal(ISalarie salarie, string code, Boolean uniquementValide, Int32 periode)
        {
            // Counters are always read against the payslip in progress on the position.
            if (salarie == null || salarie.SalariePoste == null)
            {
                return decimal.Zero;
            }

            return salarie.SalariePoste.CompteurAcquisTotal(salarie.SalariePoste.BulletinEnCours, code, uniquementValide, periode);
        }

        /// <summary>
        /// Retourne le compteur de pris total
        /// </summary>
        /// <param name="salarie">Le salarié</param>
        /// <param name="code">Le code du compteur</param>
        /// <param name="uniquementValide">Si on ne renvoi que les bulletins valides</param>
        /// <param name="periode">La période</param>
        /// <returns>La valeur</returns>
        internal static decimal CompteurPrisTotal(ISalarie salarie, string code, Boolean uniquementValide, Int32 periode)
        {
            // Same guard and payslip in progress as the acquired total.
            if (salarie == null || salarie.SalariePoste == null)
            {
                return decimal.Zero;
            }

            return salarie.SalariePoste.CompteurPrisTotal(salarie.SalariePoste.BulletinEnCours, code, uniquementValide, periode);
        }

        /// <summary>
        /// Retourne le compteur de reste à prendre
        /// </summary>
        /// <param name="salarie">Le salarié</param>
        /// <param name="code">Le code du compteur</param>
        /// <param name="uniquementValide">Si on ne renvoi que les bulletins valides</param>
        /// <param name="periode">La période</param>
        /// <returns>La valeur</returns>
        internal static decimal CompteurResteAPrendre(ISalarie salarie, string code, Boolean uniquementValide, Int32 periode)
        {
            // Returns zero when the position is missing, which reads the same as an empty balance.
            if (salarie == null || salarie.SalariePoste == null)
            {
                return decimal.Zero;
            }

            return salarie.SalariePoste.CompteurResteAPrendre(salarie.SalariePoste.BulletinEnCours, code, uniquementValide, periode);
        }

        /// <summary>
        /// Retourne le compteur de reste à prendre disponible
        /// </summary>
        /// <param name="salarie">Le salarié</param>
        /// <param name="code">Le code du compteur</param>
        /// <param name="uniquementValide">Si on ne renvoi que les bulletins valides</param>
        /// <param name="periode">La période</param>
        /// <returns>La valeur</returns>
        internal static decimal CompteurResteAPrendreDisponible(ISalarie salarie, string code, Boolean uniquementValide, Int32 periode)
        {
            // Read against the payslip in progress, like the other counter helpers.
            if (salarie == null || salarie.SalariePoste == null)
            {
                return decimal.Zero;
            }

            return salarie.SalariePoste.CompteurResteAPrendreDisponible(salarie.SalariePoste.BulletinEnCours, code, uniquementValide, periode);
        }

        /// <summary>
        /// Retourne la valeur de la rubrique ou du compteur
        /// </summary>
        /// <param name="salarie">Le salarie</param>
        /// <param name="element">Le type de l'élément</param>
        /// <param name="code">Le code de la rubrique où du compteur</param>
        /// <returns>La valeur</returns>
        internal static decimal ValeurRubrique(ISalarie salarie, ElementEnum element, string code)
        {
            // Zero is returned with no position; otherwise the lookup is done on the payslip in
            // progress.
            if (salarie == null || salarie.SalariePoste == null)
            {
                return decimal.Zero;
            }

            return FonctionsPaieBulletin.ValeurRubrique(salarie.SalariePoste.BulletinEnCours, element, code);
        }

        /// <summary>
        /// Retourne la valeur d'une variable DADSU Salarie.
        /// </summary>
        /// <param name="salarie">Le salarie</param>
        /// <param name="code">Le code de la variable</param>
        /// <returns>La valeur</returns>
        internal static string ValeurVariableDADSU(ISalarie salarie, string code)
        {
            // Returns null, not an empty string, when there is no DADSU record or no rubric with
            // this code.
            if (salarie == null || salarie.SalarieDADSU == null)
                return null;

            // Looked up by secondary key on the employee's DADSU instance and the code, with null
            // as the third key part.
            ISalarieDADSURubrique salarieDadsuRubrique = salarie.MainManager.DeclarationDADSUManager.GetSalarieDADSURubriqueBySK(salarie.SalarieDADSU.InstanceId, code, null);
            if (salarieDadsuRubrique != null)
            {
                return salarieDadsuRubrique.Valeur;
            }
            return null;
        }

        /// <summary>
        /// Somme de l'événement entre deux dates.
        /// </summary>
        /// <param name="salarie">Salarié sur lequel on demande le calcul de l'évènement</param>
        /// <param name="code">Code de la l'évènement dont on veut le montant.</param>
        /// <param name="dateDebut">Composant de la clé.</param>
        /// <param name="dateFin">Composant de la clé.</param>
        /// <returns>Le montant de l'évènement demandé ou Zero si l'évènement est introuvable.</returns>
        internal static decimal SommePeriodeEvenementJourOuvres(ISalarie salarie, string code, UbiDate dateDebut, UbiDate dateFin)
        {
            // The null-conditional check covers both a null employee and a missing position.
            if (salarie?.SalariePoste == null)
            {
                return decimal.Zero;
            }

            // true selects working-day counting; the calendar-day version passes false to the same
            // method.
            return salarie.SalariePoste.SommePeriodeEvenementJourOuvresOuCalendaires(code, dateDebut, dateFin, true);
        }

        /// <summary>
        /// Somme des évenements calendaires entre deux dates
        /// </summary>
        /// <param name="salarie">Salarie</param>
        /// <param name="code">Code</param>
        /// <param name="dateDebut">Date de début</param>
        /// <param name="dateFin">Date de fin</param>
        /// <returns></returns>
        internal static decimal SommePeriodeEvenementJourCalendaires(ISalarie salarie, string code, UbiDate dateDebut, UbiDate dateFin)
        {
            if (salarie?.SalariePoste == null)
            {
                return decimal.Zero;
            }

            // false selects calendar days in the shared method.
            return salarie.SalariePoste.SommePeriodeEvenementJourOuvresOuCalendaires(code, dateDebut, dateFin, false);
        }

        /// <summary>
        /// Retourne le nombre de demi-journée du matin entre deux dates pour le code rentré
        /// </summary>
        /// <param name="salarie">Salarie</param>
        /// <param name="code">Code</param>
        /// <param name="dateDebut">Date de début</param>
        /// <param name="dateFin">Date de fin</param>
        /// <returns></returns>
        internal static int NombreDemiJourneesMatin(ISalarie salarie, string code, UbiDate dateDebut, UbiDate dateFin)
        {
            if (salarie?.SalariePoste == null)
            {
                return 0;
            }

            // true selects morning half-days; the afternoon version passes false.
            return salarie.SalariePoste.NombreDemiJourneesMatinOuApresMidi(code, dateDebut, dateFin, true);
        }

        /// <summary>
        /// Retourne le nombre de demi-journée de l'après-midi entre deux dates pour le code rentré
        /// </summary>
        /// <param name="salarie">Salarie</param>
        /// <param name="code">Code</param>
        /// <param name="dateDebut">Date de début</param>
        /// <param name="dateFin">Date de fin</param>
        /// <returns></returns>
        internal static int NombreDemiJourneesApresMidi(ISalarie salarie, string code, UbiDate dateDebut, UbiDate dateFin)
        {
            if (salarie?.SalariePoste == null)
            {
                return 0;
            }

            // false selects afternoon half-days.
            return salarie.SalariePoste.NombreDemiJourneesMatinOuApresMidi(code, dateDebut, dateFin, false);
        }
    }
}
