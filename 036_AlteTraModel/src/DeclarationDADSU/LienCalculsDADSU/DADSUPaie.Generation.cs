/*
 * Builds and refreshes the stored DADSU declaration. It has two entry points: full generation
 * (Regenerer → _generation) and refresh (Actualiser → _actualisation). Both run the same order of
 * stages: emitter and declaration header, employees, fees, establishments, send total, then a save
 * of the cached rubrics. The stages share instance state: Mode, the progress percentages, the
 * establishment sets _etablissementsExclus, _etablissementsForces and _etablissementsADeclarer,
 * and _etablissementEnCours. In generation the cached group and rubric lists are passed as null;
 * in refresh they are loaded from the previous run and searched by the lookup helpers at the end.
 * After each stage the caller checks errorContainer and stops at the first error, and the progress
 * callback can also stop the run.
 */
using AlteTra.CalculsDADSU;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Main;
using AlteTra.GenerationCOPLAT;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Script;
using System;
using System.Collections.Generic;
using System.Linq;


namespace AlteTra.Model.DeclarationDADSU.LienCalculsDADSU
{
    public partial class DADSUPaie : DADSUPaie_Old
    {
        #region Private - Honoraires
        /// <summary>
        /// Emits the fee groups for each establishment of the declaration. It does nothing when the
        /// stored declaration has no fees, when the type is W or White, or when the initial message
        /// is not Premier, Rectificatif or AnnuleEtRemplace. After the loop it deletes the fee
        /// groups of skipped establishments, the records collected in toDelete, and any
        /// declared-fee record still in listHonDecl whose Declare is Auto. Records marked Oui or
        /// Non are kept.
        /// </summary>
        private void _generationHonoraires(RubriqueGroupePaie groupeDeclaration,

            ListDADSUGroupesCached groupesCachedActualisation, ListDADSURubriquesCached rubriquesCachedActualisation,

            UbiErrorContainer errorContainer, ref int pourcentageEnCours)
        {
            if(!DADSUStockee.AvecHonoraires)
                return;

            if (TypeDeclaration == TypeDeclarationDADSU_Cahier.Declaration_W
                || TypeDeclaration == TypeDeclarationDADSU_Cahier.Declaration_White)
                return;

            if (MessageInitial != MessageDADSU_Cahier.Premier
                && MessageInitial != MessageDADSU_Cahier.Rectificatif
                && MessageInitial != MessageDADSU_Cahier.AnnuleEtRemplace)
                return;

            var pourcentageDepart = pourcentageEnCours;
            var noeud = _getNoeudHonoraires();
            var noeudBeneficiaire = _getNoeudHonorairesBeneficiaire();
            // Starts with every stored declared-fee record. Each per-establishment call receives
            // this list, and whatever is still in it after the loop is handled by the Auto cleanup
            // below.
            var listHonDecl = new UbiList<IDADSUHonoraireDeclare>();
            listHonDecl.AddIfNewFromCollection(DADSUStockee.DADSUHonorairesDeclares);
            var toDelete = new UbiList<IDADSUHonoraire>();
            var groupesADelete = new List<string>();

            var i = 0;
            foreach (IEtablissement etablissement in GetEtablissements())
            {
                i++;

                // The progress value is interpolated across this stage's share. The division runs
                // before the decimal cast. Example: start 40, _pourcentageHonoraires 20,
                // _nbHonoraires 4, third establishment gives 40 + 2*20/4 = 50. The first
                // establishment always reports the start value.
                pourcentageEnCours = pourcentageDepart + (int)Math.Truncate((decimal)((i - 1) * _pourcentageHonoraires / _nbHonoraires));

                // A stop request returns at once, so the group and record deletions after the loop
                // do not run.
                if (_afficheProgressionAndStop(String.Format("Etablissement {0}/{1} ...", i, _nbHonoraires), pourcentageEnCours))
                    return;

                // For an excluded establishment, only its old fee group is removed. The group key
                // is the NIC below internal version 3 and the establishment code from version 3
                // on, and it has to match the key the group was stored under.
                if (_etablissementsExclus.Contains(etablissement.InstanceId))
                {
                    if (DADSUStockee.VersionInterne < 3)
                        groupesADelete.Add(etablissement.Nic);
                    else
                        groupesADelete.Add(etablissement.Code);

                    continue;
                }

                var etablissementDADSU = GetEtablissementDADSU(etablissement);
                // Only fee records dated between the declaration's DateDebut and DateFin are
                // taken.
                var honDADSU = PaieQueriesHelper.GetEtablissementDADSUHonorairesPeriode(etablissementDADSU, DADSUStockee.DateDebut, DADSUStockee.DateFin, MainManager);

                var etablissementOk = false;
                if (honDADSU.Count > 0)
                {
                    // _etablissementEnCours is shared state that the per-establishment generation
                    // can read. It is set only for that call and reset to null right after.
                    _etablissementEnCours = etablissement;

                    var benefs = PaieQueriesHelper.GetEtablissementDADSUBeneficiaires(etablissementDADSU, MainManager);
                    etablissementOk = _generationHonorairesEtablissement(groupeDeclaration,
                        etablissement, etablissementDADSU, benefs, honDADSU, noeud, noeudBeneficiaire,
                        groupesCachedActualisation, rubriquesCachedActualisation,
                        listHonDecl, toDelete, errorContainer);

                    // An establishment whose fees were produced is added once to
                    // _etablissementsADeclarer. _generationEtablissement reads this set to decide
                    // whether to emit the establishment group, so this stage has to run before the
                    // establishments stage.
                    if (etablissementOk && !_etablissementsADeclarer.Contains(_etablissementEnCours.InstanceId))
                        _etablissementsADeclarer.Add(_etablissementEnCours.InstanceId);

                    _etablissementEnCours = null;
                }

                // This covers both an establishment with no fees in the period and one whose fee
                // generation returned false. In both cases its stale fee group is removed.
                if (!etablissementOk)
                {
                    if (DADSUStockee.VersionInterne < 3)
                        groupesADelete.Add(etablissement.Nic);
                    else
                        groupesADelete.Add(etablissement.Code);
                }

                // An error ends the loop with break rather than return, so the deletions below
                // still run for the establishments handled so far.
                if (errorContainer.GetErrorCount(UbiError.SeverityEnum.Error) > 0)
                    break;
            }

            // Each group is deleted with the fee group number and the NIC or code collected above.
            foreach(var code in groupesADelete)
                PaieQueriesHelper.DeleteDadsuGroupe(DADSUStockee, DADSUPaieHelper.GetNumeroGroupeCachedHonoraire(), code, MainManager);

            if (toDelete.Count > 0)
            {
                // All collected items are deleted in one transaction, and commit failures are
                // reported into errorContainer.
                using (var transactionDelete = new UbiTransactionScope(MainManager))
                {
                    foreach(var item in toDelete)
                        item.Delete();

                    transactionDelete.Commit(errorContainer);
                }
            }

            if (listHonDecl.Count > 0)
            {
                using (var transactionSupprimeENonDeclares = new UbiTransactionScope(MainManager))
                {
                    foreach(var honDecl in listHonDecl)
                    {
                        if (honDecl.Declare == DeclareEnum.Auto)
                            honDecl.Delete();
                    }

                    transactionSupprimeENonDeclares.Commit(errorContainer);
                }
            }
        }
        #endregion

