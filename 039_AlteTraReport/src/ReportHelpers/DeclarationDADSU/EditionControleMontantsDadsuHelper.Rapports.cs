/*
 * Builds the DADS-U amount-control report. The helper first selects the employees, fee
 * beneficiaries and establishments that fall in the requested code and NIC ranges. It then asks
 * the edition manager for one group of control amounts per enabled category, either for each
 * establishment or once over all selected establishments when cumulation is requested. These
 * groups become the main report's data source, along with the header parameters. When the
 * sub-report renders a row, its "NumLigne" parameter picks the matching group. Three public
 * classes follow: one builds this helper, and the other two pass their arguments to other edition
 * helpers.
 */
namespace AlteTra.Report.ReportHelpers.DeclarationDADSU
{
    using System;
    using System.Collections.Generic;
    using Microsoft.Reporting.WinForms;
    using AlteTra.CalculsDADSU.Fiches;
    using AlteTra.CalculsDADSU.Main;
    using AlteTra.Model;
    using AlteTra.Model.DeclarationDADSU;
    using AlteTra.Model.DeclarationDADSU.Edition;
    using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
    using AlteTra.Model.Main;
    using static AlteTra.Model.Main.PaieOutils;
    using AlteTra.Report.ReportHelpers.Main;
    using AlteTra.Report.ReportDesign;
    using Valdera.Kernel.Domains;

    /// <summary>
    /// Does all of its work in the constructor: it selects the data, builds the amount groups and
    /// binds them to the report. After that, only the sub-report callback reads the stored state.
    /// </summary>
    internal class EditionControleMontantsDadsuHelper : AlteTra.Report.ReportHelpers.Main.Edition
    {
        private DADSUPaieManager _dadsuPaieManager;

        private IDADSU _dadsu;

        private IPaieMainManager _mainManager;

        private InfosLogicielPaie _infosLogicielPaie;

        /// <summary>
        /// Amount groups in display order. The list is filled only while the object is being
        /// constructed, and the sub-report handler reads it back: a NumLigne of n selects the item
        /// at index n - 1.
        /// </summary>
        private List<ICtrlMtDadsuListHelper> _listGroupesMontants = new List<ICtrlMtDadsuListHelper>();

        #region variables d'instances

        /// <summary>
        /// Each flag from here through _honoraires turns on one category of control amounts.
        /// _initListGroupesMontants adds one group per flag that is set, in its own fixed order
        /// rather than this declaration order.
        /// </summary>
        private bool _baseSS;

        private bool _baseImpots;

        private bool _exonerationURSSAF;

        private bool _exonerationHeuresS;

        private bool _heures;

        private bool _InstitutRetraiteComplementaireIRC;

        private bool _IPrevoyance;

        private bool _BTP;

        /// <summary>
        /// Besides adding the fee group, this flag decides whether any beneficiaries are selected
        /// at all.
        /// </summary>
        private bool _honoraires;

        /// <summary>
        /// Inclusive bounds on employee codes. A null or empty bound leaves that side of the range
        /// open. When both are empty, every employee is selected.
        /// </summary>
        private string _codeSalarieDebut;

        private string _codeSalarieFin;

        /// <summary>
        /// Inclusive bounds on establishment NICs, with the same open-side rule. They also filter
        /// fee beneficiaries, but only when the end bound is given.
        /// </summary>
        private string _nicEtablissementDebut;

        private string _nicEtablissementFin;

        /// <summary>
        /// True gives one set of groups totalled over every selected establishment. False gives one
        /// set of groups per establishment.
        /// </summary>
        private bool _cumulParEtablissements;

        /// <summary>
        /// Copied onto the edition manager's ImprimerZeros before any group is requested.
        /// </summary>
        private bool _imprimerMontantsAZero;

        /// <summary>
        /// Passed unchanged to every GetListCtlMt call.
        /// </summary>
        private bool _imprimerNumerosRubrique;

        #endregion

        #region constructeurs

