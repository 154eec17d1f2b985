/*
 * Shows a dialog that gathers the settings for the URSSAF contributions detail edition: a
 * month-year period, the checked establishments, a grouping mode and a periodicity. The
 * constructor stores the ParametresDetailMontantsDUCS object it is given and fills the date
 * pickers from it. It also fills both combos with fixed labels. OnLoad then checks the
 * establishments, restoring any saved selection. When the form closes with OK,
 * CheckCoherenceInformationsSaisies validates the input and writes it back into the same
 * parameters object, so the caller reads its results there. Xls and grid exports are offered.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.DADSU.Tools;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using AlteTra.Model.DeclarationDSN.Edition;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Main;
using AlteTra.Report.BindingObjects;
using AlteTra.Report.ReportHelpers.DeclarationDADSU;
using Time=Valdera.Kernel.DateTime.UbiDate;


namespace AlteTra.Desktop.Forms.DSN.Editions
{
    internal class DSNSelectionDetailMontantsDUCS : EditionDADSUSelection
    {
        private const string _titre = "Cotisations URSSAF";
        /// <summary>
        /// The periodicity and grouping labels are also the combo values copied into
        /// CurrentPeriodicite and CurrentModeRegroupement, so changing a label changes the string
        /// the edition receives.
        /// </summary>
        private const string _mensuelle = "Mensuelle";
        private const string _trimestrielle = "Trimestrielle";
        private const string _semestrielle = "Semestrielle";
        private const string _annuelle = "Annuelle";
        private const string _salarie = "Salarié";
        private const string _rubrique = "Rubrique paie";

        /// <summary>
        /// Stays null when no DSNPaieManager is passed.
        /// </summary>
        private DSNPaie _dsnPaie;

        private List<string> _modeRegroupement;
        private List<string> _periodicites;

        /// <summary>
        /// Récupérer les parametres de l'édition.
        /// </summary>
        public ParametresDetailMontantsDUCS ParametresEditionDetailMontantsDUCS { get; set; }

        /// <summary>
        /// Passes nulls everywhere, so _initialiseDates falls back to the current date for both
        /// pickers.
        /// </summary>
        private DSNSelectionDetailMontantsDUCS()
            : this(null, null, null, null)
        {
        }

        /// <summary>
        /// Constructeur de la classe DSNSelectionDetailMontantsDUCS.
        /// </summary>
        public DSNSelectionDetailMontantsDUCS(PaieForm owner, DSNPaieManager DSNPaieManager, List<Guid> listeDSNs, ParametresDetailMontantsDUCS parametresSelection)
            : base(owner, EditionDADSUHelper.TypeExport.Xls | EditionDADSUHelper.TypeExport.Grille)
        {
            // Must run first: every helper below uses controls created here.
            InitializeComponent();
            _dsnPaie = DSNPaieManager != null ? DSNPaieManager.Dsn : null;

            // Assigned before _initialiseDates, which reads the saved dates from it.
            ParametresEditionDetailMontantsDUCS = parametresSelection;
            _initialiseDates();

            _initialise_paieCBEnumPeriodicite();
            _initialiseModeRegroupement();

            // Limits the establishment list according to the confidentiality rules of the monthly
            // DSN declaration type.
            _cbEtablissementsDeclares.Confidentialite = PaieConfidentialite.GetTypeDeclarationConfidentialite(PaieConfidentialite.TypeDeclarationConfidentialiteEnum.DSNMensuelle);
        }

        #region Actions

        /// <summary>
        /// Méthode qui vérifie la cohérence des informations saisies (période, établissements, affichage).
        /// </summary>
        private bool CheckCoherenceInformationsSaisies()
        {
            // The dates are written to the parameters before any check, so a rejected attempt
            // still leaves them updated.
            ParametresEditionDetailMontantsDUCS.DateDebut = _edPeriodeDu.ValueAsUbiDate;
            ParametresEditionDetailMontantsDUCS.DateFin = _edPeriodeAu.ValueAsUbiDate;

            // Both dates empty and nothing checked gives one general message instead of the period
            // message.
            if (_edPeriodeDu.ValueAsUbiDate == null && _edPeriodeAu.ValueAsUbiDate == null && !_isEtablissementValid())
            {
                PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Veuillez sélectionner des données.");
                _edPeriodeDu.Select();
                return false;
            }
            // Reached when only one of the two dates is empty.
            if (_edPeriodeDu.ValueAsUbiDate == null || _edPeriodeAu.ValueAsUbiDate == null)
            {
                PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Veuillez sélectionner une période.");
                _edPeriodeDu.Select();
                return false;
            }
            // Rejects spans longer than 36 months, as counted by PaieCalendrierHelper.NbMois.
            if (PaieCalendrierHelper.NbMois(_edPeriodeDu.Value, _edPeriodeAu.Value) > 36)
            {
                PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Veuillez sélectionner une durée maximale de 36 mois.");
                _edPeriodeDu.Select();
                return false;
            }
            // Only a start later than the end is refused; the same month on both sides is
            // accepted.
            if (DateTime.Compare(_edPeriodeDu.Value, _edPeriodeAu.Value) > 0)
            {
                PaieMessageBoxHelper.PaieMessageBoxAttention(this, "La saisie de la période est incorrecte.");
                _edPeriodeDu.Select();
                return false;
            }
            if (_isEtablissementValid())
            {
                // A null item is reported only through a message and DialogResult. This method
                // still goes on and can return true.
                _updateIdEtablissements(_cbEtablissementsDeclares.CheckedItems);
            }
            else
            {
                PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Veuillez sélectionner au moins un établissement.");
                _cbEtablissementsDeclares.Select();
                return false;
            }
            // Stores the selected display strings themselves, not an index or enum.
            if( _paieCBEnumPeriodicite != null && _paieCBEnumRegroupement != null)
            {
                ParametresEditionDetailMontantsDUCS.CurrentPeriodicite = (string)_paieCBEnumPeriodicite.SelectedValue;
                ParametresEditionDetailMontantsDUCS.CurrentModeRegroupement = (string)_paieCBEnumRegroupement.SelectedValue;
            }

            return true;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Runs in OnLoad after the base load rather than in the constructor.
            _initialise_cbEtablissementsDeclares();
        }

        /// <summary>
        /// Update the object Etablissement with th checked items in cbEtablissementsDeclares
        /// </summary>
        /// <param name="CheckedItems"></param>
        private void _updateIdEtablissements(object[] CheckedItems)
        {
            // Replaces any previous list, so the IDs always match the current check state.
            ParametresEditionDetailMontantsDUCS.IdEtablissements = new List<Guid>();
            foreach (EtablissementBindingObject etablissement in CheckedItems)       
            {
                if (etablissement != null)
                {
                    ParametresEditionDetailMontantsDUCS.IdEtablissements.Add(etablissement.InstanceId);
                }
                else
                {
                    // Stops at the first null item. The IDs added before it remain in the list.
                    PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Veuillez choisir des établissements valides.");
                    _edPeriodeDu.Select();
                    DialogResult = DialogResult.None;
                    return;
                }
            }
        }

        /// <summary>
        /// Check if Etablissements field is correctly filled
        /// </summary>
        /// <returns></returns>
        private bool _isEtablissementValid()
        {
            // A null or empty checked array both count as no selection.
            if (_cbEtablissementsDeclares.CheckedItems == null || _cbEtablissementsDeclares.CheckedItems.Length < 1)
            {
                return false;
            }
            return true;
        }

        private void _initialiseDates()
        {
            // A start date equal to UbiDate(DateTime.MaxValue), or an end date equal to
            // UbiDate(DateTime.MinValue), counts as unset and shows today. For example, a fresh
            // parameters object holding those two values opens on the current month twice.
            _edPeriodeDu.Value = ParametresEditionDetailMontantsDUCS != null ? ParametresEditionDetailMontantsDUCS.DateDebut != new Valdera.Kernel.DateTime.UbiDate(DateTime.MaxValue) ? ParametresEditionDetailMontantsDUCS.DateDebut.ToDateTime() : DateTime.Now : DateTime.Now;
            _edPeriodeAu.Value = ParametresEditionDetailMontantsDUCS != null ? ParametresEditionDetailMontantsDUCS.DateFin != new Valdera.Kernel.DateTime.UbiDate(DateTime.MinValue) ? ParametresEditionDetailMontantsDUCS.DateFin.ToDateTime() : DateTime.Now : DateTime.Now;

            _edPeriodeDu.Select();
        }

        /// <summary>
        /// Initialiser les établissements à déclarer.
        /// </summary>
        private void _initialise_cbEtablissementsDeclares()
        {
            if (_cbEtablissementsDeclares != null)
            {
                // Only acts when nothing is checked yet, so an existing selection is kept.
                if (_cbEtablissementsDeclares.CheckedItems == null ||
                    _cbEtablissementsDeclares.CheckedItems != null && _cbEtablissementsDeclares.CheckedItems.Length == 0)
                {
                    // Checks everything first. If IDs were saved, the selection is then narrowed
                    // to those IDs.
                    _cbEtablissementsDeclares.CheckAll();
                    // Parse IdEtablissements to get the corresponding établissements
                    if( ParametresEditionDetailMontantsDUCS != null && ParametresEditionDetailMontantsDUCS.IdEtablissements.Count > 0)
                    {
                        // Sized by the saved ID count, not the match count. With 3 saved IDs and
                        // only 2 found among the items, the array ends as [a, b, null], and that
                        // null reaches _updateIdEtablissements on OK.
                        EtablissementBindingObject[] eta = new EtablissementBindingObject[ParametresEditionDetailMontantsDUCS.IdEtablissements.Count];
                        int j = 0;
                        for (int i=0; i < _cbEtablissementsDeclares.CheckedItems.Length; i++ )
                        {
                            // An item that is not an EtablissementBindingObject becomes null here,
                            // and reading its InstanceId fails.
                            if (ParametresEditionDetailMontantsDUCS.IdEtablissements.Contains((_cbEtablissementsDeclares.CheckedItems[i] as EtablissementBindingObject).InstanceId))
                            {
                                eta[j] = _cbEtablissementsDeclares.CheckedItems[i] as EtablissementBindingObject;
                                j++;
                            }
                        }
                        _cbEtablissementsDeclares.CheckedItems = eta;
                    }
                    
                }
            }
        }

        /// <summary>
        /// Offers two groupings, by employee or by payroll item, defaulting to payroll item.
        /// </summary>
        private void _initialiseModeRegroupement()
        {
            _modeRegroupement = new List<string>();
            _modeRegroupement.Add(_salarie);
            _modeRegroupement.Add(_rubrique);

            _paieCBEnumRegroupement.DataSource = _modeRegroupement;
            _paieCBEnumRegroupement.SelectedValue = _rubrique;
        }

        /// <summary>
        /// Offers four periodicities, from monthly to yearly, defaulting to monthly.
        /// </summary>
        private void _initialise_paieCBEnumPeriodicite()
        {
            _periodicites = new List<string>();
            _periodicites.Add(_mensuelle);
            _periodicites.Add(_trimestrielle);
            _periodicites.Add(_semestrielle);
            _periodicites.Add(_annuelle);
            _paieCBEnumPeriodicite.DataSource = _periodicites;
            _paieCBEnumPeriodicite.SelectedValue = _mensuelle;
        }

        #endregion Actions

        #region Events

        /// <summary>
        /// Handle Form closing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DSNSelectionDetailMontantsDUCS_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only an OK close is validated. Any other result closes without writing the
            // parameters.
            if (DialogResult == DialogResult.OK)
            {
                // Si le résultat de la recherche est Ok
                // contrôle des informations saisies.
                if (!CheckCoherenceInformationsSaisies())
                {
                    // Replaces OK with None, so the caller doesn't get OK for invalid input.
                    DialogResult = DialogResult.None;
                    return;
                }
            }
        }
        #endregion Events

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private PaiePanelNew Contenu;
        private PaieCollapsiblePanel _paieCollapsibleSelection;
        private PaieCheckedComboBox _cbEtablissementsDeclares;
        private PaieLabelNew _lbInfosVersion;
        private PaieCBDate _edPeriodeAu;
        private PaieCBDate _edPeriodeDu;
        private PaieLabelNew _lbPeriodeAu;
        private PaieLabelNew _lbPeriodeDu;
        private PaieCollapsiblePanel _paieCollapsibleAffichage;
        private PaieCBEnum _paieCBEnumPeriodicite;
        private PaieLabelNew paieLabelPeriodicite;
        private PaieLabelNew paieLabeLRegroupent;
        private PaieCBEnum _paieCBEnumRegroupement;
        private PaieLabelNew _lbPeriode;
        private System.Windows.Forms.Label _lbInformation;

        /// <summary>
        /// Disposes the designer container before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds two fixed panels, "Filtres" with the period and establishments and "Affichage"
        /// with the grouping and periodicity. The date pickers use month-year mode limited to
        /// 1900–2100, and FormClosing is wired to the validation handler.
        /// </summary>
        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout _cbEtablissementsDeclares_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DSNSelectionDetailMontantsDUCS));
            this.Contenu = new PaiePanelNew();
            this._paieCollapsibleSelection = new PaieCollapsiblePanel();
            this._lbInformation = new System.Windows.Forms.Label();
            this._lbPeriode = new PaieLabelNew();
            this._cbEtablissementsDeclares = new PaieCheckedComboBox();
            this._lbInfosVersion = new PaieLabelNew();
            this._edPeriodeAu = new PaieCBDate();
            this._edPeriodeDu = new PaieCBDate();
            this._lbPeriodeAu = new PaieLabelNew();
            this._lbPeriodeDu = new PaieLabelNew();
            this._paieCollapsibleAffichage = new PaieCollapsiblePanel();
            this._paieCBEnumPeriodicite = new PaieCBEnum();
            this.paieLabelPeriodicite = new PaieLabelNew();
            this.paieLabeLRegroupent = new PaieLabelNew();
            this._paieCBEnumRegroupement = new PaieCBEnum();
            this.PnChoixContainer.SuspendLayout();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            this._paieCollapsibleSelection.PnContenu.SuspendLayout();
            this._paieCollapsibleSelection.SuspendLayout();
            this._paieCollapsibleAffichage.PnContenu.SuspendLayout();
            this._paieCollapsibleAffichage.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnChoixContainer
            // 
            this.PnChoixContainer.Controls.Add(this._paieCollapsibleAffichage);
            this.PnChoixContainer.Controls.Add(this._paieCollapsibleSelection);
            this.PnChoixContainer.Size = new System.Drawing.Size(433, 202);
            this.PnChoixContainer.TabIndex = 0;
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Size = new System.Drawing.Size(436, 323);
            // 
            // BtOK
            // 
            this.BtOK.Location = new System.Drawing.Point(271, 13);
            this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
            this.BtOK.TabIndex = 0;
            // 
            // PnContenu
            // 
            this.PnContenu.Size = new System.Drawing.Size(456, 323);
            // 
            // PnActions
            // 
            this.PnActions.Location = new System.Drawing.Point(0, 323);
            this.PnActions.Size = new System.Drawing.Size(456, 50);
            // 
            // Contenu
            // 
            this.Contenu.Location = new System.Drawing.Point(0, 30);
            this.Contenu.Name = "Contenu";
            this.Contenu.Size = new System.Drawing.Size(365, 70);
            this.Contenu.TabIndex = 1;
            // 
            // _paieCollapsibleSelection
            // 
            this._paieCollapsibleSelection.Collapsable = false;
            this._paieCollapsibleSelection.Dock = System.Windows.Forms.DockStyle.Top;
            this._paieCollapsibleSelection.Location = new System.Drawing.Point(0, 0);
            this._paieCollapsibleSelection.Name = "_paieCollapsibleSelection";
            // 
            // _paieCollapsibleSelection.Contenu
            // 
            this._paieCollapsibleSelection.PnContenu.Controls.Add(this._lbInformation);
            this._paieCollapsibleSelection.PnContenu.Controls.Add(this._lbPeriode);
            this._paieCollapsibleSelection.PnContenu.Controls.Add(this._cbEtablissementsDeclares);
            this._paieCollapsibleSelection.PnContenu.Controls.Add(this._lbInfosVersion);
            this._paieCollapsibleSelection.PnContenu.Controls.Add(this._edPeriodeAu);
            this._paieCollapsibleSelection.PnContenu.Controls.Add(this._edPeriodeDu);
            this._paieCollapsibleSelection.PnContenu.Controls.Add(this._lbPeriodeAu);
            this._paieCollapsibleSelection.PnContenu.Controls.Add(this._lbPeriodeDu);
            this._paieCollapsibleSelection.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._paieCollapsibleSelection.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._paieCollapsibleSelection.PnContenu.Name = "Contenu";
            this._paieCollapsibleSelection.PnContenu.Size = new System.Drawing.Size(433, 84);
            this._paieCollapsibleSelection.Size = new System.Drawing.Size(433, 114);
            this._paieCollapsibleSelection.TabIndex = 4;
            this._paieCollapsibleSelection.Titre = "Filtres";
            // 
            // _lbInformation
            // 
            this._lbInformation.AutoSize = true;
            this._lbInformation.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lbInformation.Location = new System.Drawing.Point(3, 4);
            this._lbInformation.Name = "_lbInformation";
            this._lbInformation.Size = new System.Drawing.Size(246, 13);
            this._lbInformation.TabIndex = 24;
            this._lbInformation.Text = "(Les déclarations Phase 1 ne seront pas traitées.)";
            // 
            // _lbPeriode
            // 
            this._lbPeriode.AutoEllipsis = true;
            this._lbPeriode.AutoSize = true;
            this._lbPeriode.CustomStyle = PaieLabelNew.PaieStyle.None;
            this._lbPeriode.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbPeriode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbPeriode.Location = new System.Drawing.Point(11, 35);
            this._lbPeriode.Name = "_lbPeriode";
            this._lbPeriode.Size = new System.Drawing.Size(48, 14);
            this._lbPeriode.TabIndex = 23;
            this._lbPeriode.Text = "Période";
            // 
            // _cbEtablissementsDeclares
            // 
            this._cbEtablissementsDeclares.ButtonCancelText = "Annuler";
            this._cbEtablissementsDeclares.Classe = PaieCBListe.ClasseType.Etablissement;
            this._cbEtablissementsDeclares.Confidentialite = null;
            this._cbEtablissementsDeclares.CustomStyle = PaieCheckedComboBox.PaieStyle.None;
            this._cbEtablissementsDeclares.DataSourceExterne = null;
            _cbEtablissementsDeclares_DesignTimeLayout.LayoutString = resources.GetString("_cbEtablissementsDeclares_DesignTimeLayout.LayoutString");
            this._cbEtablissementsDeclares.DesignTimeLayout = _cbEtablissementsDeclares_DesignTimeLayout;
            this._cbEtablissementsDeclares.EnumDatasource = null;
            this._cbEtablissementsDeclares.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbEtablissementsDeclares.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbEtablissementsDeclares.Location = new System.Drawing.Point(162, 59);
            this._cbEtablissementsDeclares.Name = "_cbEtablissementsDeclares";
            this._cbEtablissementsDeclares.ParentForm = this;
            this._cbEtablissementsDeclares.SaveSettings = false;
            this._cbEtablissementsDeclares.Size = new System.Drawing.Size(254, 22);
            this._cbEtablissementsDeclares.TabIndex = 21;
            this._cbEtablissementsDeclares.ValueAsEnums = null;
            this._cbEtablissementsDeclares.ValuesDataMember = null;
            // 
            // _lbInfosVersion
            // 
            this._lbInfosVersion.AutoEllipsis = true;
            this._lbInfosVersion.AutoSize = true;
            this._lbInfosVersion.CustomStyle = PaieLabelNew.PaieStyle.None;
            this._lbInfosVersion.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbInfosVersion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbInfosVersion.Location = new System.Drawing.Point(11, 63);
            this._lbInfosVersion.Name = "_lbInfosVersion";
            this._lbInfosVersion.Size = new System.Drawing.Size(91, 14);
            this._lbInfosVersion.TabIndex = 22;
            this._lbInfosVersion.Text = "Etablissements ";
            // 
            // _edPeriodeAu
            // 
            this._edPeriodeAu.DropDownCalendar.Visible = false;
            this._edPeriodeAu.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            this._edPeriodeAu.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._edPeriodeAu.Location = new System.Drawing.Point(306, 32);
            this._edPeriodeAu.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this._edPeriodeAu.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this._edPeriodeAu.Name = "_edPeriodeAu";
            this._edPeriodeAu.NullButtonText = "Aucune";
            this._edPeriodeAu.PickerStyle = PaieCBDate.PaiePickerStyle.MoisAnnee;
            this._edPeriodeAu.Size = new System.Drawing.Size(116, 20);
            this._edPeriodeAu.TabIndex = 19;
            this._edPeriodeAu.TodayButtonText = "Aujourd'hui";
            this._edPeriodeAu.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            // 
            // _edPeriodeDu
            // 
            this._edPeriodeDu.DropDownCalendar.Visible = false;
            this._edPeriodeDu.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            this._edPeriodeDu.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._edPeriodeDu.Location = new System.Drawing.Point(162, 32);
            this._edPeriodeDu.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this._edPeriodeDu.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this._edPeriodeDu.Name = "_edPeriodeDu";
            this._edPeriodeDu.NullButtonText = "Aucune";
            this._edPeriodeDu.PickerStyle = PaieCBDate.PaiePickerStyle.MoisAnnee;
            this._edPeriodeDu.Size = new System.Drawing.Size(116, 20);
            this._edPeriodeDu.TabIndex = 17;
            this._edPeriodeDu.TodayButtonText = "Aujourd'hui";
            this._edPeriodeDu.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            // 
            // _lbPeriodeAu
            // 
            this._lbPeriodeAu.AutoEllipsis = true;
            this._lbPeriodeAu.CustomStyle = PaieLabelNew.PaieStyle.None;
            this._lbPeriodeAu.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbPeriodeAu.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbPeriodeAu.Location = new System.Drawing.Point(286, 35);
            this._lbPeriodeAu.Name = "_lbPeriodeAu";
            this._lbPeriodeAu.Size = new System.Drawing.Size(22, 14);
            this._lbPeriodeAu.TabIndex = 20;
            this._lbPeriodeAu.Text = "à :";
            // 
            // _lbPeriodeDu
            // 
            this._lbPeriodeDu.AutoEllipsis = true;
            this._lbPeriodeDu.CustomStyle = PaieLabelNew.PaieStyle.None;
            this._lbPeriodeDu.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbPeriodeDu.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbPeriodeDu.Location = new System.Drawing.Point(133, 35);
            this._lbPeriodeDu.Name = "_lbPeriodeDu";
            this._lbPeriodeDu.Size = new System.Drawing.Size(30, 14);
            this._lbPeriodeDu.TabIndex = 18;
            this._lbPeriodeDu.Text = "De :";
            // 
            // _paieCollapsibleAffichage
            // 
            this._paieCollapsibleAffichage.Collapsable = false;
            this._paieCollapsibleAffichage.Dock = System.Windows.Forms.DockStyle.Top;
            this._paieCollapsibleAffichage.Location = new System.Drawing.Point(0, 114);
            this._paieCollapsibleAffichage.Name = "_paieCollapsibleAffichage";
            // 
            // _paieCollapsibleAffichage.Contenu
            // 
            this._paieCollapsibleAffichage.PnContenu.Controls.Add(this._paieCBEnumPeriodicite);
            this._paieCollapsibleAffichage.PnContenu.Controls.Add(this.paieLabelPeriodicite);
            this._paieCollapsibleAffichage.PnContenu.Controls.Add(this.paieLabeLRegroupent);
            this._paieCollapsibleAffichage.PnContenu.Controls.Add(this._paieCBEnumRegroupement);
            this._paieCollapsibleAffichage.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._paieCollapsibleAffichage.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._paieCollapsibleAffichage.PnContenu.Name = "Contenu";
            this._paieCollapsibleAffichage.PnContenu.Size = new System.Drawing.Size(433, 64);
            this._paieCollapsibleAffichage.Size = new System.Drawing.Size(433, 94);
            this._paieCollapsibleAffichage.TabIndex = 5;
            this._paieCollapsibleAffichage.Titre = "Affichage";
            // 
            // _paieCBEnumPeriodicite
            // 
            this._paieCBEnumPeriodicite.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this._paieCBEnumPeriodicite.EnumDatasource = null;
            this._paieCBEnumPeriodicite.FilterEnumDataSource = null;
            this._paieCBEnumPeriodicite.Font = new System.Drawing.Font("Tahoma", 9F);
            this._paieCBEnumPeriodicite.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._paieCBEnumPeriodicite.Location = new System.Drawing.Point(162, 36);
            this._paieCBEnumPeriodicite.Name = "_paieCBEnumPeriodicite";
            this._paieCBEnumPeriodicite.SelectInDataSource = true;
            this._paieCBEnumPeriodicite.Size = new System.Drawing.Size(254, 22);
            this._paieCBEnumPeriodicite.TabIndex = 14;
            this._paieCBEnumPeriodicite.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            // 
            // paieLabelPeriodicite
            // 
            this.paieLabelPeriodicite.AutoEllipsis = true;
            this.paieLabelPeriodicite.AutoSize = true;
            this.paieLabelPeriodicite.CustomStyle = PaieLabelNew.PaieStyle.None;
            this.paieLabelPeriodicite.Font = new System.Drawing.Font("Tahoma", 9F);
            this.paieLabelPeriodicite.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.paieLabelPeriodicite.Location = new System.Drawing.Point(11, 42);
            this.paieLabelPeriodicite.Name = "paieLabelPeriodicite";
            this.paieLabelPeriodicite.Size = new System.Drawing.Size(67, 14);
            this.paieLabelPeriodicite.TabIndex = 13;
            this.paieLabelPeriodicite.Text = "Périodicité ";
            // 
            // paieLabeLRegroupent
            // 
            this.paieLabeLRegroupent.AutoEllipsis = true;
            this.paieLabeLRegroupent.AutoSize = true;
            this.paieLabeLRegroupent.CustomStyle = PaieLabelNew.PaieStyle.None;
            this.paieLabeLRegroupent.Font = new System.Drawing.Font("Tahoma", 9F);
            this.paieLabeLRegroupent.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.paieLabeLRegroupent.Location = new System.Drawing.Point(11, 12);
            this.paieLabeLRegroupent.Name = "paieLabeLRegroupent";
            this.paieLabeLRegroupent.Size = new System.Drawing.Size(93, 14);
            this.paieLabeLRegroupent.TabIndex = 12;
            this.paieLabeLRegroupent.Text = "Regroupement ";
            // 
            // _paieCBEnumRegroupement
            // 
            this._paieCBEnumRegroupement.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this._paieCBEnumRegroupement.EnumDatasource = null;
            this._paieCBEnumRegroupement.FilterEnumDataSource = null;
            this._paieCBEnumRegroupement.Font = new System.Drawing.Font("Tahoma", 9F);
            this._paieCBEnumRegroupement.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._paieCBEnumRegroupement.Location = new System.Drawing.Point(162, 7);
            this._paieCBEnumRegroupement.Name = "_paieCBEnumRegroupement";
            this._paieCBEnumRegroupement.SelectInDataSource = true;
            this._paieCBEnumRegroupement.Size = new System.Drawing.Size(254, 22);
            this._paieCBEnumRegroupement.TabIndex = 11;
            this._paieCBEnumRegroupement.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            // 
            // DSNSelectionDetailMontantsDUCS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(456, 433);
            this.Name = "DSNSelectionDetailMontantsDUCS";
            this.Text = "EditionDetailMontantsDUCS";
            this.Titre = "Détail des Cotisations URSSAF";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DSNSelectionDetailMontantsDUCS_FormClosing);
            this.PnChoixContainer.ResumeLayout(false);
            this.PnFicheContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            this._paieCollapsibleSelection.PnContenu.ResumeLayout(false);
            this._paieCollapsibleSelection.PnContenu.PerformLayout();
            this._paieCollapsibleSelection.ResumeLayout(false);
            this._paieCollapsibleAffichage.PnContenu.ResumeLayout(false);
            this._paieCollapsibleAffichage.PnContenu.PerformLayout();
            this._paieCollapsibleAffichage.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
