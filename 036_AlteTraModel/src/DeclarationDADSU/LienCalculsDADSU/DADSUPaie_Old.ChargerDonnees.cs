/*
 * Builds, loads and saves the payroll side of a stored declaration, kept in _dadsuStockee.
 * Generation first deletes earlier declared rows, then rebuilds establishments, employees, fees
 * and an establishment cleanup, each step in its own transaction, with employees committed in
 * batches of _seuilDecoupage. Loading either reads every data rubric as a flat list or walks the
 * rubric tree against the technical spec; for the group numbered "S30.G01.00" it can save and
 * empty its children batch by batch to limit memory. Saving walks the same tree recursively.
 * Charger changes Mode and the cached row list only for one call and restores them afterwards.
 */
using System;
using System.Collections.Generic;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;
using AlteTra.CalculsDADSU;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.GenerationCOPLAT;
using static AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.DADSUPaieHelper;

namespace AlteTra.Model.DeclarationDADSU.LienCalculsDADSU
{
    public partial class DADSUPaie_Old : DADSUBase
    {
        /// <summary>
        /// Moves the date window according to the code read for the employee. "01" and "03" move
        /// both bounds back one month and set decalagePaieN; "02" moves only dateMax and sets it;
        /// "04" and "05" move only dateMin and leave the flag alone. Any other value changes
        /// nothing. decalagePaieN is never set to false here, so it keeps whatever the caller
        /// passed in. Example: a January to December window with "02" becomes January to November.
        /// </summary>
        public static void GereDecalagePaieGlobal
            (ISalarie salarie, ISalarieDADSU salarieDADSU, IPaieMainManager mainManager, ref UbiDate dateMin, ref UbiDate dateMax, ref bool decalagePaieN, List<ValeurDADSU> valeursDejaLues)
        {
            // The code is read at the upper bound before either bound is shifted.
            string decalagePaieAtDate = DADSUPaie_Old.GetDecalagePaieAtDate(salarie, salarieDADSU, mainManager, dateMax, valeursDejaLues);
            switch (decalagePaieAtDate)
            {
                case "01":
                    dateMin = dateMin.AddMonths(-1);
                    dateMax = dateMax.AddMonths(-1);
                    decalagePaieN = true;
                    break;
                case "03":
                    dateMin = dateMin.AddMonths(-1);
                    dateMax = dateMax.AddMonths(-1);
                    decalagePaieN = true;
                    break;
                case "02":
                    dateMax = dateMax.AddMonths(-1);
                    decalagePaieN = true;
                    break;
                case "04":
                    dateMin = dateMin.AddMonths(-1);
                    break;
                case "05":
                    dateMin = dateMin.AddMonths(-1);
                    break;
            }
        }


        /// <summary>
        /// Prepares one employee: skips one already marked as not to declare or as belonging to
        /// another fraction. A present employee gets activity periods, plus inactivity periods for
        /// some message kinds. For an absent one, any stored row is deleted.
        /// </summary>
        private void _prepareGenerationSalarie(ISalarie salarie, List<Guid> guidEtablissementsInclus, List<Guid> guidEtablissementsUtilises)
        {
            ISalariePoste sp = salarie.SalariePoste;
            ISalarieDADSU sd = salarie.SalarieDADSU;
            if (sd == null)
            {
                // An employee with no declaration record gets a new one linked by its id, so the
                // presence test and period steps always have one to work with.
                sd = MainManager.DeclarationDADSUManager.CreateSalarieDADSU();
                sd.IdSalarie = salarie.InstanceId;
            }
            // ds is null for an employee not yet in the stored declaration; the skip test and the
            // deletion below both apply only when it exists.
            IDADSUSalarie ds = _dadsuStockee.GetFromDADSUSalaries(sd.InstanceId);
            if (ds != null)
                if (!SalarieEstADeclarer(ds, DADSUStockee) || (ds.Declare == DeclareEnum.AutreFraction))
                    return;
            bool salarieEstPresent = _salarieEstPresent(sd, sp, ds);

            if (salarieEstPresent)
            {
                PrepareGenerationPeriodesActivites(sd, guidEtablissementsInclus, guidEtablissementsUtilises);
                // Inactivity periods are built only for these seven message kinds; for any other
                // kind only activity periods are prepared.
                if ((_dadsuStockee.Message == MessageDADSU.Complete) || (_dadsuStockee.Message == MessageDADSU.TDS) ||
                    (_dadsuStockee.Message == MessageDADSU.CaissesCongesIntemperiesBTP) ||
                    (_dadsuStockee.Message == MessageDADSU.IRC) ||
                    (_dadsuStockee.Message == MessageDADSU.IP) || (_dadsuStockee.Message == MessageDADSU.MSA) ||
                    (_dadsuStockee.Message == MessageDADSU.AttestationEmployeur))
                    PrepareGenerationPeriodesInactivites(sd);
            }
            else
                if (ds != null)
                    ds.Delete();
        }