        internal EditionControleMontantsDadsuHelper(
            LocalReport localReport,
            string titreRapport,
            IPaieMainManager mainManager,
            DADSUPaieManager dadsuPaieManager,
            IDADSU dadsu,
            MessageDADSU message,
            InfosLogicielPaie infosLogicielPaie,
            bool baseSecuSociale,
            bool baseImpots,
            bool exonerationURSSAF,
            bool exoHeuresSup,
            bool heures,
            bool IRC,
            bool InstitutPrevoyance,
            bool BTP,
            string codeSalarieDebut,
            string codeSalarieFin,
            bool honoraires,
            string nicEtablissementDebut,
            string nicEtablissementFin,
            bool cumulParEtablissements,
            bool imprimerZeros,
            bool imprimerNumerosRubriqueDsEntete)
            : base(localReport, ListeRapports.DADSU_CtlMontantsDADSU_Fichier)
        {
            _mainManager = mainManager;
            _dadsuPaieManager = dadsuPaieManager;
            _dadsu = dadsu;
            _infosLogicielPaie = infosLogicielPaie;

            _baseSS = baseSecuSociale;
            _baseImpots = baseImpots;
            _exonerationURSSAF = exonerationURSSAF;
            _exonerationHeuresS = exoHeuresSup;
            _heures = heures;
            _InstitutRetraiteComplementaireIRC = IRC;
            _IPrevoyance = InstitutPrevoyance;
            _BTP = BTP;
            _honoraires = honoraires;
            _codeSalarieDebut = codeSalarieDebut;
            _codeSalarieFin = codeSalarieFin;
            _nicEtablissementDebut = nicEtablissementDebut;
            _nicEtablissementFin = nicEtablissementFin;
            _cumulParEtablissements = cumulParEtablissements;
            _imprimerMontantsAZero = imprimerZeros;
            _imprimerNumerosRubrique = imprimerNumerosRubriqueDsEntete;

            // Has to run after every field above is assigned, because the selection and group
            // building read them. It also has to run before the data source is bound, so the list
            // is already filled when the report receives it.
            _initListParameters();

            // The name has to match the dataset name used in the main report definition.
            this.Report.DataSources.Add(new ReportDataSource("ListeGroupeMontantControle", _listGroupesMontants));

            AddParametre("Titre", titreRapport);
            AddParametre("Societe", EditionDADSUHelper.GetNomSocieteRaisonSociale(mainManager));
            // Joins the localized labels of the message and of the declaration type with " - ".
            AddParametre("Nature", UbiCSharpEnum.GetLocalizedLabel(message) + " - " + UbiCSharpEnum.GetLocalizedLabel(dadsu.TypeDeclaration));
            // The suffix appears only for split declarations. For example, NombreFractions 3 with
            // NumeroFraction 2 gives "Fraction 2/3". A single fraction gives an empty suffix,
            // which leaves a trailing space after the end date.
            string suffixPeriodeAvecFraction = dadsu.NombreFractions > 1 ? String.Format("Fraction {0}/{1}", dadsu.NumeroFraction.ToString(), dadsu.NombreFractions) : "";
            // In the custom "dd/MM/yyyy" format, "/" is replaced by the current culture's date
            // separator, so the printed separator follows the user's culture.
            AddParametre("Periode", String.Format("Du {0} au {1} {2}", dadsu.DateDebut.ToString("dd/MM/yyyy", System.Globalization.DateTimeFormatInfo.CurrentInfo), dadsu.DateFin.ToString("dd/MM/yyyy", System.Globalization.DateTimeFormatInfo.CurrentInfo), suffixPeriodeAvecFraction));

            AddParametre("NomEditeur", EditionDADSUHelper.GetNomEditeurLogiciel(infosLogicielPaie));
        }

        #endregion constructeurs

        #region méthodes private

        /// <summary>
        /// Employees are selected before establishments because, when no NIC bound is given, the
        /// establishments are taken from the employees' activity periods. The groups are built
        /// inside this method, so every group exists before it is handed its source objects in the
        /// loop below.
        /// </summary>
        private void _initListParameters()
        {
            
            IEditionManager editionManager = _mainManager.DeclarationDADSUManager.EditionManager;
            editionManager.ImprimerZeros = _imprimerMontantsAZero;
            List<FSalarie> salariesDemandes = _getSalariesDemandes(_codeSalarieDebut, _codeSalarieFin);
            List<FBeneficiaireHonoraires> beneficiairesHonoraires = _getBeneficiairesHonoraires();
            // Besides returning the selection, this call already adds the per-establishment groups
            // when cumulation is off. Only the cumulated case is built separately just below.
            List<FEtablissement> etablissementsDemandes = _getEtablissementsDemandes(_nicEtablissementDebut, _nicEtablissementFin, salariesDemandes,editionManager);

            //init liste de montants sur les établissements demandés si cumul demandé
            if (_cumulParEtablissements)
                _initListGroupesMontants(editionManager, _dadsuPaieManager, etablissementsDemandes);

            // Each group is handed the selected source objects through AddAncetresAndFilter.
            // SourceAncetreType decides which list it receives.
            foreach (ICtrlMtDadsuListHelper ctrlMt in _listGroupesMontants)
            {
                switch (ctrlMt.SourceAncetreType)
                {
                    // Type 1 groups take the fee beneficiaries. That list is empty rather than
                    // null when honoraires are off.
                    case 1:
                        //cas des montants sur bénéficiaires
                        if (beneficiairesHonoraires != null)
                            ctrlMt.AddAncetresAndFilter(beneficiairesHonoraires);
                        break;


                    //cas des montants sur salariés
                    default:
                        // Every other type takes the selected employees.
                        ctrlMt.AddAncetresAndFilter(salariesDemandes);
                        break;
                }
            }          
        }

