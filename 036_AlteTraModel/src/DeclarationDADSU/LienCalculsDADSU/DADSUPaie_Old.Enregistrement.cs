/*
 * Saves, regenerates, refreshes and duplicates a DADSU declaration. Saving first stores the data
 * for MessageInitial. It then flattens the generated rubric tree into cached rubrics and groups,
 * and passes them to the declaration manager together with the deleted rubrics and the current
 * Mode. Enregistrer, Regenerer, Actualiser and AnnuleEtRemplace share the _dadsuRubriques field
 * and always clear and null it in a finally block. Cancel-and-replace runs three steps in order:
 * copy the header with a new order number, copy the paie objects while recording old-to-new ids,
 * then copy the groups and rubrics, remapping their object ids through that record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using AlteTra.Model;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Model.Main;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.Model.Salaries;
using AlteTra.Model.Declarations;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.CalculsDADSU.Cahier;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using AlteTra.CalculsDADSU.SourceTxt;
using UbiDate = Valdera.Kernel.DateTime.UbiDate;

namespace AlteTra.Model.DeclarationDADSU.LienCalculsDADSU
{
    public partial class DADSUPaie_Old : DADSUBase
    {
        /// <summary>
        /// The list is passed by ref so that the caller's field ends up holding the newly built
        /// list. The group cache starts empty and is filled while _getRubriquesCached walks each
        /// top-level rubric.
        /// </summary>
        private void _enregistrer(ref ListDADSURubriquesCached dadsuRubriquesCached, ref UbiErrorContainer errorContainer)
        {
            SauvegarderDonnees(MessageInitial);

            // The previous list is emptied before it is replaced, so any other holder of that old
            // instance sees no entries after this call.
            if (dadsuRubriquesCached != null) dadsuRubriquesCached.Clear();
            dadsuRubriquesCached = new ListDADSURubriquesCached();

            var dadsuGroupesCached = new ListDADSUGroupesCached();
            foreach (RubriqueBase rubrique in ListeRubriquesGenerees_Arbre)
            {
                // Top-level items that are not RubriqueGroupe reach the helper as null because of
                // the as cast.
                dadsuRubriquesCached.AddRange(_getRubriquesCached(rubrique as RubriqueGroupe, dadsuGroupesCached));
            }

            // The mode set by Regenerer or Actualiser travels with the data here, so Mode must be
            // assigned before this method runs.
            MainManager.DeclarationDADSUManager.SauvegarderDADSURubriquesCached
                (_dadsuStockee, dadsuRubriquesCached, dadsuGroupesCached, RubriquesSupprimees, Mode, ref errorContainer);

            // This line is reached only when the save returns normally. If the manager throws, the
            // deleted rubrics are still listed for a later save.
            RubriquesSupprimees.Clear();
        }

        #region Enregistrement
        /// <summary>
        /// Enregistre l'ensemble du cahier dans la DADSU.
        /// </summary>
        public virtual void Enregistrer(ref UbiErrorContainer errorContainer)
        {
            // Saves whatever rubric cache is currently in _dadsuRubriques, which may be null, in
            // which case _enregistrer builds a fresh one.
            try
            {
                _enregistrer(ref _dadsuRubriques, ref errorContainer);
            }
            finally
            {
                // The finally block releases the cache even when saving throws, so a failed save
                // leaves no stale rubrics for the next operation.
                if (_dadsuRubriques != null)
                    _dadsuRubriques.Clear();
                _dadsuRubriques = null;
            }
        }
        #endregion

        #region Reinitialisation
        public void Reinitialiser(string marque, ListeRubriquesBases rubriques, ref UbiErrorContainer errorContainer)
        {
            // A null or empty list is a no-op. Otherwise each rubric is reset from its own Source
            // value.
            if (rubriques == null || rubriques.Count == 0) return;

            foreach (RubriqueBase rubrique in rubriques)
            {
                ReinitialiseRubrique(rubrique, rubrique.Source);
            }
        }

        /// <summary>
        /// Installs an importer built from the V08R10 text and the split threshold only for the
        /// length of one full regeneration, with no report list and zero progress, then sets it
        /// back to null.
        /// </summary>
        public void Regenerer_V08R10(DADSUTxt dadsuTxtV08R10, string marque, ref UbiErrorContainer errorContainer)
        {
            DadsuPaieImport = new DADSUPaieImportV08R10(this as DADSUPaie, dadsuTxtV08R10, _seuilDecoupage);
            Regenerer(marque, ref errorContainer, null, 0);
            DadsuPaieImport = null;
        }

        /// <summary>
        /// Follows the same pattern as Regenerer_V08R10, but with the V01X text importer.
        /// </summary>
        public void Regenerer_V01X(DADSUTxt dadsuTxt, string marque, ref UbiErrorContainer errorContainer)
        {
            DadsuPaieImport = new DADSUPaieImportV01X(this as DADSUPaie, dadsuTxt, _seuilDecoupage);
            Regenerer(marque, ref errorContainer, null, 0);
            DadsuPaieImport = null;
        }

        /// <summary>
        /// Mode is set before loading so that _enregistrer hands Regeneration to the manager.
        /// Loading into _dadsuRubriques and then saving it means the cache exists only inside this
        /// try block.
        /// </summary>
        public virtual void Regenerer(string marque, ref UbiErrorContainer errorContainer, List<string> listeReports, byte asyncProgress)
        {
            Mode = DADSUMode.Regeneration;
            try
            {
                _charger(marque, MessageInitial, ref _dadsuRubriques);
                _enregistrer(ref _dadsuRubriques, ref errorContainer);
            }
            finally
            {
                if (_dadsuRubriques != null)
                    _dadsuRubriques.Clear();
                _dadsuRubriques = null;
            }
        }
        #endregion

        #region Actualisation
        /// <summary>
        /// Same load-then-save sequence as Regenerer, but the manager receives Actualisation as the
        /// mode.
        /// </summary>
        public virtual void Actualiser(Guid[] idSalaries, string marque, ref UbiErrorContainer errorContainer,
            List<string> listeReports, byte asyncProgress)
        {
            Mode = DADSUMode.Actualisation;
            try
            {
                _charger(marque, MessageInitial, ref _dadsuRubriques);
                _enregistrer(ref _dadsuRubriques, ref errorContainer);
            }
            finally
            {
                if (_dadsuRubriques != null)
                    _dadsuRubriques.Clear();
                _dadsuRubriques = null;
            }

        }
        #endregion

        #region Annulation / Remplacement
        /// <summary>
        /// Annuler et remplacer la DADSU
        /// </summary>
        /// <returns>l'id de la nouvelle dadsu si elle a bien été créer</returns>
        public virtual Guid? AnnuleEtRemplace(string marque, ref UbiErrorContainer errorContainer)
        {
            //	Crée la déclaration de remplacement
            try
            {
                // The replacement header, the objects, the groups and the rubrics are all created
                // and committed inside this call before the id is returned.
                IDADSU dadsuAR = _creerDadsuAnnuleEtRemplace();

                return dadsuAR.InstanceId;
            }
            finally
            {
                // The cache is cleared here as in the other entry points, even though this path
                // does not load it.
                if (_dadsuRubriques != null)
                    _dadsuRubriques.Clear();
                _dadsuRubriques = null;
            }
        }
        #endregion

        /// <summary>
        /// Passes the declaration itself so that it is left out of the scan and cannot count its
        /// own current number.
        /// </summary>
        public static void SetNumeroOrdreSuivant(IPaieMainManager mainManager, IDADSU dadsu)
        {
            dadsu.NumeroOrdre = GetNumeroOrdreSuivant(mainManager, dadsu, dadsu.Message, dadsu.DateDebut, dadsu.DateFin);
        }

        /// <summary>
        /// Returns the highest NumeroOrdre among matching declarations plus one, or 1 when none
        /// match. For example, if matching declarations hold 1 and 3, the result is 4. For
        /// AttestationEmployeur the period is ignored, and the company counter DADSUNumeroOrdreAED
        /// can raise the result. That counter is also overwritten, so even this Get call changes
        /// state for attestations.
        /// </summary>
        public static int GetNumeroOrdreSuivant(IPaieMainManager mainManager, IDADSU dadsu, MessageDADSU message, UbiDate dateDebut, UbiDate dateFin)
        {
            // ne compte que les DADSU de la même période/message (contrainte Sage DADSE)
            int numeroOrdre = 0;
            foreach (IDADSU curDadsu in mainManager.DeclarationDADSUManager.GetAllDADSUs())
            {
                // The declaration being numbered is skipped by reference. When dadsu is null,
                // nothing is skipped.
                if (curDadsu != dadsu && curDadsu.Message == message)
                {
                    // Attestations match on message alone. Every other message must match both
                    // DateDebut and DateFin exactly.
                    if (message == MessageDADSU.AttestationEmployeur || (curDadsu.DateDebut == dateDebut && curDadsu.DateFin == dateFin))
                    {
                        if (curDadsu.NumeroOrdre > numeroOrdre)
                            numeroOrdre = curDadsu.NumeroOrdre;
                    }
                }
            }

            ++numeroOrdre;

            if (message == MessageDADSU.AttestationEmployeur)
            {
                int? dadsuNumeroOrdreAED = mainManager.DossierManager.Societe.DADSUNumeroOrdreAED;
                // The lifted comparison is false when the counter is null, so the computed value
                // is kept. For example, a scan result of 3 with a stored 5 gives 5.
                if (dadsuNumeroOrdreAED != null && dadsuNumeroOrdreAED > numeroOrdre)
                    numeroOrdre = (int)dadsuNumeroOrdreAED;

                // The counter always moves to one past the returned number. In the example above
                // it becomes 6.
                mainManager.DossierManager.Societe.DADSUNumeroOrdreAED = numeroOrdre + 1;
            }

            return numeroOrdre;
        }

        /// <summary>
        /// Creates the new header in its own committed transaction. It copies the period,
        /// corrective dates, fractions, establishment, employee, periodicity, message and flags
        /// from the stored declaration, and links it back through DADSUPrecedente.
        /// </summary>
        protected IDADSU DubliqueDADSU(TypeDeclarationDADSU typeDeclarationDuplique)
        {
            IDADSU dadsuAR = null;
            using (UbiTransactionScope uts = new UbiTransactionScope(MainManager))
            {
                // Passing null excludes nothing, so the stored declaration counts too. If it holds
                // 2 and is the highest for its period, the copy gets 3.
                int numeroOrdre = DADSUPaie_Old.GetNumeroOrdreSuivant(MainManager, null, _dadsuStockee.Message, _dadsuStockee.DateDebut, _dadsuStockee.DateFin);

                dadsuAR = MainManager.DeclarationDADSUManager.CreateDADSU();
                dadsuAR.DateDebut = _dadsuStockee.DateDebut;
                dadsuAR.DateFin = _dadsuStockee.DateFin;
                dadsuAR.AEDDateFinContrat = _dadsuStockee.AEDDateFinContrat;
                dadsuAR.DateDebutCorrective = _dadsuStockee.DateDebutCorrective;
                dadsuAR.DateFinCorrective = _dadsuStockee.DateFinCorrective;
                dadsuAR.NumeroOrdre = numeroOrdre;
                dadsuAR.NumeroFraction = _dadsuStockee.NumeroFraction;
                dadsuAR.NombreFractions = _dadsuStockee.NombreFractions;
                dadsuAR.IdEtablissement = _dadsuStockee.IdEtablissement;
            	dadsuAR.IdSalarie = _dadsuStockee.IdSalarie;
                dadsuAR.Periodicite = _dadsuStockee.Periodicite;
                // Only the type and the order number differ from the source header. Initialisee is
                // forced to true whatever the source held.
                dadsuAR.TypeDeclaration = typeDeclarationDuplique;
                dadsuAR.Message = _dadsuStockee.Message;            
                dadsuAR.AvecHonoraires = _dadsuStockee.AvecHonoraires;
                dadsuAR.ImportV08R10 = _dadsuStockee.ImportV08R10;
                dadsuAR.Initialisee = true;
                dadsuAR.DADSUPrecedente = _dadsuStockee;
                dadsuAR.Version = _dadsuStockee.Version;
                dadsuAR.VersionInterne = _dadsuStockee.VersionInterne;

                uts.Commit();
            }

            return dadsuAR;
        }

        /// <summary>
        /// Dans une DADSU pour remplacer des valeurs déjà envoyées, 
        /// il est nécessaire de dupliquer pour les objets paie, comme les salariés (mais pas les groupes et valeurs).
        /// </summary>
        /// <param name="dadsuAR"></param>
        protected Dictionary<Guid, Guid> DupliqueDADSUObjets(IDADSU dadsuAR)
        {
            // Maps each source object's InstanceId to its copy's id. The activity-period links and
            // _copieDADSURubrique read it later. Add throws on a duplicate key, so each source
            // object must be visited once.
            var dadsuObjets = new Dictionary<Guid, Guid>();

            // Fee records are copied only when their beneficiary id is in this list, which is
            // fetched once before the loop.
            List<Guid> listeIdsBenefHonoraires = PaieQueriesHelper.GetAllIdBeneficiairesDADSU(MainManager);
            //Etablissements, honoraires
            using (UbiTransactionScope uts = new UbiTransactionScope(MainManager))
            {
                foreach (IDADSUEtablissement dadsuEtablissement in _dadsuStockee.DADSUEtablissements)
                {
                    // Every establishment is copied with its Declare flag, whether or not any of
                    // its fees pass the filter.
                    IDADSUEtablissement dadsuEtablissementCopie = dadsuAR.AddEtablissementsDADSU(dadsuEtablissement.EtablissementDADSU);
                    dadsuEtablissementCopie.Declare = dadsuEtablissement.Declare;

                    dadsuObjets.Add(dadsuEtablissement.InstanceId, dadsuEtablissementCopie.InstanceId);

                    foreach (IDADSUHonoraire dadsuHonorairesSource in dadsuEtablissement.DADSUHonoraires)
                    {
                        if (listeIdsBenefHonoraires.Contains(dadsuHonorairesSource.IdBeneficiaireDADSU))
                        {
                            IDADSUHonoraire dadsuHonoraires = MainManager.DeclarationDADSUManager.CreateDADSUHonoraire();
                            dadsuHonoraires.IdDADSUEtablissement = dadsuEtablissementCopie.InstanceId;
                            dadsuHonoraires.IdBeneficiaireDADSU = dadsuHonorairesSource.IdBeneficiaireDADSU;
                            dadsuHonoraires.Declare = dadsuHonorairesSource.Declare;

                            // The amounts are copied from the source record through AddValeurs.
                            // The new record is attached to the copied establishment, not the
                            // original.
                            dadsuHonoraires.AddValeurs(dadsuHonorairesSource);

                            dadsuObjets.Add(dadsuHonorairesSource.InstanceId, dadsuHonoraires.InstanceId);
                        }
                    }
                }

                uts.Commit();
            }

            //Honoraires déclarés
            List<Guid> listeIdsHonorairesDADSU = PaieQueriesHelper.GetAllIdHonorairesDADSU(MainManager);
            using (UbiTransactionScope uts = new UbiTransactionScope(MainManager))
            {
                foreach (IDADSUHonoraireDeclare dadsuHonoraireDeclareSource in _dadsuStockee.DADSUHonorairesDeclares)
                {
                    if (listeIdsHonorairesDADSU.Contains(dadsuHonoraireDeclareSource.IdHonoraireDADSU))
                    {
                        IDADSUHonoraireDeclare dadsuHonoraireDeclare = MainManager.DeclarationDADSUManager.CreateDADSUHonoraireDeclare();
                        dadsuHonoraireDeclare.IdDADSU = dadsuAR.InstanceId;
                        dadsuHonoraireDeclare.IdHonoraireDADSU = dadsuHonoraireDeclareSource.IdHonoraireDADSU;
                        dadsuHonoraireDeclare.Declare = dadsuHonoraireDeclareSource.Declare;

                        dadsuObjets.Add(dadsuHonoraireDeclareSource.InstanceId, dadsuHonoraireDeclare.InstanceId);
                    }
                }

                uts.Commit();
            }

            //Salariés
            List<Guid> listeIdsSalarieContratsExternes = PaieQueriesHelper.GetAllIdSalariesContratsExternes(TypeDeclarationEnum.DADSU, null, MainManager);
            // Each employee, with its contracts and periods, is committed in its own transaction
            // scope.
            foreach (IDADSUSalarie dadsuSalarieSource in _dadsuStockee.DADSUSalaries)
            {
                using (UbiTransactionScope uts = new UbiTransactionScope(MainManager))
                {
                    IDADSUSalarie dadsuSalarie = dadsuAR.AddSalariesDADSU(dadsuSalarieSource.SalarieDADSU);
                    dadsuSalarie.Declare = dadsuSalarieSource.Declare;

                    dadsuObjets.Add(dadsuSalarieSource.InstanceId, dadsuSalarie.InstanceId);

                    //Salariés externes
                    foreach (IDADSUSalarieContratOrganisme dadsuSalarieCReach in dadsuSalarieSource.DADSUSalarieContratsOrganismes)
                    {
                        // Only contracts whose external contract id is still listed are copied.
                        // Skipped contracts never enter dadsuObjets, which then blocks their
                        // period links below.
                        if (listeIdsSalarieContratsExternes.Contains(dadsuSalarieCReach.IdSalarieContratExterne))
                        {
                            IDADSUSalarieContratOrganisme dadsuSalarieCROrganisme = MainManager.DeclarationDADSUManager.CreateDADSUSalarieContratOrganisme();
                            dadsuSalarieCROrganisme.IdDADSUSalarie = dadsuSalarie.InstanceId;
                            dadsuSalarieCROrganisme.IdSalarieContratExterne = dadsuSalarieCReach.IdSalarieContratExterne;
                            dadsuSalarieCROrganisme.DateDebut = dadsuSalarieCReach.DateDebut;
                            dadsuSalarieCROrganisme.DateFin = dadsuSalarieCReach.DateFin;
                            dadsuSalarieCROrganisme.Declare = dadsuSalarieCReach.Declare;

                            dadsuObjets.Add(dadsuSalarieCReach.InstanceId, dadsuSalarieCROrganisme.InstanceId);
                        }
                    }

                    //Périodes d'activités
                    foreach (IDADSUSalariePeriodeActivite dadsuSalariéPeriodeActivite in dadsuSalarieSource.DADSUSalariePeriodesActivite)
                    {
                        IDADSUSalariePeriodeActivite dadsuSalarieCRAPeriodeActvite = MainManager.DeclarationDADSUManager.CreateDADSUSalariePeriodeActivite();
                        dadsuSalarieCRAPeriodeActvite.IdDADSUSalarie = dadsuSalarie.InstanceId;
                        dadsuSalarieCRAPeriodeActvite.DateDebut = dadsuSalariéPeriodeActivite.DateDebut;
                        dadsuSalarieCRAPeriodeActvite.DateFin = dadsuSalariéPeriodeActivite.DateFin;
                        dadsuSalarieCRAPeriodeActvite.DateDebutFiscal = dadsuSalariéPeriodeActivite.DateDebutFiscal;
                        dadsuSalarieCRAPeriodeActvite.DateFinFiscal = dadsuSalariéPeriodeActivite.DateFinFiscal;
                        dadsuSalarieCRAPeriodeActvite.MotifDebut = dadsuSalariéPeriodeActivite.MotifDebut;
                        dadsuSalarieCRAPeriodeActvite.MotifFin = dadsuSalariéPeriodeActivite.MotifFin;

                        dadsuObjets.Add(dadsuSalariéPeriodeActivite.InstanceId, dadsuSalarieCRAPeriodeActvite.InstanceId);

                        //Contrats Reach associés
                        foreach (IDADSUSalarieContratOrganismePeriode dadsuSalarieCROPeriodeSource in dadsuSalariéPeriodeActivite.DADSUSalarieContratOrganismePeriodes)
                        {
                            //Si le contrat reach source associé n'a pa été copié, on ne copie pas la période associé
                            if (dadsuObjets.ContainsKey(dadsuSalarieCROPeriodeSource.IdDADSUSalarieContratOrganisme))
                            {
                                IDADSUSalarieContratOrganismePeriode dadsuSalariéCROPeriodeCopie = MainManager.DeclarationDADSUManager.CreateDADSUSalarieContratOrganismePeriode();
                                dadsuSalariéCROPeriodeCopie.IdDADSUSalariePeriodeActivite = dadsuSalarieCRAPeriodeActvite.InstanceId;
                                // The link points at the copied contract's id, not the source one.
                                // The lookup is the same one that passed the ContainsKey test
                                // above.
                                dadsuSalariéCROPeriodeCopie.IdDADSUSalarieContratOrganisme = dadsuObjets[dadsuSalarieCROPeriodeSource.IdDADSUSalarieContratOrganisme];

                                dadsuObjets.Add(dadsuSalarieCROPeriodeSource.InstanceId, dadsuSalariéCROPeriodeCopie.InstanceId);
                            }
                        }
                    }

                    //Périodes d'inactivités
                    foreach (IDADSUSalariePeriodeInactivite dadsuSalariéPeriodeInactivité in dadsuSalarieSource.DADSUSalariePeriodesInactivite)
                    {
                        IDADSUSalariePeriodeInactivite dadsuSalariéPeriodeInactivité1 = MainManager.DeclarationDADSUManager.CreateDADSUSalariePeriodeInactivite();
                        dadsuSalariéPeriodeInactivité1.IdDADSUSalarie = dadsuSalarie.InstanceId;
                        dadsuSalariéPeriodeInactivité1.DateDebut = dadsuSalariéPeriodeInactivité.DateDebut;
                        dadsuSalariéPeriodeInactivité1.DateFin = dadsuSalariéPeriodeInactivité.DateFin;
                        dadsuSalariéPeriodeInactivité1.DateValidite = dadsuSalariéPeriodeInactivité.DateValidite;
                        dadsuSalariéPeriodeInactivité1.Motif = dadsuSalariéPeriodeInactivité.Motif;

                        dadsuObjets.Add(dadsuSalariéPeriodeInactivité.InstanceId, dadsuSalariéPeriodeInactivité1.InstanceId);
                    }

                    uts.Commit();
                }
            }
            // The returned map covers establishments, kept fees, declared fees, employees, kept
            // contracts, activity and inactivity periods, and copied period links.
            return dadsuObjets;
        }

        private void _dupliqueDADSUGroupesEtRubriques(IDADSU dadsuAR, Dictionary<Guid, Guid> dadsuObjets)
        {
            // When the stored declaration has groups, rubrics are read group by group, with one
            // transaction per group. Otherwise its flat rubric list is copied in a single
            // transaction with no group.
            if (_dadsuStockee.DADSUGroupes.Count > 0)
            {
                foreach (IDADSUGroupe dadsuGroupeEntete in _dadsuStockee.DADSUGroupes)
                {
                    using (UbiTransactionScope uts = new UbiTransactionScope(MainManager))
                    {
                        // The group gets a new id under the copy but keeps its Numero and Cle, so
                        // the copied rubrics stay under the same key.
                        IDADSUGroupe dadsuGroupeARA = MainManager.DeclarationDADSUManager.CreateDADSUGroupe();
                        dadsuGroupeARA.IdDADSU = dadsuAR.InstanceId;
                        dadsuGroupeARA.Numero = dadsuGroupeEntete.Numero;
                        dadsuGroupeARA.Cle = dadsuGroupeEntete.Cle;

                        foreach (IDADSURubrique dadsuRubrique in dadsuGroupeEntete.DADSURubriques)
                        {
                            _copieDADSURubrique(dadsuRubrique, dadsuAR, dadsuGroupeARA, dadsuObjets);
                        }

                        uts.Commit();
                    }
                }
            }
            else
            {
                using (UbiTransactionScope uts = new UbiTransactionScope(MainManager))
                {
                    foreach (IDADSURubrique dadsuRubrique in _dadsuStockee.DADSURubriques)
                    {
                        // A null group makes _copieDADSURubrique store Guid.Empty as the group id.
                        _copieDADSURubrique(dadsuRubrique, dadsuAR, null, dadsuObjets);
                    }

                    uts.Commit();
                }
            }
        }

        private IDADSU _creerDadsuAnnuleEtRemplace()
        {
            // The order of steps matters. The header must exist to give an owner id, and the
            // objects map must be complete before rubrics are copied so their IdObjetPaie can be
            // remapped.
            IDADSU dadsuAR = DubliqueDADSU(TypeDeclarationDADSU.AnnuleRemplace);
            var dadsuObjets = DupliqueDADSUObjets(dadsuAR);
            _dupliqueDADSUGroupesEtRubriques(dadsuAR, dadsuObjets);

            return dadsuAR;
        }

        private IDADSURubrique _copieDADSURubrique(IDADSURubrique dadsuRubriqueOriginal, IDADSU dadsuCopie, IDADSUGroupe dadsuGroupeCopie, Dictionary<Guid, Guid> dadsuObjets)
        {
            //La valeur initiale est conservée car les dates et les identifiants objets paie sont récalculés et comparés à la valeur initiale
            //et il faut ensuite comparer la nouvelle valeur avec la valeur envoyée

            IDADSURubrique dadsuRubriqueCopie = MainManager.DeclarationDADSUManager.CreateDADSURubrique();
            dadsuRubriqueCopie.IdDADSU = dadsuCopie.InstanceId;
            // Guid.Empty stands for a rubric that belongs to no group.
            dadsuRubriqueCopie.IdGroupe = dadsuGroupeCopie == null ? Guid.Empty : dadsuGroupeCopie.InstanceId;
            dadsuRubriqueCopie.Position = dadsuRubriqueOriginal.Position;
            dadsuRubriqueCopie.Cle = dadsuRubriqueOriginal.Cle;
            dadsuRubriqueCopie.DebutPeriode = dadsuRubriqueOriginal.DebutPeriode;
            dadsuRubriqueCopie.FinPeriode = dadsuRubriqueOriginal.FinPeriode;
            dadsuRubriqueCopie.Hierarchie = dadsuRubriqueOriginal.Hierarchie;
            dadsuRubriqueCopie.Initialisee = dadsuRubriqueOriginal.Initialisee;
            dadsuRubriqueCopie.Numero = dadsuRubriqueOriginal.Numero;
            dadsuRubriqueCopie.Ordre = dadsuRubriqueOriginal.Ordre;
            // Position, key, period, hierarchy, number, order and value origin are copied as they
            // are.
            dadsuRubriqueCopie.OrigineValeur = dadsuRubriqueOriginal.OrigineValeur;
            //La valeur envoyée est null pour permettre d'identifier les valeurs à renvoyer
            dadsuRubriqueCopie.ValeurEnvoyee = null;

            // A paie object that was duplicated is replaced by its copy's id. For example, a
            // rubric attached to a source employee now points at the new employee. Ids not in the
            // map, such as filtered-out contracts, are kept, and null stays null.
            if (dadsuRubriqueOriginal.IdObjetPaie != null && dadsuObjets.ContainsKey(dadsuRubriqueOriginal.IdObjetPaie.Value))
                dadsuRubriqueCopie.IdObjetPaie = dadsuObjets[dadsuRubriqueOriginal.IdObjetPaie.Value];
            else
                dadsuRubriqueCopie.IdObjetPaie = dadsuRubriqueOriginal.IdObjetPaie;

            // Only these two rubric numbers get a recomputed initial value. All others keep the
            // original's initial value.
            switch (dadsuRubriqueOriginal.Numero)
            {
                //Type de déclaration (Normal, Complémentaire, Remplacement)
                case "S20.G01.00.004.002":
                    // Converts the copy's type, AnnuleRemplace for cancel-and-replace, into the
                    // cahier enum, then into the text stored as the initial value.
                    var typedeclaration = DADSUPaieManager.TypeDeclarationDADSUToTypeDeclarationDADSU_Cahier(dadsuCopie.TypeDeclaration);
                    dadsuRubriqueCopie.ValeurInitiale = SxxBase.TypeDeclarationEnumToString(typedeclaration);
                    break;

                //Numéro d'ordre
                case "S20.G01.00.013.002":
                    // Stores the copy's new order number as text, so an order of 3 becomes "3".
                    dadsuRubriqueCopie.ValeurInitiale = dadsuCopie.NumeroOrdre.ToString();
                    break;
                
                default:
                    dadsuRubriqueCopie.ValeurInitiale = dadsuRubriqueOriginal.ValeurInitiale;
                    break;
            }

            // Valeur is copied unchanged for every rubric, including the two whose initial value
            // was recomputed, so those two now differ from their initial value.
            dadsuRubriqueCopie.Valeur = dadsuRubriqueOriginal.Valeur;
            return dadsuRubriqueCopie;
        }
    }
}
