/*
 * Produces a DSN declaration from payroll data and stores it. Regenerer purges the stored groups,
 * then builds everything fresh in generation mode. Actualiser and RecalculMontants rebuild in
 * update mode against the groups loaded from storage, and Supprimer only purges. _genereDSN builds
 * the tree top-down and saves it once at the end: envoi, declaration, declaration-level blocks,
 * company, establishment, one group per employee, establishment sub-blocks, then the envoi total.
 * Per-employee work shares instance state (current stored group, employee, post, histories,
 * contract periods). That state is set at the top of each loop pass and cleared after it, so those
 * helpers only work inside that pass and in that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
    /// <summary>
    /// Traitements de la déclaration : génération complète, actualisation, recalcul des montants,
    /// suppression.
    /// </summary>
    public partial class DSNPaie : DSNBase
    {
        #region Traitements

        /// <summary>
        /// Régénère toute la déclaration depuis la paie : les groupes stockés sont purgés, puis
        /// l'envoi, la déclaration, l'entreprise, l'établissement et ses salariés sont produits et
        /// sauvés.
        /// </summary>
        /// <param name="reports">Rubriques reprises de la déclaration de référence</param>
        public void Regenerer(string marque, List<string> reports, ref UbiErrorContainer errorContainer, byte asyncProgress)
        {
            // When saving is refused, the method returns before progress is set, so nothing is
            // purged or generated and the reason is left in errorContainer.
            if (!EnregistrerAutorise(ref errorContainer))
                return;
            // Progress is set outside the try, so the finally below always pairs one reset with
            // this set, even if generation throws.
            SetProgression(asyncProgress);
            try
            {
                // Runs before the purge and generation. It pairs with ControleRegenererVersement
                // after them, so both calls must stay on either side of the rebuild.
                InitialiseControleChangementVersement();
                // After the purge, generation mode starts _genereDSN with empty caches, so no
                // stored group or entry survives a regeneration.
                DSNRubriquesCachedManager.PurgeDSN(DSNStockee, ref errorContainer, MainManager);
                // Mode must be set before _genereDSN, which branches on it for the declaration
                // blocks, the total and every employee group.
                Mode = DADSUMode.Generation;
                // Regeneration always covers every employee: the id filter is null and the action
                // is Totale.
                _genereDSN(marque, reports, null, ActionActualisationEnum.Totale, errorContainer);
                ControleRegenererVersement(errorContainer);
            }
            finally
            {
                ResetProgression();
            }
        }

        /// <summary>
        /// Actualise la déclaration stockée depuis la paie, pour les salariés donnés ou pour tous
        /// (idSalaries null) ; les saisies sont conservées.
        /// </summary>
        public void Actualiser(Guid[] idSalaries, List<string> reports, string marque, ref UbiErrorContainer errorContainer, byte asyncProgress)
        {
            if (!EnregistrerAutorise(ref errorContainer))
                return;
            SetProgression(asyncProgress);
            try
            {
                InitialiseControleChangementVersement();
                Mode = DADSUMode.Actualisation;
                // A null id array means every employee with the Totale action. A non-null array
                // means only those employees with the Salaries action. For example, passing {A}
                // refreshes only A's group, because _getSalariesADeclarer drops everyone else.
                _genereDSN(marque, reports, idSalaries, idSalaries == null ? ActionActualisationEnum.Totale : ActionActualisationEnum.Salaries, errorContainer);
                // Update mode ends with ControleChangementVersement, whereas Regenerer uses
                // ControleRegenererVersement.
                ControleChangementVersement(errorContainer);
            }
            finally
            {
                ResetProgression();
            }
        }

        /// <summary>
        /// Recalcule les montants de la déclaration stockée (actualisation de tous les salariés).
        /// </summary>
        public void RecalculMontants(string marque, ref UbiErrorContainer errorContainer, byte asyncProgress)
        {
            // Null ids give a total update. The reports list is null, and _genereDSN stores it as
            // is.
            Actualiser(null, null, marque, ref errorContainer, asyncProgress);
        }

        /// <summary>
        /// Supprime les groupes et versements de la déclaration ; les établissements payeurs
        /// touchés sont ajoutés à la liste, et un avertissement est donné quand il y en a.
        /// </summary>
        public void Supprimer(ref UbiErrorContainer errorContainer, List<Guid> etablissementsVersementId)
        {
            List<Guid> etablissementsPayeurs = new List<Guid>();
            // The control runs ahead of the purge and fills etablissementsPayeurs, which drives
            // both the merge and the warning below.
            ControleSuppressionVersement(errorContainer, etablissementsPayeurs);
            DSNRubriquesCachedManager.PurgeDSN(DSNStockee, ref errorContainer, MainManager);
            // Merges into the caller's list without duplicates, so calling this repeatedly with
            // the same list never adds an establishment twice.
            foreach (Guid idEtablissement in etablissementsPayeurs)
            {
                if (!etablissementsVersementId.Contains(idEtablissement))
                    etablissementsVersementId.Add(idEtablissement);
            }
            // The warning is built only when at least one payer establishment was found, and it is
            // added only when the built message is not empty.
            string message = etablissementsPayeurs.Count > 0 ? ConstruitMessageDeclarationSupprimee() : null;
            if (!string.IsNullOrEmpty(message))
                errorContainer.AddWarning(message);
        }

        /// <summary>
        /// Un salarié de la DSN mensuelle lue relève de la caisse des congés spectacles (code
        /// caisse de congés payés 01 sur un contrat).
        /// </summary>
        public bool IsAudiensMonthlyDsnStatement()
        {
            // Only the monthly nature can match; every other nature returns false without
            // scanning.
            if (DSNNature != NatureDSN.DSNMensuelle)
                return false;
            // Scans the generated tree held in ListeRubriquesGenerees_Arbre and stops at the first
            // root whose subtree holds the code. An empty tree, or roots that are not groups, give
            // false.
            foreach (RubriqueBase racine in ListeRubriquesGenerees_Arbre)
            {
                if (_contientValeur(racine as RubriqueGroupe, NumeroCodeCaisseCongesPayes, CodeCaisseCongesSpectacles))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Depth-first search for a data rubric whose Numero and Valeur both equal the given
        /// strings. A null group, including a child that is neither a data rubric nor a group,
        /// yields false.
        /// </summary>
        private static bool _contientValeur(RubriqueGroupe groupe, string numero, string valeur)
        {
            if (groupe == null)
                return false;
            foreach (RubriqueBase enfant in groupe.EnfantsDuplicationOuSauvegarde)
            {
                RubriqueDonnee donnee = enfant as RubriqueDonnee;
                // Data children are compared directly, and group children are searched
                // recursively. The comparison is exact string equality, so a value of "01" matches
                // while "1" does not.
                if (donnee != null ? donnee.Numero == numero && donnee.Valeur == valeur : _contientValeur(enfant as RubriqueGroupe, numero, valeur))
                    return true;
            }
            return false;
        }

        private const string NumeroCodeCaisseCongesPayes = "S21.G00.40.022";
        private const string CodeCaisseCongesSpectacles = "01";

        #endregion

        #region Génération

        /// <summary>
        /// Production de la déclaration dans le mode en cours (génération ou actualisation).
        /// </summary>
        private void _genereDSN(string marque, List<string> reports, Guid[] idSalaries, ActionActualisationEnum action, UbiErrorContainer errorContainer)
        {
            // Stored for use by later generation steps; it is replaced on every call.
            _listeRubriquesReport = reports;
            // The cast assumes NatureDSN and NatureDSN_Cahier share numeric values.
            LectureXMLs(marque, (NatureDSN_Cahier)DSNNature);
            // Clears the previous tree and declaration state, so repeated runs on the same
            // instance do not accumulate rubrics.
            RubriqueBase.ClearListeRubriques(ListeRubriquesGenerees_Arbre);
            ResetDeclaration();

            ListDSNGroupesCached groupesCached;
            ListDSNRubriquesCached rubriquesCached;
            // Update mode works against the full stored DSN. Generation mode starts from empty
            // lists, so every group is created anew.
            if (Mode == DADSUMode.Actualisation)
            {
                DSNRubriquesCachedManager.LoadDSNComplete(DSNStockee, MainManager, out groupesCached, out rubriquesCached, false, false);
            }
            else
            {
                groupesCached = new ListDSNGroupesCached();
                rubriquesCached = new ListDSNRubriquesCached();
            }

            int pourcentage = 0;
            InitEtablissement(errorContainer);
            // Errors from establishment setup stop generation before anything is built or saved,
            // because SaveDSN at the end is never reached.
            if (errorContainer.GetErrorCount(UbiError.SeverityEnum.Error) > 0)
                return;
            DerniereDSNAnnuelle = EvalueDerniereDSNAnnuelle();

            DSNRubriqueGroupePaie groupeEnvoi = _generationEnvoi(groupesCached, rubriquesCached, errorContainer);
            DSNRubriqueGroupePaie groupeDeclaration = GenerationDeclaration(groupeEnvoi, groupesCached, rubriquesCached, errorContainer);
            DSNPaieParametresGenerationActualisation parametres = new DSNPaieParametresGenerationActualisation(DSNStockee.TypeDeclaration, DSNNature, groupeDeclaration,
                groupesCached, rubriquesCached, action, errorContainer);
            // The declaration-level blocks are generated or refreshed according to Mode. A false
            // result ends the run without building the company or saving.
            bool blocsDeclaration = Mode == DADSUMode.Generation
                ? GenereBlocsNiveauDeclarationEnvoi(parametres, ref pourcentage)
                : ActualiseBlocsNiveauDeclarationEnvoi(parametres, ref pourcentage);
            if (!blocsDeclaration)
                return;

            DSNRubriqueGroupePaie groupeEntreprise = GenerationEntreprise(groupeDeclaration, groupesCached, rubriquesCached, errorContainer, ref pourcentage);
            DSNRubriqueGroupePaie groupeEtablissement = GenerationEtablissement(groupeEntreprise, groupesCached, rubriquesCached, errorContainer, ref pourcentage);
            // Without an establishment group, employees and sub-blocks are skipped, but the total
            // and the save still run.
            if (groupeEtablissement != null)
            {
                _generationSalaries(groupeEtablissement, groupesCached, idSalaries, errorContainer);
                // Refreshed only after every employee group exists. The effective-count update
                // next relies on the codes that the loop added through
                // AddSalariePourCalculEffectifFinPeriode.
                ListeSalariesDSN = GetAllSalaries();
                _majRubriqueEffectifFinPeriode(groupeEtablissement);
                GenerationSousBlocsEtablissementCotisations(groupeEtablissement, groupesCached, rubriquesCached, errorContainer);
                GenerationSousBlocsEtablissementAdhesionPrevoyance(groupeEtablissement, groupesCached, rubriquesCached);
                GenerationSousBlocsEtablissementDonneesFiscales(groupeEtablissement, groupesCached, rubriquesCached, errorContainer);
                _sauveRubriqueGroupeRacineEtablissement(groupeEtablissement, groupesCached, rubriquesCached, errorContainer);
            }
            // The total is built last, after every other group.
            _generationTotalEnvoi(groupeEnvoi, groupesCached, rubriquesCached, errorContainer);
            // The single save for the whole tree; every earlier step only builds it or commits
            // groups in its own scope.
            DSNRubriquesCachedManager.SaveDSN(DSNStockee, MainManager, RubriquesSupprimees, true, EstDSNAnnuleRemplaceAForcerSurAnnuleRemplaceNeant, errorContainer);
        }

        /// <summary>
        /// Total de l'envoi (S90.G00.90), dernier groupe de l'envoi : ses valeurs sont données à
        /// l'écriture du flux (nombre de rubriques du fichier, une DSN).
        /// </summary>
        private void _generationTotalEnvoi(DSNRubriqueGroupePaie groupeEnvoi, ListDSNGroupesCached groupesCached, ListDSNRubriquesCached rubriquesCached, UbiErrorContainer errorContainer)
        {
            // If the technical specification has no total node, no total group is produced.
            SxxGroupe noeud = ListeRubriquesCahierTechnique.FindGroupeByNumero(DSNPaieConstantes.S90_G00_90) as SxxGroupe;
            if (noeud == null)
                return;
            DSNGroupeCached groupeCached = DSNPaieHelper.GetDSNGroupeCachedTotalEnvoi(groupesCached, true);
            ListDSNGroupesCached listeGroupes = null;
            ListDSNRubriquesCached listeRubriques = null;
            // The total group is created or refreshed, and saved, inside one transaction scope
            // that commits at the end.
            using (UbiTransactionScope scope = new UbiTransactionScope(MainManager))
            {
                DSNRubriqueGroupePaie groupe;
                if (Mode == DADSUMode.Generation)
                    groupe = AjouteGroupePrincipal(new DSNPaieParametres(groupeCached, noeud.Source, noeud, groupeEnvoi, null, null, null), DebutPeriode, FinPeriode);
                else
                {
                    // In update mode the total's stored children are gathered first, so
                    // ActualiseGroupePrincipal can reconcile against them.
                    FindAllDSNGroupesRubriquesEnfants(groupesCached, rubriquesCached, groupeCached, out listeGroupes, out listeRubriques);
                    groupe = ActualiseGroupePrincipal(groupeCached, noeud.Source, noeud, groupeEnvoi, null, DebutPeriode, FinPeriode, listeGroupes, listeRubriques);
                }
                SauveRubriqueGroupeRacine(groupe, noeud.Source, listeGroupes, listeRubriques, errorContainer);
                scope.Commit(errorContainer);
            }
        }

        /// <summary>
        /// Salariés déclarés : le salarié du signalement, ou les salariés de l'établissement
        /// présents sur la période (entrés avant sa fin, sortis après son début) ; en actualisation
        /// par salariés, ceux demandés seulement.
        /// </summary>
        private List<ISalarie> _getSalariesADeclarer(Guid[] idSalaries)
        {
            List<ISalarie> salaries = new List<ISalarie>();
            // A report for a single employee declares only that employee and ignores the
            // establishment, the period and the idSalaries filter. If the employee cannot be
            // found, the list is empty.
            if (DsnStockeeSignalement != null)
            {
                ISalarie salarie = MainManager.SalariesManager.GetSalarieByPK(DsnStockeeSignalement.IdSalarie);
                if (salarie != null)
                    salaries.Add(salarie);
                return salaries;
            }
            UbiDate debut = new UbiDate(DebutPeriode);
            UbiDate fin = new UbiDate(FinPeriode);
            foreach (ISalarie salarie in MainManager.SalariesManager.GetAllSalaries())
            {
                ISalariePoste poste = salarie.SalariePoste;
                if (poste == null || poste.IdEtablissement != EtablissementEnCours.InstanceId)
                    continue;
                // Keeps posts that overlap the period, with both ends inclusive. For a period of
                // 1–31 March, entry on 31 March and exit on 1 March are kept, while exit on 28
                // February is skipped. A null date counts as open.
                if ((poste.DateEntree != null && poste.DateEntree > fin) || (poste.DateSortie != null && poste.DateSortie < debut))
                    continue;
                // In a per-employee update, only the requested ids pass.
                if (idSalaries != null && !idSalaries.Contains(salarie.InstanceId))
                    continue;
                salaries.Add(salarie);
            }
            // Sorted by Code, so employee groups are produced in a stable order.
            return salaries.OrderBy(s => s.Code).ToList();
        }

        /// <summary>
        /// Produit puis sauve le groupe de chaque salarié déclaré, avec ses contrats de la période.
        /// </summary>
        private void _generationSalaries(DSNRubriqueGroupePaie groupeEtablissement, ListDSNGroupesCached groupesCached, Guid[] idSalaries, UbiErrorContainer errorContainer)
        {
            // If the technical specification has no employee node, no employee group is generated.
            SxxGroupe noeudSalarie = ListeRubriquesCahierTechnique.FindGroupeByNumero(DSNPaieConstantes.S21_G00_30) as SxxGroupe;
            if (noeudSalarie == null)
                return;
            UbiDate debut = new UbiDate(DebutPeriode);
            UbiDate fin = new UbiDate(FinPeriode);
            foreach (ISalarie salarie in _getSalariesADeclarer(idSalaries))
            {
                // Each employee is built and committed in its own transaction scope.
                using (UbiTransactionScope scope = new UbiTransactionScope(MainManager))
                {
                    // Must come first, because _initPeriodesContratsSalarieEnCours attaches
                    // contract groups to _dsnGroupeSalarieEnCours.
                    _dsnGroupeSalarieEnCours = _getOuCreeDSNGroupeSalarie(salarie);
                    SetCurrentSalarieFromId(salarie.InstanceId, debut, fin, true);
                    _initSalarieEnCoursHistoriques(salarie);
                    _initPeriodesContratsSalarieEnCours(salarie, debut, fin);

                    // Reuses the cached entry of the stored group when one exists. Otherwise a new
                    // cached entry gets the node number, the employee key and the stored group id.
                    DSNGroupeCached groupeCached = groupesCached.Find(g => g.InstanceId == _dsnGroupeSalarieEnCours.InstanceId)
                        ?? new DSNGroupeCached { Numero = noeudSalarie.Numero, Cle = DSNGroupeCle.CalculeCle(salarie), InstanceId = _dsnGroupeSalarieEnCours.InstanceId };
                    ListDSNGroupesCached groupesEnfants = null;
                    ListDSNRubriquesCached rubriquesEnfants = null;
                    DSNRubriqueGroupePaie groupeSalarie;
                    if (Mode == DADSUMode.Generation)
                    {
                        groupeSalarie = AjouteGroupePrincipal(new DSNPaieParametres(groupeCached, noeudSalarie.Source, noeudSalarie, groupeEtablissement, salarie.InstanceId), DebutPeriode, FinPeriode);
                    }
                    else
                    {
                        DSNRubriquesCachedManager.LoadDSNGroupeSalarieGroupesRubriques(MainManager, groupeCached, out groupesEnfants, out rubriquesEnfants, false);
                        // Places the employee's own group at the head of its children, so the
                        // update sees the root together with its descendants.
                        groupesEnfants.Insert(0, groupeCached);
                        groupeSalarie = ActualiseGroupePrincipal(groupeCached, noeudSalarie.Source, noeudSalarie, groupeEtablissement, salarie.InstanceId, DebutPeriode, FinPeriode, groupesEnfants, rubriquesEnfants);
                    }
                    SauveRubriqueGroupeRacine(groupeSalarie, groupeSalarie.Source, groupesEnfants, rubriquesEnfants, errorContainer);
                    TraiteGenerationChapeauCotisationsEtablissementPourSalarieCourant(salarie, errorContainer);
                    // Employees with no exit date, or with an exit after the period end, count
                    // toward the end-of-period headcount. An exit exactly on the last day is not
                    // greater than fin, so it is not counted.
                    if (salarie.SalariePoste.DateSortie == null || salarie.SalariePoste.DateSortie > fin)
                        AddSalariePourCalculEffectifFinPeriode(salarie.Code);
                    scope.Commit(errorContainer, true);
                }
                // Current-employee state is released after the scope closes, before the next
                // employee is set.
                LibereSalarieEnCours();
                _dsnGroupeSalarieEnCours = null;
            }
        }

        /// <summary>
        /// Groupe stocké du salarié dans la déclaration, créé au besoin.
        /// </summary>
        private IDSNGroupeSalarie _getOuCreeDSNGroupeSalarie(ISalarie salarie)
        {
            // The stored group is matched through the employee's SalarieDADSU id.
            IDSNGroupeSalarie groupe = DSNStockee.DSNGroupesSalaries.ToList().Find(g => g.IdSalarieDADSU == salarie.SalarieDADSU?.InstanceId);
            if (groupe != null)
                return groupe;
            groupe = MainManager.DeclarationDSNManager.CreateDSNGroupeSalarie();
            groupe.IdDSN = DSNStockee.InstanceId;
            groupe.IdSalarieDADSU = salarie.SalarieDADSU.InstanceId;
            groupe.Numero = DSNPaieConstantes.S21_G00_30;
            groupe.IdObjetPaie = salarie.InstanceId;
            groupe.Declare = DeclareEnum.Oui;
            groupe.Cle = DSNGroupeCle.CalculeCle(salarie);
            // The new group is linked to the current declaration group only when one is set.
            if (dsnGroupeDeclarationEnCours != null)
                groupe.AddDSNGroupesDeclarations(dsnGroupeDeclarationEnCours);
            return groupe;
        }

        /// <summary>
        /// Salarié, poste, données de déclaration et historiques du salarié lus par les rubriques.
        /// </summary>
        private void _initSalarieEnCoursHistoriques(ISalarie salarie)
        {
            _salarieEnCours = salarie;
            SalariePosteEnCours = salarie.SalariePoste;
            SalarieDADSUEnCours = salarie.SalarieDADSU;
            // Without DADSU data, the DADSU values are null rather than initialised.
            ValeursDADSUSalarieEnCours = SalarieDADSUEnCours == null ? null : DADSUPaieHelper.InitValeursDADSUSalarie(SalarieDADSUEnCours, MainManager);
            HistoriquesSalarieEnCours = PaieQueriesHelper.GetSalarieHistoriques(salarie, MainManager);
            HistoriquesSalariePosteEnCours = PaieQueriesHelper.GetSalariePosteHistoriques(SalariePosteEnCours, MainManager);
            HistoriquesSalariePosteParametresEnCours = SalariePosteEnCours?.SalariePosteParametres == null ? null
                : PaieQueriesHelper.GetSalariePosteParametresHistoriques(SalariePosteEnCours.SalariePosteParametres, MainManager);
        }

        /// <summary>
        /// Contrats de travail du salarié ouverts sur la période : une période de contrat chacun,
        /// rattachée au groupe de contrat stocké (créé au besoin) qui porte ses blocs.
        /// </summary>
        private void _initPeriodesContratsSalarieEnCours(ISalarie salarie, UbiDate debut, UbiDate fin)
        {
            // Both properties point to the same list instance, so each period added below appears
            // through either one.
            PeriodesContratsTravailSalarieEnCours = new List<DSNPeriodeContrat>();
            ContratsTravailSalarieEnCours = PeriodesContratsTravailSalarieEnCours;
            if (salarie.SalarieDADSU?.SalarieContratsTravailDSN == null)
                return;
            // Contracts are taken in start-date order; a contract with no start date sorts first.
            foreach (ISalarieContratTravailDSN contrat in salarie.SalarieDADSU.SalarieContratsTravailDSN.ToList().OrderBy(c => c.DateDebut?.ToDateTime()))
            {
                // A contract ends at its break date if it has one, otherwise at its planned end.
                UbiDate finContrat = contrat.DateRupture ?? contrat.DateFinPrevisionnelle;
                // Same inclusive overlap test as for posts: a contract starting after the period,
                // or ending before it, is skipped.
                if ((contrat.DateDebut != null && contrat.DateDebut > fin) || (finContrat != null && finContrat < debut))
                    continue;
                DSNPeriodeContrat periode = new DSNPeriodeContrat(this, DebutPeriode, FinPeriode, contrat.DateEmbauche, contrat.DateDebut, finContrat, contrat);
                periode.DateFinPrevisionnelle = contrat.DateFinPrevisionnelle;
                // Every period is tied to a stored contract group, which is created when none
                // matches.
                periode.IdDSNGroupeSalarieContratTravail = _getOuCreeDSNGroupeSalarieContratTravail(contrat).InstanceId;
                PeriodesContratsTravailSalarieEnCours.Add(periode);
            }
        }

        private IDSNGroupeSalarieContratTravail _getOuCreeDSNGroupeSalarieContratTravail(ISalarieContratTravailDSN contrat)
        {
            // Contract groups are matched on start date plus planned end, so two contracts with
            // identical dates share one group.
            IDSNGroupeSalarieContratTravail groupe = _dsnGroupeSalarieEnCours.DSNGroupesSalarieContratTravail.ToList()
                .Find(g => g.DateDebut == contrat.DateDebut && g.DateFinPrevisionnelle == contrat.DateFinPrevisionnelle);
            if (groupe != null)
                return groupe;
            groupe = MainManager.DeclarationDSNManager.CreateDSNGroupeSalarieContratTravail();
            groupe.IdDSNGroupeSalarie = _dsnGroupeSalarieEnCours.InstanceId;
            groupe.DateDebut = contrat.DateDebut;
            groupe.DateFinPrevisionnelle = contrat.DateFinPrevisionnelle;
            groupe.Origine = OrigineObjet.Application;
            // The key is computed after both dates are set, since the group itself is passed to
            // CalculeCle.
            groupe.Cle = DSNGroupeCle.CalculeCle(groupe);
            return groupe;
        }

        #endregion
    }
}