        /// <summary>
        /// Returns the selected establishments in the order they are found. When cumulation is off,
        /// it also adds each establishment's groups at the moment that establishment is added.
        /// There are three cases: a NIC range, all establishments, or the establishments worked in
        /// by the selected employees.
        /// </summary>
        private List<FEtablissement> _getEtablissementsDemandes(string nicEtablissementDebut, string nicEtablissementFin,
                                                                List<FSalarie> salariesDemandes,
                                                                IEditionManager editionManager)
        {
            List<FEtablissement> etablissementsDemandes = new List<FEtablissement>();
            // Either NIC bound switches to range filtering. For example, with a start NIC and no
            // end NIC, each establishment whose NIC compares greater than or equal to the start is
            // kept. Both bounds are inclusive.
            if ((!string.IsNullOrEmpty(nicEtablissementDebut)) || (!string.IsNullOrEmpty(nicEtablissementFin)))
            {
                //les établissements sont spécifiés sur le dépôt, on les récupère à partir du Nic 
                foreach (FEtablissement etablissement in _dadsuPaieManager.Dadsu.GetAllEtablissements())
                {
                    bool belongsToDemandedRange = false;
                    if (string.IsNullOrEmpty(nicEtablissementFin))
                    {
                        if (PaieOutils.CompareNullableProperty(etablissement.Nic, nicEtablissementDebut) >= 0)
                            belongsToDemandedRange = true;
                    }
                    else if (string.IsNullOrEmpty(nicEtablissementDebut))
                    {
                        if (PaieOutils.CompareNullableProperty(etablissement.Nic, nicEtablissementFin) <= 0)
                            belongsToDemandedRange = true;
                    }
                    else
                    {
                        if (((PaieOutils.CompareNullableProperty(etablissement.Nic, nicEtablissementDebut) >= 0) &&
                             (PaieOutils.CompareNullableProperty(etablissement.Nic, nicEtablissementFin) <= 0)))
                            belongsToDemandedRange = true;
                    }
                    if (belongsToDemandedRange == true)
                    {
                        etablissementsDemandes.Add(etablissement);
                        // Because groups are added here in enumeration order, the NumLigne values
                        // follow the order returned by GetAllEtablissements.
                        if (_cumulParEtablissements == false)
                            //Si on veut un résultat par établissements les établissements sont traités un par un
                            _initListGroupesMontants(editionManager, _dadsuPaieManager, etablissement);
                    }
                }
            }
            else
            {
                // With no NIC and no employee code, every establishment is selected.
                if ((string.IsNullOrEmpty(_codeSalarieDebut)) && (string.IsNullOrEmpty(_codeSalarieFin)))
                {
                    //pas de salaries et pas d'établissement saisis sur le dépôt
                    foreach (FEtablissement etablissement in _dadsuPaieManager.Dadsu.GetAllEtablissements())
                    {
                        etablissementsDemandes.Add(etablissement);
                        if (_cumulParEtablissements == false)
                            //Si on veut un résultat par établissements les établissements sont traités un par un
                            _initListGroupesMontants(editionManager, _dadsuPaieManager, etablissement);
                    }
                }
                else
                {
                    //pas d'établissement saisi mais les salariés sont saisis sur le dépôt
                    List<FEtablissement> listAllEtablissements = _dadsuPaieManager.Dadsu.GetAllEtablissements();
                    // Establishments are collected from each period of activity of each selected
                    // employee. For example, two employees both active in the same NIC add that
                    // establishment once, so its groups are also built only once.
                    foreach (FSalarie salarie in salariesDemandes)
                        foreach (FSalariePeriodeActivite periodeActivite in salarie.PeriodesActivite)
                        {
                            //On récupère les établissements traités par les salariés 
                            FEtablissement etablissement = listAllEtablissements.Find(
                                delegate(FEtablissement etab)
                                {
                                    // Matches by exact NIC equality, unlike the ordered comparison
                                    // used for ranges. A period whose NIC matches no establishment
                                    // is skipped by the null test below.
                                    return etab.Nic == periodeActivite.NicEtablissement;
                                });
                            if (etablissement != null)
                                if (!etablissementsDemandes.Contains(etablissement))
                                {
                                    etablissementsDemandes.Add(etablissement);
                                    if (_cumulParEtablissements == false)
                                        //Si on veut un résultat par établissements les établissements sont traités un par un
                                        _initListGroupesMontants(editionManager, _dadsuPaieManager, etablissement);
                                }
                        }
                }
            }
            return etablissementsDemandes;
        }

