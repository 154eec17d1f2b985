/*
 * Shows and edits the salary data held by DSIJPaieManager's AttestationDeSalaire, as three tables
 * (salaries, back-pay, interruptions) plus a panel for a minimum-wage amount and a contract number
 * and date. The constructor declares each table's columns against the shared _linkRevenu binding
 * source. LoadDataSources points the page's BindingSource at ContexteSalarie, chains the child
 * links from it, and then sizes each table from its model collection. Each period button opens a
 * period-entry dialog prefilled from its collection, passes the confirmed list to the manager and
 * reloads only that table.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Valdera.Winforms.Binding;
using AlteTra.Desktop.Forms.DSIJ.Tools;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Model.DeclarationDSIJ.Calculs.Cahier;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.DeclarationDSIJ.Calculs;

namespace AlteTra.Desktop.Forms.DSIJ.Pages
{
    /// <summary>
    /// Relies on the inherited BindingSource, DSIJPaieManager and PaieParentForm, which
    /// LoadDataSources, the combo loaders and every click handler read.
    /// </summary>
    internal class FicheDSIJ_Salaires_AT : DSIJFicheControl
    {
        #region Properties

        /// <summary>
        /// Titre.
        /// </summary>
        public override string Titre
        {
            get { return "Salaires"; }
        }
        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        public FicheDSIJ_Salaires_AT()
        {
            InitializeComponent();

            //Tableau Salaires
            _tableSalaires.HeaderRowCount = 2;
            // Set after InitializeComponent, so these replace the designer's HeaderRowCount 0 and
            // VisibleRowCount -1; the two header rows are the designer's label rows 0 (group
            // titles) and 1 (column titles).
            _tableSalaires.VisibleRowCount = 3;
            // Eight descriptors for the designer's eight columns, in the same order as the header
            // labels (0 period through 7 deductions), each naming a property of the rows in the
            // "Salaires" list under _linkRevenu; the period column is read-only because periods
            // change only through _btSalairesPeriodes.
            _tableSalaires.ColumnsDesc.Add(new ColumnDescriptor("UI_LabelPeriode"     , _linkRevenu, "Salaires", typeof(Package_Salaire), ColumnDescriptor.ControlTypeEnum.ReadOnlyTextBox));
            _tableSalaires.ColumnsDesc.Add(new ColumnDescriptor("Echeance"            , _linkRevenu, "Salaires", typeof(Package_Salaire), ColumnDescriptor.ControlTypeEnum.DatePicker));
            _tableSalaires.ColumnsDesc.Add(new ColumnDescriptor("Montant"             , _linkRevenu, "Salaires", typeof(Package_Salaire), ColumnDescriptor.ControlTypeEnum.TextBox));
            _tableSalaires.ColumnsDesc.Add(new ColumnDescriptor("Avantages"           , _linkRevenu, "Salaires", typeof(Package_Salaire), ColumnDescriptor.ControlTypeEnum.TextBox));
            _tableSalaires.ColumnsDesc.Add(new ColumnDescriptor("Gratifications"      , _linkRevenu, "Salaires", typeof(Package_Salaire), ColumnDescriptor.ControlTypeEnum.TextBox));
            _tableSalaires.ColumnsDesc.Add(new ColumnDescriptor("Cotisations"         , _linkRevenu, "Salaires", typeof(Package_Salaire), ColumnDescriptor.ControlTypeEnum.TextBox));
            _tableSalaires.ColumnsDesc.Add(new ColumnDescriptor("FraisProfessionnels" , _linkRevenu, "Salaires", typeof(Package_Salaire), ColumnDescriptor.ControlTypeEnum.TextBox));
            _tableSalaires.ColumnsDesc.Add(new ColumnDescriptor("Deductions"          , _linkRevenu, "Salaires", typeof(Package_Salaire), ColumnDescriptor.ControlTypeEnum.TextBox));

            //Tableau Rappels
            _tableRappels.HeaderRowCount = 1;
            // One header row here, because all the back-pay header labels sit in row 0 of the
            // designer layout.
            _tableRappels.VisibleRowCount = 3;
            // Four descriptors for the four designer columns, read from the "RappelDeSalaires"
            // list under _linkRevenu.
            _tableRappels.ColumnsDesc.Add(new ColumnDescriptor("UI_LabelPeriode" , _linkRevenu, "RappelDeSalaires", typeof(Class_RappelDeSalaire), ColumnDescriptor.ControlTypeEnum.ReadOnlyTextBox));
            _tableRappels.ColumnsDesc.Add(new ColumnDescriptor("Echeance"        , _linkRevenu, "RappelDeSalaires", typeof(Class_RappelDeSalaire), ColumnDescriptor.ControlTypeEnum.DatePicker));
            _tableRappels.ColumnsDesc.Add(new ColumnDescriptor("Montant"         , _linkRevenu, "RappelDeSalaires", typeof(Class_RappelDeSalaire), ColumnDescriptor.ControlTypeEnum.TextBox));
            _tableRappels.ColumnsDesc.Add(new ColumnDescriptor("Cotisations"     , _linkRevenu, "RappelDeSalaires", typeof(Class_RappelDeSalaire), ColumnDescriptor.ControlTypeEnum.TextBox));

            //Tableau Interruptions
            _tableInterruptions.HeaderRowCount = 2;
            // Two header rows, matching the designer's label rows 0 and 1; the contributions
            // header spans both through SetRowSpan.
            _tableInterruptions.VisibleRowCount = 3;
            _tableInterruptions.ColumnsDesc.Add(new ColumnDescriptor("UI_LabelPeriode" , _linkRevenu, "InterruptionsActivite_AT", typeof(Class_InterruptiondActivite), ColumnDescriptor.ControlTypeEnum.ReadOnlyTextBox));
            // Combo-box columns take a loader callback that fills the list; _loadCBMotif and
            // _loadCBMaintien read DSIJPaieManager when they run.
            _tableInterruptions.ColumnsDesc.Add(new ColumnDescriptor("Motif"           , _linkRevenu, "InterruptionsActivite_AT", typeof(Class_InterruptiondActivite), ColumnDescriptor.ControlTypeEnum.CBListe, _loadCBMotif));
            _tableInterruptions.ColumnsDesc.Add(new ColumnDescriptor("MaintienSalaire" , _linkRevenu, "InterruptionsActivite_AT", typeof(Class_InterruptiondActivite), ColumnDescriptor.ControlTypeEnum.CBListe, _loadCBMaintien));
            _tableInterruptions.ColumnsDesc.Add(new ColumnDescriptor("BrutPerdu"       , _linkRevenu, "InterruptionsActivite_AT", typeof(Class_InterruptiondActivite), ColumnDescriptor.ControlTypeEnum.TextBox));
            _tableInterruptions.ColumnsDesc.Add(new ColumnDescriptor("Cotisations"     , _linkRevenu, "InterruptionsActivite_AT", typeof(Class_InterruptiondActivite), ColumnDescriptor.ControlTypeEnum.TextBox));
        }

        /// <summary>
        /// Init.
        /// </summary>
        public override void Init()
        {
            // base.Init runs first, and CellsGeneration_Panel is called on each table only after
            // the constructor has filled its ColumnsDesc.
            base.Init();
            _tableSalaires.CellsGeneration_Panel(false);
            _tableRappels.CellsGeneration_Panel(false);
            _tableInterruptions.CellsGeneration_Panel(false);
        }

        #region Life cycle
        private void _loadCBMotif(Control cb)
        {
            // The cast throws InvalidCastException if the control passed in is not a PaieCBListe;
            // the entries come from the manager's MotifArret table.
            DSIJCBListe.LoadDataSource((PaieCBListe)cb, DSIJPaieManager, Table.MotifArret);
        }
        private void _loadCBMaintien(Control cb)
        {
            // Same as _loadCBMotif, but filled from the MaintienSalaire table.
            DSIJCBListe.LoadDataSource((PaieCBListe)cb, DSIJPaieManager, Table.MaintienSalaire);
        }
        /// <summary>
        /// Shared by the three table loaders: the row count comes from the model collection, the
        /// rows are rebound, and the header button text follows the count. For example, an empty
        /// Salaires list gives DataRowCount 0 and "Ajouter des périodes", while three salaries give
        /// "Modifier les périodes".
        /// </summary>
        private void _loadTable(PaieTableau table, PaieButton btPeriodes, int dataRowCount)
        {
            table.DataRowCount = dataRowCount;
            table.RowsDataBind(true);

            // The designer text is "Modifier les périodes", so an empty collection shows that text
            // until this first runs.
            if (table.DataRowCount == 0)
                btPeriodes.Text = "Ajouter des périodes";
            else
                btPeriodes.Text = "Modifier les périodes";
        }
        /// <summary>
        /// Each loader reads the count from Revenu at call time, so it reflects a list the manager
        /// has just rebuilt.
        /// </summary>
        private void _loadTableSalaires()
        {
            _loadTable(_tableSalaires, _btSalairesPeriodes, DSIJPaieManager.AttestationDeSalaireManager.AttestationDeSalaire.ContexteSalarie.Revenu.Salaires.Count);
        }
        private void _loadTableRappels()
        {
            _loadTable(_tableRappels, _btRappelsPeriodes, DSIJPaieManager.AttestationDeSalaireManager.AttestationDeSalaire.ContexteSalarie.Revenu.RappelDeSalaires.Count);
        }
        private void _loadTableInterruptions()
        {
            _loadTable(_tableInterruptions, _btInterruptionsPeriodes, DSIJPaieManager.AttestationDeSalaireManager.AttestationDeSalaire.ContexteSalarie.Revenu.InterruptionsActivite_AT.Count);
        }

        public override void LoadDataSources()
        {
            base.LoadDataSources();

            // ContexteSalarie is the binding root; every link set below derives from it.
            BindingSource.DataSource = DSIJPaieManager.AttestationDeSalaireManager.AttestationDeSalaire.ContexteSalarie;

            //Data source links
            _linkJustificatifDroits  .SetDataMember(BindingSource      , "JustificatifsDeDroits", 0);
            // Order matters, because each SetDataMember names a parent that must already be
            // linked: Revenu from BindingSource, MinimumSalarial from Revenu, and ContratDeTravail
            // from MinimumSalarial.
            _linkRevenu              .SetDataMember(BindingSource      , "Revenu"               , 0);
            _linkSalaireMinimum      .SetDataMember(_linkRevenu        , "MinimumSalarial"      , 0);
            _linkContratTravail      .SetDataMember(_linkSalaireMinimum, "ContratDeTravail"     , 0);

            // Tables load only after the links are set, because their columns read through
            // _linkRevenu.
            _loadTableSalaires();
            _loadTableRappels();
            _loadTableInterruptions();
        }


        /// <summary>
        /// All three period handlers follow the same pattern, differing only in the collection
        /// read, the manager method called and the table reloaded.
        /// </summary>
        private void _btRappelsPeriodes_Click(object sender, EventArgs e)
        {         
            // The dialog is owned by PaieParentForm and starts with one period per existing
            // back-pay entry, built from its Debut and Fin.
            DSIJSaisiePeriodes saisiPeriodes = new DSIJSaisiePeriodes(PaieParentForm);

            //remplissage du form avec les valeurs préalablement saisies
            foreach (Class_RappelDeSalaire periode in DSIJPaieManager.AttestationDeSalaireManager.AttestationDeSalaire.ContexteSalarie.Revenu.RappelDeSalaires)
                saisiPeriodes.Periodes.Add(new Package_Revenu.Periode(periode.Debut, periode.Fin));

            // On any result other than OK, neither the model nor the table changes.
            if (saisiPeriodes.ShowDialog(this) == DialogResult.OK)
            {
                // The manager receives the whole edited list, and only this table is reloaded, so
                // its row count and button text match the new collection.
                DSIJPaieManager.Remplit_Rappels_AT(saisiPeriodes.Periodes);
                _loadTableRappels();
            }
        }
        private void _btSalairesPeriodes_Click(object sender, EventArgs e)
        {
            DSIJSaisiePeriodes saisiPeriodes = new DSIJSaisiePeriodes(PaieParentForm);

            //remplissage du form avec les valeurs préalablement saisies
            foreach (Class_Salaire package in DSIJPaieManager.AttestationDeSalaireManager.AttestationDeSalaire.ContexteSalarie.Revenu.Salaires)
                saisiPeriodes.Periodes.Add(new Package_Revenu.Periode(package.Debut, package.Fin));

            if (saisiPeriodes.ShowDialog(this) == DialogResult.OK)
            {
                // Same flow as for back-pay, applied to the Salaires collection.
                DSIJPaieManager.Remplit_Salaires_AT(saisiPeriodes.Periodes);
                _loadTableSalaires();
            }
        }
        private void _btInterruptionsPeriodes_Click(object sender, EventArgs e)
        {
            DSIJSaisiePeriodes saisiPeriodes = new DSIJSaisiePeriodes(PaieParentForm);

            //remplissage du form avec les valeurs préalablement saisies
            foreach (Class_InterruptiondActivite periode in DSIJPaieManager.AttestationDeSalaireManager.AttestationDeSalaire.ContexteSalarie.Revenu.InterruptionsActivite_AT)
                saisiPeriodes.Periodes.Add(new Package_Revenu.Periode(periode.Debut, periode.Fin));

            if (saisiPeriodes.ShowDialog(this) == DialogResult.OK)
            {
                // Same flow, applied to InterruptionsActivite_AT.
                DSIJPaieManager.Remplit_InterruptionsActivite_AT(saisiPeriodes.Periodes);
                _loadTableInterruptions();
            }
        }

        private void _btDetailSalaires_Click(object sender, EventArgs e)
        {
            // Opens the salary detail for the certificate's Salarie over the range 1900-01-01 to
            // 2100-01-01; using disposes the dialog once it closes.
            using (DSIJDetailSalaires detailSalaire = new DSIJDetailSalaires(
                DSIJPaieManager.AttestationDeSalaireManager.Salarie
                ,new Valdera.Kernel.DateTime.UbiDate(1900, 1, 1)
                ,new Valdera.Kernel.DateTime.UbiDate(2100, 1, 1)
                ,PaieParentForm))
            {
                // The dialog result is ignored, and no table is reloaded afterwards.
                detailSalaire.ShowDialog();
            }
        }
        #endregion

        /// <summary>
        /// Owns the four UbiBindingSource links created in InitializeComponent, so Dispose releases
        /// them through it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private PaieCollapsiblePanel _pnSalaires;
        private PaiePanelNew _pnTableauSalaires;
        private PaieTableau _tableSalaires;
        private PaieLabelNew _lbEnteteSalairesBrut;
        private PaieLabelNew _lbEnteteSalairesPeriode;
        private PaieLabelNew _lbEnteteSalairesEcheance;
        private PaieLabelNew _lbEnteteSalairesAccessoires;
        private PaieLabelNew _lbEnteteSalairesBase;
        private PaieLabelNew _lbEnteteSalairesAvantages;
        private PaieLabelNew _lbEnteteSalairesGratifications;
        private PaieLabelNew _lbEnteteSalairesCotisations;
        private PaieLabelNew _lbEnteteSalairesFraisProf;
        private PaieLabelNew _lbEnteteSalairesDeductions;
        /// <summary>
        /// Typed Package_Revenu; it is the list source for all three tables' columns and the parent
        /// of _linkSalaireMinimum.
        /// </summary>
        private UbiBindingSource _linkRevenu;
        private UbiBindingSource _linkJustificatifDroits;
        private PaieCollapsiblePanel _pnRappels;
        private PaiePanelNew _pnTableauRappels;
        private PaieTableau _tableRappels;
        private PaieLabelNew _lbEnteteRappelsVersement;
        private PaieLabelNew _lbEnteteRappelsPeriode;
        private PaieLabelNew _lbEnteteRappelsMontant;
        private PaieLabelNew _lbEnteteRappelsCotisations;
        private PaieCollapsiblePanel _pnInterruptionsActivite;
        private PaieTableau _tableInterruptions;
        private PaiePanelNew _pnTableauInterruptions;
        private PaieLabelNew _lbEnteteInterruptionsTravail;
        private PaieLabelNew _lbEnteteInterruptionsAutorisee;
        private PaieLabelNew _lbEnteteInterruptionsMotif;
        private PaieLabelNew _lbEnteteInterruptionsPeriode;
        private PaieLabelNew _lbEnteteInterruptionsMaintien;
        private PaieLabelNew _lbEnteteInterruptionsBrutPerdu;
        private PaieLabelNew _lbEnteteInterruptionsCotisations;
        private PaieCollapsiblePanel _pnCasParticulier;
        private PaiePanelNew _pnLabelsCasParticulier;
        private PaiePanelNew _pnSaisiesCasParticulier;
        private PaieLabelNew _lbSalaireMinimum;
        private PaieLabelNew _lbNoContrat;
        private PaieCBDate _dpDateContrat;
        private PaieTextBox _tbNoContrat;
        private PaieTextBox _tbSalaireMinimum;
        private PaieLabelNew _lbDateContrat;
        /// <summary>
        /// Linked to Revenu.MinimumSalarial; _tbSalaireMinimum edits its Montant.
        /// </summary>
        private UbiBindingSource _linkSalaireMinimum;
        /// <summary>
        /// Linked to MinimumSalarial.ContratDeTravail; _tbNoContrat edits its Identifiant and
        /// _dpDateContrat edits its Date.
        /// </summary>
        private UbiBindingSource _linkContratTravail;
        /// <summary>
        /// Its text is rewritten by _loadTable whenever the back-pay table reloads.
        /// </summary>
        private PaieButton _btRappelsPeriodes;
        private PaiePanelNew _pnEnteteSalairesPeriodes;
        private PaieButton _btSalairesPeriodes;
        private PaiePanelNew _pnEnteteInterruptionsPeriodes;
        private PaieButton _btInterruptionsPeriodes;
        private PaiePanelNew _pnEnteteRappelsPeriodes;
        private PaieButton _btDetailSalaires;
        private PaieLabelNew _lbSalairesTpsPartiel;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is created first in InitializeComponent; the null check covers disposal
            // before that ran.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call runs whether or not disposing is true, so the inherited cleanup always
            // takes place.
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._pnSalaires = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._lbSalairesTpsPartiel = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._pnTableauSalaires = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._tableSalaires = new AlteTra.Desktop.Forms.Tools.Controls.PaieTableau();
            this._lbEnteteSalairesBase = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbEnteteSalairesAccessoires = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbEnteteSalairesBrut = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._pnEnteteSalairesPeriodes = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._btSalairesPeriodes = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._lbEnteteSalairesPeriode = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbEnteteSalairesEcheance = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbEnteteSalairesAvantages = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbEnteteSalairesGratifications = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbEnteteSalairesCotisations = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbEnteteSalairesFraisProf = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbEnteteSalairesDeductions = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._linkRevenu = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
            this._linkJustificatifDroits = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
            this._pnRappels = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._pnTableauRappels = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._tableRappels = new AlteTra.Desktop.Forms.Tools.Controls.PaieTableau();
            this._pnEnteteRappelsPeriodes = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._btRappelsPeriodes = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._lbEnteteRappelsPeriode = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbEnteteRappelsVersement = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbEnteteRappelsMontant = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbEnteteRappelsCotisations = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._pnInterruptionsActivite = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._pnTableauInterruptions = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._tableInterruptions = new AlteTra.Desktop.Forms.Tools.Controls.PaieTableau();
            this._lbEnteteInterruptionsTravail = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbEnteteInterruptionsAutorisee = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._pnEnteteInterruptionsPeriodes = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._btInterruptionsPeriodes = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._lbEnteteInterruptionsPeriode = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbEnteteInterruptionsMotif = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbEnteteInterruptionsMaintien = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbEnteteInterruptionsBrutPerdu = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbEnteteInterruptionsCotisations = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._pnCasParticulier = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._pnSaisiesCasParticulier = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._btDetailSalaires = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._dpDateContrat = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            this._linkContratTravail = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
            this._tbNoContrat = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._tbSalaireMinimum = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._linkSalaireMinimum = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
            this._pnLabelsCasParticulier = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._lbDateContrat = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbNoContrat = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbSalaireMinimum = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PanelContenuFiche.SuspendLayout();
            this._pnSalaires.PnContenu.SuspendLayout();
            this._pnSalaires.SuspendLayout();
            this._pnTableauSalaires.SuspendLayout();
            this._tableSalaires.SuspendLayout();
            this._pnEnteteSalairesPeriodes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._linkRevenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._linkJustificatifDroits)).BeginInit();
            this._pnRappels.PnContenu.SuspendLayout();
            this._pnRappels.SuspendLayout();
            this._pnTableauRappels.SuspendLayout();
            this._tableRappels.SuspendLayout();
            this._pnEnteteRappelsPeriodes.SuspendLayout();
            this._pnInterruptionsActivite.PnContenu.SuspendLayout();
            this._pnInterruptionsActivite.SuspendLayout();
            this._pnTableauInterruptions.SuspendLayout();
            this._tableInterruptions.SuspendLayout();
            this._pnEnteteInterruptionsPeriodes.SuspendLayout();
            this._pnCasParticulier.PnContenu.SuspendLayout();
            this._pnCasParticulier.SuspendLayout();
            this._pnSaisiesCasParticulier.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._linkContratTravail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._linkSalaireMinimum)).BeginInit();
            this._pnLabelsCasParticulier.SuspendLayout();
            this.SuspendLayout();
            // 
            // BindingSource
            // 
            this.BindingSource.DataSource = typeof(AlteTra.Model.DeclarationDSIJ.Calculs.Cahier.Package_ContexteSalarie_Plus);
            this.BindingSource.DataSourceType = typeof(AlteTra.Model.DeclarationDSIJ.Calculs.Cahier.Package_ContexteSalarie_Plus);
            // 
            // PnTools
            // 
            this.PnTools.Size = new System.Drawing.Size(720, 29);
            // 
            // PanelContenuFiche
            // 
            this.PanelContenuFiche.Controls.Add(this._pnCasParticulier);
            this.PanelContenuFiche.Controls.Add(this._pnInterruptionsActivite);
            this.PanelContenuFiche.Controls.Add(this._pnRappels);
            this.PanelContenuFiche.Controls.Add(this._pnSalaires);
            this.PanelContenuFiche.Size = new System.Drawing.Size(720, 522);
            // 
            // _pnSalaires
            // 
            this._pnSalaires.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnSalaires.Location = new System.Drawing.Point(0, 0);
            this._pnSalaires.Name = "_pnSalaires";
            // 
            // _pnSalaires.PnContenu
            // 
            this._pnSalaires.PnContenu.Controls.Add(this._lbSalairesTpsPartiel);
            this._pnSalaires.PnContenu.Controls.Add(this._pnTableauSalaires);
            this._pnSalaires.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnSalaires.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnSalaires.PnContenu.Name = "Contenu";
            this._pnSalaires.PnContenu.Padding = new System.Windows.Forms.Padding(10, 5, 10, 5);
            this._pnSalaires.PnContenu.Size = new System.Drawing.Size(720, 130);
            this._pnSalaires.Size = new System.Drawing.Size(720, 160);
            this._pnSalaires.TabIndex = 0;
            this._pnSalaires.Titre = "Salaires de référence (en euros) (en fonction de la date d\'arrêt de travail)";
            // 
            // _lbSalairesTpsPartiel
            // 
            this._lbSalairesTpsPartiel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._lbSalairesTpsPartiel.AutoSize = true;
            this._lbSalairesTpsPartiel.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Custom;
            this._lbSalairesTpsPartiel.Font = new System.Drawing.Font("Tahoma", 8F);
            this._lbSalairesTpsPartiel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbSalairesTpsPartiel.Location = new System.Drawing.Point(425, 115);
            this._lbSalairesTpsPartiel.Name = "_lbSalairesTpsPartiel";
            this._lbSalairesTpsPartiel.Size = new System.Drawing.Size(293, 13);
            this._lbSalairesTpsPartiel.TabIndex = 3;
            this._lbSalairesTpsPartiel.Text = "(*) Salaires concernant la période de reprise à temps partiel";
            // 
            // _pnTableauSalaires
            // 
            this._pnTableauSalaires.AutoSize = true;
            this._pnTableauSalaires.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._pnTableauSalaires.Controls.Add(this._tableSalaires);
            this._pnTableauSalaires.Location = new System.Drawing.Point(5, 3);
            this._pnTableauSalaires.Name = "_pnTableauSalaires";
            this._pnTableauSalaires.Size = new System.Drawing.Size(698, 86);
            this._pnTableauSalaires.TabIndex = 0;
            // 
            // _tableSalaires
            // 
            this._tableSalaires.AutoSize = true;
            this._tableSalaires.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._tableSalaires.BackColor = System.Drawing.Color.SteelBlue;
            this._tableSalaires.ColumnCount = 8;
            this._tableSalaires.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this._tableSalaires.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 82F));
            this._tableSalaires.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this._tableSalaires.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this._tableSalaires.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this._tableSalaires.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this._tableSalaires.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this._tableSalaires.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this._tableSalaires.Controls.Add(this._lbEnteteSalairesBase, 0, 0);
            this._tableSalaires.Controls.Add(this._lbEnteteSalairesAccessoires, 3, 0);
            this._tableSalaires.Controls.Add(this._lbEnteteSalairesBrut, 2, 1);
            this._tableSalaires.Controls.Add(this._pnEnteteSalairesPeriodes, 0, 1);
            this._tableSalaires.Controls.Add(this._lbEnteteSalairesEcheance, 1, 1);
            this._tableSalaires.Controls.Add(this._lbEnteteSalairesAvantages, 3, 1);
            this._tableSalaires.Controls.Add(this._lbEnteteSalairesGratifications, 4, 1);
            this._tableSalaires.Controls.Add(this._lbEnteteSalairesCotisations, 5, 1);
            this._tableSalaires.Controls.Add(this._lbEnteteSalairesFraisProf, 6, 1);
            this._tableSalaires.Controls.Add(this._lbEnteteSalairesDeductions, 7, 1);
            this._tableSalaires.DataRowCount = 0;
            this._tableSalaires.DataRowStyle = new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F);
            this._tableSalaires.HeaderRowCount = 0;
            this._tableSalaires.Location = new System.Drawing.Point(0, 0);
            this._tableSalaires.Name = "_tableSalaires";
            this._tableSalaires.RowActions = false;
            this._tableSalaires.RowCount = 3;
            this._tableSalaires.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this._tableSalaires.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this._tableSalaires.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this._tableSalaires.Size = new System.Drawing.Size(695, 83);
            this._tableSalaires.TabIndex = 2;
            this._tableSalaires.VisibleRowCount = -1;
            // 
            // _lbEnteteSalairesBase
            // 
            this._tableSalaires.SetColumnSpan(this._lbEnteteSalairesBase, 3);
            this._lbEnteteSalairesBase.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.CellEntete;
            this._lbEnteteSalairesBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lbEnteteSalairesBase.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbEnteteSalairesBase.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._lbEnteteSalairesBase.Location = new System.Drawing.Point(2, 2);
            this._lbEnteteSalairesBase.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this._lbEnteteSalairesBase.Name = "_lbEnteteSalairesBase";
            this._lbEnteteSalairesBase.Size = new System.Drawing.Size(311, 19);
            this._lbEnteteSalairesBase.TabIndex = 2;
            this._lbEnteteSalairesBase.Text = "SALAIRE DE BASE";
            this._lbEnteteSalairesBase.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _lbEnteteSalairesAccessoires
            // 
            this._tableSalaires.SetColumnSpan(this._lbEnteteSalairesAccessoires, 5);
            this._lbEnteteSalairesAccessoires.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.CellEntete;
            this._lbEnteteSalairesAccessoires.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lbEnteteSalairesAccessoires.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbEnteteSalairesAccessoires.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._lbEnteteSalairesAccessoires.Location = new System.Drawing.Point(314, 2);
            this._lbEnteteSalairesAccessoires.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this._lbEnteteSalairesAccessoires.Name = "_lbEnteteSalairesAccessoires";
            this._lbEnteteSalairesAccessoires.Size = new System.Drawing.Size(379, 19);
            this._lbEnteteSalairesAccessoires.TabIndex = 3;
            this._lbEnteteSalairesAccessoires.Text = "ACCESSOIRES DU SALAIRE";
            this._lbEnteteSalairesAccessoires.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _lbEnteteSalairesBrut
            // 
            this._lbEnteteSalairesBrut.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.CellEntete;
            this._lbEnteteSalairesBrut.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lbEnteteSalairesBrut.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbEnteteSalairesBrut.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._lbEnteteSalairesBrut.Location = new System.Drawing.Point(234, 22);
            this._lbEnteteSalairesBrut.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this._lbEnteteSalairesBrut.Name = "_lbEnteteSalairesBrut";
            this._lbEnteteSalairesBrut.Size = new System.Drawing.Size(79, 39);
            this._lbEnteteSalairesBrut.TabIndex = 7;
            this._lbEnteteSalairesBrut.Text = "Montant brut";
            this._lbEnteteSalairesBrut.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _pnEnteteSalairesPeriodes
            // 
            this._pnEnteteSalairesPeriodes.Controls.Add(this._btSalairesPeriodes);
            this._pnEnteteSalairesPeriodes.Controls.Add(this._lbEnteteSalairesPeriode);
            this._pnEnteteSalairesPeriodes.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnEnteteSalairesPeriodes.Location = new System.Drawing.Point(2, 22);
            this._pnEnteteSalairesPeriodes.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this._pnEnteteSalairesPeriodes.Name = "_pnEnteteSalairesPeriodes";
            this._pnEnteteSalairesPeriodes.Size = new System.Drawing.Size(149, 39);
            this._pnEnteteSalairesPeriodes.TabIndex = 13;
            // 
            // _btSalairesPeriodes
            // 
            this._btSalairesPeriodes.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieButton.PaieStyle.CellLink;
            this._btSalairesPeriodes.Dock = System.Windows.Forms.DockStyle.Fill;
            this._btSalairesPeriodes.Location = new System.Drawing.Point(0, 19);
            this._btSalairesPeriodes.Name = "_btSalairesPeriodes";
            this._btSalairesPeriodes.Size = new System.Drawing.Size(149, 20);
            this._btSalairesPeriodes.TabIndex = 6;
            this._btSalairesPeriodes.Text = "Modifier les périodes";
            this._btSalairesPeriodes.Click += new System.EventHandler(this._btSalairesPeriodes_Click);
            // 
            // _lbEnteteSalairesPeriode
            // 
            this._lbEnteteSalairesPeriode.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.CellEntete;
            this._lbEnteteSalairesPeriode.Dock = System.Windows.Forms.DockStyle.Top;
            this._lbEnteteSalairesPeriode.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbEnteteSalairesPeriode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._lbEnteteSalairesPeriode.Location = new System.Drawing.Point(0, 0);
            this._lbEnteteSalairesPeriode.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this._lbEnteteSalairesPeriode.Name = "_lbEnteteSalairesPeriode";
            this._lbEnteteSalairesPeriode.Size = new System.Drawing.Size(149, 19);
            this._lbEnteteSalairesPeriode.TabIndex = 5;
            this._lbEnteteSalairesPeriode.Text = "Période";
            this._lbEnteteSalairesPeriode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _lbEnteteSalairesEcheance
            // 
            this._lbEnteteSalairesEcheance.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.CellEntete;
            this._lbEnteteSalairesEcheance.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lbEnteteSalairesEcheance.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbEnteteSalairesEcheance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._lbEnteteSalairesEcheance.Location = new System.Drawing.Point(152, 22);
            this._lbEnteteSalairesEcheance.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this._lbEnteteSalairesEcheance.Name = "_lbEnteteSalairesEcheance";
            this._lbEnteteSalairesEcheance.Size = new System.Drawing.Size(81, 39);
            this._lbEnteteSalairesEcheance.TabIndex = 4;
            this._lbEnteteSalairesEcheance.Text = "Date d\'échéance de la paie";
            this._lbEnteteSalairesEcheance.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _lbEnteteSalairesAvantages
            // 
            this._lbEnteteSalairesAvantages.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.CellEntete;
            this._lbEnteteSalairesAvantages.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lbEnteteSalairesAvantages.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbEnteteSalairesAvantages.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._lbEnteteSalairesAvantages.Location = new System.Drawing.Point(314, 22);
            this._lbEnteteSalairesAvantages.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this._lbEnteteSalairesAvantages.Name = "_lbEnteteSalairesAvantages";
            this._lbEnteteSalairesAvantages.Size = new System.Drawing.Size(79, 39);
            this._lbEnteteSalairesAvantages.TabIndex = 8;
            this._lbEnteteSalairesAvantages.Text = "Avantages en nature et pourboires";
            this._lbEnteteSalairesAvantages.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _lbEnteteSalairesGratifications
            // 
            this._lbEnteteSalairesGratifications.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.CellEntete;
            this._lbEnteteSalairesGratifications.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lbEnteteSalairesGratifications.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbEnteteSalairesGratifications.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._lbEnteteSalairesGratifications.Location = new System.Drawing.Point(394, 22);
            this._lbEnteteSalairesGratifications.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this._lbEnteteSalairesGratifications.Name = "_lbEnteteSalairesGratifications";
            this._lbEnteteSalairesGratifications.Size = new System.Drawing.Size(79, 39);
            this._lbEnteteSalairesGratifications.TabIndex = 9;
            this._lbEnteteSalairesGratifications.Text = "Indemnités, primes, gratifications versées avec la même périodicité que le salair" +
    "e brut de base et non inclus dans celui-ci";
            this._lbEnteteSalairesGratifications.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _lbEnteteSalairesCotisations
            // 
            this._lbEnteteSalairesCotisations.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.CellEntete;
            this._lbEnteteSalairesCotisations.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lbEnteteSalairesCotisations.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbEnteteSalairesCotisations.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._lbEnteteSalairesCotisations.Location = new System.Drawing.Point(474, 22);
            this._lbEnteteSalairesCotisations.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this._lbEnteteSalairesCotisations.Name = "_lbEnteteSalairesCotisations";
            this._lbEnteteSalairesCotisations.Size = new System.Drawing.Size(79, 39);
            this._lbEnteteSalairesCotisations.TabIndex = 10;
            this._lbEnteteSalairesCotisations.Text = "Part salariale des cotisations à déduire";
            this._lbEnteteSalairesCotisations.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _lbEnteteSalairesFraisProf
            // 
            this._lbEnteteSalairesFraisProf.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.CellEntete;
            this._lbEnteteSalairesFraisProf.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lbEnteteSalairesFraisProf.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbEnteteSalairesFraisProf.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._lbEnteteSalairesFraisProf.Location = new System.Drawing.Point(554, 22);
            this._lbEnteteSalairesFraisProf.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this._lbEnteteSalairesFraisProf.Name = "_lbEnteteSalairesFraisProf";
            this._lbEnteteSalairesFraisProf.Size = new System.Drawing.Size(79, 39);
            this._lbEnteteSalairesFraisProf.TabIndex = 11;
            this._lbEnteteSalairesFraisProf.Text = "Frais prof. soumis à cotisations";
            this._lbEnteteSalairesFraisProf.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _lbEnteteSalairesDeductions
            // 
            this._lbEnteteSalairesDeductions.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.CellEntete;
            this._lbEnteteSalairesDeductions.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lbEnteteSalairesDeductions.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbEnteteSalairesDeductions.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._lbEnteteSalairesDeductions.Location = new System.Drawing.Point(634, 22);
            this._lbEnteteSalairesDeductions.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this._lbEnteteSalairesDeductions.Name = "_lbEnteteSalairesDeductions";
            this._lbEnteteSalairesDeductions.Size = new System.Drawing.Size(59, 39);
            this._lbEnteteSalairesDeductions.TabIndex = 12;
            this._lbEnteteSalairesDeductions.Text = "Frais prof. déductions sup. %";
            this._lbEnteteSalairesDeductions.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _linkRevenu
            // 
            this._linkRevenu.AllowNew = true;
            this._linkRevenu.DataSource = typeof(AlteTra.Model.DeclarationDSIJ.Calculs.Cahier.Package_Revenu);
            this._linkRevenu.DataSourceType = typeof(AlteTra.Model.DeclarationDSIJ.Calculs.Cahier.Package_Revenu);
            this._linkRevenu.ParentContainer = this;
            // 
            // _linkJustificatifDroits
            // 
            this._linkJustificatifDroits.AllowNew = true;
            this._linkJustificatifDroits.DataSource = typeof(AlteTra.Model.DeclarationDSIJ.Calculs.Cahier.Package_JustificatifDeDroits);
            this._linkJustificatifDroits.DataSourceType = typeof(AlteTra.Model.DeclarationDSIJ.Calculs.Cahier.Package_JustificatifDeDroits);
            this._linkJustificatifDroits.ParentContainer = this;
            // 
            // _pnRappels
            // 
            this._pnRappels.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnRappels.Location = new System.Drawing.Point(0, 160);
            this._pnRappels.Name = "_pnRappels";
            // 
            // _pnRappels.PnContenu
            // 
            this._pnRappels.PnContenu.Controls.Add(this._pnTableauRappels);
            this._pnRappels.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnRappels.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnRappels.PnContenu.Name = "Contenu";
            this._pnRappels.PnContenu.Size = new System.Drawing.Size(720, 100);
            this._pnRappels.Size = new System.Drawing.Size(720, 130);
            this._pnRappels.TabIndex = 1;
            this._pnRappels.Titre = "Rappels de salaire et accessoires du salaire versés avec une périodicité différen" +
    "te de celle du salaire de base";
            // 
            // _pnTableauRappels
            // 
            this._pnTableauRappels.AutoSize = true;
            this._pnTableauRappels.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._pnTableauRappels.Controls.Add(this._tableRappels);
            this._pnTableauRappels.Location = new System.Drawing.Point(5, 3);
            this._pnTableauRappels.Name = "_pnTableauRappels";
            this._pnTableauRappels.Size = new System.Drawing.Size(398, 66);
            this._pnTableauRappels.TabIndex = 0;
            // 
            // _tableRappels
            // 
            this._tableRappels.AutoSize = true;
            this._tableRappels.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._tableRappels.BackColor = System.Drawing.Color.SteelBlue;
            this._tableRappels.ColumnCount = 4;
            this._tableRappels.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this._tableRappels.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 82F));
            this._tableRappels.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this._tableRappels.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this._tableRappels.Controls.Add(this._pnEnteteRappelsPeriodes, 0, 0);
            this._tableRappels.Controls.Add(this._lbEnteteRappelsVersement, 1, 0);
            this._tableRappels.Controls.Add(this._lbEnteteRappelsMontant, 2, 0);
            this._tableRappels.Controls.Add(this._lbEnteteRappelsCotisations, 3, 0);
            this._tableRappels.DataRowCount = 0;
            this._tableRappels.DataRowStyle = new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F);
            this._tableRappels.HeaderRowCount = 0;
            this._tableRappels.Location = new System.Drawing.Point(0, 0);
            this._tableRappels.Name = "_tableRappels";
            this._tableRappels.RowActions = false;
            this._tableRappels.RowCount = 2;
            this._tableRappels.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this._tableRappels.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this._tableRappels.Size = new System.Drawing.Size(395, 63);
            this._tableRappels.TabIndex = 0;
            this._tableRappels.VisibleRowCount = -1;
            // 
            // _pnEnteteRappelsPeriodes
            // 
            this._pnEnteteRappelsPeriodes.Controls.Add(this._btRappelsPeriodes);
            this._pnEnteteRappelsPeriodes.Controls.Add(this._lbEnteteRappelsPeriode);
            this._pnEnteteRappelsPeriodes.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnEnteteRappelsPeriodes.Location = new System.Drawing.Point(2, 2);
            this._pnEnteteRappelsPeriodes.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this._pnEnteteRappelsPeriodes.Name = "_pnEnteteRappelsPeriodes";
            this._pnEnteteRappelsPeriodes.Size = new System.Drawing.Size(149, 39);
            this._pnEnteteRappelsPeriodes.TabIndex = 6;
            // 
            // _btRappelsPeriodes
            // 
            this._btRappelsPeriodes.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieButton.PaieStyle.CellLink;
            this._btRappelsPeriodes.Dock = System.Windows.Forms.DockStyle.Fill;
            this._btRappelsPeriodes.Location = new System.Drawing.Point(0, 19);
            this._btRappelsPeriodes.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this._btRappelsPeriodes.Name = "_btRappelsPeriodes";
            this._btRappelsPeriodes.Size = new System.Drawing.Size(149, 20);
            this._btRappelsPeriodes.TabIndex = 5;
            this._btRappelsPeriodes.Text = "Modifier les périodes";
            this._btRappelsPeriodes.Click += new System.EventHandler(this._btRappelsPeriodes_Click);
            // 
            // _lbEnteteRappelsPeriode
            // 
            this._lbEnteteRappelsPeriode.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.CellEntete;
            this._lbEnteteRappelsPeriode.Dock = System.Windows.Forms.DockStyle.Top;
            this._lbEnteteRappelsPeriode.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbEnteteRappelsPeriode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._lbEnteteRappelsPeriode.Location = new System.Drawing.Point(0, 0);
            this._lbEnteteRappelsPeriode.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this._lbEnteteRappelsPeriode.Name = "_lbEnteteRappelsPeriode";
            this._lbEnteteRappelsPeriode.Size = new System.Drawing.Size(149, 19);
            this._lbEnteteRappelsPeriode.TabIndex = 1;
            this._lbEnteteRappelsPeriode.Text = "Période";
            this._lbEnteteRappelsPeriode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _lbEnteteRappelsVersement
            // 
            this._lbEnteteRappelsVersement.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.CellEntete;
            this._lbEnteteRappelsVersement.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lbEnteteRappelsVersement.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbEnteteRappelsVersement.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._lbEnteteRappelsVersement.Location = new System.Drawing.Point(152, 2);
            this._lbEnteteRappelsVersement.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this._lbEnteteRappelsVersement.Name = "_lbEnteteRappelsVersement";
            this._lbEnteteRappelsVersement.Size = new System.Drawing.Size(81, 39);
            this._lbEnteteRappelsVersement.TabIndex = 0;
            this._lbEnteteRappelsVersement.Text = "Date de versement";
            this._lbEnteteRappelsVersement.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _lbEnteteRappelsMontant
            // 
            this._lbEnteteRappelsMontant.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.CellEntete;
            this._lbEnteteRappelsMontant.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lbEnteteRappelsMontant.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbEnteteRappelsMontant.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._lbEnteteRappelsMontant.Location = new System.Drawing.Point(234, 2);
            this._lbEnteteRappelsMontant.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this._lbEnteteRappelsMontant.Name = "_lbEnteteRappelsMontant";
            this._lbEnteteRappelsMontant.Size = new System.Drawing.Size(79, 39);
            this._lbEnteteRappelsMontant.TabIndex = 3;
            this._lbEnteteRappelsMontant.Text = "Montant brut";
            this._lbEnteteRappelsMontant.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _lbEnteteRappelsCotisations
            // 
            this._lbEnteteRappelsCotisations.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.CellEntete;
            this._lbEnteteRappelsCotisations.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lbEnteteRappelsCotisations.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbEnteteRappelsCotisations.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._lbEnteteRappelsCotisations.Location = new System.Drawing.Point(314, 2);
            this._lbEnteteRappelsCotisations.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this._lbEnteteRappelsCotisations.Name = "_lbEnteteRappelsCotisations";
            this._lbEnteteRappelsCotisations.Size = new System.Drawing.Size(79, 39);
            this._lbEnteteRappelsCotisations.TabIndex = 4;
            this._lbEnteteRappelsCotisations.Text = "Part salariale des cotisations à déduire sur montant brut";
            this._lbEnteteRappelsCotisations.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _pnInterruptionsActivite
            // 
            this._pnInterruptionsActivite.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnInterruptionsActivite.Location = new System.Drawing.Point(0, 290);
            this._pnInterruptionsActivite.Name = "_pnInterruptionsActivite";
            // 
            // _pnInterruptionsActivite.PnContenu
            // 
            this._pnInterruptionsActivite.PnContenu.Controls.Add(this._pnTableauInterruptions);
            this._pnInterruptionsActivite.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnInterruptionsActivite.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnInterruptionsActivite.PnContenu.Name = "Contenu";
            this._pnInterruptionsActivite.PnContenu.Size = new System.Drawing.Size(720, 120);
            this._pnInterruptionsActivite.Size = new System.Drawing.Size(720, 150);
            this._pnInterruptionsActivite.TabIndex = 2;
            this._pnInterruptionsActivite.Titre = "Cas où la période de référence n\'a pas été entièrement accomplie";
            // 
            // _pnTableauInterruptions
            // 
            this._pnTableauInterruptions.AutoSize = true;
            this._pnTableauInterruptions.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._pnTableauInterruptions.Controls.Add(this._tableInterruptions);
            this._pnTableauInterruptions.Location = new System.Drawing.Point(5, 3);
            this._pnTableauInterruptions.Name = "_pnTableauInterruptions";
            this._pnTableauInterruptions.Size = new System.Drawing.Size(696, 86);
            this._pnTableauInterruptions.TabIndex = 0;
            // 
            // _tableInterruptions
            // 
            this._tableInterruptions.AutoSize = true;
            this._tableInterruptions.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._tableInterruptions.BackColor = System.Drawing.Color.SteelBlue;
            this._tableInterruptions.ColumnCount = 5;
            this._tableInterruptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this._tableInterruptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this._tableInterruptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this._tableInterruptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this._tableInterruptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this._tableInterruptions.Controls.Add(this._lbEnteteInterruptionsTravail, 0, 0);
            this._tableInterruptions.Controls.Add(this._lbEnteteInterruptionsAutorisee, 2, 0);
            this._tableInterruptions.Controls.Add(this._pnEnteteInterruptionsPeriodes, 0, 1);
            this._tableInterruptions.Controls.Add(this._lbEnteteInterruptionsMotif, 1, 1);
            this._tableInterruptions.Controls.Add(this._lbEnteteInterruptionsMaintien, 2, 1);
            this._tableInterruptions.Controls.Add(this._lbEnteteInterruptionsBrutPerdu, 3, 1);
            this._tableInterruptions.Controls.Add(this._lbEnteteInterruptionsCotisations, 4, 0);
            this._tableInterruptions.DataRowCount = 0;
            this._tableInterruptions.DataRowStyle = new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F);
            this._tableInterruptions.HeaderRowCount = 0;
            this._tableInterruptions.Location = new System.Drawing.Point(0, 0);
            this._tableInterruptions.Name = "_tableInterruptions";
            this._tableInterruptions.RowActions = false;
            this._tableInterruptions.RowCount = 3;
            this._tableInterruptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this._tableInterruptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this._tableInterruptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this._tableInterruptions.Size = new System.Drawing.Size(693, 83);
            this._tableInterruptions.TabIndex = 3;
            this._tableInterruptions.VisibleRowCount = -1;
            // 
            // _lbEnteteInterruptionsTravail
            // 
            this._tableInterruptions.SetColumnSpan(this._lbEnteteInterruptionsTravail, 2);
            this._lbEnteteInterruptionsTravail.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.CellEntete;
            this._lbEnteteInterruptionsTravail.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lbEnteteInterruptionsTravail.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbEnteteInterruptionsTravail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._lbEnteteInterruptionsTravail.Location = new System.Drawing.Point(2, 2);
            this._lbEnteteInterruptionsTravail.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this._lbEnteteInterruptionsTravail.Name = "_lbEnteteInterruptionsTravail";
            this._lbEnteteInterruptionsTravail.Size = new System.Drawing.Size(369, 19);
            this._lbEnteteInterruptionsTravail.TabIndex = 0;
            this._lbEnteteInterruptionsTravail.Text = "Interruption du travail";
            this._lbEnteteInterruptionsTravail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _lbEnteteInterruptionsAutorisee
            // 
            this._tableInterruptions.SetColumnSpan(this._lbEnteteInterruptionsAutorisee, 2);
            this._lbEnteteInterruptionsAutorisee.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.CellEntete;
            this._lbEnteteInterruptionsAutorisee.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lbEnteteInterruptionsAutorisee.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbEnteteInterruptionsAutorisee.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._lbEnteteInterruptionsAutorisee.Location = new System.Drawing.Point(372, 2);
            this._lbEnteteInterruptionsAutorisee.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this._lbEnteteInterruptionsAutorisee.Name = "_lbEnteteInterruptionsAutorisee";
            this._lbEnteteInterruptionsAutorisee.Size = new System.Drawing.Size(239, 19);
            this._lbEnteteInterruptionsAutorisee.TabIndex = 1;
            this._lbEnteteInterruptionsAutorisee.Text = "S\'il s\'agit d\'une interruption autorisée";
            this._lbEnteteInterruptionsAutorisee.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _pnEnteteInterruptionsPeriodes
            // 
            this._pnEnteteInterruptionsPeriodes.Controls.Add(this._btInterruptionsPeriodes);
            this._pnEnteteInterruptionsPeriodes.Controls.Add(this._lbEnteteInterruptionsPeriode);
            this._pnEnteteInterruptionsPeriodes.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnEnteteInterruptionsPeriodes.Location = new System.Drawing.Point(2, 22);
            this._pnEnteteInterruptionsPeriodes.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this._pnEnteteInterruptionsPeriodes.Name = "_pnEnteteInterruptionsPeriodes";
            this._pnEnteteInterruptionsPeriodes.Size = new System.Drawing.Size(149, 39);
            this._pnEnteteInterruptionsPeriodes.TabIndex = 8;
            // 
            // _btInterruptionsPeriodes
            // 
            this._btInterruptionsPeriodes.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieButton.PaieStyle.CellLink;
            this._btInterruptionsPeriodes.Dock = System.Windows.Forms.DockStyle.Fill;
            this._btInterruptionsPeriodes.Location = new System.Drawing.Point(0, 19);
            this._btInterruptionsPeriodes.Name = "_btInterruptionsPeriodes";
            this._btInterruptionsPeriodes.Size = new System.Drawing.Size(149, 20);
            this._btInterruptionsPeriodes.TabIndex = 4;
            this._btInterruptionsPeriodes.Text = "Modifier les périodes";
            this._btInterruptionsPeriodes.Click += new System.EventHandler(this._btInterruptionsPeriodes_Click);
            // 
            // _lbEnteteInterruptionsPeriode
            // 
            this._lbEnteteInterruptionsPeriode.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.CellEntete;
            this._lbEnteteInterruptionsPeriode.Dock = System.Windows.Forms.DockStyle.Top;
            this._lbEnteteInterruptionsPeriode.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbEnteteInterruptionsPeriode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._lbEnteteInterruptionsPeriode.Location = new System.Drawing.Point(0, 0);
            this._lbEnteteInterruptionsPeriode.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this._lbEnteteInterruptionsPeriode.Name = "_lbEnteteInterruptionsPeriode";
            this._lbEnteteInterruptionsPeriode.Size = new System.Drawing.Size(149, 19);
            this._lbEnteteInterruptionsPeriode.TabIndex = 3;
            this._lbEnteteInterruptionsPeriode.Text = "Période";
            this._lbEnteteInterruptionsPeriode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _lbEnteteInterruptionsMotif
            // 
            this._lbEnteteInterruptionsMotif.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.CellEntete;
            this._lbEnteteInterruptionsMotif.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lbEnteteInterruptionsMotif.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbEnteteInterruptionsMotif.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._lbEnteteInterruptionsMotif.Location = new System.Drawing.Point(152, 22);
            this._lbEnteteInterruptionsMotif.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this._lbEnteteInterruptionsMotif.Name = "_lbEnteteInterruptionsMotif";
            this._lbEnteteInterruptionsMotif.Size = new System.Drawing.Size(219, 39);
            this._lbEnteteInterruptionsMotif.TabIndex = 2;
            this._lbEnteteInterruptionsMotif.Text = "Motif";
            this._lbEnteteInterruptionsMotif.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _lbEnteteInterruptionsMaintien
            // 
            this._lbEnteteInterruptionsMaintien.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.CellEntete;
            this._lbEnteteInterruptionsMaintien.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lbEnteteInterruptionsMaintien.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbEnteteInterruptionsMaintien.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._lbEnteteInterruptionsMaintien.Location = new System.Drawing.Point(372, 22);
            this._lbEnteteInterruptionsMaintien.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this._lbEnteteInterruptionsMaintien.Name = "_lbEnteteInterruptionsMaintien";
            this._lbEnteteInterruptionsMaintien.Size = new System.Drawing.Size(119, 39);
            this._lbEnteteInterruptionsMaintien.TabIndex = 5;
            this._lbEnteteInterruptionsMaintien.Text = "La victime a-t-elle bénéficié d\'un maintien de salaire ?";
            this._lbEnteteInterruptionsMaintien.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _lbEnteteInterruptionsBrutPerdu
            // 
            this._lbEnteteInterruptionsBrutPerdu.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.CellEntete;
            this._lbEnteteInterruptionsBrutPerdu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lbEnteteInterruptionsBrutPerdu.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbEnteteInterruptionsBrutPerdu.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._lbEnteteInterruptionsBrutPerdu.Location = new System.Drawing.Point(492, 22);
            this._lbEnteteInterruptionsBrutPerdu.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this._lbEnteteInterruptionsBrutPerdu.Name = "_lbEnteteInterruptionsBrutPerdu";
            this._lbEnteteInterruptionsBrutPerdu.Size = new System.Drawing.Size(119, 39);
            this._lbEnteteInterruptionsBrutPerdu.TabIndex = 6;
            this._lbEnteteInterruptionsBrutPerdu.Text = "Si perte de salaire, \r\nindiquez brut perdu";
            this._lbEnteteInterruptionsBrutPerdu.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _lbEnteteInterruptionsCotisations
            // 
            this._lbEnteteInterruptionsCotisations.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.CellEntete;
            this._lbEnteteInterruptionsCotisations.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lbEnteteInterruptionsCotisations.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbEnteteInterruptionsCotisations.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._lbEnteteInterruptionsCotisations.Location = new System.Drawing.Point(612, 2);
            this._lbEnteteInterruptionsCotisations.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this._lbEnteteInterruptionsCotisations.Name = "_lbEnteteInterruptionsCotisations";
            this._tableInterruptions.SetRowSpan(this._lbEnteteInterruptionsCotisations, 2);
            this._lbEnteteInterruptionsCotisations.Size = new System.Drawing.Size(79, 59);
            this._lbEnteteInterruptionsCotisations.TabIndex = 7;
            this._lbEnteteInterruptionsCotisations.Text = "Part salariale des cotisations \r\nà déduire sur brut perdu";
            this._lbEnteteInterruptionsCotisations.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _pnCasParticulier
            // 
            this._pnCasParticulier.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnCasParticulier.Location = new System.Drawing.Point(0, 440);
            this._pnCasParticulier.Name = "_pnCasParticulier";
            // 
            // _pnCasParticulier.PnContenu
            // 
            this._pnCasParticulier.PnContenu.Controls.Add(this._pnSaisiesCasParticulier);
            this._pnCasParticulier.PnContenu.Controls.Add(this._pnLabelsCasParticulier);
            this._pnCasParticulier.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnCasParticulier.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnCasParticulier.PnContenu.Name = "Contenu";
            this._pnCasParticulier.PnContenu.Size = new System.Drawing.Size(720, 52);
            this._pnCasParticulier.Size = new System.Drawing.Size(720, 82);
            this._pnCasParticulier.TabIndex = 3;
            this._pnCasParticulier.Titre = "Cas particulier";
            // 
            // _pnSaisiesCasParticulier
            // 
            this._pnSaisiesCasParticulier.Controls.Add(this._btDetailSalaires);
            this._pnSaisiesCasParticulier.Controls.Add(this._dpDateContrat);
            this._pnSaisiesCasParticulier.Controls.Add(this._tbNoContrat);
            this._pnSaisiesCasParticulier.Controls.Add(this._tbSalaireMinimum);
            this._pnSaisiesCasParticulier.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnSaisiesCasParticulier.Location = new System.Drawing.Point(388, 0);
            this._pnSaisiesCasParticulier.Name = "_pnSaisiesCasParticulier";
            this._pnSaisiesCasParticulier.Size = new System.Drawing.Size(332, 52);
            this._pnSaisiesCasParticulier.TabIndex = 1;
            // 
            // _btDetailSalaires
            // 
            this._btDetailSalaires.EnabledByBindingSource = false;
            this._btDetailSalaires.Location = new System.Drawing.Point(222, 10);
            this._btDetailSalaires.Name = "_btDetailSalaires";
            this._btDetailSalaires.Size = new System.Drawing.Size(97, 23);
            this._btDetailSalaires.TabIndex = 3;
            this._btDetailSalaires.Text = "Détail des salaires";
            this._btDetailSalaires.Click += new System.EventHandler(this._btDetailSalaires_Click);
            // 
            // _dpDateContrat
            // 
            this._dpDateContrat.DataBindings.Add(new System.Windows.Forms.Binding("BindableValue", this._linkContratTravail, "Date", true));
            this._dpDateContrat.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            this._dpDateContrat.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._dpDateContrat.Location = new System.Drawing.Point(6, 54);
            this._dpDateContrat.Name = "_dpDateContrat";
            this._dpDateContrat.NullButtonText = "Aucune";
            this._dpDateContrat.Size = new System.Drawing.Size(84, 20);
            this._dpDateContrat.TabIndex = 2;
            this._dpDateContrat.TodayButtonText = "Aujourd\'hui";
            this._dpDateContrat.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            // 
            // _linkContratTravail
            // 
            this._linkContratTravail.AllowNew = true;
            this._linkContratTravail.DataSource = typeof(AlteTra.Model.DeclarationDSIJ.Calculs.Cahier.Class_ContratDeTravail);
            this._linkContratTravail.DataSourceType = typeof(AlteTra.Model.DeclarationDSIJ.Calculs.Cahier.Class_ContratDeTravail);
            this._linkContratTravail.ParentContainer = this;
            // 
            // _tbNoContrat
            // 
            this._tbNoContrat.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._linkContratTravail, "Identifiant", true));
            this._tbNoContrat.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbNoContrat.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._tbNoContrat.Location = new System.Drawing.Point(6, 29);
            this._tbNoContrat.Name = "_tbNoContrat";
            this._tbNoContrat.Size = new System.Drawing.Size(100, 22);
            this._tbNoContrat.TabIndex = 1;
            this._tbNoContrat.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // _tbSalaireMinimum
            // 
            this._tbSalaireMinimum.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._linkSalaireMinimum, "Montant", true));
            this._tbSalaireMinimum.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbSalaireMinimum.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._tbSalaireMinimum.Location = new System.Drawing.Point(6, 4);
            this._tbSalaireMinimum.Name = "_tbSalaireMinimum";
            this._tbSalaireMinimum.Size = new System.Drawing.Size(100, 22);
            this._tbSalaireMinimum.TabIndex = 0;
            this._tbSalaireMinimum.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // _linkSalaireMinimum
            // 
            this._linkSalaireMinimum.AllowNew = true;
            this._linkSalaireMinimum.DataSource = typeof(AlteTra.Model.DeclarationDSIJ.Calculs.Cahier.Package_MinimumSalarial);
            this._linkSalaireMinimum.DataSourceType = typeof(AlteTra.Model.DeclarationDSIJ.Calculs.Cahier.Package_MinimumSalarial);
            this._linkSalaireMinimum.ParentContainer = this;
            // 
            // _pnLabelsCasParticulier
            // 
            this._pnLabelsCasParticulier.Controls.Add(this._lbDateContrat);
            this._pnLabelsCasParticulier.Controls.Add(this._lbNoContrat);
            this._pnLabelsCasParticulier.Controls.Add(this._lbSalaireMinimum);
            this._pnLabelsCasParticulier.Dock = System.Windows.Forms.DockStyle.Left;
            this._pnLabelsCasParticulier.Location = new System.Drawing.Point(0, 0);
            this._pnLabelsCasParticulier.Name = "_pnLabelsCasParticulier";
            this._pnLabelsCasParticulier.Size = new System.Drawing.Size(388, 52);
            this._pnLabelsCasParticulier.TabIndex = 0;
            // 
            // _lbDateContrat
            // 
            this._lbDateContrat.AutoSize = true;
            this._lbDateContrat.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbDateContrat.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbDateContrat.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._lbDateContrat.Location = new System.Drawing.Point(244, 57);
            this._lbDateContrat.Name = "_lbDateContrat";
            this._lbDateContrat.Size = new System.Drawing.Size(122, 14);
            this._lbDateContrat.TabIndex = 2;
            this._lbDateContrat.Text = "et la date du contrat";
            // 
            // _lbNoContrat
            // 
            this._lbNoContrat.AutoSize = true;
            this._lbNoContrat.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbNoContrat.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbNoContrat.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._lbNoContrat.Location = new System.Drawing.Point(118, 34);
            this._lbNoContrat.Name = "_lbNoContrat";
            this._lbNoContrat.Size = new System.Drawing.Size(264, 14);
            this._lbNoContrat.TabIndex = 1;
            this._lbNoContrat.Text = "-> pour les apprentis, précisez le n° de contrat";
            // 
            // _lbSalaireMinimum
            // 
            this._lbSalaireMinimum.AutoSize = true;
            this._lbSalaireMinimum.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbSalaireMinimum.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbSalaireMinimum.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._lbSalaireMinimum.Location = new System.Drawing.Point(32, 9);
            this._lbSalaireMinimum.Name = "_lbSalaireMinimum";
            this._lbSalaireMinimum.Size = new System.Drawing.Size(334, 14);
            this._lbSalaireMinimum.TabIndex = 0;
            this._lbSalaireMinimum.Text = "Salaire minimum des apprentis, stagiaires ou salariés - 18 ans";
            // 
            // FicheDSIJ_Salaires_AT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "FicheDSIJ_Salaires_AT";
            this.Size = new System.Drawing.Size(720, 580);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PanelContenuFiche.ResumeLayout(false);
            this._pnSalaires.PnContenu.ResumeLayout(false);
            this._pnSalaires.PnContenu.PerformLayout();
            this._pnSalaires.ResumeLayout(false);
            this._pnTableauSalaires.ResumeLayout(false);
            this._pnTableauSalaires.PerformLayout();
            this._tableSalaires.ResumeLayout(false);
            this._pnEnteteSalairesPeriodes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._linkRevenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._linkJustificatifDroits)).EndInit();
            this._pnRappels.PnContenu.ResumeLayout(false);
            this._pnRappels.PnContenu.PerformLayout();
            this._pnRappels.ResumeLayout(false);
            this._pnTableauRappels.ResumeLayout(false);
            this._pnTableauRappels.PerformLayout();
            this._tableRappels.ResumeLayout(false);
            this._pnEnteteRappelsPeriodes.ResumeLayout(false);
            this._pnInterruptionsActivite.PnContenu.ResumeLayout(false);
            this._pnInterruptionsActivite.PnContenu.PerformLayout();
            this._pnInterruptionsActivite.ResumeLayout(false);
            this._pnTableauInterruptions.ResumeLayout(false);
            this._pnTableauInterruptions.PerformLayout();
            this._tableInterruptions.ResumeLayout(false);
            this._pnEnteteInterruptionsPeriodes.ResumeLayout(false);
            this._pnCasParticulier.PnContenu.ResumeLayout(false);
            this._pnCasParticulier.ResumeLayout(false);
            this._pnSaisiesCasParticulier.ResumeLayout(false);
            this._pnSaisiesCasParticulier.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._linkContratTravail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._linkSalaireMinimum)).EndInit();
            this._pnLabelsCasParticulier.ResumeLayout(false);
            this._pnLabelsCasParticulier.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
