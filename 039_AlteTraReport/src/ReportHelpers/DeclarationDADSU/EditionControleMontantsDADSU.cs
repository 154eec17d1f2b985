/*
 * Builds the DADSU amount-control edition for a ReportViewer local report. It picks employees,
 * honoraires beneficiaries and establishments from optional code and NIC ranges. For each ticked
 * category it asks the edition manager for one amount group, either per establishment or once over
 * all the establishments when cumulating. The constructor loads the DADSU data through a new
 * DADSUPaieManager when none is passed, runs InitListParameters, then binds the group list and the
 * header parameters; a cancellation at either step sets Cancelled and returns early. When
 * printing, SubReportProcessing gives each subreport instance the lines of the group named by its
 * NumLigne parameter. For the Xls export, lines are instead flattened into
 * LigneControleMontantDadsuExportExcel rows: lines sharing a code are merged side by side into up
 * to 60 amount slots, split into a main list and an honoraires list, and each list gets column
 * totals before the export subreports read them.
 */
using Microsoft.Reporting.WinForms;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDADSU.Edition;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.Main;
using static AlteTra.Model.Main.PaieOutils;
using AlteTra.Report.ReportDesign;
using AlteTra.Report.ReportHelpers.Main;
using Valdera.Kernel.Domains;
using System.Collections.Generic;
using System;

namespace AlteTra.Report.ReportHelpers.DeclarationDADSU
{
    /// <summary>
    /// All the work is done in the constructor, so an instance is either fully prepared or has
    /// Cancelled set to true. On a cancelled instance the main data source and the header
    /// parameters may be missing, because the constructor returns before adding them. The
    /// sub-report handler registered in ChargeSousRapports reads the lists built during
    /// construction, so it depends on the constructor having run to the end.
    /// </summary>
    public class EditionControleMontantsDADSU : EditionInReportViewer
    {
        /// <param name="dejaBloque">on ne connait pas l'appelant, donc il faut avoir le verrou en entrée</param>
        internal EditionControleMontantsDADSU(byte asyncProgress, LocalReport localReport,
            bool dejaBloque, string titreRapport, IPaieMainManager mainManager, DADSUPaieManager dadsuPaieManager, IDADSU dadsu, MessageDADSU message,
            InfosLogicielPaie infosLogicielPaie, bool baseSecuSociale, bool baseImpots, bool exonerationURSSAF, bool reductionFillonCICE, bool exoHeuresSup, bool heures, bool IRC, bool InstitutPrevoyance, bool BTP, string codeSalarieDebut, string codeSalarieFin, bool honoraires,
            string nicEtablissementDebut, string nicEtablissementFin, bool cumulParEtablissements, bool imprimerZeros, bool imprimerNumerosRubriqueDsEntete, EditionDADSUHelper.TypeExport typeExport)
            : base(localReport, typeExport == EditionDADSUHelper.TypeExport.Xls ?
            ListeRapports.DADSU_CtlMontantsDADSUExport_Fichier : ListeRapports.DADSU_CtlMontantsDADSU_Fichier,
            infosLogicielPaie, dejaBloque)
        {
            // The base constructor has already been given the export report file when typeExport
            // is Xls and the print report file otherwise. The layout choice and the data shape
            // prepared below must therefore agree: the Xls layout expects the flattened export
            // lists, and the print layout expects the group list indexed by NumLigne.
            _mainManager = mainManager;
            _dadsuPaieManager = dadsuPaieManager;
            _dadsu = dadsu;
            _infosLogicielPaie = infosLogicielPaie;
            // The category flags below are read only by the two InitListGroupesMontants overloads.
            // Each flag that is true adds exactly one group per call, so turning on three flags in
            // non-cumulated mode with four selected establishments yields twelve groups.
            _baseSS = baseSecuSociale;
            _baseImpots = baseImpots;
            _exonerationURSSAF = exonerationURSSAF;
            _reductionFillonCICE = reductionFillonCICE;
            _exonerationHeuresS = exoHeuresSup;
			_heures = heures;
            _InstitutRetraiteComplementaireIRC = IRC;
            _IPrevoyance = InstitutPrevoyance;
            _BTP = BTP;
            _honoraires = honoraires;

            // An empty or null bound means that side of the range is open. Both bounds empty means
            // no filtering at all, for employee codes in GetSalariesDemandes and for establishment
            // NICs in GetEtablissementsDemandes.
            _codeSalarieDebut = codeSalarieDebut;
            _codeSalarieFin = codeSalarieFin;
            _nicEtablissementDebut = nicEtablissementDebut;
            _nicEtablissementFin = nicEtablissementFin;
            // When true, one group per category covers all selected establishments. When false,
            // GetEtablissementsDemandes creates the groups one establishment at a time while it
            // scans. This flag also decides the key used to merge rows in the Xls export.
            _cumulParEtablissements = cumulParEtablissements;
            // Copied into the edition manager's ImprimerZeros in InitListParameters before any
            // group is requested from that manager.
            _imprimerMontantsAZero = imprimerZeros;
            _imprimerNumerosRubrique = imprimerNumerosRubriqueDsEntete;
            _typeExport = typeExport;


            // Without a manager from the caller, one is built here and ChargementClient loads the
            // declaration data. asyncProgress is passed on so that the loading can report progress
            // and be cancelled like the later steps.
            if (dadsuPaieManager == null)
            {
                _dadsuPaieManager = new DADSUPaieManager(dadsu, infosLogicielPaie);
                // Loading can be cancelled by the user through the progress display, so the
                // cancellation flag is checked right after the load finishes and before any report
                // data is prepared.
                _dadsuPaieManager.ChargementClient(infosLogicielPaie.MarqueLogicielPaie, dadsu.Message,
                     asyncProgress);
                // Tache interrompue - dans le cas d'un retour ne pas imprime
                if (AffichageProgression.Progression_GetCancelled(asyncProgress))
                {
                    // Returning here skips InitListParameters and every AddParametre call, so a
                    // cancelled edition carries no data source and no header parameters.
                    Cancelled = true;
                    return;
                }
            }
            else
            {
                _dadsuPaieManager = dadsuPaieManager;
            }

            // InitListParameters returns false when the user cancels during group preparation or
            // when the progress display reports a cancellation at its end. Cancelled is set here
            // as well, so both cancel paths leave the same state.
            if (!InitListParameters(asyncProgress))
            {
                Cancelled = true;
                return;
            }

            // The main report iterates this list of groups. The same list instance is indexed
            // later by SubReportProcessing through NumLigne, so its order must stay the order in
            // which the groups were added.
            Report.DataSources.Add(new ReportDataSource("ListeGroupeMontantControle", _listGroupesMontants));

            // Titre
            AddParametre("Titre", titreRapport);

            // Societe
            AddParametre("Societe", EditionDADSUHelper.GetNomSocieteRaisonSociale(_mainManager));

            // info DADSU
            AddParametre("Nature", UbiCSharpEnum.GetLocalizedLabel(message) + " - " + UbiCSharpEnum.GetLocalizedLabel(_dadsu.TypeDeclaration));
            // Only a split declaration gets a fraction label. For example, NumeroFraction 2 with
            // NombreFractions 3 gives "Fraction 2/3", while NombreFractions 1 gives an empty
            // string and the period text then ends with a trailing space.
            string Fraction = _dadsu.NombreFractions > 1 ? string.Format("Fraction {0}/{1}", _dadsu.NumeroFraction.ToString(), _dadsu.NombreFractions) : "";

            // Both dates use the dd/MM/yyyy pattern. Passing the current DateTimeFormatInfo means
            // the date separator comes from the current culture, because "/" in a custom format
            // string is the culture's date separator.
            AddParametre("Periode", "Du " + _dadsu.DateDebut.ToString("dd/MM/yyyy", System.Globalization.DateTimeFormatInfo.CurrentInfo)
                + " au " + _dadsu.DateFin.ToString("dd/MM/yyyy", System.Globalization.DateTimeFormatInfo.CurrentInfo) + " " + Fraction);

            // Infos Editeur logiciel
            AddParametre("NomEditeur", EditionDADSUHelper.GetNomEditeurLogiciel(infosLogicielPaie));

            // Only the Xls layout receives the Honoraires parameter. It is passed as the text
            // "true" or "false", not as a boolean, so the report must compare it as a string.
            if (_typeExport == EditionDADSUHelper.TypeExport.Xls)
            {
                AddParametre("Honoraires", _honoraires ? "true" : "false");
            }
        }

        /// <summary>
        /// Ordered list of amount groups filled by the two InitListGroupesMontants overloads.
        /// Position i in this list is the group that the print subreport receives for NumLigne i +
        /// 1.
        /// </summary>
        private readonly List<ICtrlMtDadsuListHelper> _listGroupesMontants = new List<ICtrlMtDadsuListHelper>();

        /// <summary>
        /// Selects the employees, beneficiaries and establishments, builds the groups, and feeds
        /// each group its ancestors. For Xls it also flattens and totals the export rows. It
        /// returns false on cancellation. The steps must run in this order, because the groups must
        /// exist before they are filtered, and they must be filtered before their
        /// ListeLigneMontantsControle is read for export.
        /// </summary>
        private bool InitListParameters(byte asyncProgress)
        {
            IEditionManager editionManager = _mainManager.DeclarationDADSUManager.EditionManager;

            // Set before any GetListCtlMtDadsu call below, so every group built in this run is
            // requested after the zero-printing choice has been applied to the manager.
            editionManager.ImprimerZeros = _imprimerMontantsAZero;

            // Employees are selected first, because GetEtablissementsDemandes uses them when no
            // NIC range is given but an employee range is.
            List<FSalarie> salariesDemandes = GetSalariesDemandes(_codeSalarieDebut, _codeSalarieFin);
            List<FBeneficiaireHonoraires> beneficiairesHonoraires = GetBeneficiairesHonoraires();
            // Besides returning the selected establishments, this call adds one set of groups per
            // establishment to _listGroupesMontants when not cumulating. In that mode the list is
            // already filled when the call returns.
            List<FEtablissement> etablissementsDemandes = GetEtablissementsDemandes(_nicEtablissementDebut, _nicEtablissementFin, salariesDemandes, editionManager);
            // In cumulated mode GetEtablissementsDemandes added nothing, so the single set of
            // groups spanning every selected establishment is created here. An empty establishment
            // list is still passed through to the manager.
            if (_cumulParEtablissements)
            {
                InitListGroupesMontants(editionManager, _dadsuPaieManager, etablissementsDemandes);
            }

            // The first placeholder is the 1-based group number and the second is the group count.
            // With 4 groups, the second pass shows "groupe 2/4".
            const string MessageAvancementTemplate = "Préparation de l'édition, groupe {0}/{1} ...";

            int groupeIndex = 0;
            foreach (ICtrlMtDadsuListHelper groupeMontants in _listGroupesMontants)
            {
                groupeIndex++;
                // Progress is reported only when asyncProgress is 1. Any other value skips both
                // the message and the per-group cancellation check, and only the final check at
                // the end of the method can report a cancel.
                if (asyncProgress == 1)
                {
                    string message = string.Format(MessageAvancementTemplate, groupeIndex, _listGroupesMontants.Count);
                    // The division is done on integers before the cast, so the percentage is
                    // already truncated. For example, group 2 of 3 gives 200 / 3 = 66, and the
                    // last group always gives 100.
                    int pourcentage = (int)Math.Truncate((decimal)((groupeIndex * 100) / _listGroupesMontants.Count));
                    // A true result means the user asked to stop. The method then returns at once,
                    // leaving the remaining groups unfiltered and no export lists built.
                    if (AffichageProgression.Progression_SetInfosAvancementAndStop(asyncProgress, message, pourcentage))
                    {
                        Cancelled = true;
                        return false;
                    }
                }

                // A SourceAncetreType of 1 marks a group whose lines come from honoraires
                // beneficiaries, and any other value gets the selected employees. A beneficiaries
                // list that is empty still reaches AddAncetresAndFilter, because only a null list
                // is skipped.
                if (groupeMontants.SourceAncetreType == 1)
                {
                    if (beneficiairesHonoraires != null) { groupeMontants.AddAncetresAndFilter(beneficiairesHonoraires); }
                }
                else
                {
                    groupeMontants.AddAncetresAndFilter(salariesDemandes);
                }
                bool empty = groupeMontants.IsEmpty; 
            }

            // The Xls export does not use the groups directly. It flattens every group's lines
            // into the two export lists and then computes the column totals. The print path leaves
            // both lists null.
            if (_typeExport == EditionDADSUHelper.TypeExport.Xls)
            {
                _listLigneControlMontantDadsuExportExcel = new List<LigneControleMontantDadsuExportExcel>();
                _listLigneControlMontantDadsuHonorairesExportExcel = new List<LigneControleMontantDadsuExportExcel>();

                // Groups are walked in list order. For the same establishment, group order follows
                // the flag order in InitListGroupesMontants, so base securite sociale amounts fill
                // the lower slots of a merged row before base impots amounts.
                foreach (ICtrlMtDadsuListHelper groupeMontants in _listGroupesMontants)
                {
                    foreach (ICtrlMtDadsuLigne ligne in groupeMontants.ListeLigneMontantsControle)
                    {
                        LigneControleMontantDadsuExportExcel item = null;
                        // A TypeAncetre that compares equal to 0 goes to the main list, where rows
                        // are merged by key. Any other value goes to the honoraires list, where
                        // every line becomes its own row.
                        if (PaieOutils.CompareNullableProperty(ligne.TypeAncetre, 0) == 0)
                        {
                            // In cumulated mode the key is the line code in both positions, so
                            // lines with the same code from every group and every establishment
                            // share one row. Otherwise the key is the group's first establishment
                            // code plus the line code.
                            if (_cumulParEtablissements)
                            {
                                // The row created below in cumulated mode stores the line code in
                                // its CodeEtablissement, which is why the lookup passes
                                // ligne.LigneCode as the establishment code.
                                item = FindLigne(ligne.LigneCode, ligne.LigneCode);
                            }
                            else
                            {
                                // In non-cumulated mode each group was built for a single
                                // establishment, so Etablissements[0] is that establishment. Its
                                // code separates rows for the same line code in different
                                // establishments.
                                item = FindLigne(groupeMontants.Etablissements[0].Code, ligne.LigneCode);
                            }

                            // A line whose key is not yet present starts a new row. Later lines
                            // with the same key reuse this row, and their visible amounts are
                            // appended after the slots already filled.
                            if (item == null)
                            {
                                if (_cumulParEtablissements)
                                {
                                    // In cumulated mode there is no single establishment, so the
                                    // line code and line label fill the establishment code and
                                    // label positions of the row.
                                    item = new LigneControleMontantDadsuExportExcel(
                                        ligne.Colonne0Titre, ligne.LigneCode, ligne.LigneLabel, ligne.LigneLabel,
                                        ligne.LigneCode, ligne.LigneNom, ligne.LignePrenom);
                                }
                                else
                                {
                                    // The non-cumulated row carries the code and label of the
                                    // group's establishment, and FindLigne matches on that code
                                    // for later groups.
                                    item = new LigneControleMontantDadsuExportExcel(ligne.Colonne0Titre,
                                        groupeMontants.Etablissements[0].Code, groupeMontants.Etablissements[0].Label, ligne.LigneLabel,
                                        ligne.LigneCode, ligne.LigneNom, ligne.LignePrenom);
                                }
                                _listLigneControlMontantDadsuExportExcel.Add(item);
                            }
                        }
                        else
                        {
                            // Honoraires lines are never merged: each line gets a fresh row, so
                            // its amounts start at slot 1. The row still takes Etablissements[0]
                            // even in cumulated mode.
                            item = new LigneControleMontantDadsuExportExcel(ligne.Colonne0Titre, 
                                groupeMontants.Etablissements[0].Code, groupeMontants.Etablissements[0].Label, ligne.LigneLabel,
                                ligne.LigneCode, ligne.LigneNom, ligne.LignePrenom);
                            _listLigneControlMontantDadsuHonorairesExportExcel.Add(item);
                        }

                        // Each call fills the next free slot only if the amount is visible. For
                        // example, with Montant1 visible, Montant2 hidden and Montant3 visible,
                        // the row's slots 1 and 2 receive Montant1 and Montant3.
                        item.UpdateValeur(ligne.Montant1Visible, ligne.Montant1, ligne.Montant1Titre, ligne.Montant1Texte, ligne.Montant1Total, ligne.Montant1Totalisable);
                        item.UpdateValeur(ligne.Montant2Visible, ligne.Montant2, ligne.Montant2Titre, ligne.Montant2Texte, ligne.Montant2Total, ligne.Montant2Totalisable);
                        item.UpdateValeur(ligne.Montant3Visible, ligne.Montant3, ligne.Montant3Titre, ligne.Montant3Texte, ligne.Montant3Total, ligne.Montant3Totalisable);
                        // From the fourth amount onward no text is passed, so a slot filled from
                        // Montant4 to Montant11 always has a null Texte, whatever slot number it
                        // lands in.
                        item.UpdateValeur(ligne.Montant4Visible, ligne.Montant4, ligne.Montant4Titre, null, ligne.Montant4Total, ligne.Montant4Totalisable);
                        item.UpdateValeur(ligne.Montant5Visible, ligne.Montant5, ligne.Montant5Titre, null, ligne.Montant5Total, ligne.Montant5Totalisable);
                        item.UpdateValeur(ligne.Montant6Visible, ligne.Montant6, ligne.Montant6Titre, null, ligne.Montant6Total, ligne.Montant6Totalisable);
                        item.UpdateValeur(ligne.Montant7Visible, ligne.Montant7, ligne.Montant7Titre, null, ligne.Montant7Total, ligne.Montant7Totalisable);
                        item.UpdateValeur(ligne.Montant8Visible, ligne.Montant8, ligne.Montant8Titre, null, ligne.Montant8Total, ligne.Montant8Totalisable);
                        item.UpdateValeur(ligne.Montant9Visible, ligne.Montant9, ligne.Montant9Titre, null, ligne.Montant9Total, ligne.Montant9Totalisable);
                        item.UpdateValeur(ligne.Montant10Visible, ligne.Montant10, ligne.Montant10Titre, null, ligne.Montant10Total, ligne.Montant10Totalisable);
                        // With these eleven calls per line, a row that is never merged uses at
                        // most 11 slots. Only merging in the main list can push a row past slot
                        // 11, up to the 60 slots UpdateValeur handles.
                        item.UpdateValeur(ligne.Montant11Visible, ligne.Montant11, ligne.Montant11Titre, null, ligne.Montant11Total, ligne.Montant11Totalisable);
                    }
                }
                // Totals are computed after all rows are complete, because every later
                // UpdateValeur on a merged row could add a new slot. These totals overwrite the
                // MontantNTotal values copied from the lines.
                CalculTotauxColonnesExcel(_listLigneControlMontantDadsuExportExcel, _listLigneControlMontantDadsuHonorairesExportExcel);
            }

            // The final check catches a cancellation made while no per-group check ran, for
            // example when asyncProgress is not 1.
            return !AffichageProgression.Progression_GetCancelled(asyncProgress);
        }