        /// <summary>
        /// Handles at most _seuilDecoupage employees from the head of the list inside one
        /// transaction and removes each one handled, so the caller's list shrinks. Example: 250
        /// employees with a threshold of 100 give three commits of 100, 100 and 50.
        /// </summary>
        private void _prepareGenerationLotSalaries(List<ISalarie> salaries, List<Guid> guidEtablissementsInclus,
            List<Guid> guidEtablissementsUtilises)
        {
            int i = 0;
            using (UbiTransactionScope ts = new UbiTransactionScope(MainManager))
            {
                while ((salaries.Count > 0) && (i < _seuilDecoupage))
                {
                    _prepareGenerationSalarie(salaries[0], guidEtablissementsInclus, guidEtablissementsUtilises);
                    // Removing the handled head is what lets the caller's loop end.
                    salaries.RemoveAt(0);
                    i++;
                }
                ts.Commit();
            }
        }

        /// <summary>
        /// Builds the list of employees to declare, drops stored declared rows whose employee is no
        /// longer listed, then prepares the rest batch by batch.
        /// </summary>
        private void _prepareGenerationSalaries(List<Guid> guidEtablissementsInclus, List<Guid> guidEtablissementsUtilises)
        {
            List<ISalarie> salaries = new List<ISalarie>();
            // An employer attestation covers one employee, read from IdSalarie; the cast to Guid
            // throws if it has no value.
            if (_dadsuStockee.Message == MessageDADSU.AttestationEmployeur)
                salaries.Add(MainManager.SalariesManager.GetSalarieByPK((Guid)_dadsuStockee.IdSalarie));
            else
            {
                int i = _dadsuStockee.NumeroFraction;
                // With a single fraction, index 0 is passed whatever NumeroFraction holds.
                if (_dadsuStockee.NombreFractions == 1) i = 0;
                salaries = MainManager.DeclarationDADSUManager.GetSalariesDADSUFraction(guidEtablissementsInclus, i, _dadsuStockee);
            }
            // Salaries deja ajoutes (on supprime)
            using (UbiTransactionScope ts = new UbiTransactionScope(MainManager))
            {
                foreach (IDADSUSalarie ds in _dadsuStockee.DADSUSalaries)
                    if (ds.Declare == DeclareEnum.Oui)
                    {
                        ISalarie salarie = ds.SalarieDADSU.Salarie;
                        // ISalarie is an interface, so == compares references: a stored row is
                        // kept only if its employee is the very same object found in the list.
                        ISalarie aConserver = salaries.Find((item) => item == salarie);
                        if (aConserver == null)
                            ds.Delete();
                    }
                ts.Commit();
            }
            // Each call removes up to _seuilDecoupage entries, so the loop runs until every
            // employee has been prepared.
            while (salaries.Count>0)
                _prepareGenerationLotSalaries(salaries, guidEtablissementsInclus, guidEtablissementsUtilises);
        }