        #region Private - Etablissements
        /// <summary>
        /// Handles one establishment in the establishments stage. If the establishment is neither
        /// forced (Declare Oui) nor marked in _etablissementsADeclarer, it only purges its old
        /// cached rubrics. It then returns the stored establishment record, which may be null, so
        /// the caller can remove it. Otherwise it adds or refreshes the establishment group inside
        /// a transaction and returns null.
        /// </summary>
        private IDADSUEtablissement _generationEtablissement(RubriqueGroupePaie groupeDeclaration,

            IEtablissement etablissement, IEtablissementDADSU etablissementDADSU, SxxGroupe noeudEtablissement,

            ListDADSUGroupesCached groupesCachedActualisation, ListDADSURubriquesCached rubriquesCachedActualisation,

            UbiErrorContainer errorContainer)
        {
            // Looks up the stored record linked to this establishment. It is null when the
            // establishment has never been stored for this declaration.
            var etablissementDADSU_V08R10 = DADSUStockee.GetFromDADSUEtablissements(etablissementDADSU.InstanceId);

            var numeroGroupeCached = DADSUPaieHelper.GetDADSUGroupeCachedEtablissement(etablissement.Nic, etablissement.Code, groupesCachedActualisation, true);
            ListDADSURubriquesCached rubriquesCachedEtablissement = null;
            // The cached rubric list for this establishment group exists only outside generation
            // mode. In generation it stays null through both the skip path and the purge at the
            // end.
            if (Mode != DADSUMode.Generation)
                rubriquesCachedEtablissement = rubriquesCachedActualisation.FindAllByGroupe(numeroGroupeCached);

            if (!_etablissementsForces.Contains(etablissement.InstanceId) && !_etablissementsADeclarer.Contains(etablissement.InstanceId))
            {
                _purgeAnciennesRubriques(rubriquesCachedEtablissement);

                return etablissementDADSU_V08R10;
            }

            _etablissementEnCours = etablissement;

            _getDADSUGroupeEtablissementPrecedent(etablissement.Code);

            using (var transaction = new UbiTransactionScope(MainManager))
            {
                // The stored record is created only when it is missing, and inside the same
                // transaction as the group so both are committed together.
                if (etablissementDADSU_V08R10 == null)
                    etablissementDADSU_V08R10 = DADSUStockee.AddEtablissementsDADSU(etablissementDADSU);

                RubriqueGroupePaie etablissementGroupe;
                // Generation builds a fresh group. Refresh updates the existing one and reuses the
                // cached rubrics found for its group number.
                if (Mode == DADSUMode.Generation)
                {
                    etablissementGroupe = _ajouteGroupe(
                        numeroGroupeCached,
                        SourceDADSU_Cahier.Etablissement,
                        noeudEtablissement,
                        groupeDeclaration,
                        /*idParent /*=>*/ _etablissementEnCours.InstanceId,
                        DebutPeriode,
                        FinPeriode,
                        null,
                        null,
                        false);
                }
                else
                {
                    etablissementGroupe = _actualiseGroupe(
                        numeroGroupeCached,
                        SourceDADSU_Cahier.Etablissement,
                        noeudEtablissement,
                        groupeDeclaration,
                        /*idParent /*=>*/ _etablissementEnCours.InstanceId,
                        DebutPeriode,
                        FinPeriode,
                        null,
                        false,
                        rubriquesCachedEtablissement);
                }

                // Saves the root rubric for the group under the same cached group number, so a
                // later refresh can find it again.
                _sauveRubriqueGroupeRacine(
                    numeroGroupeCached,
                    etablissementGroupe,
                    SourceDADSU_Cahier.Etablissement);

                transaction.Commit(errorContainer);
            }

            _etablissementEnCours = null;

            // Runs after commit so the purge sees the cached rubrics left after the group update.
            _purgeAnciennesRubriques(rubriquesCachedEtablissement);

            return null;
        }