        /// <summary>
        /// Keeps employees whose Code lies in the inclusive range, with an empty bound leaving that
        /// side open. When both bounds are empty, every employee is kept, in the order
        /// GetAllSalaries returns them.
        /// </summary>
        private List<FSalarie> _getSalariesDemandes(string codeSalarieDebut, string codeSalarieFin)
        {
            List<FSalarie> salariesDemandes = new List<FSalarie>();
            if ((!string.IsNullOrEmpty(codeSalarieDebut)) || (!string.IsNullOrEmpty(codeSalarieFin)))
            {
                //Les salariés sont spécifiés sur le dépôt, on les récupère à partir de leur code
                foreach (FSalarie salarie in _dadsuPaieManager.Dadsu.GetAllSalaries())
                {
                    if (string.IsNullOrEmpty(codeSalarieFin))
                    {
                        if (PaieOutils.CompareNullableProperty(salarie.Code, codeSalarieDebut) >= 0)
                            salariesDemandes.Add(salarie);
                    }
                    else if (string.IsNullOrEmpty(codeSalarieDebut))
                    {
                        if (PaieOutils.CompareNullableProperty(salarie.Code, codeSalarieFin) <= 0)
                            salariesDemandes.Add(salarie);
                    }
                    else
                    {
                        if ((PaieOutils.CompareNullableProperty(salarie.Code, codeSalarieDebut) >= 0) && (PaieOutils.CompareNullableProperty(salarie.Code, codeSalarieFin) <= 0))
                            salariesDemandes.Add(salarie);
                    }
                }
            }
            else
                //pas de salariés spécifiés on les prends tous
                salariesDemandes.AddRange(_dadsuPaieManager.Dadsu.GetAllSalaries());
            return salariesDemandes;
        }

        /// <summary>
        /// Returns an empty list when _honoraires is false. Otherwise, only the end NIC decides
        /// whether to filter. With an end NIC, the beneficiaries whose NIC lies between the start
        /// and end bounds are kept. With only a start NIC, or no NIC at all, every beneficiary is
        /// kept.
        /// </summary>
        private List<FBeneficiaireHonoraires> _getBeneficiairesHonoraires()
        {
            List<FBeneficiaireHonoraires> beneficiairesDemandes = new List<FBeneficiaireHonoraires>();
            if (_honoraires)
            {
                if (!string.IsNullOrEmpty(_nicEtablissementFin))
                {
                    foreach (FBeneficiaireHonoraires beneficiaire in _dadsuPaieManager.Dadsu.GetAllBeneficiairesHonoraires())
                    {
                        if (((PaieOutils.CompareNullableProperty(beneficiaire.Nic, _nicEtablissementDebut) >= 0) && (PaieOutils.CompareNullableProperty(beneficiaire.Nic, _nicEtablissementFin) <= 0)))
                            beneficiairesDemandes.Add(beneficiaire);
                    }
                }
                else
                {
                    foreach (FBeneficiaireHonoraires beneficiaire in _dadsuPaieManager.Dadsu.GetAllBeneficiairesHonoraires())
                        beneficiairesDemandes.Add(beneficiaire);
                }
            }
            return beneficiairesDemandes;
        }