        /// <summary>
        /// Linear search of the main export list for the first row whose LigneCode and
        /// CodeEtablissement both equal the given values. It returns null when the list has not
        /// been created or nothing matches.
        /// </summary>
        private LigneControleMontantDadsuExportExcel FindLigne(string codeEtablissement, string code)
        {
            LigneControleMontantDadsuExportExcel ligneTrouvee = null;
            // The list exists only once the Xls branch of InitListParameters has created it.
            // Before that every lookup returns null.
            if (_listLigneControlMontantDadsuExportExcel != null)
            {
                foreach (LigneControleMontantDadsuExportExcel ligne in _listLigneControlMontantDadsuExportExcel)
                {
                    // Rows with a null or empty code or establishment code are never matched, so
                    // lines with an empty code always start a new row. String.CompareTo is
                    // culture-sensitive, so equality here means the current culture sees the two
                    // strings as equal.
                    if (string.IsNullOrEmpty(ligne.LigneCode) == false && ligne.LigneCode.CompareTo(code) == 0 &&
                        string.IsNullOrEmpty(ligne.CodeEtablissement) == false && ligne.CodeEtablissement.CompareTo(codeEtablissement) == 0)
                    {
                        ligneTrouvee = ligne;
                        break;
                    }
                }
            }
            return ligneTrouvee;
        }

        /// <summary>
        /// Main Xls rows, merged by key in InitListParameters. This is the data source for
        /// DADSU_CtlMontantsDADSUExport_DataSource in the Xls sub-report. It stays null in print
        /// mode.
        /// </summary>
        private List<LigneControleMontantDadsuExportExcel> _listLigneControlMontantDadsuExportExcel;
        /// <summary>
        /// Honoraires Xls rows, one per line with no merging. This is the data source for
        /// DADSU_CtlMontantsDADSUHonorairesExport_DataSource.
        /// </summary>
        private List<LigneControleMontantDadsuExportExcel> _listLigneControlMontantDadsuHonorairesExportExcel;

        #region calcul des totaux

        /// <summary>
        /// Adds two nullable amounts, treating a missing side as absent rather than as zero. 5 +
        /// null gives 5, null + 3 gives 3, and null + null stays null.
        /// </summary>
        private Nullable<double> AddNullableDouble(Nullable<double> montant1, Nullable<double> montant2)
        {
            if (montant1.HasValue == false)
            {
                montant1 = montant2;
            }
            else if (montant2.HasValue)
            {
                montant1 = montant1 + montant2;
            }
            return montant1;
        }

        // totalisation des lignes pour un groupe de montants (une page)
        private void MajTotalUneLigne(LigneControleMontantDadsuExportExcel ligne, List<Nullable<double>> listeTotaux)
        {
            // The running totals list is created empty by CalculTotauxUneListe and sized here on
            // the first row, so it holds 60 entries only when the list has at least one row.
            if (listeTotaux.Count == 0)
            {
                // Each total starts at 0 and not at null. A column where no row is totalisable, or
                // where every value is null, therefore ends with a total of 0.
                for (int i = 0; i < 60; i++) { listeTotaux.Add(0); }
            }

            // A slot is summed only when its Totalisable is true; null and false both skip it.
            // Rows with Totalisable true add their value: with values 10, null and 4, the total is
            // 0 + 10 + 4 = 14.
            if (ligne.Montant1Totalisable.HasValue) { if (ligne.Montant1Totalisable.Value) { listeTotaux[0] = AddNullableDouble(listeTotaux[0], ligne.Montant1); } }
            if (ligne.Montant2Totalisable.HasValue) { if (ligne.Montant2Totalisable.Value) { listeTotaux[1] = AddNullableDouble(listeTotaux[1], ligne.Montant2); } }
            if (ligne.Montant3Totalisable.HasValue) { if (ligne.Montant3Totalisable.Value) { listeTotaux[2] = AddNullableDouble(listeTotaux[2], ligne.Montant3); } }
            if (ligne.Montant4Totalisable.HasValue) { if (ligne.Montant4Totalisable.Value) { listeTotaux[3] = AddNullableDouble(listeTotaux[3], ligne.Montant4); } }
            if (ligne.Montant5Totalisable.HasValue) { if (ligne.Montant5Totalisable.Value) { listeTotaux[4] = AddNullableDouble(listeTotaux[4], ligne.Montant5); } }
            if (ligne.Montant6Totalisable.HasValue) { if (ligne.Montant6Totalisable.Value) { listeTotaux[5] = AddNullableDouble(listeTotaux[5], ligne.Montant6); } }
            if (ligne.Montant7Totalisable.HasValue) { if (ligne.Montant7Totalisable.Value) { listeTotaux[6] = AddNullableDouble(listeTotaux[6], ligne.Montant7); } }
            if (ligne.Montant8Totalisable.HasValue) { if (ligne.Montant8Totalisable.Value) { listeTotaux[7] = AddNullableDouble(listeTotaux[7], ligne.Montant8); } }
            if (ligne.Montant9Totalisable.HasValue) { if (ligne.Montant9Totalisable.Value) { listeTotaux[8] = AddNullableDouble(listeTotaux[8], ligne.Montant9); } }
            if (ligne.Montant10Totalisable.HasValue) { if (ligne.Montant10Totalisable.Value) { listeTotaux[9] = AddNullableDouble(listeTotaux[9], ligne.Montant10); } }
            // Slot 11 is the highest slot that an unmerged row can fill, given the eleven
            // UpdateValeur calls in InitListParameters.
            if (ligne.Montant11Totalisable.HasValue) { if (ligne.Montant11Totalisable.Value) { listeTotaux[10] = AddNullableDouble(listeTotaux[10], ligne.Montant11); } }
            // Slots 12 and above are filled only in merged main-list rows. A row that never
            // reached a slot keeps Totalisable null there, so it adds nothing.
            if (ligne.Montant12Totalisable.HasValue) { if (ligne.Montant12Totalisable.Value) { listeTotaux[11] = AddNullableDouble(listeTotaux[11], ligne.Montant12); } }
            if (ligne.Montant13Totalisable.HasValue) { if (ligne.Montant13Totalisable.Value) { listeTotaux[12] = AddNullableDouble(listeTotaux[12], ligne.Montant13); } }
            if (ligne.Montant14Totalisable.HasValue) { if (ligne.Montant14Totalisable.Value) { listeTotaux[13] = AddNullableDouble(listeTotaux[13], ligne.Montant14); } }
            if (ligne.Montant15Totalisable.HasValue) { if (ligne.Montant15Totalisable.Value) { listeTotaux[14] = AddNullableDouble(listeTotaux[14], ligne.Montant15); } }
            if (ligne.Montant16Totalisable.HasValue) { if (ligne.Montant16Totalisable.Value) { listeTotaux[15] = AddNullableDouble(listeTotaux[15], ligne.Montant16); } }
            if (ligne.Montant17Totalisable.HasValue) { if (ligne.Montant17Totalisable.Value) { listeTotaux[16] = AddNullableDouble(listeTotaux[16], ligne.Montant17); } }
            if (ligne.Montant18Totalisable.HasValue) { if (ligne.Montant18Totalisable.Value) { listeTotaux[17] = AddNullableDouble(listeTotaux[17], ligne.Montant18); } }
            if (ligne.Montant19Totalisable.HasValue) { if (ligne.Montant19Totalisable.Value) { listeTotaux[18] = AddNullableDouble(listeTotaux[18], ligne.Montant19); } }
            if (ligne.Montant20Totalisable.HasValue) { if (ligne.Montant20Totalisable.Value) { listeTotaux[19] = AddNullableDouble(listeTotaux[19], ligne.Montant20); } }
            if (ligne.Montant21Totalisable.HasValue) { if (ligne.Montant21Totalisable.Value) { listeTotaux[20] = AddNullableDouble(listeTotaux[20], ligne.Montant21); } }
            if (ligne.Montant22Totalisable.HasValue) { if (ligne.Montant22Totalisable.Value) { listeTotaux[21] = AddNullableDouble(listeTotaux[21], ligne.Montant22); } }
            if (ligne.Montant23Totalisable.HasValue) { if (ligne.Montant23Totalisable.Value) { listeTotaux[22] = AddNullableDouble(listeTotaux[22], ligne.Montant23); } }
            if (ligne.Montant24Totalisable.HasValue) { if (ligne.Montant24Totalisable.Value) { listeTotaux[23] = AddNullableDouble(listeTotaux[23], ligne.Montant24); } }
            if (ligne.Montant25Totalisable.HasValue) { if (ligne.Montant25Totalisable.Value) { listeTotaux[24] = AddNullableDouble(listeTotaux[24], ligne.Montant25); } }
            if (ligne.Montant26Totalisable.HasValue) { if (ligne.Montant26Totalisable.Value) { listeTotaux[25] = AddNullableDouble(listeTotaux[25], ligne.Montant26); } }
            if (ligne.Montant27Totalisable.HasValue) { if (ligne.Montant27Totalisable.Value) { listeTotaux[26] = AddNullableDouble(listeTotaux[26], ligne.Montant27); } }
            if (ligne.Montant28Totalisable.HasValue) { if (ligne.Montant28Totalisable.Value) { listeTotaux[27] = AddNullableDouble(listeTotaux[27], ligne.Montant28); } }
            if (ligne.Montant29Totalisable.HasValue) { if (ligne.Montant29Totalisable.Value) { listeTotaux[28] = AddNullableDouble(listeTotaux[28], ligne.Montant29); } }
            // Index 29 is slot 30. Every index is the slot number minus one, and that is the
            // mapping CalculTotauxUneListe uses when writing the totals back.
            if (ligne.Montant30Totalisable.HasValue) { if (ligne.Montant30Totalisable.Value) { listeTotaux[29] = AddNullableDouble(listeTotaux[29], ligne.Montant30); } }
            if (ligne.Montant31Totalisable.HasValue) { if (ligne.Montant31Totalisable.Value) { listeTotaux[30] = AddNullableDouble(listeTotaux[30], ligne.Montant31); } }
            if (ligne.Montant32Totalisable.HasValue) { if (ligne.Montant32Totalisable.Value) { listeTotaux[31] = AddNullableDouble(listeTotaux[31], ligne.Montant32); } }
            if (ligne.Montant33Totalisable.HasValue) { if (ligne.Montant33Totalisable.Value) { listeTotaux[32] = AddNullableDouble(listeTotaux[32], ligne.Montant33); } }
            if (ligne.Montant34Totalisable.HasValue) { if (ligne.Montant34Totalisable.Value) { listeTotaux[33] = AddNullableDouble(listeTotaux[33], ligne.Montant34); } }
            if (ligne.Montant35Totalisable.HasValue) { if (ligne.Montant35Totalisable.Value) { listeTotaux[34] = AddNullableDouble(listeTotaux[34], ligne.Montant35); } }
            if (ligne.Montant36Totalisable.HasValue) { if (ligne.Montant36Totalisable.Value) { listeTotaux[35] = AddNullableDouble(listeTotaux[35], ligne.Montant36); } }
            if (ligne.Montant37Totalisable.HasValue) { if (ligne.Montant37Totalisable.Value) { listeTotaux[36] = AddNullableDouble(listeTotaux[36], ligne.Montant37); } }
            if (ligne.Montant38Totalisable.HasValue) { if (ligne.Montant38Totalisable.Value) { listeTotaux[37] = AddNullableDouble(listeTotaux[37], ligne.Montant38); } }
            if (ligne.Montant39Totalisable.HasValue) { if (ligne.Montant39Totalisable.Value) { listeTotaux[38] = AddNullableDouble(listeTotaux[38], ligne.Montant39); } }
            if (ligne.Montant40Totalisable.HasValue) { if (ligne.Montant40Totalisable.Value) { listeTotaux[39] = AddNullableDouble(listeTotaux[39], ligne.Montant40); } }
            if (ligne.Montant41Totalisable.HasValue) { if (ligne.Montant41Totalisable.Value) { listeTotaux[40] = AddNullableDouble(listeTotaux[40], ligne.Montant41); } }
            if (ligne.Montant42Totalisable.HasValue) { if (ligne.Montant42Totalisable.Value) { listeTotaux[41] = AddNullableDouble(listeTotaux[41], ligne.Montant42); } }
            if (ligne.Montant43Totalisable.HasValue) { if (ligne.Montant43Totalisable.Value) { listeTotaux[42] = AddNullableDouble(listeTotaux[42], ligne.Montant43); } }
            if (ligne.Montant44Totalisable.HasValue) { if (ligne.Montant44Totalisable.Value) { listeTotaux[43] = AddNullableDouble(listeTotaux[43], ligne.Montant44); } }
            if (ligne.Montant45Totalisable.HasValue) { if (ligne.Montant45Totalisable.Value) { listeTotaux[44] = AddNullableDouble(listeTotaux[44], ligne.Montant45); } }
            if (ligne.Montant46Totalisable.HasValue) { if (ligne.Montant46Totalisable.Value) { listeTotaux[45] = AddNullableDouble(listeTotaux[45], ligne.Montant46); } }
            if (ligne.Montant47Totalisable.HasValue) { if (ligne.Montant47Totalisable.Value) { listeTotaux[46] = AddNullableDouble(listeTotaux[46], ligne.Montant47); } }
            if (ligne.Montant48Totalisable.HasValue) { if (ligne.Montant48Totalisable.Value) { listeTotaux[47] = AddNullableDouble(listeTotaux[47], ligne.Montant48); } }
            if (ligne.Montant49Totalisable.HasValue) { if (ligne.Montant49Totalisable.Value) { listeTotaux[48] = AddNullableDouble(listeTotaux[48], ligne.Montant49); } }
            if (ligne.Montant50Totalisable.HasValue) { if (ligne.Montant50Totalisable.Value) { listeTotaux[49] = AddNullableDouble(listeTotaux[49], ligne.Montant50); } }
            if (ligne.Montant51Totalisable.HasValue) { if (ligne.Montant51Totalisable.Value) { listeTotaux[50] = AddNullableDouble(listeTotaux[50], ligne.Montant51); } }
            if (ligne.Montant52Totalisable.HasValue) { if (ligne.Montant52Totalisable.Value) { listeTotaux[51] = AddNullableDouble(listeTotaux[51], ligne.Montant52); } }
            if (ligne.Montant53Totalisable.HasValue) { if (ligne.Montant53Totalisable.Value) { listeTotaux[52] = AddNullableDouble(listeTotaux[52], ligne.Montant53); } }
            if (ligne.Montant54Totalisable.HasValue) { if (ligne.Montant54Totalisable.Value) { listeTotaux[53] = AddNullableDouble(listeTotaux[53], ligne.Montant54); } }
            if (ligne.Montant55Totalisable.HasValue) { if (ligne.Montant55Totalisable.Value) { listeTotaux[54] = AddNullableDouble(listeTotaux[54], ligne.Montant55); } }
            if (ligne.Montant56Totalisable.HasValue) { if (ligne.Montant56Totalisable.Value) { listeTotaux[55] = AddNullableDouble(listeTotaux[55], ligne.Montant56); } }
            if (ligne.Montant57Totalisable.HasValue) { if (ligne.Montant57Totalisable.Value) { listeTotaux[56] = AddNullableDouble(listeTotaux[56], ligne.Montant57); } }
            if (ligne.Montant58Totalisable.HasValue) { if (ligne.Montant58Totalisable.Value) { listeTotaux[57] = AddNullableDouble(listeTotaux[57], ligne.Montant58); } }
            if (ligne.Montant59Totalisable.HasValue) { if (ligne.Montant59Totalisable.Value) { listeTotaux[58] = AddNullableDouble(listeTotaux[58], ligne.Montant59); } }
            // The last of the 60 slots, matching the last case in UpdateValeur; amounts appended
            // past slot 60 are never stored, so they never reach a total.
            if (ligne.Montant60Totalisable.HasValue) { if (ligne.Montant60Totalisable.Value) { listeTotaux[59] = AddNullableDouble(listeTotaux[59], ligne.Montant60); } }
        }

