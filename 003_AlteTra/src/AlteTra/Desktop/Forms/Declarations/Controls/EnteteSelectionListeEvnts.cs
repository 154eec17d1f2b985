/*
 * Header bar that lets the user pick a date range and whether declared and undeclared events are
 * shown, then hands that selection to the list that owns it. The owner fills the controls and
 * registers its refresh delegate through InitChampsSelection. After that, a period choice
 * recomputes the dates, an edited date switches the period to free entry, and a checkbox change
 * refreshes directly. Each of these refreshes ends in Actualise, which calls the delegate. The
 * _initialisationInfosPeriodeEnCours flag keeps the controls from firing into each other while one
 * of them is being updated.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;
using Janus.Windows.EditControls;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.PlanPaie;
using AlteTra.Desktop.Forms.Tools.Controls;

namespace AlteTra.Desktop.Forms.Declarations.Controls
{
    internal class EnteteSelectionListeEvnts : PaieUserControl
    {
        public delegate void DelegateUpdateListe(UbiDate dateDebut, UbiDate dateFin, Boolean evntsNonDeclares, Boolean evntsDeclares);

        /// <summary>
        /// Each value other than Libre is the number of months the range covers. Libre (0) means
        /// the dates are typed by hand and left unchanged.
        /// </summary>
        public enum PeriodeEnum : short
        {
            DeuxMois = 2,
            TroisMois = 3,
            SixMois = 6,
            DouzeMois = 12,
            Libre = 0
        }

        public const String IntitulePeriodeNulle = "";
        public const String IntitulePeriodeMensuelle = "Mensuelle";
        public const String IntitulePeriodeTrimestrielle = "Trimestrielle";
        public const String IntitulePeriodeSemestrielle = "Semestrielle";
        public const String IntitulePeriodeAnnuelle = "Annuelle";
        /// <summary>
        /// Keys are the same labels that InitialiseCBPeriodeFormatTextuel puts in its list, so a
        /// checked label can be looked up here. The empty label maps to Aucune.
        /// </summary>
        public static Dictionary<String, PeriodiciteEnum> referencesPeriodes = new Dictionary<string, PeriodiciteEnum>
        {
            {IntitulePeriodeNulle, PeriodiciteEnum.Aucune },
            {IntitulePeriodeMensuelle, PeriodiciteEnum.Mensuelle },
            {IntitulePeriodeTrimestrielle, PeriodiciteEnum.Trimestrielle },
            {IntitulePeriodeSemestrielle, PeriodiciteEnum.Semestrielle },
            {IntitulePeriodeAnnuelle, PeriodiciteEnum.Annuelle }
        };

        private DelegateUpdateListe _updateListe;
        private Boolean _initialisationInfosPeriodeEnCours;
        private System.ComponentModel.IContainer components;
        private PaiePanelNew _pnFiltres;
        private PaieLabelNew _lbFiltre;
        private PaiePanelNew _pnSelectionPeriode;
        private PaieLabelNew _lbPeriodeA;
        private PaieLabelNew _lbPeriodeDe;
        private PaieLabelNew _lbPeriode;
        private PaiePanelNew _pnSelectionListe;
        private PaieCheckBox _ckDeclares;
        private PaieCheckBox _ckNonDeclares;
        private PaieCBDate _dpPeriodeA;
        private PaieCBDate _dpPeriodeDe;
        private PaieCBEnum _cbPeriode;


        public EnteteSelectionListeEvnts()
        {
            this.InitializeComponent();

            InitialiseCBPeriode(_cbPeriode);
        }

        /// <summary>
        /// typePeriode is a list position in the order built by InitialiseCBPeriode, not a
        /// PeriodeEnum value: 0 = 2 months, 1 = 6, 2 = 12, 3 = free entry.
        /// </summary>
        public void InitChampsSelection(Int32 typePeriode, UbiDate dateDebut, UbiDate dateFin, Boolean evntsNonDeclares, Boolean evntsDeclares, DelegateUpdateListe updateListe)
        {
            _cbPeriode.SelectedIndex = typePeriode;
            _dpPeriodeDe.Value = dateDebut.ToDateTime();
            _dpPeriodeA.Value = dateFin.ToDateTime();
            _ckNonDeclares.Checked = evntsNonDeclares;
            _ckDeclares.Checked = evntsDeclares;

            // Stored after the controls are filled. On a first call, change events raised by the
            // assignments above therefore have no delegate to call.
            _updateListe = updateListe;
        }

        public void GetInfosSelection(ref UbiDate dateDebut, ref UbiDate dateFin, ref Boolean evntsNonDeclares, ref Boolean evntsDeclares)
        {
            evntsNonDeclares = _ckNonDeclares.Checked;
            evntsDeclares = _ckDeclares.Checked;
            dateDebut = new UbiDate(_dpPeriodeDe.Value);
            dateFin = new UbiDate(_dpPeriodeA.Value);
        }

        /// <summary>
        /// Static so other screens can fill their own period combo the same way. TroisMois is not
        /// offered.
        /// </summary>
        public static void InitialiseCBPeriode(PaieCBEnum comboPeriode)
        {
            List<UbiEnumDataSourceItem> donnees = new List<UbiEnumDataSourceItem>();

            donnees.Add(new UbiEnumDataSourceItem(PeriodeEnum.DeuxMois, "2 derniers mois"));
            donnees.Add(new UbiEnumDataSourceItem(PeriodeEnum.SixMois, "6 derniers mois"));
            donnees.Add(new UbiEnumDataSourceItem(PeriodeEnum.DouzeMois, "12 derniers mois"));
            donnees.Add(new UbiEnumDataSourceItem(PeriodeEnum.Libre, "Saisie des dates"));

            comboPeriode.DisplayMember = "Text";
            comboPeriode.ValueMember = "Value";
            comboPeriode.DataSource = donnees;
        }

        public static void InitialiseCBPeriodeFormatTextuel(PaieCheckedComboBox comboListePeriodes)
        {
            // Init spécifique à la combobox checked pour les périodes
            comboListePeriodes.DropDownList.ClearItems();
            comboListePeriodes.DropDownList.Columns.Clear();
            comboListePeriodes.DropDownList.BoundMode = BoundMode.Unbound;
            comboListePeriodes.DropDownList.Columns.Add("Periode");
            comboListePeriodes.DropDownList.Columns[0].Width = comboListePeriodes.Width; //xxx on gère la taille de la DropDownlist sur la taille de la checkedComboBox
            comboListePeriodes.DropDownList.Columns[0].ShowRowSelector = true; // xxx on affiche le sélecteur de ligne 
            comboListePeriodes.DropDownList.Columns["Periode"].Caption = "Périodicité";
            comboListePeriodes.DropDownValueMember = "Periode";
            comboListePeriodes.DropDownDisplayMember = "Periode";
            comboListePeriodes.ValueItemDataMember = "Periode";


            comboListePeriodes.DropDownList.AddItem(new Object[] { IntitulePeriodeMensuelle });
            comboListePeriodes.DropDownList.AddItem(new Object[] { IntitulePeriodeTrimestrielle });
            comboListePeriodes.DropDownList.AddItem(new Object[] { IntitulePeriodeSemestrielle });
            comboListePeriodes.DropDownList.AddItem(new Object[] { IntitulePeriodeAnnuelle });
        }

        /// <summary>
        /// Example: today 15 March with DeuxMois (2). End = 31 March; start = 1 March moved back 1
        /// month = 1 February. DouzeMois gives 1 April of the previous year.
        /// </summary>
        private void _calculeDates()
        {
            Int16 numeroPeriode = ((Int16)_cbPeriode.SelectedValue);

            if (numeroPeriode != (Int16)PeriodeEnum.Libre)
            {
                _dpPeriodeA.ValueAsUbiDate = new UbiDate(DateTime.Today).EndOfMonth;
                _dpPeriodeDe.ValueAsUbiDate = new UbiDate(DateTime.Today).BegOfMonth.AddMonths(-(numeroPeriode - 1));
            }
        }

        /// <summary>
        /// The guard matters here. Setting the dates raises ValueChanged, and setting the combo
        /// raises SelectedIndexChanged. Without it, a period choice would flip itself to Libre
        /// through the date handlers.
        /// </summary>
        private void _initialiseInfosPeriode(Object sender)
        {
            if (_initialisationInfosPeriodeEnCours)
            {
                return;
            }

            _initialisationInfosPeriodeEnCours = true;

            // sender == null : Initialisation du form
            if (sender == null)
            {
                // La période par défaut est sur 2 mois
                _cbPeriode.SelectedValue = PeriodeEnum.DeuxMois;
                // Initial setup only fills the controls and does not call Actualise.
                _calculeDates();
            }
            else
            {
                // Sinon on applique une date sur la période sélectionnée
                if (sender == _cbPeriode)
                {
                    _calculeDates();
                }
                else if (sender == _dpPeriodeDe
                    || sender == _dpPeriodeA)
                {
                    // Switched under the guard, so the combo's own event does not recompute and
                    // overwrite the dates just entered.
                    _cbPeriode.SelectedValue = PeriodeEnum.Libre;
                }

                // One refresh per user action, whichever control raised it.
                Actualise();
            }

            _initialisationInfosPeriodeEnCours = false;
        }

        private void _cbPeriode_SelectedIndexChanged(Object sender, EventArgs e)
        {
            _initialiseInfosPeriode(sender);
        }

        private void _dpPeriodeDe_ValueChanged(Object sender, EventArgs e)
        {
            _initialiseInfosPeriode(sender);
        }

        private void _dpPeriodeA_ValueChanged(Object sender, EventArgs e)
        {
            _initialiseInfosPeriode(sender);
        }

        /// <summary>
        /// Does nothing until a delegate is registered. It reads the controls directly, so it
        /// reflects their state at the moment of the call.
        /// </summary>
        public void Actualise()
        {
            if (_updateListe != null)
            {
                Cursor localCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                _updateListe(new UbiDate(_dpPeriodeDe.Value), new UbiDate(_dpPeriodeA.Value), _ckNonDeclares.Checked, _ckDeclares.Checked);
                // Puts back the cursor that was showing before the refresh, instead of forcing the
                // default one.
                Cursor.Current = localCursor;
            }
        }

        /// <summary>
        /// The checkboxes only filter the list, so they refresh without going through the period
        /// guard.
        /// </summary>
        private void _ckNonDeclares_CheckedChanged(object sender, EventArgs e)
        {
            Actualise();
        }

        private void _ckDeclares_CheckedChanged(object sender, EventArgs e)
        {
            Actualise();
        }

        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the period row is docked above the filter row, and both date pickers
        /// are limited to the years 1900 to 2100.
        /// </summary>
        private void InitializeComponent()
        {
            this._pnFiltres = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._ckDeclares = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._ckNonDeclares = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._lbFiltre = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._pnSelectionPeriode = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._dpPeriodeA = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            this._lbPeriodeA = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._dpPeriodeDe = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            this._lbPeriodeDe = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._cbPeriode = new AlteTra.Desktop.Forms.Tools.PaieCBEnum();
            this._lbPeriode = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._pnSelectionListe = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._pnFiltres.SuspendLayout();
            this._pnSelectionPeriode.SuspendLayout();
            this._pnSelectionListe.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnFiltres
            // 
            this._pnFiltres.Controls.Add(this._ckDeclares);
            this._pnFiltres.Controls.Add(this._ckNonDeclares);
            this._pnFiltres.Controls.Add(this._lbFiltre);
            this._pnFiltres.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnFiltres.Location = new System.Drawing.Point(0, 27);
            this._pnFiltres.Name = "_pnFiltres";
            this._pnFiltres.Size = new System.Drawing.Size(633, 27);
            this._pnFiltres.TabIndex = 5;
            // 
            // _ckDeclares
            // 
            this._ckDeclares.AutoSize = true;
            this._ckDeclares.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckDeclares.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._ckDeclares.Location = new System.Drawing.Point(241, 6);
            this._ckDeclares.Name = "_ckDeclares";
            this._ckDeclares.Size = new System.Drawing.Size(71, 18);
            this._ckDeclares.TabIndex = 2;
            this._ckDeclares.Text = "Déclarés";
            this._ckDeclares.UseVisualStyleBackColor = true;
            this._ckDeclares.CheckedChanged += new System.EventHandler(this._ckDeclares_CheckedChanged);
            // 
            // _ckNonDeclares
            // 
            this._ckNonDeclares.AutoSize = true;
            this._ckNonDeclares.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckNonDeclares.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._ckNonDeclares.Location = new System.Drawing.Point(141, 6);
            this._ckNonDeclares.Name = "_ckNonDeclares";
            this._ckNonDeclares.Size = new System.Drawing.Size(96, 18);
            this._ckNonDeclares.TabIndex = 1;
            this._ckNonDeclares.Text = "Non déclarés";
            this._ckNonDeclares.UseVisualStyleBackColor = true;
            this._ckNonDeclares.CheckedChanged += new System.EventHandler(this._ckNonDeclares_CheckedChanged);
            // 
            // _lbFiltre
            // 
            this._lbFiltre.AutoEllipsis = true;
            this._lbFiltre.AutoSize = true;
            this._lbFiltre.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbFiltre.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbFiltre.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbFiltre.Location = new System.Drawing.Point(3, 7);
            this._lbFiltre.Name = "_lbFiltre";
            this._lbFiltre.Size = new System.Drawing.Size(128, 14);
            this._lbFiltre.TabIndex = 0;
            this._lbFiltre.Text = "Evènements affichés :";
            // 
            // _pnSelectionPeriode
            // 
            this._pnSelectionPeriode.Controls.Add(this._dpPeriodeA);
            this._pnSelectionPeriode.Controls.Add(this._lbPeriodeA);
            this._pnSelectionPeriode.Controls.Add(this._dpPeriodeDe);
            this._pnSelectionPeriode.Controls.Add(this._lbPeriodeDe);
            this._pnSelectionPeriode.Controls.Add(this._cbPeriode);
            this._pnSelectionPeriode.Controls.Add(this._lbPeriode);
            this._pnSelectionPeriode.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnSelectionPeriode.Location = new System.Drawing.Point(0, 0);
            this._pnSelectionPeriode.Name = "_pnSelectionPeriode";
            this._pnSelectionPeriode.Size = new System.Drawing.Size(633, 27);
            this._pnSelectionPeriode.TabIndex = 6;
            // 
            // _dpPeriodeA
            // 
            this._dpPeriodeA.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this._dpPeriodeA.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._dpPeriodeA.Location = new System.Drawing.Point(358, 5);
            this._dpPeriodeA.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this._dpPeriodeA.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this._dpPeriodeA.Name = "_dpPeriodeA";
            this._dpPeriodeA.NullButtonText = "Aucune";
            this._dpPeriodeA.Size = new System.Drawing.Size(84, 20);
            this._dpPeriodeA.TabIndex = 7;
            this._dpPeriodeA.TodayButtonText = "Aujourd\'hui";
            this._dpPeriodeA.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this._dpPeriodeA.ValueChanged += new System.EventHandler(this._dpPeriodeA_ValueChanged);
            // 
            // _lbPeriodeA
            // 
            this._lbPeriodeA.AutoEllipsis = true;
            this._lbPeriodeA.AutoSize = true;
            this._lbPeriodeA.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbPeriodeA.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbPeriodeA.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbPeriodeA.Location = new System.Drawing.Point(331, 8);
            this._lbPeriodeA.Name = "_lbPeriodeA";
            this._lbPeriodeA.Size = new System.Drawing.Size(21, 14);
            this._lbPeriodeA.TabIndex = 6;
            this._lbPeriodeA.Text = "à :";
            // 
            // _dpPeriodeDe
            // 
            this._dpPeriodeDe.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this._dpPeriodeDe.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._dpPeriodeDe.Location = new System.Drawing.Point(241, 5);
            this._dpPeriodeDe.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this._dpPeriodeDe.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this._dpPeriodeDe.Name = "_dpPeriodeDe";
            this._dpPeriodeDe.NullButtonText = "Aucune";
            this._dpPeriodeDe.Size = new System.Drawing.Size(84, 20);
            this._dpPeriodeDe.TabIndex = 5;
            this._dpPeriodeDe.TodayButtonText = "Aujourd\'hui";
            this._dpPeriodeDe.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this._dpPeriodeDe.ValueChanged += new System.EventHandler(this._dpPeriodeDe_ValueChanged);
            // 
            // _lbPeriodeDe
            // 
            this._lbPeriodeDe.AutoEllipsis = true;
            this._lbPeriodeDe.AutoSize = true;
            this._lbPeriodeDe.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbPeriodeDe.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbPeriodeDe.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbPeriodeDe.Location = new System.Drawing.Point(209, 8);
            this._lbPeriodeDe.Name = "_lbPeriodeDe";
            this._lbPeriodeDe.Size = new System.Drawing.Size(29, 14);
            this._lbPeriodeDe.TabIndex = 4;
            this._lbPeriodeDe.Text = "de :";
            // 
            // _cbPeriode
            // 
            this._cbPeriode.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this._cbPeriode.EnumDatasource = null;
            this._cbPeriode.FilterEnumDataSource = null;
            this._cbPeriode.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbPeriode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbPeriode.Location = new System.Drawing.Point(60, 3);
            this._cbPeriode.Name = "_cbPeriode";
            this._cbPeriode.SelectInDataSource = true;
            this._cbPeriode.Size = new System.Drawing.Size(134, 22);
            this._cbPeriode.TabIndex = 3;
            this._cbPeriode.Text = "paieCBEnum1";
            this._cbPeriode.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this._cbPeriode.SelectedIndexChanged += new System.EventHandler(this._cbPeriode_SelectedIndexChanged);
            // 
            // _lbPeriode
            // 
            this._lbPeriode.AutoEllipsis = true;
            this._lbPeriode.AutoSize = true;
            this._lbPeriode.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbPeriode.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbPeriode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbPeriode.Location = new System.Drawing.Point(3, 8);
            this._lbPeriode.Name = "_lbPeriode";
            this._lbPeriode.Size = new System.Drawing.Size(56, 14);
            this._lbPeriode.TabIndex = 2;
            this._lbPeriode.Text = "Période :";
            // 
            // _pnSelectionListe
            // 
            this._pnSelectionListe.Controls.Add(this._pnFiltres);
            this._pnSelectionListe.Controls.Add(this._pnSelectionPeriode);
            this._pnSelectionListe.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnSelectionListe.Location = new System.Drawing.Point(0, 0);
            this._pnSelectionListe.Name = "_pnSelectionListe";
            this._pnSelectionListe.Size = new System.Drawing.Size(633, 54);
            this._pnSelectionListe.TabIndex = 7;
            // 
            // EnteteSelectionListeEvnts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._pnSelectionListe);
            this.Name = "EnteteSelectionListeEvnts";
            this.Size = new System.Drawing.Size(633, 68);
            this._pnFiltres.ResumeLayout(false);
            this._pnFiltres.PerformLayout();
            this._pnSelectionPeriode.ResumeLayout(false);
            this._pnSelectionPeriode.PerformLayout();
            this._pnSelectionListe.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
