/*
 * Builds a listing of one or more DSN declarations, both for the report viewer and for a direct
 * PDF or CSV export. Loading walks each declaration's group tree through a callback and, after
 * applying the user's filters, flattens it into an ordered list of group entries. Each entry is
 * keyed either to a list of nature rows or to a list of simple data rows. The report binds its
 * main data source to that list, and SubReportProcessing moves a shared cursor so that each
 * sub-report instance receives the next group's rows, emptying the previous group's rows as it
 * goes. WriteExport walks the same three collections and dispatches every step on the export type,
 * so PrepareListes must have run in the constructor first, and DisposeLocalData empties and drops
 * the collections at the end.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using Microsoft.Reporting.WinForms;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches.DSN;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees;
using static AlteTra.Model.DeclarationDSN.LienCalculsDSN.DSNPaie;
using AlteTra.Model.Declarations;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Model.Main;
using static AlteTra.Model.Main.PaieOutils;
using AlteTra.Report.ReportDesign;
using AlteTra.Report.ReportHelpers.DeclarationDADSU;
using AlteTra.Report.ReportHelpers.Main;
using Valdera.Kernel.Core;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    /// <summary>
    /// Classe helper pour l'impression de la DSN.
    /// </summary>
    public class EditionFicheDSN : EditionInReportViewer
    {
        #region Variables locales

        /// <summary>
        /// Declaration being loaded in the multi-declaration path. GetLibelleDeclaration reads its
        /// label and falls back to the manager's stored DSN while this is null.
        /// </summary>
        private IDSNAncetre _declarationDSNEnCoursDeChargement;
        /// <summary>
        /// Supplied by the caller for a single declaration. Otherwise a new manager is created for
        /// each declaration and reset to null after loading. AjouteListeGroupes calls FindSalarie
        /// on it, so it must be set while the loading callback runs.
        /// </summary>
        private DSNPaieManager _dsnPaieManager;
        private readonly IPaieMainManager _paieMainManager;
        /// <summary>
        /// Ids of the declarations to load and print when no manager is supplied.
        /// </summary>
        private readonly List<Guid> _listeDSNs;

        /// <summary>
        /// When false, this flag and _declaration and _vehiculeTechnique hide the rows of the
        /// matching blocks but still let their child groups be visited. _salaries, by contrast,
        /// cuts off whole subtrees.
        /// </summary>
        private readonly bool _emetteur;
        private readonly bool _declaration;
        private readonly InfosLogicielPaie _infosLogicielPaie;
        private readonly bool _salaries;
        /// <summary>
        /// Bounds on the employee code, both inclusive. An empty or null bound means no limit on
        /// that side; see ValeurSelectionnee.
        /// </summary>
        private readonly string _codeSalarieDebut;
        private readonly string _codeSalarieFin;
        private readonly bool _vehiculeTechnique;

        /// <summary>
        /// Groups to print, in visit order. This list is the report's main data source and also the
        /// order WriteExport follows. Each entry is added together with a key in one of the two
        /// dictionaries below.
        /// </summary>
        private List<RubriqueGroupeEdition> _listeGroupes = new List<RubriqueGroupeEdition>();
        /// <summary>
        /// Nature groups: a run of multiple nature groups with the same numero, met one after
        /// another in visit order, is gathered under one entry with one row per group.
        /// </summary>
        private Dictionary<RubriqueGroupeEdition, List<RubriqueGroupeNatureEdition>> _listeGroupesNatures = new Dictionary<RubriqueGroupeEdition, List<RubriqueGroupeNatureEdition>>();
        /// <summary>
        /// Simple groups, each mapped to its data items that carry a value.
        /// </summary>
        private Dictionary<RubriqueGroupeEdition, List<RubriqueDonneeEdition>> _listeRubriques = new Dictionary<RubriqueGroupeEdition, List<RubriqueDonneeEdition>>();
        /// <summary>
        /// Starts at -1 and is incremented once per locked declaration, so the first declaration
        /// gets 0. It is stored in every group entry built for that declaration.
        /// </summary>
        private int _indiceDeclarationEnCours = -1;
        /// <summary>
        /// Cursor into _listeGroupes, advanced by SubReportProcessing. It starts at -1 so that the
        /// first sub-report reads index 0.
        /// </summary>
        private int _indiceGroupeEnCours = -1;
        /// <summary>
        /// Set when a declaration starts loading. GetLibelleDeclaration clears it once it returns a
        /// label, so only the first group of each declaration carries LibelleDeclaration.
        /// </summary>
        private bool _nouvelleDeclaration = true;

        /// <summary>
        /// Counts successful calls to SupprimeObjetsImprimes; every 1000 calls,
        /// DADSUPaieHelper.LibereMemoire is invoked and the count restarts.
        /// </summary>
        private int _count;
        /// <summary>
        /// No group has been printed before the first sub-report call, so that call must not remove
        /// anything.
        /// </summary>
        private bool firstSubReportProcessing = true;

        #endregion

        #region Constructeur et initialisations

        /// <summary>
        /// Stores the options and loads the groups. Once loading is done, it registers the data
        /// source and the title and editor-name parameters, unless loading was cancelled or nothing
        /// could be loaded.
        /// </summary>
        internal EditionFicheDSN(Byte asyncProgress, LocalReport localReport, bool dejaBloque, string titreRapport,
            DSNPaieManager dsnPaieManager, IPaieMainManager paieMainManager, List<Guid> listeDSNs,
            InfosLogicielPaie infosLogicielPaie, bool emetteur, bool declaration,
            bool salaries, string codeSalarieDebut, string codeSalarieFin, bool vehiculeTechnique)
            : base(localReport, ListeRapports.DSN_EditionGlobale_Fichier, infosLogicielPaie, dejaBloque)
        {
            _emetteur = emetteur;
            _declaration = declaration;
            _infosLogicielPaie = infosLogicielPaie;
            _paieMainManager = paieMainManager;
            _salaries = salaries;
            _codeSalarieDebut = codeSalarieDebut;
            _codeSalarieFin = codeSalarieFin;
            _listeDSNs = listeDSNs;
            _vehiculeTechnique = vehiculeTechnique;

            // Both branches call PrepareListes. Storing the supplied manager first is what makes
            // PrepareListes take its single-declaration path.
            if (dsnPaieManager == null)
            {
                PrepareListes(infosLogicielPaie, asyncProgress);
            }
            else
            {
                _dsnPaieManager = dsnPaieManager;
                PrepareListes(infosLogicielPaie, asyncProgress);
            }
            // Cancelled is also set when no declaration could be locked or read, so in that case
            // the report gets no data source.
            if (Cancelled) return;
            // The name must match a dataset of the report definition for the main list to bind.
            Report.DataSources.Add(new ReportDataSource("AlteTra_Report_ReportHelpers_DeclarationDSN_RubriqueGroupeEdition", _listeGroupes));
            AddParametre("Titre", titreRapport);
            ////Nom de l'éditeur écrit dans l'en-tête de chaque page
            AddParametre("NomEditeur", EditionDADSUHelper.GetNomEditeurLogiciel(infosLogicielPaie));
        }


        /// <summary>
        /// Keeps only the data items that have an instance id and a non-empty value. An empty
        /// result makes the caller leave the group out of the listing.
        /// </summary>
        private List<RubriqueDonneeEdition> AjouteListeRubriques(DSNRubriqueGroupePaie groupeLu)
        {
            List<RubriqueDonneeEdition> listeRubriques = new List<RubriqueDonneeEdition>();
            foreach (DSNRubriqueDonneePaie donnee in groupeLu.DonneesEnfantsMessageEnCoursEvaluation)
            {
                if (donnee.InstanceId.HasValue && !string.IsNullOrEmpty(donnee.Valeur))
                {
                    listeRubriques.Add(new RubriqueDonneeEdition(donnee));
                }
            }
            return listeRubriques;
        }

        /// <summary>
        /// Rejects the value when the lower bound compares greater than it, or when it compares
        /// greater than the upper bound, so a value equal to either bound is kept. A null or empty
        /// bound is skipped, so two empty bounds accept every value.
        /// </summary>
        private bool ValeurSelectionnee(string valeur, string borneInf, string borneSup)
        {
            if (!string.IsNullOrEmpty(borneInf) &&
                PaieOutils.CompareNullableProperty(borneInf, valeur) > 0)
            {
                return false;
            }
            if (!string.IsNullOrEmpty(borneSup) &&
                PaieOutils.CompareNullableProperty(valeur, borneSup) > 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the declaration label only for the first group of a new declaration and an empty
        /// string for the following groups. If no declaration is found, the flag stays set and the
        /// next group tries again.
        /// </summary>
        private string GetLibelleDeclaration()
        {
            string libelle = "";
            if (_nouvelleDeclaration)
            {
                IDSNAncetre dsnEnCours = _declarationDSNEnCoursDeChargement;
                if (dsnEnCours == null)
                {
                    // In the single-declaration path, _declarationDSNEnCoursDeChargement is never
                    // set, so the label comes from the supplied manager's stored DSN.
                    dsnEnCours = _dsnPaieManager.Dsn.DSNStockee;
                }
                if (dsnEnCours != null)
                {
                    libelle = dsnEnCours.Libelle;
                    _nouvelleDeclaration = false;
                }
            }
            return libelle;
        }

        /// <summary>
        /// Visits a group and then its children depth-first, adding to the shared collections the
        /// groups that pass the filters. The two ref parameters carry the current nature run across
        /// siblings and levels, so a run can continue or be broken by a group at another depth.
        /// </summary>
        private void AjouteListeGroupes(RubriqueGroupe groupeLu, ref DSNRubriqueGroupeNaturePaie groupeNatureEnCours,
            ref List<RubriqueGroupeNatureEdition> listeGroupesNatureEdition)
        {
            // Returning here skips the group's children too, so with employees excluded, every
            // period and employee subtree disappears.
            if (!_salaries)
            {
                if (groupeLu.Source == SourceDADSU_Cahier.DSNPeriode ||
                    groupeLu.Source == SourceDADSU_Cahier.Salarie)
                {
                    return;
                }
            }

            // When this flag is set, the group's own rows are left out but its children are still
            // visited. Emitter, declaration and vehicle/test blocks are hidden this way.
            bool premierBlocNonVide = false;
            if (!_emetteur)
            {
                if (groupeLu.Source == SourceDADSU_Cahier.Emetteur ||
                    groupeLu.Source == SourceDADSU_Cahier.DSNEmetteur)
                {
                    premierBlocNonVide = true;
                }
            }
            if (!_declaration && groupeLu.Source == SourceDADSU_Cahier.Declaration)
            {
                premierBlocNonVide = true;
            }
            if (!_vehiculeTechnique)
            {
                if (groupeLu.Source == SourceDADSU_Cahier.EnvoiVehiculeTest ||
                    groupeLu.Source == SourceDADSU_Cahier.Vehicule ||
                    groupeLu.Source == SourceDADSU_Cahier.ChampsTest)
                {
                    premierBlocNonVide = true;
                }
            }
            // For groups numbered S21.G00.30, the employee is looked up in the manager's
            // declaration. An employee who is not found, or whose code is outside the range, has
            // the whole subtree skipped.
            if (groupeLu.Numero == "S21.G00.30")
            {
                FDSNSalarie salarie = _dsnPaieManager.Dsn.FindSalarie(groupeLu);
                if (salarie == null ||
                    !ValeurSelectionnee(salarie.Code, _codeSalarieDebut, _codeSalarieFin))
                {
                    return;
                }
            }

            if (!premierBlocNonVide)
            {
                // Only a multiple nature group is turned into nature rows. A single nature group
                // is listed like a simple group.
                DSNRubriqueGroupeNaturePaie groupeNature = groupeLu as DSNRubriqueGroupeNaturePaie;
                if (groupeNature != null && !groupeLu.EstMultiple)
                {
                    groupeNature = null;
                }

                // For groups numbered S21.G00.40, the matching contract's affiliation table is
                // refreshed from the declaration before this group's rows are collected.
                if (groupeLu.Numero == "S21.G00.40")
                {
                    FDSNSalarie dsnSalarie = _dsnPaieManager.Dsn.FindSalarie(groupeLu);
                    if (dsnSalarie != null)
                    {
                        FDSNContrat dsnContrat = dsnSalarie.FindContratByGroupe(groupeLu);
                        if (dsnContrat != null)
                        {
                            dsnContrat.UpdateTableAffiliations(_dsnPaieManager.Dsn);
                        }
                    }
                }

                // Called for every group that is listed, but non-empty only for the first one of
                // each declaration.
                string nomDeclaration = GetLibelleDeclaration();
                // A simple group is listed only if it has at least one data item with a value. It
                // always ends the current nature run, so a later nature group with the same numero
                // starts a new entry.
                if (groupeNature == null)
                {
                    List<RubriqueDonneeEdition> listeRubriques = AjouteListeRubriques(groupeLu as DSNRubriqueGroupePaie);
                    if (listeRubriques.Count > 0)
                    {
                        RubriqueGroupeEdition key = new RubriqueGroupeEdition(nomDeclaration, _indiceDeclarationEnCours, groupeLu);
                        _listeGroupes.Add(key);
                        _listeRubriques.Add(key, listeRubriques);
                    }
                    groupeNatureEnCours = null;
                }
                else
                {
                    // A new run starts when no run is open or the numero differs. For example,
                    // siblings visited as A(X), B(X), C(simple), D(X) give one entry with rows A
                    // and B, then a separate entry with row D.
                    if (groupeNatureEnCours == null || groupeNature.Numero != groupeNatureEnCours.Numero)
                    {
                        groupeNatureEnCours = null;

                        // A nature group with no child data items opens no entry and leaves the
                        // run closed, so it adds no row either.
                        if (groupeLu.DonneesEnfantsMessageEnCoursEvaluation.Count > 0)
                        {
                            groupeNatureEnCours = groupeNature;
                            RubriqueGroupeEdition groupeEdition = new RubriqueGroupeEdition(nomDeclaration, _indiceDeclarationEnCours, groupeLu);
                            _listeGroupes.Add(groupeEdition);
                            listeGroupesNatureEdition = new List<RubriqueGroupeNatureEdition>();
                            _listeGroupesNatures.Add(groupeEdition, listeGroupesNatureEdition);
                        }
                    }

                    // Each group of an open run with a matching numero adds one row. WriteExport
                    // takes its column headers from the first row.
                    if (groupeNatureEnCours != null && groupeNatureEnCours.Numero == groupeNature.Numero)
                    {
                        listeGroupesNatureEdition.Add(new RubriqueGroupeNatureEdition(groupeNature));
                    }
                }
            }
            // Children are visited even when this group's own rows were hidden by a flag. The run
            // state passes down and back up through the ref parameters.
            foreach (RubriqueGroupe groupe in groupeLu.GroupesEnfantsMessageEnCoursEvaluation)
            {
                AjouteListeGroupes(groupe, ref groupeNatureEnCours, ref listeGroupesNatureEdition);
            }
        }

        /// <summary>
        /// Entry point for each group handed over by the loading routine, and also called directly
        /// for the sending group. Starting with no open run means a run never spans two callback
        /// calls.
        /// </summary>
        private void EditionCallback(DSNGroupeCached groupeCached, RubriqueGroupe groupe, ListDSNGroupesCached groupesCached,
            ListDSNRubriquesCached rubriquesCached, UbiErrorContainer errorContainer, ref LectureCallBackArgs args)
        {
            DSNRubriqueGroupeNaturePaie groupeNatureEnCours = null;
            List<RubriqueGroupeNatureEdition> listeGroupesNatureEdition = null;
            AjouteListeGroupes(groupe, ref groupeNatureEnCours, ref listeGroupesNatureEdition);
        }

        /// <summary>
        /// Fills the collections, either from the declarations listed by id or from the supplied
        /// manager. annulation stays true unless at least one declaration was read, in which case
        /// Cancelled is set at the end.
        /// </summary>
        private void PrepareListes(InfosLogicielPaie infosLogicielPaie, byte asyncProgress)
        {
            bool annulation = true;
            if (_dsnPaieManager == null)
            {
                foreach (Guid instancid in _listeDSNs)
                {
                    IDSNAncetre dsn = _paieMainManager.DeclarationDSNManager.GetDSNAncetreByPK(instancid);
                    if (dsn != null)
                    {
                        // Each declaration must be locked for printing before it is read.
                        // Declarations that cannot be locked are recorded through AddNonImprimee
                        // and skipped, and the lock object is disposed once the declaration is
                        // processed.
                        using (Blocage blocage = Blocage.NewBlocagePosteClient(TypeTraitementPourBlocageEnum.DSN_Impression, dsn.InstanceId, _paieMainManager))
                        {
                            if (blocage.OK)
                            {
                                // These three assignments must happen before loading starts,
                                // because the callback stores the index and the label in every
                                // group it adds.
                                _indiceDeclarationEnCours++;
                                _declarationDSNEnCoursDeChargement = dsn;
                                _nouvelleDeclaration = true;
                                //Il faut recalculer la DSN pour ne pas utiliser les données en cache
                                if (!dsn.Initialisee)
                                {
                                    UbiErrorContainer _;
                                    _ = _paieMainManager.DeclarationDSNManager.RegenererDSN(instancid, _infosLogicielPaie, 0);
                                    // The declaration is read again after regeneration so that the
                                    // manager is built on the regenerated instance.
                                    dsn = _paieMainManager.DeclarationDSNManager.GetDSNAncetreByPK(instancid);
                                }
                                _dsnPaieManager = new DSNPaieManager(dsn, _infosLogicielPaie);

                                // A false result from loading is treated as a cancellation: the
                                // loop stops, but the groups already collected are kept.
                                Cancelled = !_dsnPaieManager.ChargementClient_PourEdition<LectureCallBackArgs>(infosLogicielPaie.MarqueLogicielPaie, EditionCallback, asyncProgress);
                                annulation = false;
                                // Cleared so that the next declaration gets its own manager.
                                _dsnPaieManager = null;
                                if (Cancelled) return;
                            }
                            else
                            {
                                AddNonImprimee(dsn.Libelle);
                            }
                        }
                    }
                }
            }
            else
            {
                // A single declaration: its index is 0, and the traversal starts from the sending
                // group of the supplied manager, without a lock. With no sending group, nothing is
                // listed and the edition is cancelled.
                _indiceDeclarationEnCours = 0;
                LectureCallBackArgs callbackArgs = null;

                FDSNEnvoi dsnEnvoi = _dsnPaieManager.Dsn.GetEnvoi();
                RubriqueGroupe groupeEnvoi = dsnEnvoi?.Groupe;
                if (groupeEnvoi != null)
                {
                    EditionCallback(null, groupeEnvoi, null, null, null, ref callbackArgs);
                    annulation = false;
                }
            }
            if (annulation)
            {
                Cancelled = true;
            }
        }

        #endregion

        #region Override
        /// <summary>
        /// Chargement des sous-rapports.
        /// </summary>
        protected override void ChargeSousRapports()
        {
            // The base definitions are loaded first. Then the rubric sub-report definition is
            // registered and the handler is attached, so each sub-report instance is filled by
            // SubReportProcessing.
            base.ChargeSousRapports();
            Report.LoadSubreportDefinition(ListeRapports.DSN_EditionGlobale_Rubriques_SousRapport, ListeRapports.GetReportDefinition(ListeRapports.DSN__EditionGlobale_Rubriques_Fichier));
            Report.SubreportProcessing += SubReportProcessing;
        }

        /// <summary>
        /// Suppression des objets déjà imprimés
        /// </summary>
        /// <param name="dernierIndice"></param>
        /// <returns></returns>
        private bool SupprimeObjetsImprimes(int dernierIndice)
        {
            // Returns true when something was removed and false when there is nothing to do. The
            // false result is what ends the loop in DisposeLocalData.
            if (_listeGroupes.Count == 0)
            {
                return false;
            }

            // The first call comes with index -1 from SubReportProcessing. It removes nothing, so
            // no entry is read at a negative position.
            if (firstSubReportProcessing)
            {
                firstSubReportProcessing = false;
                return false;
            }

            // Only the rows of the given group are dropped, and its entry stays in _listeGroupes,
            // so later indices keep pointing at the same groups.
            if (dernierIndice < _listeGroupes.Count)
            {
                RubriqueGroupeEdition groupe = _listeGroupes[dernierIndice];
                if (_listeGroupesNatures.TryGetValue(groupe, out List<RubriqueGroupeNatureEdition> natures))
                {
                    // The list is emptied in place before its key is removed, so any other holder
                    // of the same list instance, such as a data source already handed to the
                    // report, also sees it empty.
                    for (int j = natures.Count - 1; j >= 0; j--)
                    {
                        RubriqueGroupeNatureEdition nature = natures[j];
                        natures.Remove(nature);
                    }
                    _listeGroupesNatures.Remove(groupe);
                }
                if (_listeRubriques.TryGetValue(groupe, out List<RubriqueDonneeEdition> rubriques))
                {
                    for (int x = rubriques.Count - 1; x >= 0; x--)
                    {
                        RubriqueDonneeEdition rubrique = rubriques[x];
                        rubriques.Remove(rubrique);
                    }
                    _listeRubriques.Remove(groupe);
                }
            }
            else
            {
                // An index past the end empties the whole group list, after which every call
                // returns false at the first check.
                while (_listeGroupes.Count > 0)
                {
                    _listeGroupes.Remove(_listeGroupes[0]);
                }
            }

            // The counter advances on every successful call, whichever branch ran, so the
            // thousandth call releases memory and restarts the count.
            _count++;
            if (_count == 1000)
            {
                DADSUPaieHelper.LibereMemoire();
                _count = 0;
            }
            return true;
        }

        /// <summary>
        /// Déclenche l'initialisation des listes pour le rapport sur les rubriques
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void SubReportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            // First empties the rows of the group fed to the previous sub-report, then moves to
            // the next one. This relies on sub-reports being processed in the same order as the
            // rows of _listeGroupes.
            SupprimeObjetsImprimes(_indiceGroupeEnCours);
            // The list becomes empty once the cursor has gone past its end, so later calls do
            // nothing.
            if (_listeGroupes.Count == 0) return;

            _indiceGroupeEnCours++;
            if (_indiceGroupeEnCours >= _listeGroupes.Count) return;
            RubriqueGroupeEdition groupe = _listeGroupes[_indiceGroupeEnCours];

            // A group is looked up among the nature groups first. Only if it is not found there
            // are its simple rows fetched.
            bool naturesRempli = false;
            List<RubriqueGroupeNatureEdition> natures;
            List<RubriqueDonneeEdition> simples = null;
            if (_listeGroupesNatures.TryGetValue(groupe, out natures))
            {
                naturesRempli = true;
            }
            else
            {
                _listeRubriques.TryGetValue(groupe, out simples);
            }

            // Every requested dataset gets a list: the one that matches the group's kind, or an
            // empty list for the other kind, so the sub-report shows only one table. Any other
            // dataset name is ignored.
            foreach (string dataSetName in e.DataSourceNames)
            {
                switch (dataSetName)
                {
                    case "RubriqueDonneeEdition":
                        if (!naturesRempli && simples != null)
                        {
                            AddDataSource(e, dataSetName, simples);
                            break;
                        }
                        AddDataSource(e, dataSetName, new List<RubriqueDonneeEdition>());

                        break;
                    case "RubriqueGroupeNatureEdition":
                        if (!naturesRempli)
                        {
                            AddDataSource(e, dataSetName, new List<RubriqueGroupeNatureEdition>());
                            break;
                        }
                        AddDataSource(e, dataSetName, natures);
                        break;
                }
            }
        }
        #endregion

        /// <summary>
        /// Calls SupprimeObjetsImprimes with k = 0, 1, 2… until it returns false. With three
        /// groups, calls 0 to 2 empty the rows, 3 empties the list and 4 returns false. The loop
        /// also stops on the very first call if no sub-report was processed. The fields are set to
        /// null in every case.
        /// </summary>
        protected override void DisposeLocalData()
        {
            int j = -1;
            int k;
            do
            {
                k = j + 1;
                j = k;
            }
            while (SupprimeObjetsImprimes(k));
            _listeGroupes = null;
            _listeGroupesNatures = null;
            _listeRubriques = null;
        }

        #region Export CSV

        /// <summary>
        /// Non-empty strings are wrapped in double quotes, while null or empty strings are returned
        /// as they are. Dates have their slashes removed before being converted from the DSN format
        /// to the local one, and numbers are converted by the decimal helper.
        /// </summary>
        private string FormatCsv(string value, TypeNature nature)
        {
            switch (nature)
            {
                case TypeNature.Chaine:
                    if (!string.IsNullOrEmpty(value))
                    {
                        return "\"" + value + "\"";
                    }
                    return value;
                case TypeNature.Date:
                    if (value != null && value.Contains("/"))
                    {
                        value = value.Replace("/", "");
                    }
                    return DADSUDateHelper.ConvertDADSUFormatToLocalFormat(value);
                case TypeNature.Numerique:
                    return DADSUDecimalHelper.ConvertDADSUFormatToLocalFormat(value);
                default:
                    return value;
            }
        }

        /// <summary>
        /// Builds one semicolon-separated line made of the quoted code and label, followed by the
        /// amounts, each formatted by its own nature. nb from 1 to 4 writes that many amounts, and
        /// any other value, 0 included, writes all five. For example, nb = 2 gives
        /// "code";"label";m1;m2.
        /// </summary>
        private string GetLigneNature(int nb, string codeNature, string libelle, string montant1, string montant2, string montant3,
            string montant4, string montant5, TypeNature nature1, TypeNature nature2, TypeNature nature3, TypeNature nature4, TypeNature nature5)
        {
            switch (nb)
            {
                case 1:
                    return $"{FormatCsv(codeNature, TypeNature.Chaine)};{FormatCsv(libelle, TypeNature.Chaine)};" +
                        $"{FormatCsv(montant1, nature1)}";
                case 2:
                    return $"{FormatCsv(codeNature, TypeNature.Chaine)};{FormatCsv(libelle, TypeNature.Chaine)};" +
                        $"{FormatCsv(montant1, nature1)};{FormatCsv(montant2, nature2)}";
                case 3:
                    return $"{FormatCsv(codeNature, TypeNature.Chaine)};{FormatCsv(libelle, TypeNature.Chaine)};" +
                        $"{FormatCsv(montant1, nature1)};{FormatCsv(montant2, nature2)};{FormatCsv(montant3, nature3)}";
                case 4:
                    return $"{FormatCsv(codeNature, TypeNature.Chaine)};{FormatCsv(libelle, TypeNature.Chaine)};" +
                        $"{FormatCsv(montant1, nature1)};{FormatCsv(montant2, nature2)};{FormatCsv(montant3, nature3)};{FormatCsv(montant4, nature4)}";
                default:
                    return $"{FormatCsv(codeNature, TypeNature.Chaine)};{FormatCsv(libelle, TypeNature.Chaine)};" +
                        $"{FormatCsv(montant1, nature1)};{FormatCsv(montant2, nature2)};{FormatCsv(montant3, nature3)};{FormatCsv(montant4, nature4)};{FormatCsv(montant5, nature5)}";
            }
        }


        #endregion

        #region Export Pdf

        /// <summary>
        /// Each call builds a new 8-point Helvetica font: white for header cells, black for body
        /// text and the footer.
        /// </summary>
        private iTextSharp.text.Font GetFontBlanc()
        {
            return iTextSharp.text.FontFactory.GetFont("Helvetica", 8, new iTextSharp.text.BaseColor(System.Drawing.Color.White));
        }

        private iTextSharp.text.Font GetFontNoir()
        {
            return iTextSharp.text.FontFactory.GetFont("Helvetica", 8, new iTextSharp.text.BaseColor(System.Drawing.Color.Black));
        }

        /// <summary>
        /// Header cells are white on the theme color, centered and at least 14 points high. Body
        /// cells are black and top-aligned, with amounts right-aligned. Every cell draws its left
        /// border, the last column adds a right border and the last row adds a bottom border, which
        /// together give the table frame and its column rules.
        /// </summary>
        private void AddCell(iTextSharp.text.pdf.PdfPTable table, string texte, bool titre, bool derniereLigne, bool derniereColonne, bool montant)
        {
            iTextSharp.text.pdf.PdfPCell cell;
            if (titre)
            {
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(texte, GetFontBlanc()));
                cell.BackgroundColor = new iTextSharp.text.BaseColor(GetCouleurTheme);
                cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                cell.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
                cell.MinimumHeight = 14;
            }
            else
            {
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(texte, GetFontNoir()));
                if (montant)
                {
                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                }
                else
                {
                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_LEFT;
                }
                cell.VerticalAlignment = iTextSharp.text.Element.ALIGN_TOP;
            }
            // The last row gets extra bottom padding so its text does not touch the closing
            // border.
            if (derniereLigne)
            {
                cell.PaddingBottom = 3;
            }
            else
            {
                cell.PaddingBottom = 1;
            }
            cell.PaddingTop = 1;
            cell.PaddingLeft = 2;
            cell.PaddingRight = 2;
            cell.UseVariableBorders = true;
            cell.Border = iTextSharp.text.Rectangle.LEFT_BORDER;
            cell.BorderColor = new iTextSharp.text.BaseColor(GetCouleurTheme);
            cell.BorderWidth = 0.75f;
            if (derniereColonne)
            {
                cell.Border = cell.Border | iTextSharp.text.Rectangle.RIGHT_BORDER;
            }
            if (derniereLigne)
            {
                cell.Border = cell.Border | iTextSharp.text.Rectangle.BOTTOM_BORDER;
            }
            table.AddCell(cell);
        }

        /// <summary>
        /// Header cell: never the last row, never an amount.
        /// </summary>
        private void AddCellTitre(iTextSharp.text.pdf.PdfPTable table, string texte, bool derniereColonne)
        {
            AddCell(table, texte, true, false, derniereColonne, false);
        }

        /// <summary>
        /// Body cell that is not an amount.
        /// </summary>
        private void AddCellLigne(iTextSharp.text.pdf.PdfPTable table, string texte, bool derniereLigne, bool derniereColonne)
        {
            AddCell(table, texte, false, derniereLigne, derniereColonne, false);
        }

        /// <summary>
        /// Always writes the code and label cells, then one cell per amount up to five. Only the
        /// cell of the last amount gets the right border. Amount alignment applies only to body
        /// rows, because montant is !titre.
        /// </summary>
        private void SetRowNature(iTextSharp.text.pdf.PdfPTable table, bool titre, bool derniereLigne, int nbMontants, string nature, string libelle, string montant1, string montant2, string montant3, string montant4, string montant5)
        {
            AddCell(table, nature, titre, derniereLigne, false, false);

            AddCell(table, libelle, titre, derniereLigne, false, false);

            if (nbMontants > 0)
            {
                AddCell(table, montant1, titre, derniereLigne, nbMontants == 1, !titre);
            }

            if (nbMontants > 1)
            {
                AddCell(table, montant2, titre, derniereLigne, nbMontants == 2, !titre);
            }

            if (nbMontants > 2)
            {
                AddCell(table, montant3, titre, derniereLigne, nbMontants == 3, !titre);
            }

            if (nbMontants > 3)
            {
                AddCell(table, montant4, titre, derniereLigne, nbMontants == 4, !titre);
            }

            if (nbMontants > 4)
            {
                AddCell(table, montant5, titre, derniereLigne, nbMontants == 5, !titre);
            }
        }

        /// <summary>
        /// A nature code column of 42 points, a label column of 198, then 70 per amount, scaled
        /// down to the 538-point printable width when wider (5 amounts give 590).
        /// </summary>
        private void SetWithsNature(iTextSharp.text.pdf.PdfPTable table, int nbMontants)
        {
            // Two fixed columns plus one per amount. For example, 4 amounts give 42 + 198 + 4 × 70
            // = 520, which fits, and with LockedWidth the table keeps that absolute width.
            float[] widths = new float[2 + nbMontants];
            widths[0] = 42;
            widths[1] = 198;
            for (int i = 0; i < nbMontants; i++)
            {
                widths[i + 2] = 70;
            }

            float totalWidth = 0;
            for (int j = 0; j < widths.Length; j++)
            {
                totalWidth += widths[j];
            }
            table.TotalWidth = Math.Min(totalWidth, 538);
            table.LockedWidth = true;

            table.SetWidths(widths);
        }

        /// <summary>
        /// A4 with margins of 28 left, right and bottom, and 40 at the top. Header and footer are
        /// assigned before the document is opened; WriteExport opens it later. The return type is
        /// object because the CSV path has no document.
        /// </summary>
        private object InitialiseDocumentPdf(System.IO.FileStream fs, string titre, string logiciel)
        {
            iTextSharp.text.Document doc = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4);
            doc.SetMargins(28, 28, 40, 28);
            iTextSharp.text.pdf.PdfWriter writer = iTextSharp.text.pdf.PdfWriter.GetInstance(doc, fs);

            // On remplit le titre du document
            iTextSharp.text.Phrase phrase = new iTextSharp.text.Phrase(titre, iTextSharp.text.FontFactory.GetFont("Helvetica", 10, new iTextSharp.text.BaseColor(System.Drawing.Color.White)));
            // Not numbered: a centered title band in white on the theme color.
            iTextSharp.text.HeaderFooter header = new iTextSharp.text.HeaderFooter(phrase, false);
            header.BackgroundColor = new iTextSharp.text.BaseColor(GetCouleurTheme);
            header.Border = 0;
            header.Alignment = iTextSharp.text.Element.ALIGN_CENTER;
            doc.Header = header;

            //Ligne de bas de page
            iTextSharp.text.Phrase phrase2 = new iTextSharp.text.Phrase($"Imprimé le {DateTime.Now}{"".PadRight(60, ' ')}{logiciel}{"".PadRight(60, ' ')}page ", GetFontNoir());
            // Numbered, so the page number follows the closing "page " text. The padding spaces
            // spread the print time, the software name and the page number across the line.
            iTextSharp.text.HeaderFooter header2 = new iTextSharp.text.HeaderFooter(phrase2, true);
            header2.UseVariableBorders = true;
            header2.BorderWidth = 0.75f;
            header2.Border = iTextSharp.text.Rectangle.TOP_BORDER;
            header2.BorderColor = new iTextSharp.text.BaseColor(GetCouleurTheme);
            doc.Footer = header2;

            return doc;
        }

        /// <summary>
        /// Returns the PDF document, or null for CSV; the CSV steps never read this value.
        /// </summary>
        private object InitialiseDocument(EditionDADSUHelper.TypeExport typeExport, System.IO.FileStream fs, string titre, string logiciel)
        {
            if (typeExport == EditionDADSUHelper.TypeExport.Pdf)
            {
                return InitialiseDocumentPdf(fs, titre, logiciel);
            }
            return null;
        }

        /// <summary>
        /// Writes the group label as a paragraph. Returning null means the PDF path has no
        /// container until a header step creates its table.
        /// </summary>
        private object EcritTitreGroupePdf(iTextSharp.text.Document doc, RubriqueGroupeEdition groupe)
        {
            iTextSharp.text.Paragraph para = new iTextSharp.text.Paragraph();
            para.SpacingAfter = 5;
            iTextSharp.text.Chunk c = new iTextSharp.text.Chunk(groupe.Label);
            c.Font = GetFontNoir();
            para.Add(c);
            doc.Add(para);
            return null;
        }

        /// <summary>
        /// Every declaration except the first starts on a new page. The label is shown in a
        /// one-cell table as wide as the printable area.
        /// </summary>
        private object EcritTitreDeclarationPdf(iTextSharp.text.Document doc, RubriqueGroupeEdition groupe, bool wantNewPage)
        {
            if (wantNewPage)
            {
                doc.NewPage();
            }
            iTextSharp.text.pdf.PdfPTable table = new iTextSharp.text.pdf.PdfPTable(1);
            iTextSharp.text.pdf.PdfPCell cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(groupe.LibelleDeclaration));
            cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_LEFT;
            table.TotalWidth = 538;
            table.LockedWidth = true;
            table.AddCell(cell);
            doc.Add(table);
            return null;
        }

        /// <summary>
        /// The StringBuilder returned here becomes the group's CSV container. The declaration
        /// label, when present, is written above the group label.
        /// </summary>
        private object EcritTitreGroupeCsv(RubriqueGroupeEdition groupe, bool avecTitreDeclaration)
        {
            StringBuilder conteneurGroupe = new StringBuilder();
            if (avecTitreDeclaration)
            {
                conteneurGroupe.AppendLine(FormatCsv(groupe.LibelleDeclaration, TypeNature.Chaine));
            }
            conteneurGroupe.AppendLine(FormatCsv(groupe.Label, TypeNature.Chaine));
            
            return conteneurGroupe;
        }

        /// <summary>
        /// The result becomes conteneurGroupe in WriteExport: null for PDF, or a StringBuilder for
        /// CSV.
        /// </summary>
        private object EcritTitreGroupe(EditionDADSUHelper.TypeExport typeExport, object doc, RubriqueGroupeEdition groupe, bool avecTitreDeclaration)
        {
            if (typeExport == EditionDADSUHelper.TypeExport.Pdf)
            {
                return EcritTitreGroupePdf(doc as iTextSharp.text.Document, groupe);
            }
            return EcritTitreGroupeCsv(groupe, avecTitreDeclaration);
        }

        /// <summary>
        /// Has no effect for CSV, where the declaration label is written by EcritTitreGroupeCsv
        /// instead.
        /// </summary>
        private object EcritTitreDeclaration(EditionDADSUHelper.TypeExport typeExport, object doc, RubriqueGroupeEdition groupe, bool wantNewPage)
        {
            if (typeExport == EditionDADSUHelper.TypeExport.Pdf)
            {
                return EcritTitreDeclarationPdf(doc as iTextSharp.text.Document, groupe, wantNewPage);
            }
            return null;
        }

        /// <summary>
        /// Replaces the container with a new table of 2 + NbMontants columns, whose widths and
        /// header labels come from the given row.
        /// </summary>
        private void EcritEnteteGroupeNaturePdf(ref object conteneurGroupe, RubriqueGroupeNatureEdition natureTitre)
        {
            iTextSharp.text.pdf.PdfPTable table = new iTextSharp.text.pdf.PdfPTable(2 + natureTitre.NbMontants);
            SetWithsNature(table, natureTitre.NbMontants);
            SetRowNature(table, true, false, natureTitre.NbMontants, "Nature", "Libellé", natureTitre.LibelleMontant1, natureTitre.LibelleMontant2
                , natureTitre.LibelleMontant3, natureTitre.LibelleMontant4, natureTitre.LibelleMontant5);
            conteneurGroupe = table;
        }

        /// <summary>
        /// The header labels are passed as Chaine, so every header field is quoted.
        /// </summary>
        private void EcritEnteteGroupeNatureCsv(ref object conteneurGroupe, RubriqueGroupeNatureEdition natureTitre)
        {
            StringBuilder conteneurGroupeCsv = conteneurGroupe as StringBuilder;

            conteneurGroupeCsv.AppendLine(GetLigneNature(natureTitre.NbMontants, "Nature", "Libellé", natureTitre.LibelleMontant1,
                natureTitre.LibelleMontant2, natureTitre.LibelleMontant3, natureTitre.LibelleMontant4, natureTitre.LibelleMontant5,
                TypeNature.Chaine, TypeNature.Chaine, TypeNature.Chaine, TypeNature.Chaine, TypeNature.Chaine));
        }

        private void EcritEnteteGroupeNature(EditionDADSUHelper.TypeExport typeExport, ref object conteneurGroupe, RubriqueGroupeNatureEdition natureTitre)
        {
            if (typeExport == EditionDADSUHelper.TypeExport.Pdf)
            {
                EcritEnteteGroupeNaturePdf(ref conteneurGroupe, natureTitre);
            }
            else
            {
                EcritEnteteGroupeNatureCsv(ref conteneurGroupe, natureTitre);
            }
        }

        /// <summary>
        /// row counts from 1, so row == totalRows marks the last row and gives it the bottom
        /// border.
        /// </summary>
        private void EcritLigneGroupeNaturePdf(ref object conteneurGroupe, RubriqueGroupeNatureEdition groupeNature, int row, int totalRows)
        {
            iTextSharp.text.pdf.PdfPTable table = conteneurGroupe as iTextSharp.text.pdf.PdfPTable;
            SetRowNature(table, false, row == totalRows, groupeNature.NbMontants, groupeNature.CodeNature, groupeNature.LibelleNature,
                    groupeNature.Montant1, groupeNature.Montant2, groupeNature.Montant3, groupeNature.Montant4, groupeNature.Montant5);
        }

        /// <summary>
        /// Each amount is formatted according to its own nature.
        /// </summary>
        private void EcritLigneGroupeNatureCsv(ref object conteneurGroupe, RubriqueGroupeNatureEdition groupeNature)
        {
            StringBuilder conteneurGroupeCsv = conteneurGroupe as StringBuilder;

            conteneurGroupeCsv.AppendLine(GetLigneNature(groupeNature.NbMontants, groupeNature.CodeNature, groupeNature.LibelleNature,
                    groupeNature.Montant1, groupeNature.Montant2, groupeNature.Montant3, groupeNature.Montant4, groupeNature.Montant5,
                    groupeNature.Nature1, groupeNature.Nature2, groupeNature.Nature3, groupeNature.Nature4, groupeNature.Nature5));
        }

        private void EcritLigneGroupeNature(EditionDADSUHelper.TypeExport typeExport, ref object conteneurGroupe, RubriqueGroupeNatureEdition nature, int row, int totalRows)
        {
            if (typeExport == EditionDADSUHelper.TypeExport.Pdf)
            {
                EcritLigneGroupeNaturePdf(ref conteneurGroupe, nature, row, totalRows);
            }
            else
            {
                EcritLigneGroupeNatureCsv(ref conteneurGroupe, nature);
            }
        }


        /// <summary>
        /// Fixed widths 100 + 198 + 240 = 538, matching the printable width used by the other
        /// tables.
        /// </summary>
        private void EcritEnteteGroupeSimplePdf(ref object conteneurGroupe)
        {
            iTextSharp.text.pdf.PdfPTable table = new iTextSharp.text.pdf.PdfPTable(3);
            table.TotalWidth = 538;
            table.LockedWidth = true;
            table.SetWidths(new float[] { 100, 198, 240 });
            AddCellTitre(table, "Numéro", false);
            AddCellTitre(table, "Libellé", false);
            AddCellTitre(table, "Valeur", true);
            conteneurGroupe = table;
        }

        /// <summary>
        /// Unlike the nature header, this header line is written without quotes.
        /// </summary>
        private void EcritEnteteGroupeSimpleCsv(ref object conteneurGroupe)
        {
            StringBuilder conteneurGroupeCsv = conteneurGroupe as StringBuilder;
            conteneurGroupeCsv.AppendLine("Numéro;Libellé;Valeur");
        }

        private void EcritEnteteGroupeSimple(EditionDADSUHelper.TypeExport typeExport, ref object conteneurGroupe)
        {
            if (typeExport == EditionDADSUHelper.TypeExport.Pdf)
            {
                EcritEnteteGroupeSimplePdf(ref conteneurGroupe);
            }
            else
            {
                EcritEnteteGroupeSimpleCsv(ref conteneurGroupe);
            }
        }

        /// <summary>
        /// The value column is the last one, so it draws the right border.
        /// </summary>
        private void EcritLigneGroupeSimplePdf(ref object conteneurGroupe, RubriqueDonneeEdition donnee, int row, int totalRows)
        {
            iTextSharp.text.pdf.PdfPTable table = conteneurGroupe as iTextSharp.text.pdf.PdfPTable;
            AddCellLigne(table, donnee.Numero, row == totalRows, false);
            AddCellLigne(table, donnee.LibelleCourt, row == totalRows, false);
            AddCellLigne(table, donnee.ValeurEtLibelle, row == totalRows, true);
        }

        /// <summary>
        /// The number and label are quoted, and the value is formatted by the data item's Nature.
        /// </summary>
        private void EcritLigneGroupeSimpleCsv(ref object conteneurGroupe, RubriqueDonneeEdition donnee)
        {
            StringBuilder conteneurGroupeCsv = conteneurGroupe as StringBuilder;
            conteneurGroupeCsv.AppendLine($"{FormatCsv(donnee.Numero, TypeNature.Chaine)};{FormatCsv(donnee.LibelleCourt, TypeNature.Chaine)};" +
                    $"{FormatCsv(donnee.ValeurEtLibelle, donnee.Nature)}");

        }

        private void EcritLigneGroupeSimple(EditionDADSUHelper.TypeExport typeExport, ref object conteneurGroupe, RubriqueDonneeEdition donnee, int row, int totalRows)
        {
            if (typeExport == EditionDADSUHelper.TypeExport.Pdf)
            {
                EcritLigneGroupeSimplePdf(ref conteneurGroupe, donnee, row, totalRows);
            }
            else
            {
                EcritLigneGroupeSimpleCsv(ref conteneurGroupe, donnee);
            }
        }

        /// <summary>
        /// HeaderRows = 1 makes the header row repeat at the top of each page when the table spans
        /// several pages.
        /// </summary>
        private void TermineGroupePdf(System.IO.FileStream fs, ref object conteneurGroupe, iTextSharp.text.Document doc)
        {
            iTextSharp.text.pdf.PdfPTable table = conteneurGroupe as iTextSharp.text.pdf.PdfPTable;
            table.HorizontalAlignment = iTextSharp.text.Element.ALIGN_LEFT;
            table.HeaderRows = 1;
            table.SpacingAfter = 10;
            doc.Add(table);
        }

        /// <summary>
        /// The group's text is written to the stream at once, in ISO-8859-1. Characters outside
        /// that set are replaced by the encoding's default fallback.
        /// </summary>
        private void TermineGroupeCsv(System.IO.FileStream fs, ref object conteneurGroupe)
        {
            StringBuilder conteneurGroupeCsv = conteneurGroupe as StringBuilder;
            string str = conteneurGroupeCsv.ToString();
            Byte[] buffer = Encoding.GetEncoding("ISO-8859-1").GetBytes(str);
            fs.Write(buffer, 0, buffer.Length);
        }

        private void TermineGroupe(EditionDADSUHelper.TypeExport typeExport, System.IO.FileStream fs, ref object conteneurGroupe, object doc)
        {
            if (typeExport == EditionDADSUHelper.TypeExport.Pdf)
            {
                TermineGroupePdf(fs, ref conteneurGroupe, doc as iTextSharp.text.Document);
            }
            else
            {
                TermineGroupeCsv(fs, ref conteneurGroupe);
            }
        }

        private void FermeDocumentPdf(iTextSharp.text.Document doc)
        {
            if (doc.IsOpen())
            {
                doc.Close();
            }
        }

        /// <summary>
        /// Does nothing for CSV, since every group has already been written to the stream.
        /// </summary>
        private void FermeDocument(EditionDADSUHelper.TypeExport typeExport, object doc)
        {
            if (typeExport == EditionDADSUHelper.TypeExport.Pdf)
            {
                FermeDocumentPdf(doc as iTextSharp.text.Document);
            }
        }

        /// <summary>
        /// The check lets WriteExport call this for every group while opening the document only
        /// once.
        /// </summary>
        private void OuvreDocumentPdf(iTextSharp.text.Document doc)
        {
            if (!doc.IsOpen())
            {
                doc.Open();
            }
        }

        private void OuvreDocument(EditionDADSUHelper.TypeExport typeExport, object doc)
        {
            if (typeExport == EditionDADSUHelper.TypeExport.Pdf)
            {
                OuvreDocumentPdf(doc as iTextSharp.text.Document);
            }
        }

        /// <summary>
        /// Writes every listed group, in list order, to the stream, using the collections filled by
        /// the constructor, so it must run before SubReportProcessing or DisposeLocalData empty
        /// them. For each group it writes the optional declaration title, the group title, a header
        /// and its rows, then finishes the group.
        /// </summary>
        public void WriteExport(System.IO.FileStream fs, EditionDADSUHelper.TypeExport typeExport, byte asyncProgress, string titre, string logiciel)
        {
            object doc = InitialiseDocument(typeExport, fs, titre, logiciel);

            bool first = true;
            int count = _listeGroupes.Count;
            int position = 0;
            foreach (RubriqueGroupeEdition groupe in _listeGroupes)
            {
                OuvreDocument(typeExport, doc);
                position++;

                // Progress is reported only when asyncProgress is 1. For example, group 3 of 8
                // gives 300 / 8 = 37.5, truncated to 37. A stop request sets Cancelled and ends
                // the export.
                if (asyncProgress == 1)
                {
                    //gestion affichage messages de progression
                    string message = $"Groupe {position}/{count} ...";
                    int pourcentage = (int)Math.Truncate(((decimal)position * 100 / count));
                    if (AffichageProgression.Progression_SetInfosAvancementAndStop(asyncProgress, message, pourcentage))
                    {
                        Cancelled = true;
                        return;
                    }
                }

                // Only the first group of each declaration has a label, so this starts a new
                // declaration section. first makes every section after the first start on a new
                // PDF page.
                bool avecTitreDeclaration = !string.IsNullOrEmpty(groupe.LibelleDeclaration);
                if (avecTitreDeclaration)
                {
                    EcritTitreDeclaration(typeExport, doc, groupe, !first);
                    first = false;
                }
                object conteneurGroupe = EcritTitreGroupe(typeExport, doc, groupe, avecTitreDeclaration);

                bool naturesRempli = false;
                List<RubriqueGroupeNatureEdition> natures;
                List<RubriqueDonneeEdition> simples = null;
                // Same lookup as SubReportProcessing: nature rows first, otherwise simple rows.
                if (_listeGroupesNatures.TryGetValue(groupe, out natures))
                {
                    naturesRempli = true;
                }
                else
                {
                    _listeRubriques.TryGetValue(groupe, out simples);
                }
                if (naturesRempli)
                {
                    // The column count and header labels come from the first row of the run.
                    RubriqueGroupeNatureEdition natureTitre = natures[0];
                    EcritEnteteGroupeNature(typeExport, ref conteneurGroupe, natureTitre);
                    int i = 0;
                    foreach (RubriqueGroupeNatureEdition nature in natures)
                    {
                        i++;
                        EcritLigneGroupeNature(typeExport, ref conteneurGroupe, nature, i, natures.Count);
                    }
                }
                else
                {
                    EcritEnteteGroupeSimple(typeExport, ref conteneurGroupe);
                    int i = 0;
                    foreach (RubriqueDonneeEdition donnee in simples)
                    {
                        i++;
                        EcritLigneGroupeSimple(typeExport, ref conteneurGroupe, donnee, i, simples.Count);
                    }
                }
                // For PDF, the finished table is added to the document; for CSV, the group's text
                // is written to the stream.
                TermineGroupe(typeExport, fs, ref conteneurGroupe, doc);
            }
            FermeDocument(typeExport, doc);
        }

        #endregion
    }
}