        /// <summary>
        /// Runs _generationEstablishment for every establishment, except for White declarations. A
        /// non-null return marks an establishment that is not declared: its establishment group is
        /// scheduled for deletion, and its stored record is deleted if Declare is Auto. A stop
        /// request returns before any of this cleanup.
        /// </summary>
        private void _generationEtablissements(
            RubriqueGroupePaie groupeDeclaration,
            ListDADSUGroupesCached groupesCachedActualisation,
            ListDADSURubriquesCached rubriquesCachedActualisation,
            UbiErrorContainer errorContainer, ref int pourcentageEnCours)
        {
            if (TypeDeclaration == TypeDeclarationDADSU_Cahier.Declaration_White)
                return;

            var pourcentageDepart = pourcentageEnCours;
            var noeudEtablissementDADSU = _getNoeudEtablissement();
            var listEtablissementDADSU_V08R10 = new List<IDADSUEtablissement>();
            var listGroupesADelete = new List<string>();

            var i = 0;
            foreach (IEtablissement etablissement in GetEtablissements())
            {
                i++;

                // Same interpolation as the fee stage, using _pourcentageEtablissements and
                // _nbEtablissements.
                pourcentageEnCours = pourcentageDepart + (int)Math.Truncate((decimal)((i - 1) * _pourcentageEtablissements / _nbEtablissements));

                if (_afficheProgressionAndStop(String.Format("Etablissement {0}/{1} ...", i, _nbEtablissements), pourcentageEnCours))
                    return;

                var etablissementDADSU = GetEtablissementDADSU(etablissement);
                var etablissementDADSU_V08R10 = _generationEtablissement(groupeDeclaration, etablissement, etablissementDADSU, noeudEtablissementDADSU, groupesCachedActualisation, rubriquesCachedActualisation, errorContainer);

                // A non-null return happens only when the establishment was skipped and already
                // had a stored record. Skipped establishments without a record add nothing here.
                if (etablissementDADSU_V08R10 != null)
                { 
                    listEtablissementDADSU_V08R10.Add(etablissementDADSU_V08R10);

                    if (DADSUStockee.VersionInterne < 3)
                        listGroupesADelete.Add(etablissement.Nic);
                    else
                        listGroupesADelete.Add(etablissement.Code);
                }

                if (errorContainer.GetErrorCount(UbiError.SeverityEnum.Error) > 0)
                    break;

            }

            // Groups and records are removed only when at least one skipped establishment returned
            // a record. The group list is filled alongside that record list, so the two always
            // match.
            if (listEtablissementDADSU_V08R10.Count > 0)
            {
                foreach(var code in listGroupesADelete)
                    PaieQueriesHelper.DeleteDadsuGroupe(DADSUStockee, DADSUPaieHelper.GetNumeroGroupeCachedEtablissement(), code, MainManager);

                using (var transactionSupprimeENonDeclares = new UbiTransactionScope(MainManager))
                {
                    foreach(var etablissementDADSU_V08R10 in listEtablissementDADSU_V08R10)
                    {
                        if (etablissementDADSU_V08R10.Declare == DeclareEnum.Auto)
                            etablissementDADSU_V08R10.Delete();
                    }

                    transactionSupprimeENonDeclares.Commit(errorContainer);
                }
            }
        }
        #endregion