        /// <summary>
        /// Two passes over the same list. The first pass sums each totalisable slot over every row,
        /// and the second writes those sums into every row's MontantNTotal, so all rows of one list
        /// carry identical totals. An empty list leaves listeTotaux empty, and the write loop then
        /// never runs, so no index is read.
        /// </summary>
        private void CalculTotauxUneListe(List<LigneControleMontantDadsuExportExcel> listLigne)
        {
            List<Nullable<double>> listeTotaux = new List<Nullable<double>>();
            // Summing must finish before any total is written, because a row's own Total fields
            // are not read by MajTotalUneLigne but every row must receive the final sum.
            foreach (LigneControleMontantDadsuExportExcel ligne in listLigne)
            {
                MajTotalUneLigne(ligne, listeTotaux);
            }
            // The totals overwrite the MontantNTotal values that UpdateValeur copied from the
            // source lines, so the export shows sums taken over the export rows.
            foreach (LigneControleMontantDadsuExportExcel ligne in listLigne)
            {
                // Index 0 is slot 1. A column that no row marks totalisable still receives 0 here,
                // because the totals were seeded with 0.
                ligne.Montant1Total = listeTotaux[0];
                ligne.Montant2Total = listeTotaux[1];
                ligne.Montant3Total = listeTotaux[2];
                ligne.Montant4Total = listeTotaux[3];
                ligne.Montant5Total = listeTotaux[4];
                ligne.Montant6Total = listeTotaux[5];
                ligne.Montant7Total = listeTotaux[6];
                ligne.Montant8Total = listeTotaux[7];
                ligne.Montant9Total = listeTotaux[8];
               // From slot 10 onward the same index shift continues, slot N reading listeTotaux[N
               // - 1], so slot 10 reads index 9.
               ligne.Montant10Total = listeTotaux[9];
               ligne.Montant11Total = listeTotaux[10];
               ligne.Montant12Total = listeTotaux[11];
               ligne.Montant13Total = listeTotaux[12];
               ligne.Montant14Total = listeTotaux[13];
               ligne.Montant15Total = listeTotaux[14];
               ligne.Montant16Total = listeTotaux[15];
               ligne.Montant17Total = listeTotaux[16];
               ligne.Montant18Total = listeTotaux[17];
               ligne.Montant19Total = listeTotaux[18];
               ligne.Montant20Total = listeTotaux[19];
               ligne.Montant21Total = listeTotaux[20];
               ligne.Montant22Total = listeTotaux[21];
               ligne.Montant23Total = listeTotaux[22];
               ligne.Montant24Total = listeTotaux[23];
               ligne.Montant25Total = listeTotaux[24];
               ligne.Montant26Total = listeTotaux[25];
               ligne.Montant27Total = listeTotaux[26];
               ligne.Montant28Total = listeTotaux[27];
               ligne.Montant29Total = listeTotaux[28];
               ligne.Montant30Total = listeTotaux[29];
               ligne.Montant31Total = listeTotaux[30];
               ligne.Montant32Total = listeTotaux[31];
               ligne.Montant33Total = listeTotaux[32];
               ligne.Montant34Total = listeTotaux[33];
               ligne.Montant35Total = listeTotaux[34];
               ligne.Montant36Total = listeTotaux[35];
               ligne.Montant37Total = listeTotaux[36];
               ligne.Montant38Total = listeTotaux[37];
               ligne.Montant39Total = listeTotaux[38];
               ligne.Montant40Total = listeTotaux[39];
               ligne.Montant41Total = listeTotaux[40];
               ligne.Montant42Total = listeTotaux[41];
               ligne.Montant43Total = listeTotaux[42];
               ligne.Montant44Total = listeTotaux[43];
               ligne.Montant45Total = listeTotaux[44];
               ligne.Montant46Total = listeTotaux[45];
               ligne.Montant47Total = listeTotaux[46];
               ligne.Montant48Total = listeTotaux[47];
               ligne.Montant49Total = listeTotaux[48];
               ligne.Montant50Total = listeTotaux[49];
               ligne.Montant51Total = listeTotaux[50];
               ligne.Montant52Total = listeTotaux[51];
               ligne.Montant53Total = listeTotaux[52];
               ligne.Montant54Total = listeTotaux[53];
               ligne.Montant55Total = listeTotaux[54];
               ligne.Montant56Total = listeTotaux[55];
               ligne.Montant57Total = listeTotaux[56];
               ligne.Montant58Total = listeTotaux[57];
               ligne.Montant59Total = listeTotaux[58];
               // Slot 60 reads index 59, the last of the 60 seeded entries, so the list size and
               // the slot count must change together.
               ligne.Montant60Total = listeTotaux[59];
            }
        }

        /// <summary>
        /// Totals the main list and the honoraires list independently, so an honoraires amount
        /// never enters a main-list total. Both lists must be non-null, which holds once the Xls
        /// branch has created them.
        /// </summary>
        void CalculTotauxColonnesExcel(List<LigneControleMontantDadsuExportExcel> listLigneControlMontantDadsuExportExcel,
                                       List<LigneControleMontantDadsuExportExcel> listLigneControlMontantDadsuHonorairesExportExcel)
        {
            CalculTotauxUneListe(listLigneControlMontantDadsuExportExcel);
            CalculTotauxUneListe(listLigneControlMontantDadsuHonorairesExportExcel);
        }
        #endregion

        /// <summary>
        /// Returns the selected establishments and, in non-cumulated mode, adds their groups as it
        /// goes. A NIC range takes priority. With no NIC range and no employee range, every
        /// establishment is taken. With an employee range only, the establishments where the
        /// selected employees had activity are taken.
        /// </summary>
        private List<FEtablissement> GetEtablissementsDemandes(string nicEtablissementDebut, string nicEtablissementFin,
                                    List<FSalarie> salariesDemandes, IEditionManager editionManager)
        {
            List<FEtablissement> etablissementsDemandes = new List<FEtablissement>();

            // Either NIC bound alone is enough to switch to NIC filtering. For example, a start
            // NIC and an empty end NIC keep every establishment whose NIC orders at or after the
            // start.
            if (string.IsNullOrEmpty(nicEtablissementDebut) == false || string.IsNullOrEmpty(nicEtablissementFin) == false)
            {
                // on prend les établissements compris dans l'intervalle de NIC fourni 
                List<FEtablissement> listEtablissements = _dadsuPaieManager.Dadsu.GetAllEtablissements();
                foreach (FEtablissement etab in listEtablissements)
                {
                    bool ajoutEtablissement = false;

                    // An open end keeps NICs at or after the start, as ordered by
                    // CompareNullableProperty.
                    if (string.IsNullOrEmpty(nicEtablissementFin))
                    {
                        if (PaieOutils.CompareNullableProperty(etab.Nic, nicEtablissementDebut) >= 0) ajoutEtablissement = true;
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(nicEtablissementDebut))
                        {
                            // An open start keeps NICs at or before the end.
                            if (PaieOutils.CompareNullableProperty(etab.Nic, nicEtablissementFin) <= 0) ajoutEtablissement = true;
                        }
                        else
                        {
                            // Both bounds are inclusive: with start "00010" and end "00030", NICs
                            // "00010", "00020" and "00030" are all kept.
                            if ((PaieOutils.CompareNullableProperty(etab.Nic, nicEtablissementDebut) >= 0) &&
                                 (PaieOutils.CompareNullableProperty(etab.Nic, nicEtablissementFin) <= 0)) ajoutEtablissement = true;
                        }
                    }

                    if (ajoutEtablissement)
                    {
                        // The establishment is added before its groups are built, and the groups
                        // follow the order of GetAllEtablissements, which is the page order of the
                        // non-cumulated edition.
                        etablissementsDemandes.Add(etab);

                        // liste de ligne séparé par établissement
                        if (_cumulParEtablissements == false)
                        {
                            // This overload builds one group per ticked category for this
                            // establishment alone, and those groups are appended right after the
                            // previous establishment's groups.
                            InitListGroupesMontants(editionManager, _dadsuPaieManager, etab);
                        }
                    }
                }
            }
            else if (string.IsNullOrEmpty(_codeSalarieDebut) && string.IsNullOrEmpty(_codeSalarieFin))
            {
                // on prend tous les établissements
                List<FEtablissement> listEtablissements = _dadsuPaieManager.Dadsu.GetAllEtablissements();
                // Without any range, every establishment is kept in GetAllEtablissements order,
                // and the employee list passed in is not consulted.
                foreach (FEtablissement etab in listEtablissements)
                {
                    etablissementsDemandes.Add(etab);

                    // liste de ligne séparé par établissement
                    if (_cumulParEtablissements == false)
                    {
                        InitListGroupesMontants(editionManager, _dadsuPaieManager, etab);
                    }
                }
            }
            else
            {
                // on prend les établissements correspondant à la période d'activité des salariés demandés
                List<FEtablissement> listEtablissements = _dadsuPaieManager.Dadsu.GetAllEtablissements();
                // Establishments are collected in the order they first appear across the
                // employees' activity periods. An employee with periods in two establishments
                // brings both in.
                foreach (FSalarie salarie in salariesDemandes)
                {
                    foreach (FSalariePeriodeActivite periodeActivite in salarie.PeriodesActivite)
                    {
                        // List.Find returns the first establishment whose Nic equals the period's
                        // NicEtablissement, or null when none does. A period pointing to an
                        // unknown NIC is skipped.
                        FEtablissement etablissement = listEtablissements.Find(delegate(FEtablissement etab)
                        {
                            return etab.Nic == periodeActivite.NicEtablissement;
                        }
                        );

                        // The Contains check keeps each establishment once. Without it, two
                        // employees in the same establishment would add its groups twice in
                        // non-cumulated mode.
                        if ((etablissement != null) && (etablissementsDemandes.Contains(etablissement) == false))
                        {
                            etablissementsDemandes.Add(etablissement);

                            // liste de ligne séparée par établissement
                            if (_cumulParEtablissements == false)
                            {
                                InitListGroupesMontants(editionManager, _dadsuPaieManager, etablissement);
                            }
                        }
                    }
                }
            }
            return etablissementsDemandes;
        }

        /// <summary>
        /// Returns the employees whose Code falls in the inclusive range, with an empty bound
        /// meaning open. With both bounds empty, every employee is returned in GetAllSalaries
        /// order.
        /// </summary>
        private List<FSalarie> GetSalariesDemandes(string codeSalarieDebut, string codeSalarieFin)
        {
            List<FSalarie> salariesDemandes = new List<FSalarie>();

            // A single non-empty bound is enough to filter. For example, a start of "0005" with an
            // empty end keeps codes that order at or after "0005".
            if (string.IsNullOrEmpty(codeSalarieDebut) == false || string.IsNullOrEmpty(codeSalarieFin) == false)
            {
                // on prend les salaries conformes à l'intervalle de codes fourni 
                List<FSalarie> listSalaries = _dadsuPaieManager.Dadsu.GetAllSalaries();
                foreach (FSalarie slarie in listSalaries)
                {
                    // The three branches mirror the NIC filtering of GetEtablissementsDemandes:
                    // open end, open start, and both bounds inclusive.
                    if (string.IsNullOrEmpty(codeSalarieFin))
                    {
                        if (PaieOutils.CompareNullableProperty(slarie.Code, codeSalarieDebut) >= 0) salariesDemandes.Add(slarie);
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(codeSalarieDebut))
                        {
                            if (PaieOutils.CompareNullableProperty(slarie.Code, codeSalarieFin) <= 0) salariesDemandes.Add(slarie);
                        }
                        else
                        {
                            if ((PaieOutils.CompareNullableProperty(slarie.Code, codeSalarieDebut) >= 0) &&
                                 (PaieOutils.CompareNullableProperty(slarie.Code, codeSalarieFin) <= 0)) salariesDemandes.Add(slarie);
                        }
                    }
                }
            }
            else
            {
                // The no-range case copies every employee with AddRange, so the returned list is
                // separate from the list given by GetAllSalaries.
                salariesDemandes.AddRange(_dadsuPaieManager.Dadsu.GetAllSalaries());
            }