        /// <summary>
        /// Only the two generation modes rebuild anything, but the cache is invalidated in every
        /// mode. Imported declarations are handed to _dadsuPaieImport when one is set. Otherwise
        /// establishments, employees, fees and cleanup run in that order, each committed on its
        /// own.
        /// </summary>
        protected override void PrepareGenerationDADSU()
        {
            if (Mode == DADSUMode.Generation_Standard || Mode == DADSUMode.Generation_GenerationPartielle)
            {
                if (Mode == DADSUMode.Generation_Standard)
                {
                    UbiErrorContainer ub = new UbiErrorContainer();
                    MainManager.DeclarationDADSUManager.SupprimerLignesDADSU(_dadsuStockee, ref ub, false);
                }

                if (_dadsuStockee.ImportV08R10)
                {
                    if (_dadsuPaieImport != null)
                        _dadsuPaieImport.PrepareGenerationDADSU();
                }
                else
                {
                    #region Create
                    using (UbiTransactionScope ts = new UbiTransactionScope(MainManager))
                    {
                        // Only standard generation deletes rows already marked as declared;
                        // partial generation keeps them.
                        if (Mode == DADSUMode.Generation_Standard)
                        {
                            // On supprime les etablissements deja ajoutes
                            foreach (IDADSUEtablissement dsa in _dadsuStockee.DADSUEtablissements)
                                if (dsa.Declare == DeclareEnum.Oui)
                                    dsa.Delete();
                            foreach (IDADSUSalarie ds in _dadsuStockee.DADSUSalaries)
                                if (ds.Declare == DeclareEnum.Oui)
                                    ds.Delete();
                        }
                        ts.Commit();
                    }

                    // guidEtablissementsInclus stays null until _prepareGenerationEtablissements
                    // fills it through ref. guidEtablissementsUtilises starts empty and is passed
                    // to the employee and fee steps, then to the cleanup step.
                    List<Guid> guidEtablissementsInclus = null;
                    List<Guid> guidEtablissementsUtilises = new List<Guid>();
                    using (UbiTransactionScope ts = new UbiTransactionScope(MainManager))
                    {
                        _prepareGenerationEtablissements(ref guidEtablissementsInclus);
                        ts.Commit();
                    }

                    // Employees are skipped for a Neant declaration and for a fees-only message.
                    if ((_dadsuStockee.TypeDeclaration != TypeDeclarationDADSU.Neant) && (_dadsuStockee.Message != MessageDADSU.HonorairesSeuls))
                        _prepareGenerationSalaries(guidEtablissementsInclus, guidEtablissementsUtilises);

                    using (UbiTransactionScope ts = new UbiTransactionScope(MainManager))
                    {
                        // Fees are prepared only for Complete, TDS and HonorairesSeuls messages,
                        // never for Neant declarations.
                        if ((_dadsuStockee.TypeDeclaration != TypeDeclarationDADSU.Neant) &&
                            ((_dadsuStockee.Message == MessageDADSU.Complete) || (_dadsuStockee.Message == MessageDADSU.TDS) ||
                             (_dadsuStockee.Message == MessageDADSU.HonorairesSeuls)))
                            _prepareGenerationHonoraires(guidEtablissementsUtilises);
                        ts.Commit();
                    }

                    using (UbiTransactionScope ts = new UbiTransactionScope(MainManager))
                    {                    
                        // Establishment cleanup runs only when the declaration is not limited to
                        // one establishment.
                        if ((_dadsuStockee.TypeDeclaration != TypeDeclarationDADSU.Neant) &&
                            (!_dadsuStockee.IdEtablissement.HasValue))
                            _nettoyageGenerationEtablissements(guidEtablissementsUtilises);
                        ts.Commit();
                    }

                    #endregion Create
                }
            }
            DADSURubriquesCachedManager.InvalideCache(ref _dadsuStockee, true);
        }