        #region Private - Envoi
        /// <summary>
        /// Adds or refreshes the send-total group under the emitter group. The group has no parent
        /// id and covers DebutPeriode to FinPeriode. It is the last stage before the rubrics are
        /// saved.
        /// </summary>
        private void _generationTotalEnvoi(

            RubriqueGroupePaie groupeEmetteur,

            ListDADSUGroupesCached groupesCachedActualisation, ListDADSURubriquesCached rubriquesCachedActualisation,

            UbiErrorContainer errorContainer)
        {
            var noeudTotalEnvoi = _getNoeudTotalEnvoi();

            RubriqueGroupePaie totalEnvoiGroupe = null;
            var numeroGroupeCached = DADSUPaieHelper.GetDADSUGroupeCachedTotalEnvoi(groupesCachedActualisation, true);
            ListDADSURubriquesCached rubriquesCachedTotalEnvoi = null;

            using (var transaction = new UbiTransactionScope(MainManager))
            {
                if (Mode == DADSUMode.Generation)
                {
                    totalEnvoiGroupe = _ajouteGroupe(
                        numeroGroupeCached,
                        SourceDADSU_Cahier.Envoi,
                        noeudTotalEnvoi,
                        groupeEmetteur,
                        null,
                        DebutPeriode,
                        FinPeriode,
                        null,
                        null,
                        false);
                }
                else
                {
                    // Cached rubrics are looked up only in refresh mode. In generation the
                    // variable stays null, and so does the purge argument below.
                    rubriquesCachedTotalEnvoi = rubriquesCachedActualisation.FindAllByGroupe(numeroGroupeCached);

                    totalEnvoiGroupe = _actualiseGroupe(
                        numeroGroupeCached,
                        SourceDADSU_Cahier.Envoi,
                        noeudTotalEnvoi,
                        groupeEmetteur,
                        null,
                        DebutPeriode,
                        FinPeriode,
                        null,
                        false,
                        rubriquesCachedTotalEnvoi);
                }

                _sauveRubriqueGroupeRacine(
                    numeroGroupeCached,
                    totalEnvoiGroupe,
                    SourceDADSU_Cahier.Envoi);

                transaction.Commit(errorContainer);
            }

            _purgeAnciennesRubriques(rubriquesCachedTotalEnvoi);
        }
        #endregion

        #region Privates
        /// <summary>
        /// Sorts the stored establishment records by their Declare value. Auto records are deleted
        /// when suppression is true (generation) and left alone during refresh, and they never
        /// enter either set. Non records go to _etablissementsExclus and Oui records to
        /// _etablissementsForces, keyed by the IdEtablissement of the linked establishment. The
        /// sets are only added to here, never cleared.
        /// </summary>
        private void _prepareGenerationActualisationEtablissements(bool suppression)
        {
            //-----------------------------------------------------------------------------
            //- Etablissements "Embauche" forcés à ne pas déclarer ou à déclarer
            //-----------------------------------------------------------------------------
            foreach (IDADSUEtablissement etablissementDADSU_V08R10 in DADSUStockee.DADSUEtablissements)
            {
                if (etablissementDADSU_V08R10.Declare == DeclareEnum.Auto)
                {
                    if (suppression)
                    {
                        etablissementDADSU_V08R10.Delete();
                    }
                    continue;
                }

                if (etablissementDADSU_V08R10.Declare == DeclareEnum.Non)
                    _etablissementsExclus.Add(etablissementDADSU_V08R10.EtablissementDADSU.IdEtablissement);
                else if (etablissementDADSU_V08R10.Declare == DeclareEnum.Oui)
                    _etablissementsForces.Add(etablissementDADSU_V08R10.EtablissementDADSU.IdEtablissement);
            }

            //-----------------------------------------------------------------------------
            //- Si les établissements ont été fractionnés par périodicité on exclut tous ceux qui n'appartiendraient pas à la DADSU courante
            //-----------------------------------------------------------------------------
            if (DADSUStockee.NombreFractions > 1)
            {
                // With more than one fraction, every dossier establishment except the one this
                // declaration belongs to is excluded. Example: with two fractions, a dossier with
                // establishments A and B, and IdEtablissement A, establishment B is excluded, and
                // the fee stage then only deletes B's fee group.
                foreach (IEtablissement etablissement in MainManager.DossierManager.GetAllEtablissements())
                {
                    var id = etablissement.InstanceId;
                    var idDSU = DADSUStockee.IdEtablissement;
                    if (id != idDSU)
                        _etablissementsExclus.Add(etablissement.InstanceId);
                }
            }
        }
        #endregion