            return salariesDemandes;
        }

        /// <summary>
        /// Returns an empty list when honoraires are not requested. Otherwise it returns the
        /// beneficiaries whose paying establishment's NIC falls in the NIC range. The result is
        /// passed to groups with SourceAncetreType 1.
        /// </summary>
        private List<FBeneficiaireHonoraires> GetBeneficiairesHonoraires()
        {
            List<FBeneficiaireHonoraires> beneficiairesHonoraires = new List<FBeneficiaireHonoraires>();

            if (this._honoraires)
            {
                // Only the end NIC decides whether filtering happens: with an end set, both bounds
                // are applied. With only a start set, every beneficiary is kept, unlike the
                // establishment filter, which honours a start alone.
                if (string.IsNullOrEmpty(_nicEtablissementFin) == false)
                {
                    List<FBeneficiaireHonoraires> listBenefHonoraires = _dadsuPaieManager.Dadsu.GetAllBeneficiairesHonoraires();
                    foreach (FBeneficiaireHonoraires benefitHonoraires in listBenefHonoraires)
                    {
                        // The range is applied to EtablissementVersantHonoraires.Nic, so each
                        // beneficiary must have a paying establishment for this comparison.
                        if ((PaieOutils.CompareNullableProperty(benefitHonoraires.EtablissementVersantHonoraires.Nic, this._nicEtablissementDebut) >= 0) &&
                             (PaieOutils.CompareNullableProperty(benefitHonoraires.EtablissementVersantHonoraires.Nic, this._nicEtablissementFin) <= 0))
                            beneficiairesHonoraires.Add(benefitHonoraires);
                    }
                }
                else
                {
                    // With no end NIC, every beneficiary is copied in
                    // GetAllBeneficiairesHonoraires order.
                    List<FBeneficiaireHonoraires> listBenefHonoraires = _dadsuPaieManager.Dadsu.GetAllBeneficiairesHonoraires();
                    foreach (FBeneficiaireHonoraires beneficiaireHonoraires in listBenefHonoraires)
                    {
                        beneficiairesHonoraires.Add(beneficiaireHonoraires);
                    }
                }
            }

            return beneficiairesHonoraires;
        }

        /// <summary>
        /// Adds one group per ticked category for a single establishment, in a fixed order: base
        /// securite sociale, base impots, exoneration URSSAF, reduction Fillon CICE, exoneration
        /// HS/HC, heures, retraite complementaire, prevoyance, honoraires, BTP. This order sets
        /// both the page order and the slot order of merged Xls rows.
        /// </summary>
        private void InitListGroupesMontants(IEditionManager editionManager, DADSUPaieManager dadsuPaieManager, FEtablissement etablissement)
        {
            if (_baseSS)
            {
                // Each manager call returns a ready group for this establishment.
                // _imprimerNumerosRubrique is passed to every call so that all groups render their
                // headers the same way.
                _listGroupesMontants.Add(editionManager.GetListCtlMtDadsuBaseSecuriteSociale(etablissement, dadsuPaieManager, _imprimerNumerosRubrique));
            }

            if (_baseImpots)
            {
                _listGroupesMontants.Add(editionManager.GetListCtlMtDadsuBaseImpots(etablissement, dadsuPaieManager, _imprimerNumerosRubrique));
            }

            if (_exonerationURSSAF)
            {
                _listGroupesMontants.Add(editionManager.GetListCtlMtDadsuExonerationURSSAF(etablissement, dadsuPaieManager, _imprimerNumerosRubrique));
            }

            if (_reductionFillonCICE)
            {
                _listGroupesMontants.Add(editionManager.GetListCtlMtDadsuReductionFillonCICE(etablissement, dadsuPaieManager, _imprimerNumerosRubrique));
            }

            if (_exonerationHeuresS)
            {
                _listGroupesMontants.Add(editionManager.GetListCtlMtDadsuExonerationHSHC(etablissement, dadsuPaieManager, _imprimerNumerosRubrique));
            }

            if (_heures)
            {
                _listGroupesMontants.Add(editionManager.GetListCtlMtDadsuHeures(etablissement, dadsuPaieManager, _imprimerNumerosRubrique));
            }

            if (_InstitutRetraiteComplementaireIRC)
            {
                _listGroupesMontants.Add(editionManager.GetListCtlMtDadsuRetraiteComplementaire(etablissement, dadsuPaieManager, _imprimerNumerosRubrique));
            }

            if (_IPrevoyance)
            {
                _listGroupesMontants.Add(editionManager.GetListCtlMtDadsuPrevoyanceMutuelle(etablissement, dadsuPaieManager, _imprimerNumerosRubrique));
            }

            // The honoraires group is added with the others. Its lines can carry a non-zero
            // TypeAncetre and then go to the separate honoraires export list, and it is the group
            // that receives the beneficiaries when its SourceAncetreType is 1.
            if (this._honoraires)
            {
                _listGroupesMontants.Add(editionManager.GetListCtlMtDadsuHonoraire(etablissement, dadsuPaieManager, _imprimerNumerosRubrique));
            }

            // BTP comes last, so in a merged Xls row its amounts take the highest slots of that
            // establishment's row.
            if (_BTP)
            {
                _listGroupesMontants.Add(editionManager.GetListCtlMtDadsuBTP(etablissement, dadsuPaieManager, _imprimerNumerosRubrique));
            }
        }

        /// <summary>
        /// Same category order as the single-establishment overload, but each group spans the whole
        /// establishment list. It is used once, in cumulated mode, from InitListParameters.
        /// </summary>
        private void InitListGroupesMontants(IEditionManager editionManager, DADSUPaieManager dadsuPaieManager, List<FEtablissement> etablissements)
        {
            if (_baseSS)
            {
                _listGroupesMontants.Add(editionManager.GetListCtlMtDadsuBaseSecuriteSociale(etablissements, dadsuPaieManager, _imprimerNumerosRubrique));
            }

            if (_baseImpots)
            {
                _listGroupesMontants.Add(editionManager.GetListCtlMtDadsuBaseImpots(etablissements, dadsuPaieManager, _imprimerNumerosRubrique));
            }

            if (_exonerationURSSAF)
            {
                _listGroupesMontants.Add(editionManager.GetListCtlMtDadsuExonerationURSSAF(etablissements, dadsuPaieManager, _imprimerNumerosRubrique));
            }

            if (_reductionFillonCICE)
            {
                _listGroupesMontants.Add(editionManager.GetListCtlMtDadsuReductionFillonCICE(etablissements, dadsuPaieManager, _imprimerNumerosRubrique));
            }

            if (_exonerationHeuresS)
            {
                _listGroupesMontants.Add(editionManager.GetListCtlMtDadsuExonerationHSHC(etablissements, dadsuPaieManager, _imprimerNumerosRubrique));
            }

            if (_heures)
            {
                _listGroupesMontants.Add(editionManager.GetListCtlMtDadsuHeures(etablissements, dadsuPaieManager, _imprimerNumerosRubrique));
            }

            if (_InstitutRetraiteComplementaireIRC)
            {
                _listGroupesMontants.Add(editionManager.GetListCtlMtDadsuRetraiteComplementaire(etablissements, dadsuPaieManager, _imprimerNumerosRubrique));
            }

            if (_IPrevoyance)
            {
                _listGroupesMontants.Add(editionManager.GetListCtlMtDadsuPrevoyanceMutuelle(etablissements, dadsuPaieManager, _imprimerNumerosRubrique));
            }

            if (this._honoraires)
            {
                _listGroupesMontants.Add(editionManager.GetListCtlMtDadsuHonoraire(etablissements, dadsuPaieManager, _imprimerNumerosRubrique));
            }

            if (_BTP)
            {
                _listGroupesMontants.Add(editionManager.GetListCtlMtDadsuBTP(etablissements, dadsuPaieManager, _imprimerNumerosRubrique));
            }
        }

        #region traitement des sous rapports

        /// <summary>
        /// Loads the three subreport definitions, then hooks SubReportProcessing. The definitions
        /// must be in place before the report renders, because the handler only supplies data, not
        /// layouts.
        /// </summary>
        protected override void ChargeSousRapports()
        {
            base.ChargeSousRapports();

            // The two export definitions serve the Xls layout and the third serves the print
            // layout. All three are loaded whatever the export type, and each report file
            // references only the ones it uses.
            Report.LoadSubreportDefinition(ListeRapports.DADSU_CtlMontantsDADSUExport_SousRapport, ListeRapports.GetReportDefinition(ListeRapports.DADSU_CtlMontantsDADSUExport_SousRapport_Fichier));
            Report.LoadSubreportDefinition(ListeRapports.DADSU_CtlMontantsDADSUHonorairesExport_SousRapport, ListeRapports.GetReportDefinition(ListeRapports.DADSU_CtlMontantsDADSUHonorairesExport_SousRapport_Fichier));
            Report.LoadSubreportDefinition(ListeRapports.DADSU_CtlMontantsDADSU_SousRapport, ListeRapports.GetReportDefinition(ListeRapports.DADSU_CtlMontantsDADSU_SousRapport_Fichier));
            // The handler is attached after the definitions, so every subreport raised during
            // rendering is fed by this class.
            Report.SubreportProcessing += SubReportProcessing;

        }

        /// <summary>
        /// Supplies each subreport instance with its data. In print mode it uses the group selected
        /// by the NumLigne parameter. In Xls mode it picks the export list by data source name.
        /// </summary>
        protected override void SubReportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            // Print mode leaves the export lists null, so it must go through the group list. Xls
            // mode never reads the groups here.
            if (_typeExport != EditionDADSUHelper.TypeExport.Xls)
            {
                // A subreport without a NumLigne parameter gets -1 and receives no data source at
                // all.
                int numLigne = GetMontantControleLigne(e);
                if (numLigne < 0) return;

                // NumLigne is 1-based: a value of 1 selects the first group that
                // InitListGroupesMontants added, and a value of 5 selects the fifth.
                ICtrlMtDadsuListHelper groupeMontant = _listGroupesMontants[numLigne - 1];
                foreach (string dataSourceName in e.DataSourceNames)
                {
                    // Every data source the subreport asks for is bound to the same line list of
                    // the selected group.
                    AddDataSource(e, dataSourceName, groupeMontant.ListeLigneMontantsControle);
                }
            }
            else
            {
                // Names other than the two export data sources are left unbound in Xls mode.
                foreach (string dataSourceName in e.DataSourceNames)
                {
                    // The main export rows go to the main export data source. They already carry
                    // their merged slots and totals from InitListParameters.
                    if (dataSourceName == ListeRapports.DADSU_CtlMontantsDADSUExport_DataSource)
                    {
                        AddDataSource(e, dataSourceName, _listLigneControlMontantDadsuExportExcel);
                    }
                    else if (dataSourceName == ListeRapports.DADSU_CtlMontantsDADSUHonorairesExport_DataSource)
                    {
                        // The honoraires rows, one per source line, go to the honoraires data
                        // source with their own totals.
                        AddDataSource(e, dataSourceName, _listLigneControlMontantDadsuHonorairesExportExcel);
                    }
                }
            }
        }

        /// <summary>
        /// Scans the subreport parameters for the one named NumLigne. It returns -1 when none is
        /// present, which SubReportProcessing treats as "no data".
        /// </summary>
        private int GetMontantControleLigne(SubreportProcessingEventArgs e)
        {
            foreach (ReportParameterInfo param in e.Parameters)
            {
                if (param.Name == "NumLigne")
                {
                    // Only the first value of the parameter is used. Convert.ToInt32 turns a value
                    // such as "3" into 3, so the parameter may arrive as text.
                    return Convert.ToInt32(param.Values[0]);
                }
            }
            return -1;
        }
        #endregion

        /// <summary>
        /// Either the caller's manager or the one created and loaded in the constructor. The three
        /// selection methods read the declaration's employees, establishments and beneficiaries
        /// through it.
        /// </summary>
        private readonly DADSUPaieManager _dadsuPaieManager;
        private IDADSU _dadsu;
        private InfosLogicielPaie _infosLogicielPaie;
        /// <summary>
        /// Category flags, each set once in the constructor and read by both
        /// InitListGroupesMontants overloads.
        /// </summary>
        private readonly bool _baseSS;
        private readonly bool _baseImpots;
        private readonly bool _exonerationURSSAF;
        private readonly bool _reductionFillonCICE;
        private readonly bool _exonerationHeuresS;
        private readonly bool _heures;
        private readonly bool _InstitutRetraiteComplementaireIRC;
        private readonly bool _IPrevoyance;
        private readonly bool _BTP;
        private readonly bool _honoraires;
        /// <summary>
        /// Inclusive employee-code bounds used by GetSalariesDemandes. GetEtablissementsDemandes
        /// also checks whether both are empty to choose between taking every establishment and
        /// deriving them from the employees.
        /// </summary>
        private readonly string _codeSalarieDebut;
        private readonly string _codeSalarieFin;
        /// <summary>
        /// Inclusive NIC bounds used by GetEtablissementsDemandes and GetBeneficiairesHonoraires.
        /// </summary>
        private readonly string _nicEtablissementDebut;
        private readonly string _nicEtablissementFin;
        private readonly bool _cumulParEtablissements;
        private readonly bool _imprimerMontantsAZero;
        private readonly bool _imprimerNumerosRubrique;
        /// <summary>
        /// Chooses the report file in the base constructor, the data path in InitListParameters and
        /// SubReportProcessing, and whether the Honoraires parameter is set.
        /// </summary>
        private readonly EditionDADSUHelper.TypeExport _typeExport;

        /// <summary>
        /// One row of the Xls export. A row holds up to 60 amount slots, each with a visibility
        /// flag, value, title, text, total and totalisable flag. Slots are filled in order by
        /// UpdateValeur, and their totals are rewritten by CalculTotauxUneListe. A main-list row
        /// can collect the amounts of several groups that share its key.
        /// </summary>
        public class LigneControleMontantDadsuExportExcel
        {
            /// <summary>
            /// Number of slots filled so far. It starts at 0, so the first visible amount goes to
            /// slot 1, and it keeps counting across every UpdateValeur call on the same row, which
            /// is what places a second group's amounts after the first group's.
            /// </summary>
            private int _lastCol;

            public bool ImprimerZeros { get; set; }
            public string Colonne0Titre { get; set; }
            public string LigneLabel { get; set; }

            /// <summary>
            /// Sets only the identity fields. Every slot starts with Visible false and null values
            /// until UpdateValeur fills it.
            /// </summary>
            public LigneControleMontantDadsuExportExcel(string colTitre, string codeEtablissement, 
                string etablissementLabel, string label, string code, string nom, string prenom)
            {
                Colonne0Titre = colTitre;
                LigneLabel = label;
                LigneCode = code;
                LigneNom = nom;
                LignePrenom = prenom;
                CodeEtablissement = codeEtablissement;
                EtablissementLabel = etablissementLabel;
            }

            /// <summary>
            /// Copies six values into the fields of one slot through ref parameters, so one helper
            /// serves all 60 slots. The visible value copied is always true, because UpdateValeur
            /// returns before calling it for a hidden amount.
            /// </summary>
            void MajMontant(ref bool visible, ref Nullable<double> mt, ref string mtTitre, ref string mtTexte, ref Nullable<double> total, ref Nullable<bool> totalisable,
                bool visibleRef, Nullable<double> mtRef, string mtTitreRef, string mtTexteRef, Nullable<double> totalRef, Nullable<bool> totalisableRef)
            {
                visible = visibleRef;
                mt = mtRef;
                mtTitre = mtTitreRef;
                mtTexte = mtTexteRef;
                total = totalRef;
                totalisable = totalisableRef;
            }

            public string EtablissementLabel { get; set; }
            public string CodeEtablissement { get; set; }
            public string LigneCode { get; set; }
            public string LignePrenom { get; set; }
            public string LigneNom { get; set; }

            /// <summary>
            /// Appends one amount to the next free slot. Hidden amounts are dropped without using a
            /// slot, so slot numbers count visible amounts only. For example, calls with visibility
            /// true, false, true fill slots 1 and 2.
            /// </summary>
            public void UpdateValeur(bool montantVisible,
                Nullable<double> montant, string montantTitre, string montantTexte,
                Nullable<double> montantTotal, Nullable<bool> totalisable)
            {
                // Returning before the increment is what compacts the row: a hidden amount leaves
                // no gap, and _lastCol stays where it was.
                if (montantVisible == false) return;

                // The counter grows on every visible call, even beyond 60. Once it passes 60 no
                // case matches, so later amounts on that row are dropped while the counter keeps
                // rising.
                _lastCol++;
                switch (_lastCol)
                {
                    // The first visible amount of a row, whether it is the row's own first line
                    // or, for a reused row, the first call ever made on it.
                    case 1:
                        MajMontant(ref _montant1Visible, ref _montant1, ref _montant1Titre, ref _montant1Texte, ref _montant1Total, ref _montant1Totalisable,
                            montantVisible, montant, montantTitre, montantTexte, montantTotal, totalisable);
                        break;
                    // For a row built from one line with Montant1 hidden and Montant2 and Montant3
                    // visible, Montant3 ends up here in slot 2.
                    case 2:
                        MajMontant(ref _montant2Visible, ref _montant2, ref _montant2Titre, ref _montant2Texte, ref _montant2Total, ref _montant2Totalisable,
                            montantVisible, montant, montantTitre, montantTexte, montantTotal, totalisable);
                        break;
                    case 3:
                        MajMontant(ref _montant3Visible, ref _montant3, ref _montant3Titre, ref _montant3Texte, ref _montant3Total, ref _montant3Totalisable,
                            montantVisible, montant, montantTitre, montantTexte, montantTotal, totalisable);
                        break;
                    case 4:
                        MajMontant(ref _montant4Visible, ref _montant4, ref _montant4Titre, ref _montant4Texte, ref _montant4Total, ref _montant4Totalisable,
                            montantVisible, montant, montantTitre, montantTexte, montantTotal, totalisable);
                        break;
                    // Slot 5 is the first that can only hold an amount passed with a null text by
                    // one group, unless an earlier group merged in first. For example, if the
                    // first group showed two amounts and the second group's Montant1 to Montant3
                    // are visible, slot 5 holds the second group's Montant3 with its text.
                    case 5:
                        MajMontant(ref _montant5Visible, ref _montant5, ref _montant5Titre, ref _montant5Texte, ref _montant5Total, ref _montant5Totalisable,
                            montantVisible, montant, montantTitre, montantTexte, montantTotal, totalisable);
                        break;
                    case 6:
                        MajMontant(ref _montant6Visible, ref _montant6, ref _montant6Titre, ref _montant6Texte, ref _montant6Total, ref _montant6Totalisable,
                            montantVisible, montant, montantTitre, montantTexte, montantTotal, totalisable);
                        break;
                    case 7:
                        MajMontant(ref _montant7Visible, ref _montant7, ref _montant7Titre, ref _montant7Texte, ref _montant7Total, ref _montant7Totalisable,
                            montantVisible, montant, montantTitre, montantTexte, montantTotal, totalisable);
                        break;
                    case 8:
                        MajMontant(ref _montant8Visible, ref _montant8, ref _montant8Titre, ref _montant8Texte, ref _montant8Total, ref _montant8Totalisable,
                            montantVisible, montant, montantTitre, montantTexte, montantTotal, totalisable);
                        break;
                    case 9:
                        MajMontant(ref _montant9Visible, ref _montant9, ref _montant9Titre, ref _montant9Texte, ref _montant9Total, ref _montant9Totalisable,
                            montantVisible, montant, montantTitre, montantTexte, montantTotal, totalisable);
                        break;
                    case 10:
                        MajMontant(ref _montant10Visible, ref _montant10, ref _montant10Titre, ref _montant10Texte, ref _montant10Total, ref _montant10Totalisable,
                            montantVisible, montant, montantTitre, montantTexte, montantTotal, totalisable);
                        break;
                    // Slot 11 is the last slot reachable by a single line with all eleven amounts
                    // visible.
                    case 11:
                        MajMontant(ref _montant11Visible, ref _montant11, ref _montant11Titre, ref _montant11Texte, ref _montant11Total, ref _montant11Totalisable,
                            montantVisible, montant, montantTitre, montantTexte, montantTotal, totalisable);
                        break;
                    // From slot 12 upward, only a merged main-list row can be filled, through a
                    // second or later call sequence on the same row found by FindLigne.
                    case 12:
                        MajMontant(ref _montant12Visible, ref _montant12, ref _montant12Titre, ref _montant12Texte, ref _montant12Total, ref _montant12Totalisable,
                            montantVisible, montant, montantTitre, montantTexte, montantTotal, totalisable);
                        break;
                    case 13:
                        MajMontant(ref _montant13Visible, ref _montant13, ref _montant13Titre, ref _montant13Texte, ref _montant13Total, ref _montant13Totalisable,
                            montantVisible, montant, montantTitre, montantTexte, montantTotal, totalisable);
                        break;
                    case 14:
                        MajMontant(ref _montant14Visible, ref _montant14, ref _montant14Titre, ref _montant14Texte, ref _montant14Total, ref _montant14Totalisable,
                            montantVisible, montant, montantTitre, montantTexte, montantTotal, totalisable);
                        break;
                    case 15:
                        MajMontant(ref _montant15Visible, ref _montant15, ref _montant15Titre, ref _montant15Texte, ref _montant15Total, ref _montant15Totalisable,
                            montantVisible, montant, montantTitre, montantTexte, montantTotal, totalisable);
                        break;
                    case 16:
                        MajMontant(ref _montant16Visible, ref _montant16, ref _montant16Titre, ref _montant16Texte, ref _montant16Total, ref _montant16Totalisable,
                            montantVisible, montant, montantTitre, montantTexte, montantTotal, totalisable);
                        break;
                    case 17:
                        MajMontant(ref _montant17Visible, ref _montant17, ref _montant17Titre, ref _montant17Texte, ref _montant17Total, ref _montant17Totalisable,
                            montantVisible, montant, montantTitre, montantTexte, montantTotal, totalisable);
                        break;
                    case 18:
                        MajMontant(ref _montant18Visible, ref _montant18, ref _montant18Titre, ref _montant18Texte, ref _montant18Total, ref _montant18Totalisable,
                            montantVisible, montant, montantTitre, montantTexte, montantTotal, totalisable);
                        break;
                    case 19:
                        MajMontant(ref _montant19Visible, ref _montant19, ref _montant19Titre, ref _montant19Texte, ref _montant19Total, ref _montant19Totalisable,
                            montantVisible, montant, montantTitre, montantTexte, montantTotal, totalisable);
                        break;
                    // In a cumulated export, if each group shows five visible amounts, slot 20
                    // holds the fifth amount of the fourth group that contained this line code.
                    case 20:
                        MajMontant(ref _montant20Visible, ref _montant20, ref _montant20Titre, ref _montant20Texte, ref _montant20Total, ref _montant20Totalisable,
                            montantVisible, montant, montantTitre, montantTexte, montantTotal, totalisable);
                        break;
                    case 21:
                        MajMontant(ref _montant21Visible, ref _montant21, ref _montant21Titre, ref _montant21Texte, ref _montant21Total, ref _montant21Totalisable,
                            montantVisible, montant, montantTitre, montantTexte, montantTotal, totalisable);
                        break;
                    case 22:
                        MajMontant(ref _montant22Visible, ref _montant22, ref _montant22Titre, ref _montant22Texte, ref _montant22Total, ref _montant22Totalisable,
                            montantVisible, montant, montantTitre, montantTexte, montantTotal, totalisable);
                        break;
                    case 23:
                        MajMontant(ref _montant23Visible, ref _montant23, ref _montant23Titre, ref _montant23Texte, ref _montant23Total, ref _montant23Totalisable,
                            montantVisible, montant, montantTitre, montantTexte, montantTotal, totalisable);
                        break;
                    case 24:
                        MajMontant(ref _montant24Visible, ref _montant24, ref _montant24Titre, ref _montant24Texte, ref _montant24Total, ref _montant24Totalisable,
                            montantVisible, montant, montantTitre, montantTexte, montantTotal, totalisable);
                        break;
                    case 25:
                        MajMontant(ref _montant25Visible, ref _montant25, ref _montant25Titre, ref _montant25Texte, ref _montant25Total, ref _montant25Totalisable,
                            montantVisible, montant, montantTitre, montantTexte, montantTotal, totalisable);
                        break;
                    case 26:
                        MajMontant(ref _montant26Visible, ref _montant26, ref _montant26Titre, ref _montant26Texte, ref _montant26Total, ref _montant26Totalisable,
                            montantVisible, montant, montantTitre, montantTexte, montantTotal, totalisable);
                        break;
                    case 27:
                        MajMontant(ref _montant27Visible, ref _montant27, ref _montant27Titre, ref _montant27Texte, ref _montant27Total, ref _montant27Totalisable,
                            montantVisible, montant, montantTitre, montantTexte, montantTotal, totalisable);
                        break;
                    case 28:
                        MajMontant(ref _montant28Visible, ref _montant28, ref _montant28Titre, ref _montant28Texte, ref _montant28Total, ref _montant28Totalisable,
                            montantVisible, montant, montantTitre, montantTexte, montantTotal, totalisable);
                        break;
                    case 29:
                        MajMontant(ref _montant29Visible, ref _montant29, ref _montant29Titre, ref _montant29Texte, ref _montant29Total, ref _montant29Totalisable,
                            montantVisible, montant, montantTitre, montantTexte, montantTotal, totalisable);
                        break;
                    case 30:
                        MajMontant(ref _montant30Visible, ref _montant30, ref _montant30Titre, ref _montant30Texte, ref _montant30Total, ref _montant30Totalisable,
                            montantVisible, montant, montantTitre, montantTexte, montantTotal, totalisable);
                        break;
                    case 31:
                        MajMontant(ref _montant31Visible, ref _montant31, ref _montant31Titre, ref _montant31Texte, ref _montant31Total, ref _montant31Totalisable,
                            montantVisible, montant, montantTitre, montantTexte, montantTotal, totalisable);
                        break;
                    case 32:
                        MajMontant(ref _montant32Visible, ref _montant32, ref _montant32Titre, ref _montant32Texte, ref _montant32Total, ref _montant32Totalisable,
                            montantVisible, montant, montantTitre, montantTexte, montantTotal, totalisable);
                        break;
                    case 33:
                        MajMontant(ref _montant33Visible, ref _montant33, ref _montant33Titre, ref _montant33Texte, ref _montant33Total, ref _montant33Totalisable,
                            montantVisible, montant, montantTitre, montantTexte, montantTotal, totalisable);
                        break;
                    case 34:
                        MajMontant(ref _montant34Visible, ref _montant34, ref _montant34Titre, ref _montant34Texte, ref _montant34Total, ref _montant34Totalisable,
                            montantVisible, montant, montantTitre, montantTexte, montantTotal, totalisable);
                        break;
                    case 35:
                        MajMontant(ref _montant35Visible, ref _montant35, ref _montant35Titre, ref _montant35Texte, ref _montant35Total, ref _montant35Totalisable,
                            montantVisible, montant, montantTitre, montantTexte, montantTotal, totalisable);
                        break;
                    case 36:
                        MajMontant(ref _montant36Visible, ref _montant36, ref _montant36Titre, ref _montant36Texte, ref _montant36Total, ref _montant36Totalisable,
                            montantVisible, montant, montantTitre, montantTexte, montantTotal, totalisable);
                        break;
                    case 37:
                        MajMontant(ref _montant37Visible, ref _montant37, ref _montant37Titre, ref _montant37Texte, ref _montant37Total, ref _montant37Totalisable,
                            montantVisible, montant, montantTitre, montantTexte, montantTotal, totalisable);
                        break;
                    case 38:
                        MajMontant(ref _montant38Visible, ref _montant38, ref _montant38Titre, ref _montant38Texte, ref _montant38Total, ref _montant38Totalisable,
                            montantVisible, montant, montantTitre, montantTexte, montantTotal, totalisable);
                        break;
                    case 39:
                        MajMontant(ref _montant39Visible, ref _montant39, ref _montant39Titre, ref _montant39Texte, ref _montant39Total, ref _montant39Totalisable,
                            montantVisible, montant, montantTitre, montantTexte, montantTotal, totalisable);
                        break;
                    case 40:
                        MajMontant(ref _montant40Visible, ref _montant40, ref _montant40Titre, ref _montant40Texte, ref _montant40Total, ref _montant40Totalisable,
                            montantVisible, montant, montantTitre, montantTexte, montantTotal, totalisable);
                        break;
                    case 41:
                        MajMontant(ref _montant41Visible, ref _montant41, ref _montant41Titre, ref _montant41Texte, ref _montant41Total, ref _montant41Totalisable,
                            montantVisible, montant, montantTitre, montantTexte, montantTotal, totalisable);
                        break;
                    case 42:
                        MajMontant(ref _montant42Visible, ref _montant42, ref _montant42Titre, ref _montant42Texte, ref _montant42Total, ref _montant42Totalisable,
                            montantVisible, montant, montantTitre, montantTexte, montantTotal, totalisable);
                        break;
                    case 43:
                        MajMontant(ref _montant43Visible, ref _montant43, ref _montant43Titre, ref _montant43Texte, ref _montant43Total, ref _montant43Totalisable,
                            montantVisible, montant, montantTitre, montantTexte, montantTotal, totalisable);
                        break;
                    case 44:
                        MajMontant(ref _montant44Visible, ref _montant44, ref _montant44Titre, ref _montant44Texte, ref _montant44Total, ref _montant44Totalisable,
                            montantVisible, montant, montantTitre, montantTexte, montantTotal, totalisable);
                        break;
                    case 45:
                        MajMontant(ref _montant45Visible, ref _montant45, ref _montant45Titre, ref _montant45Texte, ref _montant45Total, ref _montant45Totalisable,
                            montantVisible, montant, montantTitre, montantTexte, montantTotal, totalisable);
                        break;
                    case 46:
                        MajMontant(ref _montant46Visible, ref _montant46, ref _montant46Titre, ref _montant46Texte, ref _montant46Total, ref _montant46Totalisable,
                            montantVisible, montant, montantTitre, montantTexte, montantTotal, totalisable);
                        break;
                    case 47:
                        MajMontant(ref _montant47Visible, ref _montant47, ref _montant47Titre, ref _montant47Texte, ref _montant47Total, ref _montant47Totalisable,
                            montantVisible, montant, montantTitre, montantTexte, montantTotal, totalisable);
                        break;
                    case 48:
                        MajMontant(ref _montant48Visible, ref _montant48, ref _montant48Titre, ref _montant48Texte, ref _montant48Total, ref _montant48Totalisable,
                            montantVisible, montant, montantTitre, montantTexte, montantTotal, totalisable);
                        break;
                    case 49:
                        MajMontant(ref _montant49Visible, ref _montant49, ref _montant49Titre, ref _montant49Texte, ref _montant49Total, ref _montant49Totalisable,
                            montantVisible, montant, montantTitre, montantTexte, montantTotal, totalisable);
                        break;
                    case 50:
                        MajMontant(ref _montant50Visible, ref _montant50, ref _montant50Titre, ref _montant50Texte, ref _montant50Total, ref _montant50Totalisable,
                            montantVisible, montant, montantTitre, montantTexte, montantTotal, totalisable);
                        break;
                    case 51:
                        MajMontant(ref _montant51Visible, ref _montant51, ref _montant51Titre, ref _montant51Texte, ref _montant51Total, ref _montant51Totalisable,
                            montantVisible, montant, montantTitre, montantTexte, montantTotal, totalisable);
                        break;
                    case 52:
                        MajMontant(ref _montant52Visible, ref _montant52, ref _montant52Titre, ref _montant52Texte, ref _montant52Total, ref _montant52Totalisable,
                            montantVisible, montant, montantTitre, montantTexte, montantTotal, totalisable);
                        break;
                    case 53:
                        MajMontant(ref _montant53Visible, ref _montant53, ref _montant53Titre, ref _montant53Texte, ref _montant53Total, ref _montant53Totalisable,
                            montantVisible, montant, montantTitre, montantTexte, montantTotal, totalisable);
                        break;
                    case 54:
                        MajMontant(ref _montant54Visible, ref _montant54, ref _montant54Titre, ref _montant54Texte, ref _montant54Total, ref _montant54Totalisable,
                            montantVisible, montant, montantTitre, montantTexte, montantTotal, totalisable);
                        break;
                    case 55:
                        MajMontant(ref _montant55Visible, ref _montant55, ref _montant55Titre, ref _montant55Texte, ref _montant55Total, ref _montant55Totalisable,
                            montantVisible, montant, montantTitre, montantTexte, montantTotal, totalisable);
                        break;
                    case 56:
                        MajMontant(ref _montant56Visible, ref _montant56, ref _montant56Titre, ref _montant56Texte, ref _montant56Total, ref _montant56Totalisable,
                            montantVisible, montant, montantTitre, montantTexte, montantTotal, totalisable);
                        break;
                    case 57:
                        MajMontant(ref _montant57Visible, ref _montant57, ref _montant57Titre, ref _montant57Texte, ref _montant57Total, ref _montant57Totalisable,
                            montantVisible, montant, montantTitre, montantTexte, montantTotal, totalisable);
                        break;
                    case 58:
                        MajMontant(ref _montant58Visible, ref _montant58, ref _montant58Titre, ref _montant58Texte, ref _montant58Total, ref _montant58Totalisable,
                            montantVisible, montant, montantTitre, montantTexte, montantTotal, totalisable);
                        break;
                    case 59:
                        MajMontant(ref _montant59Visible, ref _montant59, ref _montant59Titre, ref _montant59Texte, ref _montant59Total, ref _montant59Totalisable,
                            montantVisible, montant, montantTitre, montantTexte, montantTotal, totalisable);
                        break;
                    // The last slot. A sixty-first visible amount on the same row matches no case
                    // and is not stored.
                    case 60:
                        MajMontant(ref _montant60Visible, ref _montant60, ref _montant60Titre, ref _montant60Texte, ref _montant60Total, ref _montant60Totalisable,
                            montantVisible, montant, montantTitre, montantTexte, montantTotal, totalisable);
                        break;
                }
            }

            #region propriétés de l'objet pour excel
            /// <summary>
            /// Slot 1 fields. Each slot's Visible flag stays false until UpdateValeur writes it, so
            /// the layout can tell an unused slot from one holding a null amount.
            /// </summary>
            private bool _montant1Visible;
            public bool Montant1Visible { get { return _montant1Visible; } set { _montant1Visible = value; } }
            /// <summary>
            /// The value is nullable. A null amount still takes a slot when visible, and it is then
            /// skipped by AddNullableDouble when summing.
            /// </summary>
            private Nullable<double> _montant1;
            public Nullable<double> Montant1 { get { return _montant1; } set { _montant1 = value; } }
            /// <summary>
            /// The title comes from the source line's MontantNTitre, so in a merged row each slot
            /// keeps the title of the group amount it came from.
            /// </summary>
            private string _montant1Titre;
            public string Montant1Titre { get { return _montant1Titre; } set { _montant1Titre = value; } }
            /// <summary>
            /// Only slots filled from a source Montant1 to Montant3 can have a non-null text,
            /// because UpdateValeur is given null text for Montant4 and beyond.
            /// </summary>
            private string _montant1Texte;
            public string Montant1Texte { get { return _montant1Texte; } set { _montant1Texte = value; } }
            /// <summary>
            /// This total is first the source line's total, copied by UpdateValeur, and then
            /// replaced by the column sum from CalculTotauxUneListe.
            /// </summary>
            private Nullable<double> _montant1Total;
            public Nullable<double> Montant1Total { get { return _montant1Total; } set { _montant1Total = value; } }
            /// <summary>
            /// Null or false keeps this slot out of the column sum. Null is the state of every slot
            /// that was never filled.
            /// </summary>
            private Nullable<bool> _montant1Totalisable;
            public Nullable<bool> Montant1Totalisable { get { return _montant1Totalisable; } set { _montant1Totalisable = value; } }

            private bool _montant2Visible;
            public bool Montant2Visible { get { return _montant2Visible; } set { _montant2Visible = value; } }
            private Nullable<double> _montant2;
            public Nullable<double> Montant2 { get { return _montant2; } set { _montant2 = value; } }
            private string _montant2Titre;
            public string Montant2Titre { get { return _montant2Titre; } set { _montant2Titre = value; } }
            private string _montant2Texte;
            public string Montant2Texte { get { return _montant2Texte; } set { _montant2Texte = value; } }
            private Nullable<double> _montant2Total;
            public Nullable<double> Montant2Total { get { return _montant2Total; } set { _montant2Total = value; } }
            private Nullable<bool> _montant2Totalisable;
            public Nullable<bool> Montant2Totalisable { get { return _montant2Totalisable; } set { _montant2Totalisable = value; } }

            private bool _montant3Visible;
            public bool Montant3Visible { get { return _montant3Visible; } set { _montant3Visible = value; } }
            private Nullable<double> _montant3;
            public Nullable<double> Montant3 { get { return _montant3; } set { _montant3 = value; } }
            private string _montant3Titre;
            public string Montant3Titre { get { return _montant3Titre; } set { _montant3Titre = value; } }
            private string _montant3Texte;
            public string Montant3Texte { get { return _montant3Texte; } set { _montant3Texte = value; } }
            private Nullable<double> _montant3Total;
            public Nullable<double> Montant3Total { get { return _montant3Total; } set { _montant3Total = value; } }
            private Nullable<bool> _montant3Totalisable;
            public Nullable<bool> Montant3Totalisable { get { return _montant3Totalisable; } set { _montant3Totalisable = value; } }

            /// <summary>
            /// Slot 4 is the first slot a single unmerged row can fill with an amount that carries
            /// a null text. With Montant1 to Montant4 all visible, slot 4 holds Montant4 and its
            /// text is null.
            /// </summary>
            private bool _montant4Visible;
            public bool Montant4Visible { get { return _montant4Visible; } set { _montant4Visible = value; } }
            private Nullable<double> _montant4;
            public Nullable<double> Montant4 { get { return _montant4; } set { _montant4 = value; } }
            private string _montant4Titre;
            public string Montant4Titre { get { return _montant4Titre; } set { _montant4Titre = value; } }
            private string _montant4Texte;
            public string Montant4Texte { get { return _montant4Texte; } set { _montant4Texte = value; } }
            private Nullable<double> _montant4Total;
            public Nullable<double> Montant4Total { get { return _montant4Total; } set { _montant4Total = value; } }
            private Nullable<bool> _montant4Totalisable;
            public Nullable<bool> Montant4Totalisable { get { return _montant4Totalisable; } set { _montant4Totalisable = value; } }

            private bool _montant5Visible;
            public bool Montant5Visible { get { return _montant5Visible; } set { _montant5Visible = value; } }
            private Nullable<double> _montant5;
            public Nullable<double> Montant5 { get { return _montant5; } set { _montant5 = value; } }
            private string _montant5Titre;
            public string Montant5Titre { get { return _montant5Titre; } set { _montant5Titre = value; } }
            private string _montant5Texte;
            public string Montant5Texte { get { return _montant5Texte; } set { _montant5Texte = value; } }
            private Nullable<double> _montant5Total;
            public Nullable<double> Montant5Total { get { return _montant5Total; } set { _montant5Total = value; } }
            private Nullable<bool> _montant5Totalisable;
            public Nullable<bool> Montant5Totalisable { get { return _montant5Totalisable; } set { _montant5Totalisable = value; } }

            private bool _montant6Visible;
            public bool Montant6Visible { get { return _montant6Visible; } set { _montant6Visible = value; } }
            private Nullable<double> _montant6;
            public Nullable<double> Montant6 { get { return _montant6; } set { _montant6 = value; } }
            private string _montant6Titre;
            public string Montant6Titre { get { return _montant6Titre; } set { _montant6Titre = value; } }
            private string _montant6Texte;
            public string Montant6Texte { get { return _montant6Texte; } set { _montant6Texte = value; } }
            private Nullable<double> _montant6Total;
            public Nullable<double> Montant6Total { get { return _montant6Total; } set { _montant6Total = value; } }
            private Nullable<bool> _montant6Totalisable;
            public Nullable<bool> Montant6Totalisable { get { return _montant6Totalisable; } set { _montant6Totalisable = value; } }

            private bool _montant7Visible;
            public bool Montant7Visible { get { return _montant7Visible; } set { _montant7Visible = value; } }
            private Nullable<double> _montant7;
            public Nullable<double> Montant7 { get { return _montant7; } set { _montant7 = value; } }
            private string _montant7Titre;
            public string Montant7Titre { get { return _montant7Titre; } set { _montant7Titre = value; } }
            private string _montant7Texte;
            public string Montant7Texte { get { return _montant7Texte; } set { _montant7Texte = value; } }
            private Nullable<double> _montant7Total;
            public Nullable<double> Montant7Total { get { return _montant7Total; } set { _montant7Total = value; } }
            private Nullable<bool> _montant7Totalisable;
            public Nullable<bool> Montant7Totalisable { get { return _montant7Totalisable; } set { _montant7Totalisable = value; } }

            private bool _montant8Visible;
            public bool Montant8Visible { get { return _montant8Visible; } set { _montant8Visible = value; } }
            private Nullable<double> _montant8;
            public Nullable<double> Montant8 { get { return _montant8; } set { _montant8 = value; } }
            private string _montant8Titre;
            public string Montant8Titre { get { return _montant8Titre; } set { _montant8Titre = value; } }
            private string _montant8Texte;
            public string Montant8Texte { get { return _montant8Texte; } set { _montant8Texte = value; } }
            private Nullable<double> _montant8Total;
            public Nullable<double> Montant8Total { get { return _montant8Total; } set { _montant8Total = value; } }
            private Nullable<bool> _montant8Totalisable;
            public Nullable<bool> Montant8Totalisable { get { return _montant8Totalisable; } set { _montant8Totalisable = value; } }

            private bool _montant9Visible;
            public bool Montant9Visible { get { return _montant9Visible; } set { _montant9Visible = value; } }
            private Nullable<double> _montant9;
            public Nullable<double> Montant9 { get { return _montant9; } set { _montant9 = value; } }
            private string _montant9Titre;
            public string Montant9Titre { get { return _montant9Titre; } set { _montant9Titre = value; } }
            private string _montant9Texte;
            public string Montant9Texte { get { return _montant9Texte; } set { _montant9Texte = value; } }
            private Nullable<double> _montant9Total;
            public Nullable<double> Montant9Total { get { return _montant9Total; } set { _montant9Total = value; } }
            private Nullable<bool> _montant9Totalisable;
            public Nullable<bool> Montant9Totalisable { get { return _montant9Totalisable; } set { _montant9Totalisable = value; } }

            /// <summary>
            /// Slot 10: with all amounts visible in an unmerged row, it holds Montant10 and its
            /// total is listeTotaux[9].
            /// </summary>
            private bool _montant10Visible;
            public bool Montant10Visible { get { return _montant10Visible; } set { _montant10Visible = value; } }
            private Nullable<double> _montant10;
            public Nullable<double> Montant10 { get { return _montant10; } set { _montant10 = value; } }
            private string _montant10Titre;
            public string Montant10Titre { get { return _montant10Titre; } set { _montant10Titre = value; } }
            private string _montant10Texte;
            public string Montant10Texte { get { return _montant10Texte; } set { _montant10Texte = value; } }
            private Nullable<double> _montant10Total;
            public Nullable<double> Montant10Total { get { return _montant10Total; } set { _montant10Total = value; } }
            private Nullable<bool> _montant10Totalisable;
            public Nullable<bool> Montant10Totalisable { get { return _montant10Totalisable; } set { _montant10Totalisable = value; } }

            /// <summary>
            /// Slot 11 is the highest slot an unmerged or honoraires row can use, so in the
            /// honoraires list slots 12 to 60 always keep their initial values.
            /// </summary>
            private bool _montant11Visible;
            public bool Montant11Visible { get { return _montant11Visible; } set { _montant11Visible = value; } }
            private Nullable<double> _montant11;
            public Nullable<double> Montant11 { get { return _montant11; } set { _montant11 = value; } }
            private string _montant11Titre;
            public string Montant11Titre { get { return _montant11Titre; } set { _montant11Titre = value; } }
            private string _montant11Texte;
            public string Montant11Texte { get { return _montant11Texte; } set { _montant11Texte = value; } }
            private Nullable<double> _montant11Total;
            public Nullable<double> Montant11Total { get { return _montant11Total; } set { _montant11Total = value; } }
            private Nullable<bool> _montant11Totalisable;
            public Nullable<bool> Montant11Totalisable { get { return _montant11Totalisable; } set { _montant11Totalisable = value; } }

            /// <summary>
            /// Slots 12 and above exist for merged main-list rows. A row never pushed past slot 11
            /// leaves them with Visible false and Totalisable null, and it still gets the column
            /// total of 0 or more written in.
            /// </summary>
            private bool _montant12Visible;
            public bool Montant12Visible { get { return _montant12Visible; } set { _montant12Visible = value; } }
            private Nullable<double> _montant12;
            public Nullable<double> Montant12 { get { return _montant12; } set { _montant12 = value; } }
            private string _montant12Titre;
            public string Montant12Titre { get { return _montant12Titre; } set { _montant12Titre = value; } }
            private string _montant12Texte;
            public string Montant12Texte { get { return _montant12Texte; } set { _montant12Texte = value; } }
            private Nullable<double> _montant12Total;
            public Nullable<double> Montant12Total { get { return _montant12Total; } set { _montant12Total = value; } }
            private Nullable<bool> _montant12Totalisable;
            public Nullable<bool> Montant12Totalisable { get { return _montant12Totalisable; } set { _montant12Totalisable = value; } }

            private bool _montant13Visible;
            public bool Montant13Visible { get { return _montant13Visible; } set { _montant13Visible = value; } }
            private Nullable<double> _montant13;
            public Nullable<double> Montant13 { get { return _montant13; } set { _montant13 = value; } }
            private string _montant13Titre;
            public string Montant13Titre { get { return _montant13Titre; } set { _montant13Titre = value; } }
            private string _montant13Texte;
            public string Montant13Texte { get { return _montant13Texte; } set { _montant13Texte = value; } }
            private Nullable<double> _montant13Total;
            public Nullable<double> Montant13Total { get { return _montant13Total; } set { _montant13Total = value; } }
            private Nullable<bool> _montant13Totalisable;
            public Nullable<bool> Montant13Totalisable { get { return _montant13Totalisable; } set { _montant13Totalisable = value; } }

            private bool _montant14Visible;
            public bool Montant14Visible { get { return _montant14Visible; } set { _montant14Visible = value; } }
            private Nullable<double> _montant14;
            public Nullable<double> Montant14 { get { return _montant14; } set { _montant14 = value; } }
            private string _montant14Titre;
            public string Montant14Titre { get { return _montant14Titre; } set { _montant14Titre = value; } }
            private string _montant14Texte;
            public string Montant14Texte { get { return _montant14Texte; } set { _montant14Texte = value; } }
            private Nullable<double> _montant14Total;
            public Nullable<double> Montant14Total { get { return _montant14Total; } set { _montant14Total = value; } }
            private Nullable<bool> _montant14Totalisable;
            public Nullable<bool> Montant14Totalisable { get { return _montant14Totalisable; } set { _montant14Totalisable = value; } }

            private bool _montant15Visible;
            public bool Montant15Visible { get { return _montant15Visible; } set { _montant15Visible = value; } }
            private Nullable<double> _montant15;
            public Nullable<double> Montant15 { get { return _montant15; } set { _montant15 = value; } }
            private string _montant15Titre;
            public string Montant15Titre { get { return _montant15Titre; } set { _montant15Titre = value; } }
            private string _montant15Texte;
            public string Montant15Texte { get { return _montant15Texte; } set { _montant15Texte = value; } }
            private Nullable<double> _montant15Total;
            public Nullable<double> Montant15Total { get { return _montant15Total; } set { _montant15Total = value; } }
            private Nullable<bool> _montant15Totalisable;
            public Nullable<bool> Montant15Totalisable { get { return _montant15Totalisable; } set { _montant15Totalisable = value; } }

            /// <summary>
            /// Example: in non-cumulated mode with eight categories ticked, each showing two
            /// visible amounts for the same line code in one establishment, slot 16 holds the
            /// second amount of the eighth category.
            /// </summary>
            private bool _montant16Visible;
            public bool Montant16Visible { get { return _montant16Visible; } set { _montant16Visible = value; } }
            private Nullable<double> _montant16;
            public Nullable<double> Montant16 { get { return _montant16; } set { _montant16 = value; } }
            private string _montant16Titre;
            public string Montant16Titre { get { return _montant16Titre; } set { _montant16Titre = value; } }
            private string _montant16Texte;
            public string Montant16Texte { get { return _montant16Texte; } set { _montant16Texte = value; } }
            private Nullable<double> _montant16Total;
            public Nullable<double> Montant16Total { get { return _montant16Total; } set { _montant16Total = value; } }
            private Nullable<bool> _montant16Totalisable;
            public Nullable<bool> Montant16Totalisable { get { return _montant16Totalisable; } set { _montant16Totalisable = value; } }

            private bool _montant17Visible;
            public bool Montant17Visible { get { return _montant17Visible; } set { _montant17Visible = value; } }
            private Nullable<double> _montant17;
            public Nullable<double> Montant17 { get { return _montant17; } set { _montant17 = value; } }
            private string _montant17Titre;
            public string Montant17Titre { get { return _montant17Titre; } set { _montant17Titre = value; } }
            private string _montant17Texte;
            public string Montant17Texte { get { return _montant17Texte; } set { _montant17Texte = value; } }
            private Nullable<double> _montant17Total;
            public Nullable<double> Montant17Total { get { return _montant17Total; } set { _montant17Total = value; } }
            private Nullable<bool> _montant17Totalisable;
            public Nullable<bool> Montant17Totalisable { get { return _montant17Totalisable; } set { _montant17Totalisable = value; } }

            private bool _montant18Visible;
            public bool Montant18Visible { get { return _montant18Visible; } set { _montant18Visible = value; } }
            private Nullable<double> _montant18;
            public Nullable<double> Montant18 { get { return _montant18; } set { _montant18 = value; } }
            private string _montant18Titre;
            public string Montant18Titre { get { return _montant18Titre; } set { _montant18Titre = value; } }
            private string _montant18Texte;
            public string Montant18Texte { get { return _montant18Texte; } set { _montant18Texte = value; } }
            private Nullable<double> _montant18Total;
            public Nullable<double> Montant18Total { get { return _montant18Total; } set { _montant18Total = value; } }
            private Nullable<bool> _montant18Totalisable;
            public Nullable<bool> Montant18Totalisable { get { return _montant18Totalisable; } set { _montant18Totalisable = value; } }

            private bool _montant19Visible;
            public bool Montant19Visible { get { return _montant19Visible; } set { _montant19Visible = value; } }
            private Nullable<double> _montant19;
            public Nullable<double> Montant19 { get { return _montant19; } set { _montant19 = value; } }
            public string _montant19Titre;
            public string Montant19Titre { get { return _montant19Titre; } set { _montant19Titre = value; } }
            private string _montant19Texte;
            public string Montant19Texte { get { return _montant19Texte; } set { _montant19Texte = value; } }
            private Nullable<double> _montant19Total;
            public Nullable<double> Montant19Total { get { return _montant19Total; } set { _montant19Total = value; } }
            private Nullable<bool> _montant19Totalisable;
            public Nullable<bool> Montant19Totalisable { get { return _montant19Totalisable; } set { _montant19Totalisable = value; } }

            /// <summary>
            /// With four merged groups of five visible amounts each, slot 20 is the last amount of
            /// the fourth group and slot 21 stays unused.
            /// </summary>
            private bool _montant20Visible;
            public bool Montant20Visible { get { return _montant20Visible; } set { _montant20Visible = value; } }
            private Nullable<double> _montant20;
            public Nullable<double> Montant20 { get { return _montant20; } set { _montant20 = value; } }
            private string _montant20Titre;
            public string Montant20Titre { get { return _montant20Titre; } set { _montant20Titre = value; } }
            private string _montant20Texte;
            public string Montant20Texte { get { return _montant20Texte; } set { _montant20Texte = value; } }
            private Nullable<double> _montant20Total;
            public Nullable<double> Montant20Total { get { return _montant20Total; } set { _montant20Total = value; } }
            private Nullable<bool> _montant20Totalisable;
            public Nullable<bool> Montant20Totalisable { get { return _montant20Totalisable; } set { _montant20Totalisable = value; } }

            private bool _montant21Visible;
            public bool Montant21Visible { get { return _montant21Visible; } set { _montant21Visible = value; } }
            private Nullable<double> _montant21;
            public Nullable<double> Montant21 { get { return _montant21; } set { _montant21 = value; } }
            private string _montant21Titre;
            public string Montant21Titre { get { return _montant21Titre; } set { _montant21Titre = value; } }
            private string _montant21Texte;
            public string Montant21Texte { get { return _montant21Texte; } set { _montant21Texte = value; } }
            private Nullable<double> _montant21Total;
            public Nullable<double> Montant21Total { get { return _montant21Total; } set { _montant21Total = value; } }
            private Nullable<bool> _montant21Totalisable;
            public Nullable<bool> Montant21Totalisable { get { return _montant21Totalisable; } set { _montant21Totalisable = value; } }

            private bool _montant22Visible;
            public bool Montant22Visible { get { return _montant22Visible; } set { _montant22Visible = value; } }
            private Nullable<double> _montant22;
            public Nullable<double> Montant22 { get { return _montant22; } set { _montant22 = value; } }
            private string _montant22Titre;
            public string Montant22Titre { get { return _montant22Titre; } set { _montant22Titre = value; } }
            private string _montant22Texte;
            public string Montant22Texte { get { return _montant22Texte; } set { _montant22Texte = value; } }
            private Nullable<double> _montant22Total;
            public Nullable<double> Montant22Total { get { return _montant22Total; } set { _montant22Total = value; } }
            private Nullable<bool> _montant22Totalisable;
            public Nullable<bool> Montant22Totalisable { get { return _montant22Totalisable; } set { _montant22Totalisable = value; } }

            private bool _montant23Visible;
            public bool Montant23Visible { get { return _montant23Visible; } set { _montant23Visible = value; } }
            private Nullable<double> _montant23;
            public Nullable<double> Montant23 { get { return _montant23; } set { _montant23 = value; } }
            private string _montant23Titre;
            public string Montant23Titre { get { return _montant23Titre; } set { _montant23Titre = value; } }
            private string _montant23Texte;
            public string Montant23Texte { get { return _montant23Texte; } set { _montant23Texte = value; } }
            private Nullable<double> _montant23Total;
            public Nullable<double> Montant23Total { get { return _montant23Total; } set { _montant23Total = value; } }
            private Nullable<bool> _montant23Totalisable;
            public Nullable<bool> Montant23Totalisable { get { return _montant23Totalisable; } set { _montant23Totalisable = value; } }

            private bool _montant24Visible;
            public bool Montant24Visible { get { return _montant24Visible; } set { _montant24Visible = value; } }
            private Nullable<double> _montant24;
            public Nullable<double> Montant24 { get { return _montant24; } set { _montant24 = value; } }
            private string _montant24Titre;
            public string Montant24Titre { get { return _montant24Titre; } set { _montant24Titre = value; } }
            private string _montant24Texte;
            public string Montant24Texte { get { return _montant24Texte; } set { _montant24Texte = value; } }
            private Nullable<double> _montant24Total;
            public Nullable<double> Montant24Total { get { return _montant24Total; } set { _montant24Total = value; } }
            private Nullable<bool> _montant24Totalisable;
            public Nullable<bool> Montant24Totalisable { get { return _montant24Totalisable; } set { _montant24Totalisable = value; } }

            private bool _montant25Visible;
            public bool Montant25Visible { get { return _montant25Visible; } set { _montant25Visible = value; } }
            private Nullable<double> _montant25;
            public Nullable<double> Montant25 { get { return _montant25; } set { _montant25 = value; } }
            private string _montant25Titre;
            public string Montant25Titre { get { return _montant25Titre; } set { _montant25Titre = value; } }
            private string _montant25Texte;
            public string Montant25Texte { get { return _montant25Texte; } set { _montant25Texte = value; } }
            private Nullable<double> _montant25Total;
            public Nullable<double> Montant25Total { get { return _montant25Total; } set { _montant25Total = value; } }
            private Nullable<bool> _montant25Totalisable;
            public Nullable<bool> Montant25Totalisable { get { return _montant25Totalisable; } set { _montant25Totalisable = value; } }

            private bool _montant26Visible;
            public bool Montant26Visible { get { return _montant26Visible; } set { _montant26Visible = value; } }
            private Nullable<double> _montant26;
            public Nullable<double> Montant26 { get { return _montant26; } set { _montant26 = value; } }
            private string _montant26Titre;
            public string Montant26Titre { get { return _montant26Titre; } set { _montant26Titre = value; } }
            private string _montant26Texte;
            public string Montant26Texte { get { return _montant26Texte; } set { _montant26Texte = value; } }
            private Nullable<double> _montant26Total;
            public Nullable<double> Montant26Total { get { return _montant26Total; } set { _montant26Total = value; } }
            private Nullable<bool> _montant26Totalisable;
            public Nullable<bool> Montant26Totalisable { get { return _montant26Totalisable; } set { _montant26Totalisable = value; } }

            private bool _montant27Visible;
            public bool Montant27Visible { get { return _montant27Visible; } set { _montant27Visible = value; } }
            private Nullable<double> _montant27;
            public Nullable<double> Montant27 { get { return _montant27; } set { _montant27 = value; } }
            private string _montant27Titre;
            public string Montant27Titre { get { return _montant27Titre; } set { _montant27Titre = value; } }
            private string _montant27Texte;
            public string Montant27Texte { get { return _montant27Texte; } set { _montant27Texte = value; } }
            private Nullable<double> _montant27Total;
            public Nullable<double> Montant27Total { get { return _montant27Total; } set { _montant27Total = value; } }
            private Nullable<bool> _montant27Totalisable;
            public Nullable<bool> Montant27Totalisable { get { return _montant27Totalisable; } set { _montant27Totalisable = value; } }

            private bool _montant28Visible;
            public bool Montant28Visible { get { return _montant28Visible; } set { _montant28Visible = value; } }
            private Nullable<double> _montant28;
            public Nullable<double> Montant28 { get { return _montant28; } set { _montant28 = value; } }
            private string _montant28Titre;
            public string Montant28Titre { get { return _montant28Titre; } set { _montant28Titre = value; } }
            private string _montant28Texte;
            public string Montant28Texte { get { return _montant28Texte; } set { _montant28Texte = value; } }
            private Nullable<double> _montant28Total;
            public Nullable<double> Montant28Total { get { return _montant28Total; } set { _montant28Total = value; } }
            private Nullable<bool> _montant28Totalisable;
            public Nullable<bool> Montant28Totalisable { get { return _montant28Totalisable; } set { _montant28Totalisable = value; } }

            private bool _montant29Visible;
            public bool Montant29Visible { get { return _montant29Visible; } set { _montant29Visible = value; } }
            private Nullable<double> _montant29;
            public Nullable<double> Montant29 { get { return _montant29; } set { _montant29 = value; } }
            private string _montant29Titre;
            public string Montant29Titre { get { return _montant29Titre; } set { _montant29Titre = value; } }
            private string _montant29Texte;
            public string Montant29Texte { get { return _montant29Texte; } set { _montant29Texte = value; } }
            private Nullable<double> _montant29Total;
            public Nullable<double> Montant29Total { get { return _montant29Total; } set { _montant29Total = value; } }
            private Nullable<bool> _montant29Totalisable;
            public Nullable<bool> Montant29Totalisable { get { return _montant29Totalisable; } set { _montant29Totalisable = value; } }

            /// <summary>
            /// Slot 30 is reached, for example, by three merged groups of ten visible amounts each,
            /// where it takes the tenth amount of the third group.
            /// </summary>
            private bool _montant30Visible;
            public bool Montant30Visible { get { return _montant30Visible; } set { _montant30Visible = value; } }
            private Nullable<double> _montant30;
            public Nullable<double> Montant30 { get { return _montant30; } set { _montant30 = value; } }
            private string _montant30Titre;
            public string Montant30Titre { get { return _montant30Titre; } set { _montant30Titre = value; } }
            private string _montant30Texte;
            public string Montant30Texte { get { return _montant30Texte; } set { _montant30Texte = value; } }
            private Nullable<double> _montant30Total;
            public Nullable<double> Montant30Total { get { return _montant30Total; } set { _montant30Total = value; } }
            private Nullable<bool> _montant30Totalisable;
            public Nullable<bool> Montant30Totalisable { get { return _montant30Totalisable; } set { _montant30Totalisable = value; } }

            private bool _montant31Visible;
            public bool Montant31Visible { get { return _montant31Visible; } set { _montant31Visible = value; } }
            private Nullable<double> _montant31;
            public Nullable<double> Montant31 { get { return _montant31; } set { _montant31 = value; } }
            private string _montant31Titre;
            public string Montant31Titre { get { return _montant31Titre; } set { _montant31Titre = value; } }
            private string _montant31Texte;
            public string Montant31Texte { get { return _montant31Texte; } set { _montant31Texte = value; } }
            private Nullable<double> _montant31Total;
            public Nullable<double> Montant31Total { get { return _montant31Total; } set { _montant31Total = value; } }
            private Nullable<bool> _montant31Totalisable;
            public Nullable<bool> Montant31Totalisable { get { return _montant31Totalisable; } set { _montant31Totalisable = value; } }

            private bool _montant32Visible;
            public bool Montant32Visible { get { return _montant32Visible; } set { _montant32Visible = value; } }
            private Nullable<double> _montant32;
            public Nullable<double> Montant32 { get { return _montant32; } set { _montant32 = value; } }
            private string _montant32Titre;
            public string Montant32Titre { get { return _montant32Titre; } set { _montant32Titre = value; } }
            private string _montant32Texte;
            public string Montant32Texte { get { return _montant32Texte; } set { _montant32Texte = value; } }
            private Nullable<double> _montant32Total;
            public Nullable<double> Montant32Total { get { return _montant32Total; } set { _montant32Total = value; } }
            private Nullable<bool> _montant32Totalisable;
            public Nullable<bool> Montant32Totalisable { get { return _montant32Totalisable; } set { _montant32Totalisable = value; } }

            private bool _montant33Visible;
            public bool Montant33Visible { get { return _montant33Visible; } set { _montant33Visible = value; } }
            private Nullable<double> _montant33;
            public Nullable<double> Montant33 { get { return _montant33; } set { _montant33 = value; } }
            private string _montant33Titre;
            public string Montant33Titre { get { return _montant33Titre; } set { _montant33Titre = value; } }
            private string _montant33Texte;
            public string Montant33Texte { get { return _montant33Texte; } set { _montant33Texte = value; } }
            private Nullable<double> _montant33Total;
            public Nullable<double> Montant33Total { get { return _montant33Total; } set { _montant33Total = value; } }
            private Nullable<bool> _montant33Totalisable;
            public Nullable<bool> Montant33Totalisable { get { return _montant33Totalisable; } set { _montant33Totalisable = value; } }

            private bool _montant34Visible;
            public bool Montant34Visible { get { return _montant34Visible; } set { _montant34Visible = value; } }
            private Nullable<double> _montant34;
            public Nullable<double> Montant34 { get { return _montant34; } set { _montant34 = value; } }
            private string _montant34Titre;
            public string Montant34Titre { get { return _montant34Titre; } set { _montant34Titre = value; } }
            private string _montant34Texte;
            public string Montant34Texte { get { return _montant34Texte; } set { _montant34Texte = value; } }
            private Nullable<double> _montant34Total;
            public Nullable<double> Montant34Total { get { return _montant34Total; } set { _montant34Total = value; } }
            private Nullable<bool> _montant34Totalisable;
            public Nullable<bool> Montant34Totalisable { get { return _montant34Totalisable; } set { _montant34Totalisable = value; } }

            private bool _montant35Visible;
            public bool Montant35Visible { get { return _montant35Visible; } set { _montant35Visible = value; } }
            private Nullable<double> _montant35;
            public Nullable<double> Montant35 { get { return _montant35; } set { _montant35 = value; } }
            private string _montant35Titre;
            public string Montant35Titre { get { return _montant35Titre; } set { _montant35Titre = value; } }
            private string _montant35Texte;
            public string Montant35Texte { get { return _montant35Texte; } set { _montant35Texte = value; } }
            private Nullable<double> _montant35Total;
            public Nullable<double> Montant35Total { get { return _montant35Total; } set { _montant35Total = value; } }
            private Nullable<bool> _montant35Totalisable;
            public Nullable<bool> Montant35Totalisable { get { return _montant35Totalisable; } set { _montant35Totalisable = value; } }

            /// <summary>
            /// With six categories of six visible amounts merged into one row, slot 36 is the last
            /// amount of the sixth category.
            /// </summary>
            private bool _montant36Visible;
            public bool Montant36Visible { get { return _montant36Visible; } set { _montant36Visible = value; } }
            private Nullable<double> _montant36;
            public Nullable<double> Montant36 { get { return _montant36; } set { _montant36 = value; } }
            private string _montant36Titre;
            public string Montant36Titre { get { return _montant36Titre; } set { _montant36Titre = value; } }
            private string _montant36Texte;
            public string Montant36Texte { get { return _montant36Texte; } set { _montant36Texte = value; } }
            private Nullable<double> _montant36Total;
            public Nullable<double> Montant36Total { get { return _montant36Total; } set { _montant36Total = value; } }
            private Nullable<bool> _montant36Totalisable;
            public Nullable<bool> Montant36Totalisable { get { return _montant36Totalisable; } set { _montant36Totalisable = value; } }

            private bool _montant37Visible;
            public bool Montant37Visible { get { return _montant37Visible; } set { _montant37Visible = value; } }
            private Nullable<double> _montant37;
            public Nullable<double> Montant37 { get { return _montant37; } set { _montant37 = value; } }
            private string _montant37Titre;
            public string Montant37Titre { get { return _montant37Titre; } set { _montant37Titre = value; } }
            private string _montant37Texte;
            public string Montant37Texte { get { return _montant37Texte; } set { _montant37Texte = value; } }
            private Nullable<double> _montant37Total;
            public Nullable<double> Montant37Total { get { return _montant37Total; } set { _montant37Total = value; } }
            private Nullable<bool> _montant37Totalisable;
            public Nullable<bool> Montant37Totalisable { get { return _montant37Totalisable; } set { _montant37Totalisable = value; } }

            private bool _montant38Visible;
            public bool Montant38Visible { get { return _montant38Visible; } set { _montant38Visible = value; } }
            private Nullable<double> _montant38;
            public Nullable<double> Montant38 { get { return _montant38; } set { _montant38 = value; } }
            private string _montant38Titre;
            public string Montant38Titre { get { return _montant38Titre; } set { _montant38Titre = value; } }
            private string _montant38Texte;
            public string Montant38Texte { get { return _montant38Texte; } set { _montant38Texte = value; } }
            private Nullable<double> _montant38Total;
            public Nullable<double> Montant38Total { get { return _montant38Total; } set { _montant38Total = value; } }
            private Nullable<bool> _montant38Totalisable;
            public Nullable<bool> Montant38Totalisable { get { return _montant38Totalisable; } set { _montant38Totalisable = value; } }

            private bool _montant39Visible;
            public bool Montant39Visible { get { return _montant39Visible; } set { _montant39Visible = value; } }
            private Nullable<double> _montant39;
            public Nullable<double> Montant39 { get { return _montant39; } set { _montant39 = value; } }
            private string _montant39Titre;
            public string Montant39Titre { get { return _montant39Titre; } set { _montant39Titre = value; } }
            private string _montant39Texte;
            public string Montant39Texte { get { return _montant39Texte; } set { _montant39Texte = value; } }
            private Nullable<double> _montant39Total;
            public Nullable<double> Montant39Total { get { return _montant39Total; } set { _montant39Total = value; } }
            private Nullable<bool> _montant39Totalisable;
            public Nullable<bool> Montant39Totalisable { get { return _montant39Totalisable; } set { _montant39Totalisable = value; } }

            private bool _montant40Visible;
            public bool Montant40Visible { get { return _montant40Visible; } set { _montant40Visible = value; } }
            private Nullable<double> _montant40;
            public Nullable<double> Montant40 { get { return _montant40; } set { _montant40 = value; } }
            private string _montant40Titre;
            public string Montant40Titre { get { return _montant40Titre; } set { _montant40Titre = value; } }
            private string _montant40Texte;
            public string Montant40Texte { get { return _montant40Texte; } set { _montant40Texte = value; } }
            private Nullable<double> _montant40Total;
            public Nullable<double> Montant40Total { get { return _montant40Total; } set { _montant40Total = value; } }
            private Nullable<bool> _montant40Totalisable;
            public Nullable<bool> Montant40Totalisable { get { return _montant40Totalisable; } set { _montant40Totalisable = value; } }

            private bool _montant41Visible;
            public bool Montant41Visible { get { return _montant41Visible; } set { _montant41Visible = value; } }
            private Nullable<double> _montant41;
            public Nullable<double> Montant41 { get { return _montant41; } set { _montant41 = value; } }
            private string _montant41Titre;
            public string Montant41Titre { get { return _montant41Titre; } set { _montant41Titre = value; } }
            private string _montant41Texte;
            public string Montant41Texte { get { return _montant41Texte; } set { _montant41Texte = value; } }
            private Nullable<double> _montant41Total;
            public Nullable<double> Montant41Total { get { return _montant41Total; } set { _montant41Total = value; } }
            private Nullable<bool> _montant41Totalisable;
            public Nullable<bool> Montant41Totalisable { get { return _montant41Totalisable; } set { _montant41Totalisable = value; } }

            private bool _montant42Visible;
            public bool Montant42Visible { get { return _montant42Visible; } set { _montant42Visible = value; } }
            private Nullable<double> _montant42;
            public Nullable<double> Montant42 { get { return _montant42; } set { _montant42 = value; } }
            private string _montant42Titre;
            public string Montant42Titre { get { return _montant42Titre; } set { _montant42Titre = value; } }
            private string _montant42Texte;
            public string Montant42Texte { get { return _montant42Texte; } set { _montant42Texte = value; } }
            private Nullable<double> _montant42Total;
            public Nullable<double> Montant42Total { get { return _montant42Total; } set { _montant42Total = value; } }
            private Nullable<bool> _montant42Totalisable;
            public Nullable<bool> Montant42Totalisable { get { return _montant42Totalisable; } set { _montant42Totalisable = value; } }

            private bool _montant43Visible;
            public bool Montant43Visible { get { return _montant43Visible; } set { _montant43Visible = value; } }
            private Nullable<double> _montant43;
            public Nullable<double> Montant43 { get { return _montant43; } set { _montant43 = value; } }
            private string _montant43Titre;
            public string Montant43Titre { get { return _montant43Titre; } set { _montant43Titre = value; } }
            private string _montant43Texte;
            public string Montant43Texte { get { return _montant43Texte; } set { _montant43Texte = value; } }
            private Nullable<double> _montant43Total;
            public Nullable<double> Montant43Total { get { return _montant43Total; } set { _montant43Total = value; } }
            private Nullable<bool> _montant43Totalisable;
            public Nullable<bool> Montant43Totalisable { get { return _montant43Totalisable; } set { _montant43Totalisable = value; } }

            private bool _montant44Visible;
            public bool Montant44Visible { get { return _montant44Visible; } set { _montant44Visible = value; } }
            private Nullable<double> _montant44;
            public Nullable<double> Montant44 { get { return _montant44; } set { _montant44 = value; } }
            private string _montant44Titre;
            public string Montant44Titre { get { return _montant44Titre; } set { _montant44Titre = value; } }
            private string _montant44Texte;
            public string Montant44Texte { get { return _montant44Texte; } set { _montant44Texte = value; } }
            private Nullable<double> _montant44Total;
            public Nullable<double> Montant44Total { get { return _montant44Total; } set { _montant44Total = value; } }
            private Nullable<bool> _montant44Totalisable;
            public Nullable<bool> Montant44Totalisable { get { return _montant44Totalisable; } set { _montant44Totalisable = value; } }

            /// <summary>
            /// Slot 45 sums into listeTotaux[44]. A row whose own slot 45 was never filled
            /// contributes nothing to that index.
            /// </summary>
            private bool _montant45Visible;
            public bool Montant45Visible { get { return _montant45Visible; } set { _montant45Visible = value; } }
            private Nullable<double> _montant45;
            public Nullable<double> Montant45 { get { return _montant45; } set { _montant45 = value; } }
            private string _montant45Titre;
            public string Montant45Titre { get { return _montant45Titre; } set { _montant45Titre = value; } }
            private string _montant45Texte;
            public string Montant45Texte { get { return _montant45Texte; } set { _montant45Texte = value; } }
            private Nullable<double> _montant45Total;
            public Nullable<double> Montant45Total { get { return _montant45Total; } set { _montant45Total = value; } }
            private Nullable<bool> _montant45Totalisable;
            public Nullable<bool> Montant45Totalisable { get { return _montant45Totalisable; } set { _montant45Totalisable = value; } }

            private bool _montant46Visible;
            public bool Montant46Visible { get { return _montant46Visible; } set { _montant46Visible = value; } }
            private Nullable<double> _montant46;
            public Nullable<double> Montant46 { get { return _montant46; } set { _montant46 = value; } }
            private string _montant46Titre;
            public string Montant46Titre { get { return _montant46Titre; } set { _montant46Titre = value; } }
            private string _montant46Texte;
            public string Montant46Texte { get { return _montant46Texte; } set { _montant46Texte = value; } }
            private Nullable<double> _montant46Total;
            public Nullable<double> Montant46Total { get { return _montant46Total; } set { _montant46Total = value; } }
            private Nullable<bool> _montant46Totalisable;
            public Nullable<bool> Montant46Totalisable { get { return _montant46Totalisable; } set { _montant46Totalisable = value; } }

            private bool _montant47Visible;
            public bool Montant47Visible { get { return _montant47Visible; } set { _montant47Visible = value; } }
            private Nullable<double> _montant47;
            public Nullable<double> Montant47 { get { return _montant47; } set { _montant47 = value; } }
            private string _montant47Titre;
            public string Montant47Titre { get { return _montant47Titre; } set { _montant47Titre = value; } }
            private string _montant47Texte;
            public string Montant47Texte { get { return _montant47Texte; } set { _montant47Texte = value; } }
            private Nullable<double> _montant47Total;
            public Nullable<double> Montant47Total { get { return _montant47Total; } set { _montant47Total = value; } }
            private Nullable<bool> _montant47Totalisable;
            public Nullable<bool> Montant47Totalisable { get { return _montant47Totalisable; } set { _montant47Totalisable = value; } }

            private bool _montant48Visible;
            public bool Montant48Visible { get { return _montant48Visible; } set { _montant48Visible = value; } }
            private Nullable<double> _montant48;
            public Nullable<double> Montant48 { get { return _montant48; } set { _montant48 = value; } }
            private string _montant48Titre;
            public string Montant48Titre { get { return _montant48Titre; } set { _montant48Titre = value; } }
            private string _montant48Texte;
            public string Montant48Texte { get { return _montant48Texte; } set { _montant48Texte = value; } }
            private Nullable<double> _montant48Total;
            public Nullable<double> Montant48Total { get { return _montant48Total; } set { _montant48Total = value; } }
            private Nullable<bool> _montant48Totalisable;
            public Nullable<bool> Montant48Totalisable { get { return _montant48Totalisable; } set { _montant48Totalisable = value; } }

            private bool _montant49Visible;
            public bool Montant49Visible { get { return _montant49Visible; } set { _montant49Visible = value; } }
            private Nullable<double> _montant49;
            public Nullable<double> Montant49 { get { return _montant49; } set { _montant49 = value; } }
            private string _montant49Titre;
            public string Montant49Titre { get { return _montant49Titre; } set { _montant49Titre = value; } }
            private string _montant49Texte;
            public string Montant49Texte { get { return _montant49Texte; } set { _montant49Texte = value; } }
            private Nullable<double> _montant49Total;
            public Nullable<double> Montant49Total { get { return _montant49Total; } set { _montant49Total = value; } }
            private Nullable<bool> _montant49Totalisable;
            public Nullable<bool> Montant49Totalisable { get { return _montant49Totalisable; } set { _montant49Totalisable = value; } }

            /// <summary>
            /// With five merged groups of ten visible amounts each, slot 50 holds the tenth amount
            /// of the fifth group.
            /// </summary>
            private bool _montant50Visible;
            public bool Montant50Visible { get { return _montant50Visible; } set { _montant50Visible = value; } }
            private Nullable<double> _montant50;
            public Nullable<double> Montant50 { get { return _montant50; } set { _montant50 = value; } }
            private string _montant50Titre;
            public string Montant50Titre { get { return _montant50Titre; } set { _montant50Titre = value; } }
            private string _montant50Texte;
            public string Montant50Texte { get { return _montant50Texte; } set { _montant50Texte = value; } }
            private Nullable<double> _montant50Total;
            public Nullable<double> Montant50Total { get { return _montant50Total; } set { _montant50Total = value; } }
            private Nullable<bool> _montant50Totalisable;
            public Nullable<bool> Montant50Totalisable { get { return _montant50Totalisable; } set { _montant50Totalisable = value; } }

            private bool _montant51Visible;
            public bool Montant51Visible { get { return _montant51Visible; } set { _montant51Visible = value; } }
            private Nullable<double> _montant51;
            public Nullable<double> Montant51 { get { return _montant51; } set { _montant51 = value; } }
            private string _montant51Titre;
            public string Montant51Titre { get { return _montant51Titre; } set { _montant51Titre = value; } }
            private string _montant51Texte;
            public string Montant51Texte { get { return _montant51Texte; } set { _montant51Texte = value; } }
            private Nullable<double> _montant51Total;
            public Nullable<double> Montant51Total { get { return _montant51Total; } set { _montant51Total = value; } }
            private Nullable<bool> _montant51Totalisable;
            public Nullable<bool> Montant51Totalisable { get { return _montant51Totalisable; } set { _montant51Totalisable = value; } }

            private bool _montant52Visible;
            public bool Montant52Visible { get { return _montant52Visible; } set { _montant52Visible = value; } }
            private Nullable<double> _montant52;
            public Nullable<double> Montant52 { get { return _montant52; } set { _montant52 = value; } }
            private string _montant52Titre;
            public string Montant52Titre { get { return _montant52Titre; } set { _montant52Titre = value; } }
            private string _montant52Texte;
            public string Montant52Texte { get { return _montant52Texte; } set { _montant52Texte = value; } }
            private Nullable<double> _montant52Total;
            public Nullable<double> Montant52Total { get { return _montant52Total; } set { _montant52Total = value; } }
            private Nullable<bool> _montant52Totalisable;
            public Nullable<bool> Montant52Totalisable { get { return _montant52Totalisable; } set { _montant52Totalisable = value; } }

            private bool _montant53Visible;
            public bool Montant53Visible { get { return _montant53Visible; } set { _montant53Visible = value; } }
            private Nullable<double> _montant53;
            public Nullable<double> Montant53 { get { return _montant53; } set { _montant53 = value; } }
            private string _montant53Titre;
            public string Montant53Titre { get { return _montant53Titre; } set { _montant53Titre = value; } }
            private string _montant53Texte;
            public string Montant53Texte { get { return _montant53Texte; } set { _montant53Texte = value; } }
            private Nullable<double> _montant53Total;
            public Nullable<double> Montant53Total { get { return _montant53Total; } set { _montant53Total = value; } }
            private Nullable<bool> _montant53Totalisable;
            public Nullable<bool> Montant53Totalisable { get { return _montant53Totalisable; } set { _montant53Totalisable = value; } }

            private bool _montant54Visible;
            public bool Montant54Visible { get { return _montant54Visible; } set { _montant54Visible = value; } }
            private Nullable<double> _montant54;
            public Nullable<double> Montant54 { get { return _montant54; } set { _montant54 = value; } }
            private string _montant54Titre;
            public string Montant54Titre { get { return _montant54Titre; } set { _montant54Titre = value; } }
            private string _montant54Texte;
            public string Montant54Texte { get { return _montant54Texte; } set { _montant54Texte = value; } }
            private Nullable<double> _montant54Total;
            public Nullable<double> Montant54Total { get { return _montant54Total; } set { _montant54Total = value; } }
            private Nullable<bool> _montant54Totalisable;
            public Nullable<bool> Montant54Totalisable { get { return _montant54Totalisable; } set { _montant54Totalisable = value; } }

            private bool _montant55Visible;
            public bool Montant55Visible { get { return _montant55Visible; } set { _montant55Visible = value; } }
            private Nullable<double> _montant55;
            public Nullable<double> Montant55 { get { return _montant55; } set { _montant55 = value; } }
            private string _montant55Titre;
            public string Montant55Titre { get { return _montant55Titre; } set { _montant55Titre = value; } }
            private string _montant55Texte;
            public string Montant55Texte { get { return _montant55Texte; } set { _montant55Texte = value; } }
            private Nullable<double> _montant55Total;
            public Nullable<double> Montant55Total { get { return _montant55Total; } set { _montant55Total = value; } }
            private Nullable<bool> _montant55Totalisable;
            public Nullable<bool> Montant55Totalisable { get { return _montant55Totalisable; } set { _montant55Totalisable = value; } }

            private bool _montant56Visible;
            public bool Montant56Visible { get { return _montant56Visible; } set { _montant56Visible = value; } }
            private Nullable<double> _montant56;
            public Nullable<double> Montant56 { get { return _montant56; } set { _montant56 = value; } }
            private string _montant56Titre;
            public string Montant56Titre { get { return _montant56Titre; } set { _montant56Titre = value; } }
            private string _montant56Texte;
            public string Montant56Texte { get { return _montant56Texte; } set { _montant56Texte = value; } }
            private Nullable<double> _montant56Total;
            public Nullable<double> Montant56Total { get { return _montant56Total; } set { _montant56Total = value; } }
            private Nullable<bool> _montant56Totalisable;
            public Nullable<bool> Montant56Totalisable { get { return _montant56Totalisable; } set { _montant56Totalisable = value; } }

            private bool _montant57Visible;
            public bool Montant57Visible { get { return _montant57Visible; } set { _montant57Visible = value; } }
            private Nullable<double> _montant57;
            public Nullable<double> Montant57 { get { return _montant57; } set { _montant57 = value; } }
            private string _montant57Titre;
            public string Montant57Titre { get { return _montant57Titre; } set { _montant57Titre = value; } }
            private string _montant57Texte;
            public string Montant57Texte { get { return _montant57Texte; } set { _montant57Texte = value; } }
            private Nullable<double> _montant57Total;
            public Nullable<double> Montant57Total { get { return _montant57Total; } set { _montant57Total = value; } }
            private Nullable<bool> _montant57Totalisable;
            public Nullable<bool> Montant57Totalisable { get { return _montant57Totalisable; } set { _montant57Totalisable = value; } }

            private bool _montant58Visible;
            public bool Montant58Visible { get { return _montant58Visible; } set { _montant58Visible = value; } }
            private Nullable<double> _montant58;
            public Nullable<double> Montant58 { get { return _montant58; } set { _montant58 = value; } }
            private string _montant58Titre;
            public string Montant58Titre { get { return _montant58Titre; } set { _montant58Titre = value; } }
            private string _montant58Texte;
            public string Montant58Texte { get { return _montant58Texte; } set { _montant58Texte = value; } }
            private Nullable<double> _montant58Total;
            public Nullable<double> Montant58Total { get { return _montant58Total; } set { _montant58Total = value; } }
            private Nullable<bool> _montant58Totalisable;
            public Nullable<bool> Montant58Totalisable { get { return _montant58Totalisable; } set { _montant58Totalisable = value; } }

            /// <summary>
            /// Slot 59 is the second-to-last slot UpdateValeur can fill. Only its case 59 writes
            /// these fields.
            /// </summary>
            private bool _montant59Visible;
            public bool Montant59Visible { get { return _montant59Visible; } set { _montant59Visible = value; } }
            private Nullable<double> _montant59;
            public Nullable<double> Montant59 { get { return _montant59; } set { _montant59 = value; } }
            private string _montant59Titre;
            public string Montant59Titre { get { return _montant59Titre; } set { _montant59Titre = value; } }
            private string _montant59Texte;
            public string Montant59Texte { get { return _montant59Texte; } set { _montant59Texte = value; } }
            private Nullable<double> _montant59Total;
            public Nullable<double> Montant59Total { get { return _montant59Total; } set { _montant59Total = value; } }
            private Nullable<bool> _montant59Totalisable;
            public Nullable<bool> Montant59Totalisable { get { return _montant59Totalisable; } set { _montant59Totalisable = value; } }

            /// <summary>
            /// Slot 60 is the last slot. With six merged groups of ten visible amounts each, it
            /// takes the tenth amount of the sixth group, and any seventh group's amounts on this
            /// row are not stored.
            /// </summary>
            private bool _montant60Visible;
            public bool Montant60Visible { get { return _montant60Visible; } set { _montant60Visible = value; } }
            private Nullable<double> _montant60;
            public Nullable<double> Montant60 { get { return _montant60; } set { _montant60 = value; } }
            private string _montant60Titre;
            public string Montant60Titre { get { return _montant60Titre; } set { _montant60Titre = value; } }
            private string _montant60Texte;
            public string Montant60Texte { get { return _montant60Texte; } set { _montant60Texte = value; } }
            private Nullable<double> _montant60Total;
            public Nullable<double> Montant60Total { get { return _montant60Total; } set { _montant60Total = value; } }
            private Nullable<bool> _montant60Totalisable;
            public Nullable<bool> Montant60Totalisable { get { return _montant60Totalisable; } set { _montant60Totalisable = value; } }
            #endregion

            /// <summary>
            /// Not set or read anywhere in this class; it is left to the code or report that
            /// consumes the row.
            /// </summary>
            public bool IsLigneMontantsVide { get; set; }
        }
    }
}
