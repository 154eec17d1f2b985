/*
 * A selection dialog where the user picks which sections of an Excel summary of DSN declaration
 * amounts to include, plus an employee code range and three display options. The constructor
 * builds the list of section rows: a single RAFP row for a monthly PASRAU declaration, otherwise
 * twelve fixed sections followed by rows derived from the external pension and contribution funds
 * configured in the payroll manager. That list is bound to a checkbox grid, and OnLoad checks
 * every row if none is checked yet. On OK, each checked row's label is matched against the label
 * constants to set boolean flags on Parametres, and the employee range and option checkboxes are
 * copied alongside them. Labels are both display text and lookup keys, so the list builder and the
 * flag mapper must use identical strings.
 */
using Janus.Windows.GridEX;
using AlteTra.Desktop.Forms.DADSU.Tools;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.Edition;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Report.ReportHelpers.DeclarationDADSU;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace AlteTra.Desktop.Forms.DSN.Tools
{
    /// <summary>
    /// Ecran choix syntheses
    /// </summary>
    internal class DSNSelectionSyntheseMontants : EditionDADSUSelection
    {
        #region Private
        private DSNSelectionSyntheseMontants() : this(null, null, null)
        {
        }
        /// <summary>
        /// Organism types whose external funds may become rows; any type returned by the manager
        /// that is not among these 17 is skipped entirely in InitCaissesToAffichers.
        /// </summary>
        private List<TypeOrganismeEnum> CaissesAutorisees = new List<TypeOrganismeEnum>()
        {
            TypeOrganismeEnum.Ircantec,
            TypeOrganismeEnum.Arrco,
            TypeOrganismeEnum.Agirc,
            TypeOrganismeEnum.Cnracl,
            TypeOrganismeEnum.DGFIP,
            TypeOrganismeEnum.CAMIEG,
            TypeOrganismeEnum.CNIEG,
            TypeOrganismeEnum.MSA,
            TypeOrganismeEnum.CRPCEN,
            TypeOrganismeEnum.RAFP,
            TypeOrganismeEnum.CRPNPAC,
            TypeOrganismeEnum.URSSAF,
            TypeOrganismeEnum.Assedic,
            TypeOrganismeEnum.AUDIENS,
            TypeOrganismeEnum.RetraiteDeLaSecuSociale,
            TypeOrganismeEnum.CNBF,
            TypeOrganismeEnum.CAVEC
        };
        #endregion

        #region Properties
        /// <summary>
        /// Result of the dialog, created non-null with the instance and written by BtOK_Click; its
        /// section flags stay false unless the matching row was checked.
        /// </summary>
        public SyntheseAnalyseMontantsDSNParametre Parametres { get; set; } = new SyntheseAnalyseMontantsDSNParametre();
        #endregion

        #region class ChoixDesDonnee
        /// <summary>
        /// One grid row. Libelle is shown in the grid's only data column and is also the key
        /// AddParametreSyntheseAnalyseMontantsDSN switches on, so a row whose text matches no
        /// constant sets no flag.
        /// </summary>
        public class ChoixDesDonnee
        {
            public string Libelle { get; set; }

            public ChoixDesDonnee(string libelle)
            {
                Libelle = libelle;
            }
        }
        #endregion

        #region libellés pour le regroupement

        /// <summary>
        /// These strings serve both as row text and as switch cases in
        /// AddParametreSyntheseAnalyseMontantsDSN; renaming one changes what the user sees and must
        /// stay identical on both sides. Several of them (DGFIP, RAFP, Cnracl, CAVEC…) must also
        /// equal the TypeOrganismeEnum names produced by ToString in InitCaissesToAffichers for
        /// those rows to map to a flag.
        /// </summary>
        private const string BasesBrutes = "Bases brutes";
        private const string BasesFiscales = "Bases fiscales";
        private const string FillonCICE = "Fillon/CICE";
        private const string AgircArrco = "AGIRC ARRCO";
        private const string Primes = "Primes";
        private const string RemunerationHeures = "Rémunération et heures";
        private const string DiversRevenusBrut = "Divers revenus bruts";
        private const string CotisationIndividuelles = "Cotisation individuelles";
        private const string AutresBasesAssujetties = "Autres bases assujetties";
        private const string AutresComposantBaseAssujettie = "Autres composant de base assujettie";
        private const string OrganismesComplementaires = "Organismes complémentaires";
        private const string MSA = "MSA";
        private const string Ircantec = "Ircantec";
        private const string CniegCamieg = "CNIEG – CAMIEG";
        private const string CRPCEN = "CRPCEN";
        private const string CRPNPAC = "CRPNPAC";
        private const string DGFIP = "DGFIP";
        private const string AUDIENS = "AUDIENS";
        private const string Urssaf = "Urssaf";
        private const string PoleEmploi = "France TRAVAIL";
        private const string CNBF = "CNBF";
        private const string RAFP = "RAFP";
        private const string CNRACL = "Cnracl";
        private const string CIBTP = "Caisses de congés payés CIBTP";
        private const string CAVEC = "CAVEC";
        #endregion
        #region Constructors

        /// <summary>
        /// Grid data source; its insertion order is the display order. It is filled once by
        /// InitCaissesToAffichers before InitGrilleChoixDesDonnees binds it.
        /// </summary>
        private List<ChoixDesDonnee> choixDesDonnees = new List<ChoixDesDonnee>();

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="DSNSelectionSyntheseMontants"/>.
        /// </summary>
        /// <param name="owner">Owner form.</param>
        /// <param name="listeDSN">la liste des déclarations DSN</param>
        /// <param name="paieMainManager">le gestionnaire principal pour récupérer les caisses externes</param>
        public DSNSelectionSyntheseMontants(PaieForm owner, List<Guid> listeDSN, IPaieMainManager paieMainManager) : base(owner, EditionDADSUHelper.TypeExport.Xls)
        {
            // InitializeComponent must run first: InitialisationSalaries and
            // InitGrilleChoixDesDonnees configure controls it creates.
            InitializeComponent();
            Titre = "Synthèse des montants  DSN";
            InitialisationSalaries();
            var estPASRAU = false;
            // Only the first declaration decides the PASRAU mode; the rest of the list is not
            // examined here. An empty or null list leaves estPASRAU false and the full section
            // list is built.
            if (listeDSN?.Count > 0)
            {
                estPASRAU = DSNPaieHelper.EstDSNMensuellePASRAU(listeDSN[0], CurrentPaieMainManager);
            }
            // The list must be complete before the next call assigns it as the grid's data source.
            InitCaissesToAffichers(paieMainManager, listeDSN, estPASRAU);
            InitGrilleChoixDesDonnees();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Runs after the base load so the grid is bound; when nothing is checked yet, every
            // row starts checked, giving a full summary by default.
            if (!this._grilleChoixDesDonnees.HasCheckedRows) this._grilleChoixDesDonnees.CheckAllRecords();
        }
        #endregion
        #region Event

        /// <summary>
        /// Valide la sélection et renseigne les paramètres de l'édition.
        /// </summary>
        private void BtOK_Click(object sender, EventArgs e)
        {
            // Flags are cleared before the empty-selection check so that, on a second click after
            // changing the selection, the cleared flags do not keep values from the previous
            // click.
            InitializeParametreSyntheseAnalyseMontantsDSN();
            if (!_grilleChoixDesDonnees.HasCheckedRows)
            {
                PaieMessageBoxHelper.PaieMessageBox(this, "Veuillez sélectionner au moins une valeur à imprimer.");
                // Resetting DialogResult to None keeps the dialog open so the user can check a row
                // and press OK again.
                base.DialogResult = DialogResult.None;
                return;
            }

            if (_grilleChoixDesDonnees.HasCheckedRows)
            {
                foreach (var row in _grilleChoixDesDonnees.GetLignesCheckeesUniquement())
                {
                    // A null row ends the loop, so rows after it are not applied.
                    if (row == null) break;
                    // Only ChoixDesDonnee rows are applied; each one turns on at most one flag,
                    // e.g. checking "Bases brutes" sets Parametres.BaseBrut.
                    if (row.DataRow is ChoixDesDonnee choix) this.AddParametreSyntheseAnalyseMontantsDSN(choix);
                }

                Parametres.ImprimeNumeroRubrique = _cbxImprimerNumeroRubrique.Checked;
                Parametres.AfficheDetailSalarie = _cbxAfficheDetailSalarie.Checked;
                Parametres.AfficheColonnesVides = _cbxAfficheColonnesVides.Checked;
            }

            // An empty combo value is stored as an empty string rather than null, so either end of
            // the employee range can be left open; the value is the employee Code because
            // ValueMember is set to "Code" in InitCBListeSalaries.
            if (this._cbSalariesDe != null && this._cbSalariesA != null)
            {
                if (this._cbSalariesDe.Value != null)
                {
                    this.Parametres.CodeSalarieDe = this._cbSalariesDe.Value.ToString();
                }
                else
                {
                    this.Parametres.CodeSalarieDe = string.Empty;
                }

                if (this._cbSalariesA.Value != null)
                {
                    this.Parametres.CodeSalarieA = this._cbSalariesA.Value.ToString();
                }
                else
                {
                    this.Parametres.CodeSalarieA = string.Empty;
                }
            }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Fills choixDesDonnees in display order: fixed sections, then selected organisms in a set
        /// order, then the remaining external-fund rows. The dictionary holds organisms whose
        /// position is fixed at the end; organisms not listed in the second switch go to
        /// organismesExternesCaissesAffichers and land last, in the order the manager returned
        /// them.
        /// </summary>
        private void InitCaissesToAffichers(IPaieMainManager paieMainManager, List<Guid> idDeclarations, bool estPASRAU)
        {
            Dictionary<TypeOrganismeEnum, ChoixDesDonnee> choixDesDonneeAnalyseMontant = new Dictionary<TypeOrganismeEnum, ChoixDesDonnee>();
            // For a PASRAU declaration only the RAFP row exists and no external funds are read, so
            // every other flag stays false on OK.
            if (estPASRAU)
            {
                choixDesDonneeAnalyseMontant.Add(TypeOrganismeEnum.RAFP, new ChoixDesDonnee(TypeOrganismeEnum.RAFP.ToString()));
                this.choixDesDonnees.Add(choixDesDonneeAnalyseMontant[TypeOrganismeEnum.RAFP]);
                return;
            }
            choixDesDonnees.Add(new ChoixDesDonnee(BasesBrutes));
            choixDesDonnees.Add(new ChoixDesDonnee(BasesFiscales));
            choixDesDonnees.Add(new ChoixDesDonnee(RemunerationHeures));
            choixDesDonnees.Add(new ChoixDesDonnee(Primes));
            choixDesDonnees.Add(new ChoixDesDonnee(CotisationIndividuelles));
            choixDesDonnees.Add(new ChoixDesDonnee(AutresBasesAssujetties));
            choixDesDonnees.Add(new ChoixDesDonnee(AutresComposantBaseAssujettie));
            choixDesDonnees.Add(new ChoixDesDonnee(FillonCICE));
            choixDesDonnees.Add(new ChoixDesDonnee(DiversRevenusBrut));
            choixDesDonnees.Add(new ChoixDesDonnee(AgircArrco));
            choixDesDonnees.Add(new ChoixDesDonnee(OrganismesComplementaires));
            choixDesDonnees.Add(new ChoixDesDonnee(CIBTP));
            //Pour que les caisses externes soient affichés à la fin du panel
            var organismesExternesCaissesAffichers = new List<ChoixDesDonnee>();

            // Distinct ensures each organism type is processed once, which keeps Dictionary.Add
            // below from receiving the same key twice.
            foreach (var organisme in paieMainManager.LienPaieExterneManager.GetAllCaisseExternes().Select(e => e.TypeOrganisme).Distinct().ToList())
            {
                // The query is deferred: declarations are only loaded when the Cnracl case calls
                // FirstOrDefault, and they are loaded again each time it is enumerated.
                var declarations = idDeclarations.Select(i => CurrentPaieMainManager.DeclarationDSNManager.GetDSNAncetreByPK(i));
                if (CaissesAutorisees.Contains(organisme))
                {
                    string libelle = string.Empty;
                    switch (organisme)
                    {
                        case TypeOrganismeEnum.Ircantec:
                        case TypeOrganismeEnum.Agirc:
                        case TypeOrganismeEnum.Arrco:
                            // The fixed rows above already contain OrganismesComplementaires, so
                            // for Ircantec, Agirc and Arrco this test leaves libelle empty and no
                            // extra row is added.
                            if (!choixDesDonnees.Any(x => x.Libelle == OrganismesComplementaires)) libelle = OrganismesComplementaires;
                            break;
                        case TypeOrganismeEnum.CNIEG:
                        case TypeOrganismeEnum.CAMIEG:
                            if (!choixDesDonnees.Any(x => x.Libelle == CniegCamieg)) libelle = CniegCamieg;
                            break;
                        case TypeOrganismeEnum.Cnracl:
                            // A Cnracl row appears only if at least one declaration is a monthly
                            // DSN whose regime is ArrcoAgirc; otherwise libelle stays empty and
                            // the fund is dropped.
                            if (declarations.FirstOrDefault(x => x is IDSNMensuelle && ((IDSNMensuelle)x).Regime == RegimeDeclarationDSN.ArrcoAgirc) != null)
                            {
                                libelle = organisme.ToString();
                            }
                            break;
                        case TypeOrganismeEnum.Assedic:
                            // Assedic is shown as "France TRAVAIL", which
                            // AddParametreSyntheseAnalyseMontantsDSN maps to
                            // Parametres.PoleEmploi.
                            libelle = PoleEmploi;
                            break;
                        case TypeOrganismeEnum.URSSAF:
                            // This value has several enum names, none of them the label.
                            libelle = Urssaf;
                            break;
                        default:
                            // The enum name becomes the label, e.g. TypeOrganismeEnum.MSA gives
                            // "MSA", which matches the MSA constant and later sets Parametres.MSA.
                            libelle = organisme.ToString();
                            break;
                    }

                    // An empty label means the organism was excluded by the rules above.
                    if (string.IsNullOrEmpty(libelle) == false)
                    {
                        // Organisms listed here get a fixed position through the dictionary; the
                        // default branch (e.g. MSA, CRPCEN, CRPNPAC, URSSAF) goes to the trailing
                        // list.
                        switch (organisme)
                        {
                            case TypeOrganismeEnum.Cnracl:
                            case TypeOrganismeEnum.RAFP:
                            case TypeOrganismeEnum.CNIEG:
                            case TypeOrganismeEnum.CAMIEG:
                            case TypeOrganismeEnum.DGFIP:
                            case TypeOrganismeEnum.Assedic:
                            case TypeOrganismeEnum.AUDIENS:
                            case TypeOrganismeEnum.CNBF:
                            case TypeOrganismeEnum.RetraiteDeLaSecuSociale:
                            case TypeOrganismeEnum.CAVEC:
                                choixDesDonneeAnalyseMontant.Add(organisme, new ChoixDesDonnee(libelle));
                                break;
                            default:
                                organismesExternesCaissesAffichers.Add(new ChoixDesDonnee(libelle));
                                break;
                        }
                    }
                }
            }

            // Fixed ordering of the dictionary rows: Cnracl, RAFP, CNIEG or CAMIEG, DGFIP, France
            // TRAVAIL, AUDIENS, CNBF, RetraiteDeLaSecuSociale, CAVEC, each only if it was
            // collected above.
            if (choixDesDonneeAnalyseMontant.ContainsKey(TypeOrganismeEnum.Cnracl)) choixDesDonnees.Add(choixDesDonneeAnalyseMontant[TypeOrganismeEnum.Cnracl]);
            if (choixDesDonneeAnalyseMontant.ContainsKey(TypeOrganismeEnum.RAFP)) choixDesDonnees.Add(choixDesDonneeAnalyseMontant[TypeOrganismeEnum.RAFP]);
            if (choixDesDonneeAnalyseMontant.ContainsKey(TypeOrganismeEnum.CNIEG)) choixDesDonnees.Add(choixDesDonneeAnalyseMontant[TypeOrganismeEnum.CNIEG]);
            else if (choixDesDonneeAnalyseMontant.ContainsKey(TypeOrganismeEnum.CAMIEG)) choixDesDonnees.Add(choixDesDonneeAnalyseMontant[TypeOrganismeEnum.CAMIEG]);
            if (choixDesDonneeAnalyseMontant.ContainsKey(TypeOrganismeEnum.DGFIP)) choixDesDonnees.Add(choixDesDonneeAnalyseMontant[TypeOrganismeEnum.DGFIP]);
            if (choixDesDonneeAnalyseMontant.ContainsKey(TypeOrganismeEnum.Assedic)) choixDesDonnees.Add(choixDesDonneeAnalyseMontant[TypeOrganismeEnum.Assedic]);
            if (choixDesDonneeAnalyseMontant.ContainsKey(TypeOrganismeEnum.AUDIENS)) choixDesDonnees.Add(choixDesDonneeAnalyseMontant[TypeOrganismeEnum.AUDIENS]);
            if (choixDesDonneeAnalyseMontant.ContainsKey(TypeOrganismeEnum.CNBF)) choixDesDonnees.Add(choixDesDonneeAnalyseMontant[TypeOrganismeEnum.CNBF]);
            if (choixDesDonneeAnalyseMontant.ContainsKey(TypeOrganismeEnum.RetraiteDeLaSecuSociale)) choixDesDonnees.Add(choixDesDonneeAnalyseMontant[TypeOrganismeEnum.RetraiteDeLaSecuSociale]);
            if (choixDesDonneeAnalyseMontant.ContainsKey(TypeOrganismeEnum.CAVEC)) choixDesDonnees.Add(choixDesDonneeAnalyseMontant[TypeOrganismeEnum.CAVEC]);

            // External rows come last, as the comment at their declaration states.
            choixDesDonnees.AddRange(organismesExternesCaissesAffichers);
        }
        /// <summary>
        /// Maps one checked row to its flag by exact label; a label with no case, such as
        /// "RetraiteDeLaSecuSociale", sets nothing. Flags are only ever set to true here, so
        /// BtOK_Click clears them first.
        /// </summary>
        private void AddParametreSyntheseAnalyseMontantsDSN(ChoixDesDonnee choixDesDonnee)
        {
            switch(choixDesDonnee.Libelle)
            {
                case BasesBrutes:
                    this.Parametres.BaseBrut = true;
                    break;
                case BasesFiscales:
                    this.Parametres.BaseFiscale = true;
                    break;
                case FillonCICE:
                    this.Parametres.FillionCice = true;
                    break;
                case AgircArrco:
                    this.Parametres.AgircArrco = true;
                    break;
                case OrganismesComplementaires:
                    this.Parametres.Prevoyance = true;
                    break;
                case RemunerationHeures:
                    this.Parametres.RemunerationHeures = true;
                    break;
                case Primes:
                    this.Parametres.Primes = true;
                    break;
                case DiversRevenusBrut:
                    this.Parametres.DiversRevenuBrut = true;
                    break;
                case CotisationIndividuelles:
                    this.Parametres.CotisationsIndividuelles = true;
                    break;
                case AutresBasesAssujetties:
                    this.Parametres.AutreBaseAssujettie = true;
                    break;
                case AutresComposantBaseAssujettie:
                    this.Parametres.AutreComposantBaseAssujettie = true;
                    break;
                case MSA:
                    this.Parametres.MSA = true;
                    break;
                case Ircantec:
                    this.Parametres.IRCANTEC = true;
                    break;
                case CniegCamieg:
                    this.Parametres.CNIEG_CAMIEG = true;
                    break;
                case CRPCEN:
                    this.Parametres.CRPCEN = true;
                    break;
                case CRPNPAC:
                    this.Parametres.CRPNPAC = true;
                    break;
                case DGFIP:
                    this.Parametres.DGFIP = true;
                    break;
                case AUDIENS:
                    this.Parametres.AUDIENS = true;
                    break;
                case Urssaf:
                    this.Parametres.Urssaf = true;
                    break;
                case PoleEmploi:
                    this.Parametres.PoleEmploi = true;
                    break;
                case CNBF:
                    this.Parametres.CNBF = true;
                    break;
                case RAFP:
                    this.Parametres.RAFP = true;
                    break;
                case CNRACL:
                    this.Parametres.CNRACL = true;
                    break;
                case CIBTP:
                    this.Parametres.CIBTP = true;
                    break;
                case CAVEC:
                    this.Parametres.CAVEC = true;
                    break;
            }  
        }
        /// <summary>
        /// Sets the section flags written here back to false; BtOK_Click calls it before applying
        /// the checked rows.
        /// </summary>
        private void InitializeParametreSyntheseAnalyseMontantsDSN()
        {
            this.Parametres.BaseBrut = false;
            this.Parametres.BaseFiscale = false;
            this.Parametres.FillionCice = false;
            this.Parametres.AgircArrco = false;
            this.Parametres.Prevoyance = false;
            this.Parametres.RemunerationHeures = false;
            this.Parametres.Primes = false;
            this.Parametres.DiversRevenuBrut = false;
            this.Parametres.CotisationsIndividuelles = false;
            this.Parametres.AutreBaseAssujettie = false;
            this.Parametres.AutreComposantBaseAssujettie = false;
            this.Parametres.MSA = false;
            this.Parametres.IRCANTEC = false;
            this.Parametres.CNIEG_CAMIEG = false;
            this.Parametres.CRPCEN = false;
            this.Parametres.CRPNPAC = false;
            this.Parametres.DGFIP = false;
            this.Parametres.AUDIENS = false;
            this.Parametres.Urssaf = false;
            this.Parametres.CNBF = false;
            this.Parametres.PoleEmploi = false;
            this.Parametres.RAFP = false;
            this.Parametres.CNRACL = false;
            this.Parametres.CIBTP = false;
        }

        /// <summary>
        /// Initialises the grille choix des donnees.
        /// </summary>
        private void InitGrilleChoixDesDonnees()
        {
            // The selector column supplies the checkboxes that HasCheckedRows and
            // GetLignesCheckeesUniquement read in OnLoad and BtOK_Click.
            _grilleChoixDesDonnees.ScrollBars = Janus.Windows.GridEX.ScrollBars.Vertical;
            _grilleChoixDesDonnees.Actions = PaieGrille.PaieAction.Filtre;
            _grilleChoixDesDonnees.CustomStyle = PaieGrille.PaieStyle.None;
            _grilleChoixDesDonnees.AddSelectorColumn();
            // Binds the column to ChoixDesDonnee.Libelle by property name, so renaming that
            // property breaks the binding.
            _grilleChoixDesDonnees.ColumnAdd("Libelle", "Libelle", null, true);
            // Assigned after choixDesDonnees is complete; the constructor's call order guarantees
            // this.
            _grilleChoixDesDonnees.DataSource = choixDesDonnees;
        }

        /// <summary>
        /// Both range ends list the same employees, loaded separately for each combo.
        /// </summary>
        private void InitialisationSalaries()
        {
            this.InitCBListeSalaries(this._cbSalariesDe);
            this.InitCBListeSalaries(this._cbSalariesA);
        }

        /// <summary>
        /// Initialise la combo box liste salariés.
        /// </summary>
        /// <param name="cb">combo box.</param>
        private void InitCBListeSalaries(PaieCBListe cb)
        {
            // Code is the bound value, read as a string in BtOK_Click; Nom and Prenom are only
            // shown in the drop-down.
            cb.DataSource = CurrentPaieMainManager.SalariesManager.GetAllSalaries();
            cb.ValueMember = "Code";
            cb.DropDownList.Columns.Add("Code");
            cb.DropDownList.Columns["Code"].Width = 50;
            cb.DropDownList.Columns.Add("Nom");
            cb.DropDownList.Columns["Nom"].Width = 300;
            cb.DropDownList.Columns.Add("Prenom");
            cb.DropDownList.Columns["Prenom"].Caption = "Prénom";
            cb.DropDownList.Columns["Prenom"].Width = 300;
        }

        #endregion
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is the container created in InitializeComponent; disposing it releases
            // what was registered in it before the base form disposes.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>Required method for Designer support - do not modify
        /// the contents of this method with the code editor.</summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout _cbSalariesDe_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout _cbSalariesA_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlteTra.Desktop.Forms.DSN.Tools.DSNSelectionControlesMetiers));
            Janus.Windows.GridEX.GridEXLayout _grilleChoixDesDonnees_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.Contenu = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._pnFiltres = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._pnSaisieFiltres = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._lbSalariesDe = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbSalariesA = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._cbSalariesDe = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
            this._cbSalariesA = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
            this._pnLabelsFiltres = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._lbSalaries = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._pnChoixControles = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._pnControlesMetiers = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._pnGrilleChoixDesDonnees = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._grilleChoixDesDonnees = new AlteTra.Desktop.Forms.Tools.PaieGrille();
            this._pnFiltreChoixDesDonnees = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._cbxImprimerNumeroRubrique = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._cbxAfficheDetailSalarie = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._cbxAfficheColonnesVides = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this.PnChoixContainer.SuspendLayout();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            this._pnFiltres.PnContenu.SuspendLayout();
            this._pnFiltres.SuspendLayout();
            this._pnSaisieFiltres.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbSalariesDe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cbSalariesA)).BeginInit();
            this._pnLabelsFiltres.SuspendLayout();
            this._pnChoixControles.PnContenu.SuspendLayout();
            this._pnChoixControles.SuspendLayout();
            this._pnControlesMetiers.SuspendLayout();
            this._pnGrilleChoixDesDonnees.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._grilleChoixDesDonnees)).BeginInit();
            this._pnFiltreChoixDesDonnees.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnChoixContainer
            // 
            this.PnChoixContainer.Controls.Add(this._pnChoixControles);
            this.PnChoixContainer.Controls.Add(this._pnFiltres);
            this.PnChoixContainer.Size = new System.Drawing.Size(639, 429);
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Size = new System.Drawing.Size(642, 550);
            // 
            // BtOK
            // 
            this.BtOK.Location = new System.Drawing.Point(268, 13);
            this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
            this.BtOK.Click += new System.EventHandler(this.BtOK_Click);
            // 
            // PnContenu
            // 
            this.PnContenu.Size = new System.Drawing.Size(662, 550);
            // 
            // PnActions
            // 
            this.PnActions.Location = new System.Drawing.Point(0, 550);
            this.PnActions.Size = new System.Drawing.Size(662, 50);
            // 
            // Contenu
            // 
            this.Contenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Contenu.Location = new System.Drawing.Point(0, 30);
            this.Contenu.Name = "Contenu";
            this.Contenu.Size = new System.Drawing.Size(674, 204);
            this.Contenu.TabIndex = 1;
            // 
            // _pnFiltres
            // 
            this._pnFiltres.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnFiltres.Location = new System.Drawing.Point(0, 0);
            this._pnFiltres.Name = "_pnFiltres";
            // 
            // _pnFiltres.PnContenu
            // 
            this._pnFiltres.PnContenu.Controls.Add(this._pnSaisieFiltres);
            this._pnFiltres.PnContenu.Controls.Add(this._pnLabelsFiltres);
            this._pnFiltres.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnFiltres.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnFiltres.PnContenu.Name = "Contenu";
            this._pnFiltres.PnContenu.Size = new System.Drawing.Size(639, 52);
            this._pnFiltres.Size = new System.Drawing.Size(639, 76);
            this._pnFiltres.TabIndex = 6;
            this._pnFiltres.Titre = "Filtres";
            // 
            // _pnSaisieFiltres
            // 
            this._pnSaisieFiltres.Controls.Add(this._lbSalariesDe);
            this._pnSaisieFiltres.Controls.Add(this._lbSalariesA);
            this._pnSaisieFiltres.Controls.Add(this._cbSalariesDe);
            this._pnSaisieFiltres.Controls.Add(this._cbSalariesA);
            this._pnSaisieFiltres.Location = new System.Drawing.Point(106, 2);
            this._pnSaisieFiltres.Name = "_pnSaisieFiltres";
            this._pnSaisieFiltres.Size = new System.Drawing.Size(365, 32);
            this._pnSaisieFiltres.TabIndex = 20;
            // 
            // _lbSalariesDe
            // 
            this._lbSalariesDe.AutoEllipsis = true;
            this._lbSalariesDe.AutoSize = true;
            this._lbSalariesDe.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbSalariesDe.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbSalariesDe.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbSalariesDe.Location = new System.Drawing.Point(13, 14);
            this._lbSalariesDe.Name = "_lbSalariesDe";
            this._lbSalariesDe.Size = new System.Drawing.Size(21, 14);
            this._lbSalariesDe.TabIndex = 10;
            this._lbSalariesDe.Text = "de";
            // 
            // _lbSalariesA
            // 
            this._lbSalariesA.AutoEllipsis = true;
            this._lbSalariesA.AutoSize = true;
            this._lbSalariesA.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbSalariesA.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbSalariesA.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbSalariesA.Location = new System.Drawing.Point(130, 14);
            this._lbSalariesA.Name = "_lbSalariesA";
            this._lbSalariesA.Size = new System.Drawing.Size(13, 14);
            this._lbSalariesA.TabIndex = 12;
            this._lbSalariesA.Text = "à";
            // 
            // _cbSalariesDe
            // 
            this._cbSalariesDe.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
            this._cbSalariesDe.DataSourceExterne = null;
            _cbSalariesDe_DesignTimeLayout.LayoutString = resources.GetString("_cbSalariesDe_DesignTimeLayout.LayoutString");
            this._cbSalariesDe.DesignTimeLayout = _cbSalariesDe_DesignTimeLayout;
            this._cbSalariesDe.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbSalariesDe.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbSalariesDe.Location = new System.Drawing.Point(40, 9);
            this._cbSalariesDe.Name = "_cbSalariesDe";
            this._cbSalariesDe.SelectedIndex = -1;
            this._cbSalariesDe.SelectedItem = null;
            this._cbSalariesDe.Size = new System.Drawing.Size(84, 22);
            this._cbSalariesDe.TabIndex = 11;
            this._cbSalariesDe.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _cbSalariesA
            // 
            this._cbSalariesA.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
            this._cbSalariesA.DataSourceExterne = null;
            _cbSalariesA_DesignTimeLayout.LayoutString = resources.GetString("_cbSalariesA_DesignTimeLayout.LayoutString");
            this._cbSalariesA.DesignTimeLayout = _cbSalariesA_DesignTimeLayout;
            this._cbSalariesA.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbSalariesA.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbSalariesA.Location = new System.Drawing.Point(149, 9);
            this._cbSalariesA.Name = "_cbSalariesA";
            this._cbSalariesA.SelectedIndex = -1;
            this._cbSalariesA.SelectedItem = null;
            this._cbSalariesA.Size = new System.Drawing.Size(84, 22);
            this._cbSalariesA.TabIndex = 13;
            this._cbSalariesA.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _pnLabelsFiltres
            // 
            this._pnLabelsFiltres.Controls.Add(this._lbSalaries);
            this._pnLabelsFiltres.Location = new System.Drawing.Point(4, 2);
            this._pnLabelsFiltres.Name = "_pnLabelsFiltres";
            this._pnLabelsFiltres.Size = new System.Drawing.Size(96, 32);
            this._pnLabelsFiltres.TabIndex = 10;
            // 
            // _lbSalaries
            // 
            this._lbSalaries.AutoEllipsis = true;
            this._lbSalaries.AutoSize = true;
            this._lbSalaries.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbSalaries.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbSalaries.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbSalaries.Location = new System.Drawing.Point(3, 12);
            this._lbSalaries.Name = "_lbSalaries";
            this._lbSalaries.Size = new System.Drawing.Size(46, 14);
            this._lbSalaries.TabIndex = 6;
            this._lbSalaries.Text = "Salariés";
            // 
            // _pnChoixControles
            // 
            this._pnChoixControles.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnChoixControles.Location = new System.Drawing.Point(0, 76);
            this._pnChoixControles.Name = "_pnChoixControles";
            // 
            // _pnChoixControles.PnContenu
            // 
            this._pnChoixControles.PnContenu.Controls.Add(this._pnControlesMetiers);
            this._pnChoixControles.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnChoixControles.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnChoixControles.PnContenu.Name = "Contenu";
            this._pnChoixControles.PnContenu.Size = new System.Drawing.Size(639, 317);
            this._pnChoixControles.Size = new System.Drawing.Size(639, 347);
            this._pnChoixControles.TabIndex = 7;
            this._pnChoixControles.Titre = "Choix des contrôles";
            // 
            // _pnControlesMetiers
            // 
            this._pnControlesMetiers.Controls.Add(this._pnGrilleChoixDesDonnees);
            this._pnControlesMetiers.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnControlesMetiers.Location = new System.Drawing.Point(0, 0);
            this._pnControlesMetiers.Name = "_pnControlesMetiers";
            this._pnControlesMetiers.Size = new System.Drawing.Size(639, 317);
            this._pnControlesMetiers.TabIndex = 51;
            // 
            // _pnGrilleChoixDesDonnees
            // 
            this._pnGrilleChoixDesDonnees.Controls.Add(this._grilleChoixDesDonnees);
            this._pnGrilleChoixDesDonnees.Controls.Add(this._pnFiltreChoixDesDonnees);
            this._pnGrilleChoixDesDonnees.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnGrilleChoixDesDonnees.Location = new System.Drawing.Point(0, 0);
            this._pnGrilleChoixDesDonnees.Name = "_pnGrilleChoixDesDonnees";
            this._pnGrilleChoixDesDonnees.Size = new System.Drawing.Size(639, 317);
            this._pnGrilleChoixDesDonnees.TabIndex = 13;
            // 
            // _grilleChoixDesDonnees
            // 
            this._grilleChoixDesDonnees.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.True;
            this._grilleChoixDesDonnees.AutoFit = true;
            this._grilleChoixDesDonnees.BuiltInTextsData = resources.GetString("_grilleChoixDesDonnees.BuiltInTextsData");
            this._grilleChoixDesDonnees.CellToolTip = Janus.Windows.GridEX.CellToolTip.Default;
            this._grilleChoixDesDonnees.ColumnAutoResize = true;
            _grilleChoixDesDonnees_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition /></RootTable></GridEXLayoutData>";
            this._grilleChoixDesDonnees.DesignTimeLayout = _grilleChoixDesDonnees_DesignTimeLayout;
            this._grilleChoixDesDonnees.Dock = System.Windows.Forms.DockStyle.Fill;
            this._grilleChoixDesDonnees.GroupByBoxVisible = false;
            this._grilleChoixDesDonnees.Location = new System.Drawing.Point(0, 0);
            this._grilleChoixDesDonnees.Name = "_grilleChoixDesDonnees";
            this._grilleChoixDesDonnees.Size = new System.Drawing.Size(639, 277);
            this._grilleChoixDesDonnees.TabIndex = 4;
            // 
            // _pnFiltreChoixDesDonnees
            // 
            this._pnFiltreChoixDesDonnees.Controls.Add(this._cbxImprimerNumeroRubrique);
            this._pnFiltreChoixDesDonnees.Controls.Add(this._cbxAfficheDetailSalarie);
            this._pnFiltreChoixDesDonnees.Controls.Add(this._cbxAfficheColonnesVides);
            this._pnFiltreChoixDesDonnees.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._pnFiltreChoixDesDonnees.Location = new System.Drawing.Point(0, 277);
            this._pnFiltreChoixDesDonnees.Name = "_pnFiltreChoixDesDonnees";
            this._pnFiltreChoixDesDonnees.Size = new System.Drawing.Size(639, 40);
            this._pnFiltreChoixDesDonnees.TabIndex = 11;
            // 
            // _cbxImprimerNumeroRubrique
            // 
            this._cbxImprimerNumeroRubrique.AutoSize = true;
            this._cbxImprimerNumeroRubrique.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbxImprimerNumeroRubrique.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbxImprimerNumeroRubrique.Location = new System.Drawing.Point(10, 12);
            this._cbxImprimerNumeroRubrique.Name = "_cbxImprimerNumeroRubrique";
            this._cbxImprimerNumeroRubrique.Size = new System.Drawing.Size(200, 18);
            this._cbxImprimerNumeroRubrique.TabIndex = 0;
            this._cbxImprimerNumeroRubrique.Text = "Imprimer le numéro rubrique";
            this._cbxImprimerNumeroRubrique.UseVisualStyleBackColor = true;
            this._cbxImprimerNumeroRubrique.Checked = true;

            // 
            // _cbxAfficheDetailSalarie
            // 
            this._cbxAfficheDetailSalarie.AutoSize = true;
            this._cbxAfficheDetailSalarie.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbxAfficheDetailSalarie.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbxAfficheDetailSalarie.Location = new System.Drawing.Point(220, 12);
            this._cbxAfficheDetailSalarie.Name = "_cbxAfficheDetailSalarie";
            this._cbxAfficheDetailSalarie.Size = new System.Drawing.Size(200, 18);
            this._cbxAfficheDetailSalarie.TabIndex = 0;
            this._cbxAfficheDetailSalarie.Text = "Afficher le détail salarié";
            this._cbxAfficheDetailSalarie.UseVisualStyleBackColor = true;
            this._cbxAfficheDetailSalarie.Checked = true;

            // 
            // _cbAfficherColonnesVides
            // 
            this._cbxAfficheColonnesVides.AutoSize = true;
            this._cbxAfficheColonnesVides.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbxAfficheColonnesVides.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbxAfficheColonnesVides.Location = new System.Drawing.Point(430, 12);
            this._cbxAfficheColonnesVides.Name = "_cbAfficherColonnesVides";
            this._cbxAfficheColonnesVides.Size = new System.Drawing.Size(200, 18);
            this._cbxAfficheColonnesVides.TabIndex = 0;
            this._cbxAfficheColonnesVides.Text = "Afficher les colonnes vides";
            this._cbxAfficheColonnesVides.UseVisualStyleBackColor = true;
            // 
            // DSNSelectionControlesMetiers
            // 
            this.AcceptButton = this.BtOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(662, 660);
            this.Name = "DSNSelectionControlesMetiers";
            this.Text = "Contrôles métiers";
            this.PnChoixContainer.ResumeLayout(false);
            this.PnFicheContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            this._pnFiltres.PnContenu.ResumeLayout(false);
            this._pnFiltres.ResumeLayout(false);
            this._pnSaisieFiltres.ResumeLayout(false);
            this._pnSaisieFiltres.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbSalariesDe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cbSalariesA)).EndInit();
            this._pnLabelsFiltres.ResumeLayout(false);
            this._pnLabelsFiltres.PerformLayout();
            this._pnChoixControles.PnContenu.ResumeLayout(false);
            this._pnChoixControles.ResumeLayout(false);
            this._pnControlesMetiers.ResumeLayout(false);
            this._pnGrilleChoixDesDonnees.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._grilleChoixDesDonnees)).EndInit();
            this._pnFiltreChoixDesDonnees.ResumeLayout(false);
            this._pnFiltreChoixDesDonnees.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        #region Designer generated code

        private System.ComponentModel.IContainer components = null;
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pnFiltres;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnSaisieFiltres;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbSalariesDe;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbSalariesA;
        /// <summary>
        /// Lower and upper ends of the employee range; their selected Code values are copied to
        /// CodeSalarieDe and CodeSalarieA on OK.
        /// </summary>
        private AlteTra.Desktop.Forms.Tools.PaieCBListe _cbSalariesDe;
        private AlteTra.Desktop.Forms.Tools.PaieCBListe _cbSalariesA;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnLabelsFiltres;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbSalaries;
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pnChoixControles;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnControlesMetiers;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnGrilleChoixDesDonnees;
        /// <summary>
        /// Checkbox grid of section rows whose checked state drives which Parametres flags are set.
        /// </summary>
        private AlteTra.Desktop.Forms.Tools.PaieGrille _grilleChoixDesDonnees;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew Contenu;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnFiltreChoixDesDonnees;
        /// <summary>
        /// Copied to ImprimeNumeroRubrique on OK; this box and the detail box start checked, the
        /// empty-columns box starts unchecked.
        /// </summary>
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _cbxImprimerNumeroRubrique;
        /// <summary>
        /// Copied to Parametres.AfficheDetailSalarie on OK.
        /// </summary>
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _cbxAfficheDetailSalarie;
        /// <summary>
        /// Copied to Parametres.AfficheColonnesVides on OK.
        /// </summary>
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _cbxAfficheColonnesVides;

        #endregion

    }
}