        #region Private Generation
        /// <summary>
        /// Full generation. It runs an optional import of the older format, then deletes the
        /// previous lines and the Auto employee and establishment records, prepares, and then runs
        /// the stages in order: header, employees, fees, establishments, total. Last it saves the
        /// cached rubrics. Each early return, whether from a stop request or an error, still goes
        /// through the finally block.
        /// </summary>
        private void _generation(UbiErrorContainer errorContainer, List<string> listeReports)
        {
            try
            {
                // Progress starts at 1, and each stage adds its configured share after it
                // finishes.
                var pourcentageEnCours = 1;

                //-----------------------------------------------------------------------------
                //- Lecture des anciennes déclarations
                //-----------------------------------------------------------------------------
                if (DADSUStockee.ImportV08R10)
                {
                    if (_afficheProgressionAndStop("Lecture V08R10...", pourcentageEnCours))
                        return;

                    // The import step runs only when an import helper exists, but the V08R10 share
                    // is added to the progress either way.
                    if (DadsuPaieImport != null)
                        DadsuPaieImport.PrepareGenerationDADSU();
                }
                _initInfosProgressBar();

                pourcentageEnCours += _pourcentageV08R10;

                //-----------------------------------------------------------------------------
                //- Suppression des données précédentes
                //-----------------------------------------------------------------------------
                if (_afficheProgressionAndStop("Suppression données précédentes ...", pourcentageEnCours))
                    return;

                // errorContainer is passed by ref, so the manager can replace the container that
                // the following checks read.
                MainManager.DeclarationDADSUManager.SupprimerLignesDADSU(DADSUStockee, ref errorContainer);
                if (errorContainer.GetErrorCount(UbiError.SeverityEnum.Error) > 0)
                    return;

                // One transaction classifies the establishments and deletes Auto records. Employee
                // and establishment records marked Oui or Non survive the regeneration.
                using (var transactionSupprimeENonDeclares = new UbiTransactionScope(MainManager))
                {
                    _prepareGenerationActualisationEtablissements(true);

                    foreach (IDADSUSalarie dadsuSalarie in DADSUStockee.DADSUSalaries)
                    {
                        if (dadsuSalarie.Declare == DeclareEnum.Auto)
                        {
                            dadsuSalarie.Delete();
                        }
                    }

                    transactionSupprimeENonDeclares.Commit(errorContainer);
                    if (errorContainer.GetErrorCount(UbiError.SeverityEnum.Error) > 0)
                        return;
                }

                pourcentageEnCours += _pourcentageSuppression;
                //-----------------------------------------------------------------------------
                //- Préparation des données
                //-----------------------------------------------------------------------------
                if (_afficheProgressionAndStop("Préparation ...", pourcentageEnCours))
                    return;

                // Reads the previous declaration before the calculation, establishment and fund
                // contexts are initialised.
                _getDADSUPrecedente(listeReports);

                // These three initialisations are paired with the Libere calls in finally, which
                // release them even when a stage fails.
                InitCalculsDADSU();
                InitEtablissements();
                InitCaisses();

                pourcentageEnCours += _pourcentagePreparation;
                //-----------------------------------------------------------------------------
                //- Entête
                //-----------------------------------------------------------------------------
                if (_afficheProgressionAndStop("Entête ...", pourcentageEnCours))
                    return;

                // Null cached lists put the emitter and declaration builders into pure generation.
                // The declaration group hangs under the emitter, and its cached number is passed
                // on to the employee stage.
                var emetteurGroupe = _generationEmetteur(null, null, errorContainer);
                if (errorContainer.GetErrorCount(UbiError.SeverityEnum.Error) > 0)
                    return;

                DADSUGroupeCached DeclarationNumero;
                var declarationGroupe = _generationDeclaration(emetteurGroupe, null, null, out DeclarationNumero, errorContainer);
                if (errorContainer.GetErrorCount(UbiError.SeverityEnum.Error) > 0)
                    return;

                pourcentageEnCours += _pourcentageEntete;
                //-----------------------------------------------------------------------------
                //- Salariés
                //-----------------------------------------------------------------------------
                if (_afficheProgressionAndStop("Salariés ...", pourcentageEnCours))
                    return;

                // A null employee id array means all employees are generated.
                _generationSalaries(null, declarationGroupe, DeclarationNumero, null, errorContainer, ref pourcentageEnCours);
                if (errorContainer.GetErrorCount(UbiError.SeverityEnum.Error) > 0)
                    return;
                //-----------------------------------------------------------------------------
                //- Honoraires
                //-----------------------------------------------------------------------------
                if (_afficheProgressionAndStop("Honoraires ...", pourcentageEnCours))
                    return;

                // The fee stage fills _etablissementsADeclarer, and the establishments stage reads
                // that set, so this order has to be kept.
                _generationHonoraires(declarationGroupe,
                    null, null,
                    errorContainer, ref pourcentageEnCours);
                if (errorContainer.GetErrorCount(UbiError.SeverityEnum.Error) > 0)
                    return;
                //-----------------------------------------------------------------------------
                //- Etablissements
                //-----------------------------------------------------------------------------
                if (_afficheProgressionAndStop("Etablissements ...", pourcentageEnCours))
                    return;

                _generationEtablissements(declarationGroupe, null, null, errorContainer, ref pourcentageEnCours);
                if (errorContainer.GetErrorCount(UbiError.SeverityEnum.Error) > 0)
                    return;
                //-----------------------------------------------------------------------------
                //- Envoi
                //-----------------------------------------------------------------------------
                _generationTotalEnvoi(emetteurGroupe, null, null, errorContainer);
                if (errorContainer.GetErrorCount(UbiError.SeverityEnum.Error) > 0)
                    return;

                // Persists the cached rubrics together with RubriquesSupprimees, the rubrics
                // recorded as removed during the run.
                DADSURubriquesCachedManager.SaveDADSU(DADSUStockee, MainManager, RubriquesSupprimees, true, errorContainer: errorContainer);
            }
            finally
            {
                // Runs on success, on error and on stop. It clears the emitter context and always
                // reports 100 percent at the end.
                LibereCalculsDADSU();
                LibereEtablissements();
                LibereCaisses();

                _emetteurEnCours = null;

                _afficheProgressionAndStop("Traitement terminé.", 100);
            }
        }