        /// <summary>
        /// Prunes a loaded subtree. Data rubrics with an order above 1 that are empty are detached.
        /// Nature groups not meant to be stored are detached along with all their data rubrics, and
        /// other groups are pruned recursively. Removals are collected first and applied after the
        /// loops, so no parent is changed while its children are enumerated.
        /// </summary>
        private void _dechargerDonneesGeneration(RubriqueGroupePaie groupe)
        {
            List<RubriqueDonneePaie> rubPaieToDelete = new List<RubriqueDonneePaie>();
            List<RubriqueGroupeNaturePaie> groupeNatureToRemove = new List<RubriqueGroupeNaturePaie>();
            foreach (RubriqueBase rub in groupe.EnfantsChargementPartiel)
            {
                RubriqueDonneePaie rd = rub as RubriqueDonneePaie;
                if (rd != null)
                {
                    // Rubrics of order 1 stay even when empty.
                    if ((rd.GetOrdreDonnees() > 1) && DADSURubriqueCached.EstRubriqueVide(rd))
                        rubPaieToDelete.Add(rd);
                }
                else
                {
                    RubriqueGroupeNaturePaie rgnp = rub as RubriqueGroupeNaturePaie;
                    if ((rgnp != null) && (!rgnp.AStocker))
                        groupeNatureToRemove.Add(rgnp);
                    else 
                        _dechargerDonneesGeneration(rub as RubriqueGroupePaie);
                }
            }

            foreach (RubriqueGroupeNaturePaie rgd in groupeNatureToRemove)
            {
                foreach (RubriqueBase rub in rgd.EnfantsChargementPartiel)
                {
                    RubriqueDonneePaie rd = rub as RubriqueDonneePaie;
                    if (rd != null)
                        rubPaieToDelete.Add(rd);
                }
                rgd.Parent = null;
            }

            foreach (RubriqueDonneePaie rubPaieDel in rubPaieToDelete)
                rubPaieDel.Parent = null;
        }

        /// <summary>
        /// Clears every reference the parent group holds to a data rubric: nature, unit, key list
        /// and group-by list, and for a nature group also its own nature, unit and amount list.
        /// Other rubric kinds are ignored. The rubric's parent must be a RubriqueGroupePaie, since
        /// groupe is used without a null check. Parent itself is not reset here.
        /// </summary>
        public override void RemoveRubriqueFromParent(RubriqueBase rubrique)
        {
            RubriqueDonneePaie rd = rubrique as RubriqueDonneePaie;
            if (rd == null)
                return;
            
            RubriqueGroupePaie groupe = rd.Parent as RubriqueGroupePaie;
            if (groupe.RubriqueNature != null)
            {
                if (groupe.RubriqueNature == rd)
                    groupe.RubriqueNature = null;
            }
            if (groupe.RubriqueUnite != null)
            {
                if (groupe.RubriqueUnite == rd)
                    groupe.RubriqueUnite = null;
            }
            if (groupe.RubriquesCle != null)
            {
                if (groupe.RubriquesCle.Contains(rd))
                    groupe.RubriquesCle.Remove(rd);
            }
            if (groupe.RubriquesGroupBy != null)
            {
                if (groupe.RubriquesGroupBy.Contains(rd))
                    groupe.RubriquesGroupBy.Remove(rd);
            }

            RubriqueGroupeNaturePaie groupeNature = groupe as RubriqueGroupeNaturePaie;
            if (groupeNature != null)
            {
                if (groupeNature.RubriqueNature != null)
                {
                    if (groupeNature.RubriqueNature == rd)
                        groupeNature.RubriqueNature = null;
                }
                if (groupeNature.RubriqueUnite != null)
                {
                    if (groupeNature.RubriqueUnite == rd)
                        groupeNature.RubriqueUnite = null;
                }
                if (groupeNature.RubriquesMontant.Contains(rd))
                    groupeNature.RubriquesMontant.Remove(rd);
            }
        }

        /// <summary>
        /// Recursively empties and detaches every data rubric under the group and marks the group
        /// and each subgroup as Deleted. Data rubrics are collected first and freed after the
        /// enumeration.
        /// </summary>
        protected override void VideRubriquesGroupe(RubriqueGroupe groupe)
        {
            List<RubriqueDonneePaie> rubPaieToFree = new List<RubriqueDonneePaie>();
            foreach (RubriqueBase rub in groupe.EnfantsChargementPartiel)
            {
                RubriqueDonneePaie rd = rub as RubriqueDonneePaie;
                if (rd != null)
                    rubPaieToFree.Add(rd);
                else
                    VideRubriquesGroupe(rub as RubriqueGroupe);
            }

            foreach (RubriqueDonneePaie rubPaieToDel in rubPaieToFree)
            {
                rubPaieToDel.Vide();                
                rubPaieToDel.Parent = null;
            }
            groupe.Deleted = true;
        }