        //Initialisation des listes de montants à afficher dans le contrôle 
        //si on veut un résultat par établissements
        private void _initListGroupesMontants(IEditionManager editionManager, DADSUPaieManager dadsuPaieManager, FEtablissement etablissement)
        {
            if (_baseSS)
                _listGroupesMontants.Add(editionManager.GetListCtlMtDadsuBaseSecuriteSociale(etablissement, dadsuPaieManager, _imprimerNumerosRubrique));
            if (_baseImpots)
                _listGroupesMontants.Add(editionManager.GetListCtlMtDadsuBaseImpots(etablissement, dadsuPaieManager, _imprimerNumerosRubrique));
            if (_exonerationURSSAF)
                _listGroupesMontants.Add(editionManager.GetListCtlMtDadsuExonerationURSSAF(etablissement, dadsuPaieManager, _imprimerNumerosRubrique));
            if (_exonerationHeuresS)
                _listGroupesMontants.Add(editionManager.GetListCtlMtDadsuExonerationHSHC(etablissement, dadsuPaieManager, _imprimerNumerosRubrique));
            if (_heures)
                _listGroupesMontants.Add(editionManager.GetListCtlMtDadsuHeures(etablissement, dadsuPaieManager, _imprimerNumerosRubrique));
            if (_InstitutRetraiteComplementaireIRC)
                _listGroupesMontants.Add(editionManager.GetListCtlMtDadsuRetraiteComplementaire(etablissement, dadsuPaieManager, _imprimerNumerosRubrique));
            if (_IPrevoyance)
                _listGroupesMontants.Add(editionManager.GetListCtlMtDadsuPrevoyanceMutuelle(etablissement, dadsuPaieManager, _imprimerNumerosRubrique));
            if (_honoraires)
                _listGroupesMontants.Add(editionManager.GetListCtlMtDadsuHonoraire(etablissement, dadsuPaieManager, _imprimerNumerosRubrique));
            if (_BTP)
                _listGroupesMontants.Add(editionManager.GetListCtlMtDadsuBTP(etablissement, dadsuPaieManager, _imprimerNumerosRubrique));

        }

        //Initialisation des listes de montants à afficher dans le contrôle 
        //si on veut un cumul sur les établissements
        private void _initListGroupesMontants(IEditionManager editionManager, DADSUPaieManager dadsuPaieManager, List<FEtablissement> etablissements)
        {
            if (_baseSS)
                _listGroupesMontants.Add(editionManager.GetListCtlMtDadsuBaseSecuriteSociale(etablissements, dadsuPaieManager, _imprimerNumerosRubrique));
            if (_baseImpots)
                _listGroupesMontants.Add(editionManager.GetListCtlMtDadsuBaseImpots(etablissements, dadsuPaieManager, _imprimerNumerosRubrique));
            if (_exonerationURSSAF)
                _listGroupesMontants.Add(editionManager.GetListCtlMtDadsuExonerationURSSAF(etablissements, dadsuPaieManager, _imprimerNumerosRubrique));
            if (_exonerationHeuresS)
                _listGroupesMontants.Add(editionManager.GetListCtlMtDadsuExonerationHSHC(etablissements, dadsuPaieManager, _imprimerNumerosRubrique));
            if (_heures)
                _listGroupesMontants.Add(editionManager.GetListCtlMtDadsuHeures(etablissements, dadsuPaieManager, _imprimerNumerosRubrique));
            if (_InstitutRetraiteComplementaireIRC)
                _listGroupesMontants.Add(editionManager.GetListCtlMtDadsuRetraiteComplementaire(etablissements, dadsuPaieManager, _imprimerNumerosRubrique));
            if (_IPrevoyance)
                _listGroupesMontants.Add(editionManager.GetListCtlMtDadsuPrevoyanceMutuelle(etablissements, dadsuPaieManager, _imprimerNumerosRubrique));
            if (_honoraires)
                _listGroupesMontants.Add(editionManager.GetListCtlMtDadsuHonoraire(etablissements, dadsuPaieManager, _imprimerNumerosRubrique));
            if (_BTP)
                _listGroupesMontants.Add(editionManager.GetListCtlMtDadsuBTP(etablissements, dadsuPaieManager, _imprimerNumerosRubrique));

        }

        #endregion

        #region Sous rapport détail 

