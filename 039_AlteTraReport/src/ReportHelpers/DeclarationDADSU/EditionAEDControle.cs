/*
 * Prints the control sheets of employer attestation declarations in a report viewer. The
 * constructor locks each declaration, regenerates and loads it when needed, and builds one
 * FicheAEDControle per declaration that could be locked. Those declarations are then bound as the
 * main data source. The viewer raises one subreport event per row; each event takes the head of
 * the pending list, after discarding the sheet printed by the previous event and any declaration
 * without a sheet. This frees memory as printing advances, and leftovers are cleared when local
 * data is disposed.
 */
using System;
using System.Collections.Generic;
using AlteTra.Model.DeclarationDADSU.Edition;
using AlteTra.Model.Main;
using static AlteTra.Model.Main.PaieOutils;
using AlteTra.Report.ReportDesign;
using AlteTra.Report.ReportHelpers.Main;
using Microsoft.Reporting.WinForms;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;
using AlteTra.Model.Declarations;
using static AlteTra.Model.Declarations.DeclarationsHelper;

namespace AlteTra.Report.ReportHelpers.DeclarationDADSU
{
    public class EditionAEDControle : EditionInReportViewer
    {
        private readonly InfosLogicielPaie _infosLogicielPaie;
        /// <summary>
        /// Pending declarations in print order; the head is the one being printed or about to be.
        /// </summary>
        List<AEDForEditionAEDControle> _listeAEDs;
        Dictionary<AEDForEditionAEDControle, FicheAEDControle> _listeFichesAEDs;
        /// <summary>
        /// Lets the first subreport event use the head of the list without removing it, since
        /// nothing has been printed yet.
        /// </summary>
        bool firstSubReportProcessing = true;
        /// <summary>
        /// Counts removals so memory is freed after every 1000 printed declarations.
        /// </summary>
        int _count = 0;

        internal EditionAEDControle(byte asyncProgress, LocalReport localReport, bool dejaBloque, string titre, IPaieMainManager mainManager, List<AEDForEditionAEDControle> listeAEDs, InfosLogicielPaie infosLogicielPaie)
            : base(localReport, ListeRapports.DADSU_FicheAEDControle_Fichier, infosLogicielPaie, dejaBloque)
        {
            _mainManager = mainManager;
            _infosLogicielPaie = infosLogicielPaie;
            _listeAEDs = listeAEDs;

            IEditionManager editionManager = _mainManager.DeclarationDADSUManager.EditionManager;

            // A failed or cancelled preparation stops construction before any data source or
            // parameter is added.
            Cancelled = !PrepareListes(asyncProgress);
            if (Cancelled)
                return;

            // Only declarations that got a sheet become rows of the main report.
            Report.DataSources.Add(new ReportDataSource("AlteTra_Report_ReportHelpers_DeclarationDADSU_AEDForEditionAEDControle", _listeFichesAEDs.Keys));

            AddParametre("Titre", titre);
            AddParametre("NomEditeur", EditionDADSUHelper.GetNomEditeurLogiciel(infosLogicielPaie));
            AddParametre("Dossier", _mainManager.DossierManager.EtablissementPrincipal.RaisonSociale);
        }

        private bool PrepareListes(byte asyncProgress)
        {
            bool res = true;
            _listeFichesAEDs = new Dictionary<AEDForEditionAEDControle, FicheAEDControle>();

            int count = 0;
            foreach (var aed in _listeAEDs)
            {
                count++;
                if (asyncProgress == 1)
                {
                    string texte = string.Format("Déclaration {0}/{1} ...",
                        count,
                        _listeAEDs.Count);
                    // Integer percentage of declarations handled, e.g. the 3rd of 8 gives 300 / 8
                    // = 37.
                    int progression = (int)Math.Truncate((decimal)(count * 100 / _listeAEDs.Count));
                    // Returns false at once when the user stops the progress display.
                    if (AffichageProgression.Progression_SetInfosAvancementAndStop(asyncProgress, texte, progression))
                        return false;
                }

                Guid idDADSU = aed.GetIdDADSU();
                // The lock is held only while the sheet is built and is released at the end of the
                // using block. A declaration whose lock is refused is listed as not printed.
                using (Blocage blocage = Blocage.NewBlocagePosteClient(TypeTraitementPourBlocageEnum.DADSU_Impression, idDADSU, _mainManager))
                {
                    if (blocage.OK)
                    {
                        DADSUPaieManager dadsuPaieManager = aed.GetDADSUPaieManager();
                        IDADSU dadsu = aed.GetDadsu();
                        // When no loaded manager comes with the declaration, one is built here. A
                        // declaration not yet initialised is regenerated and read again first.
                        if (dadsuPaieManager == null && dadsu != null)
                        {
                            if (!dadsu.Initialisee)
                            {
                                Valdera.Kernel.Core.UbiErrorContainer _err = _mainManager.DeclarationDADSUManager.RegenererDADSU(idDADSU, _infosLogicielPaie, 0);

                                dadsu = _mainManager.DeclarationDADSUManager.GetDADSUByPK(idDADSU);
                            }
                            dadsuPaieManager = new DADSUPaieManager(dadsu, _infosLogicielPaie);
                            dadsuPaieManager.ChargementClient(_infosLogicielPaie.MarqueLogicielPaie, dadsu.Message, 0);
                        }
                        FicheAEDControle editor = new FicheAEDControle(dadsuPaieManager);
                        _listeFichesAEDs.Add(aed, editor);

                        // Marks that at least one sheet was built; with none, preparation reports
                        // failure.
                        res = false;
                    }
                    else
                    {
                        AddNonImprimee(aed.SalariePrenomNom);
                    }
                }
            }
            if (res)
                return false;
            if (AffichageProgression.Progression_GetCancelled(asyncProgress))
                return false;
            return true;
        }