        /// <summary>
        /// Saves the groups first, then collects their cached rows and saves them in one call, and
        /// only then empties them, because collecting reads the row values. A save that reports an
        /// error throws it, so nothing unsaved is emptied.
        /// </summary>
        private void _enregistrementPartiel(List<RubriqueGroupePaie> groupes, bool videRubriques)
        {
            UbiErrorContainer ubErr = new UbiErrorContainer();
            foreach (RubriqueGroupePaie groupe in groupes)
            {
                _sauvegardeGroupe(groupe);
            }
            ListDADSURubriquesCached lDADSUCached = new ListDADSURubriquesCached();
            ListDADSUGroupesCached lDADSUGroupesCached = new ListDADSUGroupesCached();
            foreach (RubriqueGroupePaie groupe in groupes)
                lDADSUCached.AddRange(_getRubriquesCached(groupe, lDADSUGroupesCached));
            MainManager.DeclarationDADSUManager.SauvegarderDADSURubriquesCached(_dadsuStockee, lDADSUCached, lDADSUGroupesCached, new List<Guid>(), Mode, ref ubErr);
            // Only errors of Error severity stop the save; lesser ones do not.
            if (ubErr.GetErrorCount(UbiError.SeverityEnum.Error) > 0)
                throw new UbiException(ubErr);
            // With videRubriques false the saved rows stay in memory.
            if (videRubriques)
                foreach (RubriqueGroupePaie groupe in groupes)
                    VideRubriquesGroupe(groupe);
        }

        /// <summary>
        /// Instantiates and loads the group's children in technical-spec order. iEnfant counts
        /// every child position, data or group, and SetEnfantIndex uses it to keep the tree in spec
        /// order. nbLignes is shared through ref with every nested call.
        /// </summary>
        private void _chargerDonneesGeneration(RubriqueGroupePaie groupe, ref int nbLignes)
        {
            string idObjet = groupe.CleForChargementPartiel;
            
            RubriqueGroupeNaturePaie rubecastobject = groupe as RubriqueGroupeNaturePaie;
            int iEnfant = -1;
            foreach (SxxBase sxb in groupe.RubriqueCahierTechnique.Enfants)
            {
                SxxDonnee sxDonnee = sxb as SxxDonnee;
                if (sxDonnee != null)
                {
                    iEnfant++;
                    RubriqueDonneePaie rd = _instancieRubriqueDonneePaie(sxb, groupe, null, idObjet, ref nbLignes);
                    groupe.SetEnfantIndex(rd, iEnfant);
                    // In a nature group, loading waits until all its data children exist.
                    if (rubecastobject == null)
                        rd.Load(DADSUStockee_Statut == StatutDADSU.Envoyee);
                }
                else
                {
                    RubriqueGroupeNaturePaie currentGroupe = null;
                    // Only children of the group numbered "S30.G01.00" may be saved in batches.
                    bool avecEnregistrementPartiel = sxb.Numero == "S30.G01.00";
                    int iLignes = 0;
                    List<RubriqueGroupePaie> groupesForPartiel = new List<RubriqueGroupePaie>();
                    foreach (RubriqueGroupePaie rubGrPaie in groupe.EnfantsChargementPartiel.FindAll(item => item.Numero == sxb.Numero))
                    {
                        iEnfant++;
                        if (avecEnregistrementPartiel && EnregistrementPartielActive)
                        {
                            iLignes++;
                            groupesForPartiel.Add(rubGrPaie);
                        }
                        currentGroupe = rubGrPaie as RubriqueGroupeNaturePaie;
                        _chargerDonneesGeneration(rubGrPaie, ref nbLignes);
                        // iLignes grows only when batching is active. Example: a threshold of 100
                        // and 230 child groups save at 100 and 200; the last 30 are saved after
                        // the loop.
                        if ((iLignes >= _seuilDecoupage) && (EnregistrementPartielActive))
                        {
                            _enregistrementPartiel(groupesForPartiel, true);
                            iLignes = 0;
                            groupesForPartiel.Clear();
                            _libereSalarieEnCours();
                            // After each batch the employee in progress is released and the cache
                            // invalidated, so the next batch reads fresh data.
                            DADSURubriquesCachedManager.InvalideCache(ref _dadsuStockee, true);
                        }
                    }
                    // Saves the remaining groups that did not fill a whole batch.
                    if ((iLignes > 0) && EnregistrementPartielActive)
                    {
                        _enregistrementPartiel(groupesForPartiel, true);
                        iLignes = 0;
                        groupesForPartiel.Clear();
                        _libereSalarieEnCours();
                        DADSURubriquesCachedManager.InvalideCache(ref _dadsuStockee, true);
                    }
                    // currentGroupe is the last matching child; it is null when none matched or
                    // the last was not a nature group, and then no extra groups are added.
                    if (currentGroupe != null)
                    {
                        foreach (string idObj in RemplitElementsGroupesNature(currentGroupe.SxxRubriqueNature))
                        {
                            // Each other object id gets a new group, built from the same spec, pay
                            // object and period as the last one. The id already loaded is skipped,
                            // so it does not appear twice.
                            if (idObj != currentGroupe.CleForChargementPartiel)
                            {
                                iEnfant++;
                                RubriqueGroupePaie ng = _instancieRubriqueGroupePaie(currentGroupe.RubriqueCahierTechnique as SxxGroupe, groupe,
                                    currentGroupe.IdObjetPaie, currentGroupe.DebutPeriode, currentGroupe.FinPeriode, idObj);
                                groupe.SetEnfantIndex(ng, iEnfant);
                                _chargerDonneesGeneration(ng, ref nbLignes);
                            }
                        }
                    }
                }
            }
            // Data rubrics of a nature group are loaded here, after the loop, once all of them
            // have been created.
            if (rubecastobject != null)
                foreach (RubriqueBase rb in groupe.EnfantsChargementPartiel)
                {
                    RubriqueDonneePaie rdp = rb as RubriqueDonneePaie;
                    if (rdp != null)
                        rdp.Load(DADSUStockee_Statut == StatutDADSU.Envoyee);
                }
            // After loading, this group's hierarchy is fixed and its empty or unstored parts are
            // pruned.
            if (groupe.Numero == "S30.G01.00")
            {
                RubriqueBase.FigeHierarchie(groupe, true);
                _dechargerDonneesGeneration(groupe);
            }
        }