        /// <summary>
        /// Public entry for full generation. It forces generation mode and turns validations off
        /// for the run. The finally block restores validations and resets progress, even if
        /// generation throws.
        /// </summary>
        public override void Regenerer(string marque, ref UbiErrorContainer errorContainer, List<string> listeReports, byte asyncProgress)
        {
            Mode = DADSUMode.Generation;
            try
            {
                SetProgression(asyncProgress);

                DoValidations = false;

                _generation(errorContainer, listeReports);
            }
            finally
            {
                ResetProgression();

                DoValidations = true;
            }
        }
        #endregion

        #region Private Actualisation
        private bool _actualisationTotale(_actionActualisation action)
        {
            return action == _actionActualisation.Totale;
        }

        /// <summary>
        /// Refresh from the previous generation's groups and rubrics. A total refresh rebuilds
        /// every stage against the cached data. Any other action sets partial mode, reads the
        /// header back instead of rebuilding it, and regenerates only the employees. RecalculCumul
        /// skips reading the previous declaration.
        /// </summary>
        private void _actualisation(_actionActualisation action, Guid[] idSalaries, UbiErrorContainer errorContainer, List<string> listeReports)
        {
            _initInfosProgressBar();

            // Per-employee refresh gives 10 percent to preparation and 80 percent to employees,
            // overriding the defaults set just above. idSalaries is non-empty here because
            // Actualiser picks this action only in that case.
            if (action == _actionActualisation.Salaries)
            {
                _pourcentagePreparation = 10;
                _pourcentageSalaries = 80;

                _nbSalaries = idSalaries.Length;
            }

            var pourcentageEnCours = 1;
            // This check sits outside the try, so stopping here returns before anything has been
            // initialised or needs releasing.
            if (_afficheProgressionAndStop("Préparation ...", pourcentageEnCours))
                return;

            try
            {
                if (!_actualisationTotale(action))
                    Mode = DADSUMode.ActualisationPartielle;
                //-----------------------------------------------------------------------------
                //- Récupération des groupes et rubriques de la générations précédente
                MainManager.LoadDADSUComplete(DADSUStockee, out ListDADSUGroupesCached groupesCached, out ListDADSURubriquesCached rubriquesCached, false, true);
                // With no cached rubrics there is nothing to refresh. The return still goes
                // through finally, which releases contexts that were never initialised.
                if (rubriquesCached.Count == 0)
                    return;

                // False keeps the Auto records and only fills the excluded and forced sets.
                _prepareGenerationActualisationEtablissements(false);

                if (action != _actionActualisation.RecalculCumul)
                    _getDADSUPrecedente(listeReports);

                InitCalculsDADSU();
                InitEtablissements();
                InitCaisses();
                pourcentageEnCours += _pourcentagePreparation;

                //-----------------------------------------------------------------------------
                //- Entête
                //-----------------------------------------------------------------------------
                if (_afficheProgressionAndStop("Entête ...", pourcentageEnCours))
                    return;

                // The same callback argument object is passed by ref to both header reads, so the
                // declaration read sees what the emitter read left in it.
                LectureCallBackArgs lectureCallBackArgs = null;

                RubriqueGroupePaie emetteurGroupePaie;
                if (_actualisationTotale(action))
                    emetteurGroupePaie = _generationEmetteur(groupesCached, rubriquesCached, errorContainer);
                else
                    emetteurGroupePaie = _lectureEmetteur(groupesCached, rubriquesCached, _actionLecture.Actualisation, null, null, ref lectureCallBackArgs);

                if (errorContainer.GetErrorCount(UbiError.SeverityEnum.Error) > 0)
                    return;

                RubriqueGroupePaie declarationGroupePaie;
                DADSUGroupeCached declarationNumeroGroupeCached;
                if (_actualisationTotale(action))
                    declarationGroupePaie =_generationDeclaration(emetteurGroupePaie, groupesCached, rubriquesCached, out declarationNumeroGroupeCached, errorContainer);
                else
                    declarationGroupePaie = _lectureDeclaration(emetteurGroupePaie, groupesCached, rubriquesCached, out declarationNumeroGroupeCached, _actionLecture.Actualisation, null, null, ref lectureCallBackArgs);

                if (errorContainer.GetErrorCount(UbiError.SeverityEnum.Error) > 0)
                    return;

                pourcentageEnCours += _pourcentageEntete;

                //-----------------------------------------------------------------------------
                //- Salariés
                //-----------------------------------------------------------------------------
                if (_afficheProgressionAndStop("Salariés ...", pourcentageEnCours))
                    return;

                // In a total refresh idSalaries may be null or empty, while in the per-employee
                // action it holds the selected ids.
                _generationSalaries(idSalaries, declarationGroupePaie, declarationNumeroGroupeCached, groupesCached, errorContainer, ref pourcentageEnCours);
                if (errorContainer.GetErrorCount(UbiError.SeverityEnum.Error) > 0)
                    return;

                //-----------------------------------------------------------------------------
                //- Honoraires
                //-----------------------------------------------------------------------------
                if (_actualisationTotale(action) && _afficheProgressionAndStop("Honoraires ...", pourcentageEnCours))
                    return;

                if (_actualisationTotale(action))
                    _generationHonoraires(declarationGroupePaie, groupesCached, rubriquesCached, errorContainer, ref pourcentageEnCours);

                if (errorContainer.GetErrorCount(UbiError.SeverityEnum.Error) > 0)
                    return;

                //-----------------------------------------------------------------------------
                //- Etablissements
                //-----------------------------------------------------------------------------
                if (_actualisationTotale(action) && _afficheProgressionAndStop("Etablissements ...", pourcentageEnCours))
                    return;

                if (_actualisationTotale(action))
                    _generationEtablissements(declarationGroupePaie, groupesCached, rubriquesCached, errorContainer, ref pourcentageEnCours);

                if (errorContainer.GetErrorCount(UbiError.SeverityEnum.Error) > 0)
                    return;

                //-----------------------------------------------------------------------------
                //- Envoi
                //-----------------------------------------------------------------------------
                if (_actualisationTotale(action))
                    _generationTotalEnvoi(emetteurGroupePaie, groupesCached, rubriquesCached, errorContainer);

                if (errorContainer.GetErrorCount(UbiError.SeverityEnum.Error) > 0)
                    return;

                // Updates the establishment codes on the cached groups before saving, which only
                // the refresh path does.
                DADSURubriquesCachedManager.UpdateDADSUGroupesCodeEtablissement(DADSUStockee, MainManager, groupesCached, errorContainer);

                DADSURubriquesCachedManager.SaveDADSU(DADSUStockee, MainManager, RubriquesSupprimees, true, errorContainer: errorContainer);
            }
            finally
            {
                LibereCalculsDADSU();
                LibereEtablissements();
                LibereCaisses();

                _emetteurEnCours = null;

                _afficheProgressionAndStop("Traitement terminé.", 100);
            }            
        }