        /// <summary>
        /// The base call comes first, as its own comment requires. The sub-report definition is
        /// then loaded under the name the main report refers to, and the handler that supplies each
        /// row's data is attached.
        /// </summary>
        protected override void ChargeSousRapports()
        {
            base.ChargeSousRapports(); // obligatoire
            this.Report.LoadSubreportDefinition(ListeRapports.DADSU_CtlMontantsDADSU_SousRapport, ListeRapports.GetReportDefinition(ListeRapports.DADSU_CtlMontantsDADSU_SousRapport_Fichier));
            this.Report.SubreportProcessing += new SubreportProcessingEventHandler(this._subReportProcessing);
        }

        private void _subReportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            // NumLigne is 1-based, so a value of 3 selects _listGroupesMontants[2]. Without a
            // NumLigne parameter, the handler returns and adds no data source.
            int ctrlMtIndex = _getMontantControleLigne(e);
            if (ctrlMtIndex < 0)
                return;
            ICtrlMtDadsuListHelper ctrlMt = _listGroupesMontants[ctrlMtIndex - 1];

            // Every dataset name the sub-report asks for receives the same list of amount lines
            // from the selected group.
            foreach (string dsname in e.DataSourceNames)
            {
                _addDataSource(e, dsname, ctrlMt.ListeLigneMontantsControle);
            }
        }

        private void _addDataSource(SubreportProcessingEventArgs e, string dsName, object ds)
        {
            e.DataSources.Add(new ReportDataSource(dsName, ds));
        }