        /// <summary>
        /// Loads the whole generated tree group by group with one shared line counter. It sets up
        /// establishments and calculations before the walk and releases them, the employee in
        /// progress and the cache afterwards.
        /// </summary>
        private void _chargerDonneesGeneration()
        {
            InitEtablissements();
            InitCalculsDADSU();
            // On charge seulement les donnees
            int iNbLignes = 0;
            foreach (RubriqueGroupePaie rub in ListeRubriquesGenerees_Arbre)
                _chargerDonneesGeneration(rub, ref iNbLignes);

            LibereEtablissements();
            LibereCalculsDADSU();
            _libereSalarieEnCours();
            DADSURubriquesCachedManager.InvalideCache(ref _dadsuStockee, true);
        }

        /// <summary>
        /// Standard generation with partial generation switched on uses the tree walk. Otherwise
        /// every data rubric of the message is loaded from a flat list.
        /// </summary>
        protected override void ChargerDonnees(MessageDADSU_Cahier message)
        {
            if ((Mode == DADSUMode.Generation_Standard) && GenerationPartielleActivee)
            {
                _chargerDonneesGeneration();
                return;
            }

            ListeRubriquesDonnees listeDonnees = ListeDonnees_PourMessageEtLecture_APlat(message);
            
            InitEtablissements();
            InitCalculsDADSU();
            foreach (RubriqueDonneePaie rub in listeDonnees)
                rub.Load(DADSUStockee_Statut == StatutDADSU.Envoyee);
            _currentObjetPaie = null;
            _libereSalarieEnCours();
            LibereEtablissements();
            LibereCalculsDADSU();
        }