        /// <summary>
        /// Public entry for refresh. Declarations below internal version 2 are migrated first, and
        /// a failed migration ends the call. The action is Totale when no employee ids are given or
        /// the message is AttestationEmployeur; otherwise it is per-employee. Example: three ids on
        /// an ordinary message give the Salaries action with _nbSalaries set to 3.
        /// </summary>
        public override void Actualiser(Guid[] idSalaries, string marque, ref UbiErrorContainer errorContainer, List<string> listeReports, byte asyncProgress)
        {
            try
            {
                SetProgression(asyncProgress);
                DoValidations = false;
                //-----------------------------------------------------------------------------
                //- Le paramétrage de hiérachie n'existe plus dans la nouvelle version
                //------------------------------------------------------------------------------
                if (DADSUStockee.VersionInterne < 2)
                {
                    // A return from inside the try still runs finally, which resets progress and
                    // turns validations back on.
                    if (!_migrationSuppressionHierarchie(marque, errorContainer))
                        return;
                }
                Mode = DADSUMode.Actualisation;

                var action = idSalaries == null || idSalaries.Length == 0 || DADSUStockee.Message == MessageDADSU.AttestationEmployeur
                    ? _actionActualisation.Totale
                    : _actionActualisation.Salaries;

                _actualisation(action, idSalaries, errorContainer, listeReports);
            }
            finally
            {
                ResetProgression();

                DoValidations = true;
            }
        }