        /// <summary>
        /// Returns the first value of the first parameter named "NumLigne", converted with
        /// Convert.ToInt32. Returns -1 when no such parameter exists.
        /// </summary>
        private int _getMontantControleLigne(SubreportProcessingEventArgs e)
        {
            foreach (ReportParameterInfo info in e.Parameters)
            {
                if (info.Name == "NumLigne")
                {
                    return Convert.ToInt32(info.Values[0]);
                }
            }
            return -1;
        }
        #endregion
    }

    /// <summary>
    /// Generateur de rapport de controle des montants  DADSU
    /// CTL : Controle MT : Montant
    /// </summary>
    public class EditionCtlMtDadsuHelper
    {
        /// <summary>
        /// Méthode permettant de créer le rapport de contrôle des montants DADSU
        /// </summary>
        /// <param name="localReport"></param>
        /// <param name="titre"></param>
        /// <param name="mainManager">gestionnaire principal</param>
        /// <param name="dadsuPaieManager">gestionnaire de dadsu paie</param>
        /// <param name="dadsu">dadsu</param>
        /// <param name="message">message dadsu</param>
        /// <param name="infosLogicielPaie"></param>
        /// <param name="baseSS">Indique si la base SS est à afficher</param>
        /// <param name="baseImpots">Indique si la base Impots est à afficher</param>
        /// <param name="exonerationURSSAF">Indique si base Exoneration URSSAF est à afficher</param>
        /// <param name="exonHeuresSupp">Indique si base exo heures sup est à afficher</param>
        /// <param name="heures">Indique si base Heures est à afficher</param>
        /// <param name="IRC">Indique si base IRC est à afficher</param>
        /// <param name="IPrevoyance">Indique si base Prev. est à afficher</param>
        /// <param name="BTP">Indique si les controles BTP sont à afficher</param>
        /// <param name="codeSalarieDebut">Code du premier salarié dont on veut afficher les montants</param>
        /// <param name="codeSalarieFin">Code du dernier salarié dont on veut afficher les montants</param>
        /// <param name="honoraires">Indique si les montants des honoraire doivent être affichés</param>
        /// <param name="nicEtablissementDebut">Nic du premier établissement dont on veut afficher les montants</param>
        /// <param name="nicEtablissementFin">Nic du dernier établissement dont on veut afficher les montants</param>
        /// <param name="cumulEtablissents">Indique si on veut faire un cumul des montants de contrôle sur les établissements</param>
        /// <param name="imprimerZeros">Indique si les lignes de montants à 0 doivent être imprimmées</param>
        /// <param name="imprimerNumerosRubrique">Indique si les numeros de rubriques doivent etre imprimés en entête de colonne</param>
        public static void SetLocalReport(LocalReport localReport,
                                            string titre,
                                            IPaieMainManager mainManager,
                                            DADSUPaieManager dadsuPaieManager,
                                            IDADSU dadsu,
                                            MessageDADSU message,
                                            InfosLogicielPaie infosLogicielPaie,
                                            bool baseSS,
                                            bool baseImpots,
                                            bool exonerationURSSAF,
                                            bool exonHeuresSupp,
                                            bool heures,
                                            bool IRC,
                                            bool IPrevoyance,
                                            bool BTP,
                                            string codeSalarieDebut,
                                            string codeSalarieFin,
                                            bool honoraires,
                                            string nicEtablissementDebut,
                                            string nicEtablissementFin,
                                            bool cumulEtablissents,
                                            bool imprimerZeros,
                                            bool imprimerNumerosRubrique)
        {

            // The constructor binds the data and sets the parameters on localReport, so nothing
            // else needs to be called on the created helper.
            EditionControleMontantsDadsuHelper helper = new EditionControleMontantsDadsuHelper(localReport, titre, mainManager, dadsuPaieManager, dadsu, message, infosLogicielPaie, baseSS, baseImpots, exonerationURSSAF, exonHeuresSupp, heures, IRC, IPrevoyance, BTP, codeSalarieDebut, codeSalarieFin, honoraires, nicEtablissementDebut, nicEtablissementFin, cumulEtablissents, imprimerZeros, imprimerNumerosRubrique);
        }
    }

    /// <summary>
    /// Generateur de rapport de controle des montants  d'une DADSU
    /// AED : Analyse des ecarts DADSU
    /// CTL : Controle MT : Montant
    /// </summary>
    public class EditionAEDCtlHelper
    {
        /// <summary>
        /// Méthode permettant de créer le rapport AED Controle
        /// </summary>
        /// <param name="localReport">Le rapport à mettre à jour</param>
        /// <param name="titre">Le titre du rapport</param>
        /// <param name="mainManager">Le gestionnaire principal</param>
        /// <param name="dadsuPaieManager">Le gestionnaire du domaine des DADS</param>
        /// <param name="dadsu">La DADS à controller</param>
        /// <param name="infosLogicielPaie">_</param>
        /// <param name="ficheAEDControle">Le type de controle à afficher</param>
        public static void SetLocalReport(LocalReport localReport,
                                            string titre,
                                            IPaieMainManager mainManager,
                                            DADSUPaieManager dadsuPaieManager,
                                            IDADSU dadsu,
                                            InfosLogicielPaie infosLogicielPaie,
                                            IFicheAEDControle ficheAEDControle)
        {
            // Forwards to the AED control edition with a one-item list built from dadsuPaieManager
            // and a null first argument. The leading 0 and false are passed as they stand.
            EditionAEDControleHelper.SetLocalReport(0, localReport, false, titre, mainManager, new List<AEDForEditionAEDControle> { new AEDForEditionAEDControle(null, dadsuPaieManager) }, infosLogicielPaie);
        }
    }

    /// <summary>
    /// Entry point for the payroll amount-control report. It converts its calculation list and
    /// forwards everything to EditionControleMontantsPaieHelper.
    /// </summary>
    public class EditionCtlMtPaieHelper
    {       
        public static void SetLocalReport(LocalReport localReport,
                                            string titre,
                                            IPaieMainManager mainManager,
                                            DADSUPaieManager dadsuPaieManager,
                                            IDADSU dadsu,
                                            MessageDADSU message,
                                            InfosLogicielPaie infosLogicielPaie,
                                            List<ICalculDADSU> listeRubriquesCalcul,
                                            bool salaries,
                                            string codeSalarieDebut,
                                            string codeSalarieFin,
                                            bool etablissements,
                                            string nicEtablissementDebut,
                                            string nicEtablissementFin,
                                            bool inclureMontantsAZero,
                                            bool detailBulletins,
                                            bool totalisationGlobale)
        {
            // ConvertAll keeps the input order and maps each calculation to the
            // technical-specification entry whose number equals its NumeroRubriqueAssociee. The
            // call asks for no export (TypeExport.Aucun).
            EditionControleMontantsPaieHelper.SetLocalReport(0, localReport, false, titre, dadsuPaieManager, dadsu, infosLogicielPaie, listeRubriquesCalcul.ConvertAll(c => dadsuPaieManager.Dadsu.ListeRubriquesCahierTechnique.FindDonneeByNumero(c.NumeroRubriqueAssociee)), salaries, codeSalarieDebut, codeSalarieFin, etablissements, nicEtablissementDebut, nicEtablissementFin, inclureMontantsAZero, detailBulletins, totalisationGlobale, EditionDADSUHelper.TypeExport.Aucun);
        }


    }
}