        /// <summary>
        /// Chooses the mode before the base load: an uninitialised declaration always uses standard
        /// generation. In any other mode the cached rows are fetched if not already given, and an
        /// empty result also falls back to standard generation. The fetched list stays in the ref
        /// argument.
        /// </summary>
        private void _charger(string marque, MessageDADSU_Cahier message, ref ListDADSURubriquesCached dadsuRubriquesCached)
        {
            if (!DadsuInitialisee)
                Mode = DADSUMode.Generation_Standard;
            else if (Mode != DADSUMode.Generation_Standard)
            {
                if (dadsuRubriquesCached == null)
                    dadsuRubriquesCached = MainManager.DeclarationDADSUManager.ChargerDADSURubriquesCached(_dadsuStockee);
                if (dadsuRubriquesCached.Count == 0)
                    Mode = DADSUMode.Generation_Standard;
            }
            base.Charger(marque, message);
        }

        /// <summary>
        /// Mode is saved and restored in finally, so the switch made in _charger lasts only for
        /// this call. The cached row list is emptied and dropped even when loading throws.
        /// </summary>
        public override void Charger(string marque, MessageDADSU_Cahier message)
        {
            DADSUMode ModeInit = Mode;
            try
            {
                _charger(marque, message, ref _dadsuRubriques);
            }
            finally
            {
                Mode = ModeInit;
                if (_dadsuRubriques != null)
                    _dadsuRubriques.Clear();
                _dadsuRubriques = null;
            }
        }

        /// <summary>
        /// Saves a group recursively, skipping a nature group not meant to be stored together with
        /// its whole subtree.
        /// </summary>
        private void _sauvegardeGroupe(RubriqueGroupe groupe)
        {
            // The group numbered "S30.G01.00" has its hierarchy fixed when plainly saving. In
            // partial generation its partial content is loaded first and unloaded again at the
            // end.
            if (groupe.Numero == "S30.G01.00")
            {
                if (Mode == DADSUMode.Sauvegarde)
                    RubriqueBase.FigeHierarchie(groupe, false);
                else
                    if (Mode == DADSUMode.Generation_GenerationPartielle)
                        groupe.LoadChargementPartiel();
            }

            RubriqueGroupeNaturePaie rubecastobject = groupe as RubriqueGroupeNaturePaie;
            if ((rubecastobject != null) && (!rubecastobject.AStocker))
                return;

            foreach (RubriqueBase rub in groupe.EnfantsDuplicationOuSauvegarde)
            {
                RubriqueDonneePaie rd = rub as RubriqueDonneePaie;
                if (rd != null)
                    rd.Save();
                else
                    _sauvegardeGroupe(rub as RubriqueGroupe);
            }

            if (Mode == DADSUMode.Generation_GenerationPartielle)
                groupe.UnloadChargementPartiel(false, false);
        }

        /// <summary>
        /// Saves every generated root group; message is not used.
        /// </summary>
        public override void SauvegarderDonnees(MessageDADSU_Cahier message)
        {
            foreach (RubriqueGroupe groupe in ListeRubriquesGenerees_Arbre)
                _sauvegardeGroupe(groupe);
        }

        /// <summary>
        /// Gathers the cached rows of all data rubrics under the group, recursing into subgroups.
        /// Each row first registers its group in dadsuGroupesCached, so rows and groups can be
        /// saved together. Rubrics without a cached row are skipped.
        /// </summary>
        private ListDADSURubriquesCached _getRubriquesCached(RubriqueGroupe groupe, ListDADSUGroupesCached dadsuGroupesCached)
        {
            ListDADSURubriquesCached lDADSURubriquesCached = new ListDADSURubriquesCached();
            foreach (RubriqueBase rub in groupe.EnfantsDuplicationOuSauvegarde)
            {
                RubriqueDonneePaie rd = rub as RubriqueDonneePaie;
                if (rd != null)
                {
                    if (rd.RubriqueCached != null)
                    {
                        rd.SetGroupeCached(dadsuGroupesCached);
                        lDADSURubriquesCached.Add(rd.RubriqueCached);
                    }
                }
                else
                    lDADSURubriquesCached.AddRange(_getRubriquesCached(rub as RubriqueGroupe, dadsuGroupesCached));
            }
            return lDADSURubriquesCached;
        }
    }
}