        protected override void ChargeSousRapports()
        {
            base.ChargeSousRapports();

            Report.LoadSubreportDefinition(ListeRapports.DADSU_FicheAEDControle_SousRapport, ListeRapports.GetReportDefinition(ListeRapports.DADSU_FicheAEDControle_SousRapport_Fichier));

            Report.SubreportProcessing += new SubreportProcessingEventHandler(SubReportProcessing);
        }

        private bool SupprimeObjetsImprimes()
        {
            // Returns false when nothing is left or on the first call; otherwise removes the head
            // declaration and its sheet and returns true.
            if (_listeAEDs.Count == 0)
                return false;
            if (firstSubReportProcessing)
            {
                firstSubReportProcessing = false;
                return false;
            }
            AEDForEditionAEDControle key = _listeAEDs[0];
            if (_listeFichesAEDs.ContainsKey(key))
            {
                _listeFichesAEDs.Remove(key);
            }
            _listeAEDs.Remove(key);

            _count++;
            if (_count == 1000)
            {
                DADSUPaieHelper.LibereMemoire();
                _count = 0;
            }
            return true;
        }

        protected override void SubReportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            // Discards the declaration printed by the previous event before choosing the next one.
            SupprimeObjetsImprimes();
            FicheAEDControle editor;
            do
            {
                if (_listeAEDs.Count == 0)
                    return;
                AEDForEditionAEDControle aed = _listeAEDs[0];
                // A declaration without a sheet, because its lock was refused, is removed and the
                // next head tried. The loop ends with a sheet, or returns when the list is empty.
                if (!_listeFichesAEDs.TryGetValue(aed, out editor))
                {
                    SupprimeObjetsImprimes();
                }
            } while (editor == null);

            List<FicheAEDControle> list = new List<FicheAEDControle>();
            list.Add(editor);
            // The sheet itself and each of its lists feed the subreport's named data sources.
            AddDataSource(e, "AlteTra_Model_DeclarationDADSU_Edition_IFicheAEDControle", list);
            AddDataSource(e, "AlteTra_Model_DeclarationDADSU_Edition_IFicheAEDControleCaisseRetraiteCompl", editor.ListeCaisseRetraiteCompl);
            AddDataSource(e, "AlteTra_Model_DeclarationDADSU_Edition_IFicheAEDControleIndemnitesVersees", editor.ListeIndemnitesVersees);
            AddDataSource(e, "AlteTra_Model_DeclarationDADSU_Edition_IFicheAEDControlePrimeVersee", editor.ListePrimesVersees);
            AddDataSource(e, "AlteTra_Model_DeclarationDADSU_Edition_IFicheAEDControlePreavis", editor.ListePreavis);
            AddDataSource(e, "AlteTra_Model_DeclarationDADSU_Edition_IFicheAEDControleSalairesPrecedents", editor.ListeSalairesPrecedents);
            AddDataSource(e, "AlteTra_Model_DeclarationDADSU_Edition_IFicheAEDControleSommesVersees", editor.ListeSommesVerseesRupture);
        }

        protected override void DisposeLocalData()
        {
            // Removes remaining entries until SupprimeObjetsImprimes returns false: once the list
            // is empty, or at once if no subreport event ever ran.
            while (SupprimeObjetsImprimes()) { }
            _listeAEDs = null;
            _listeFichesAEDs = null;
        }
    }
}