        /// <summary>
        /// Finds the first cached rubric with this number whose parent is the given group instance.
        /// It returns null when there is no cache, as in generation. The match is removed from the
        /// list so that a later lookup with the same keys gets the next matching entry, if there is
        /// one.
        /// </summary>
        private DADSURubriqueCached _getRubriqueDonneeCached(ListDADSURubriquesCached rubriquesCached, string numero, RubriqueGroupePaie rubriqueGroupe)
        {
            if (rubriquesCached == null)
                return null;

            var rubrique = rubriquesCached.Find(item =>
                {
                    if (item.Numero != numero)
                        return false;

                    if (item.IdParent != rubriqueGroupe.InstanceId)
                        return false;

                    return true;
                });

            if (rubrique != null)
                rubriquesCached.Remove(rubrique);

            return rubrique;
        }
        /// <summary>
        /// Returns the first cached rubric with this number and parent, comparing nullable parents
        /// through PaieOutils. A key of "??" ignores Cle. Unlike the lookup above, the match is
        /// left in the list.
        /// </summary>
        private DADSURubriqueCached _getRubriqueGroupeNatureCached(ListDADSURubriquesCached rubriquesCached, string numero, Guid? idParent, string cle)
        {
            if (rubriquesCached == null)
                return null;

            if (cle == "??")
                return rubriquesCached.Find(item => item.Numero == numero && PaieOutils.CompareNullableProperty(item.IdParent, idParent) == 0);

            return rubriquesCached.Find(item => item.Numero == numero && PaieOutils.CompareNullableProperty(item.IdParent, idParent) == 0 && item.Cle == cle);
        }
        /// <summary>
        /// Same matching as the single lookup, but returns every match. It returns null with no
        /// cache and a possibly empty list otherwise.
        /// </summary>
        private List<DADSURubriqueCached> _getRubriqueGroupeNatureMultipleCached(ListDADSURubriquesCached rubriquesCached, string numero, Guid? idParent, string cle)
        {
            if (rubriquesCached == null)
                return null;

            if (cle == "??")
                return rubriquesCached.FindAll(item => item.Numero == numero && PaieOutils.CompareNullableProperty(item.IdParent, idParent) == 0);

            return rubriquesCached.FindAll(item => item.Numero == numero && PaieOutils.CompareNullableProperty(item.IdParent, idParent) == 0 && item.Cle == cle);
        }
        /// <summary>
        /// Also requires the period bounds to be equal. With key "??" both Cle and CodeRubriquePaie
        /// are ignored, but the period still has to match.
        /// </summary>
        private DADSURubriqueCached _getRubriqueGroupePrimePeriodiqueCached(ListDADSURubriquesCached rubriquesCached, string numero, Guid? idParent, 
            string cle, string codeRubriquePaie, UbiDate debutPeriode, UbiDate finPeriode)
        {
            if (rubriquesCached == null)
                return null;

            if (cle == "??")
                return rubriquesCached.Find(item => item.Numero == numero && PaieOutils.CompareNullableProperty(item.IdParent, idParent) == 0
                        && item.DebutPeriode == debutPeriode && item.FinPeriode == finPeriode);

            return rubriquesCached.Find(item => item.Numero == numero && PaieOutils.CompareNullableProperty(item.IdParent, idParent) == 0
                    && item.Cle == cle && item.CodeRubriquePaie == codeRubriquePaie
                    && item.DebutPeriode == debutPeriode && item.FinPeriode == finPeriode);
        }
        /// <summary>
        /// Matches number, parent, paid object and key, each through the nullable comparison, so a
        /// null value matches only null. There is no "??" wildcard here.
        /// </summary>
        private DADSURubriqueCached _getRubriqueSousGroupeObjetCached(ListDADSURubriquesCached rubriquesCached, string numero, Guid? idParent, Guid? idObjetPaie, string cle)
        {
            if (rubriquesCached == null)
                return null;

            return rubriquesCached.Find(item => item.Numero == numero && PaieOutils.CompareNullableProperty(item.IdParent, idParent) == 0
                    && PaieOutils.CompareNullableProperty(item.IdObjetPaie, idObjetPaie) == 0 && PaieOutils.CompareNullableProperty(item.Cle, cle) == 0);
        }
        #endregion
    }
}
