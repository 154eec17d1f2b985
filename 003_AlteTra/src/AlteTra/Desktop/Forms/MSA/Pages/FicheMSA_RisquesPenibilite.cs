/*
 * A WinForms control derived from MSAFicheControl edits one
 * DeclarationDtsMsaRisquesFacteursPenibilite record through four date pickers and ten risk-factor
 * rows, each made of a list combo, a text box and a label. The record comes in through the
 * constructor or the Penibilite setter. OnLoad and the setter both point the inherited
 * BindingSource at the record and call _initControls. _initControls copies the dates into the
 * pickers, rebuilds the MSA edit list and locks the period dates. Libelle and Titre build captions
 * from the employee's surname and first name.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using AlteTra.Desktop.Forms.MSA.Tools;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.DeclarationMSA;

namespace AlteTra.Desktop.Forms.MSA.Pages
{
    /// <summary>
    /// Fiche de saisie des risques de pénibilité d'un salarié
    /// </summary>
    internal class FicheMSA_RisquesPenibilite : MSAFicheControl
    {
        /// <summary>
        /// Record being edited; when null, _initControls neither copies values nor registers any
        /// edit.
        /// </summary>
        private DeclarationDtsMsaRisquesFacteursPenibilite _penibilite;

        private IContainer components;
        private PaieCollapsiblePanel _pcChgtSituDates;
        private PaieCBDate _dpDateFinPeriode;
        private PaieLabel _lbDateFinPeriode;
        private PaieCBDate _dpDateDebutPeriode;
        private PaieLabel _lbDateDebutPeriode;
        private PaieCBDate _dpDateFinActivitePenibilite;
        private PaieLabel _lbDateFinActivitePenibilite;
        private PaieCBDate _dpDateDebutActivitePenibilite;
        private PaieLabel _lbDateDebutActivitePenibilite;
        private PaieLabel _lbFacteurRisque4;
        private PaieLabel _lbFacteurRisque3;
        private PaieLabel _lbFacteurRisque2;
        private PaieLabel _lbFacteurRisque1;
        private PaieCBListe _cbFacteurRisque1;
        private PaieTextBox _tbFacteurRisque1;
        private PaieCBListe _cbFacteurRisque4;
        private PaieTextBox _tbFacteurRisque4;
        private PaieCBListe _cbFacteurRisque3;
        private PaieTextBox _tbFacteurRisque3;
        private PaieCBListe _cbFacteurRisque2;
        private PaieTextBox _tbFacteurRisque2;
        private PaieCBListe _cbFacteurRisque10;
        private PaieTextBox _tbFacteurRisque10;
        private PaieLabel _lbFacteurRisque10;
        private PaieCBListe _cbFacteurRisque9;
        private PaieTextBox _tbFacteurRisque9;
        private PaieLabel _lbFacteurRisque9;
        private PaieCBListe _cbFacteurRisque8;
        private PaieTextBox _tbFacteurRisque8;
        private PaieLabel _lbFacteurRisque8;
        private PaieCBListe _cbFacteurRisque7;
        private PaieTextBox _tbFacteurRisque7;
        private PaieLabel _lbFacteurRisque7;
        private PaieCBListe _cbFacteurRisque6;
        private PaieTextBox _tbFacteurRisque6;
        private PaieLabel _lbFacteurRisque6;
        private PaieCBListe _cbFacteurRisque5;
        private PaieTextBox _tbFacteurRisque5;
        private PaieLabel _lbFacteurRisque5;

        /// <summary>
        /// Doit être setté lors du renseignement de la fiche à partir des information déjà renseigné
        /// </summary>
        public DeclarationDtsMsaRisquesFacteursPenibilite Penibilite
        {
            get { return _penibilite; }
            set
            {
                // LigneEnCours is assigned before the null check, so a null value still reaches
                // the base class while the binding source and controls keep their previous state.
                LigneEnCours = value;
                _penibilite = value;
                if (_penibilite != null)
                {
                    BindingSource.DataSource = _penibilite;
                    // Lets a record assigned after loading refresh the controls; _initControls
                    // calls ClearListEdit before registering the fields again.
                    _initControls();
                }
            }
        }

        /// <summary>
        /// Constructeur idoine
        /// </summary>
        public FicheMSA_RisquesPenibilite(DeclarationDtsMsaRisquesFacteursPenibilite donneesPenibilite) : base(donneesPenibilite)
        {
            this.InitializeComponent();
            this._penibilite = donneesPenibilite;
            // Repeats the type set in InitializeComponent, keeping the binding source typed while
            // no record has been attached yet.
            this.BindingSource.DataSourceType = typeof(DeclarationDtsMsaRisquesFacteursPenibilite);
        }


        #region Navigation


        /// <summary>
        /// OnLoad.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (this._penibilite != null)
            {
                // Only a real record replaces the designer's type-only data source.
                this.BindingSource.DataSource = this._penibilite;
            }

            // Runs before base.OnLoad, so the pickers hold their values and the edit list is
            // filled by the time the base load logic runs.
            this._initControls();
            base.OnLoad(e);
        }
        /// <summary>
        /// Affectation des données aux contrôles
        /// </summary>
        private void _initControls()
        {
            // The designer already sets these pickers to nullable; this also covers a null record.
            _dpDateDebutPeriode.Nullable = true;
            _dpDateFinPeriode.Nullable = true;

            if (_penibilite != null)
            {
                // The period pickers have no designer binding, so this assignment is their only
                // source of value; the activity pickers are bound and also written directly here.
                _dpDateDebutPeriode.BindableValue = _penibilite.DateDebutPeriode;
                _dpDateFinPeriode.BindableValue = _penibilite.DateFinPeriode;
                _dpDateDebutActivitePenibilite.BindableValue = _penibilite.DateDebutActivitePenibilite;
                _dpDateFinActivitePenibilite.BindableValue = _penibilite.DateFinActivitePenibilite;

                // The date fields are registered with a first argument of 0 and the ten list
                // fields with 2, each with its label text.
                ClearListEdit();
                AddMSAEdit(0,Penibilite.ChampsDateDebutPeriode, _dpDateDebutPeriode, _lbDateDebutPeriode.Text);
                AddMSAEdit(0,Penibilite.ChampsDateFinPeriode, _dpDateFinPeriode, _lbDateFinPeriode.Text);
                AddMSAEdit(0,Penibilite.ChampsDateDebutActivitePenibilite, _dpDateDebutActivitePenibilite, _lbDateDebutActivitePenibilite.Text);
                AddMSAEdit(0,Penibilite.ChampsDateFinActivitePenibilite, _dpDateFinActivitePenibilite, _lbDateFinActivitePenibilite.Text);

                // Each factor passes its combo and its text box; in the designer each text box
                // names that combo as CbAssocie and binds Text to FacteurRisqueN.
                AddMSAEdit_ChampsListe(2, Penibilite.ChampsFacteurRisque1, _cbFacteurRisque1, _tbFacteurRisque1, _lbFacteurRisque1.Text);
                AddMSAEdit_ChampsListe(2, Penibilite.ChampsFacteurRisque2, _cbFacteurRisque2, _tbFacteurRisque2, _lbFacteurRisque2.Text);
                AddMSAEdit_ChampsListe(2, Penibilite.ChampsFacteurRisque3, _cbFacteurRisque3, _tbFacteurRisque3, _lbFacteurRisque3.Text);
                AddMSAEdit_ChampsListe(2, Penibilite.ChampsFacteurRisque4, _cbFacteurRisque4, _tbFacteurRisque4, _lbFacteurRisque4.Text);
                AddMSAEdit_ChampsListe(2, Penibilite.ChampsFacteurRisque5, _cbFacteurRisque5, _tbFacteurRisque5, _lbFacteurRisque5.Text);
                AddMSAEdit_ChampsListe(2, Penibilite.ChampsFacteurRisque6, _cbFacteurRisque6, _tbFacteurRisque6, _lbFacteurRisque6.Text);
                AddMSAEdit_ChampsListe(2, Penibilite.ChampsFacteurRisque7, _cbFacteurRisque7, _tbFacteurRisque7, _lbFacteurRisque7.Text);
                AddMSAEdit_ChampsListe(2, Penibilite.ChampsFacteurRisque8, _cbFacteurRisque8, _tbFacteurRisque8, _lbFacteurRisque8.Text);
                AddMSAEdit_ChampsListe(2, Penibilite.ChampsFacteurRisque9, _cbFacteurRisque9, _tbFacteurRisque9, _lbFacteurRisque9.Text);
                AddMSAEdit_ChampsListe(2, Penibilite.ChampsFacteurRisque10, _cbFacteurRisque10, _tbFacteurRisque10, _lbFacteurRisque10.Text);
                
                // The period dates become read-only only when a record is present; with a null
                // record they stay editable.
                _dpDateDebutPeriode.Enabled = false;
                _dpDateFinPeriode.Enabled = false;
            }

            // Null buttons are shown whether or not a record is present.
            _dpDateDebutPeriode.ShowNullButton = true;
            _dpDateFinPeriode.ShowNullButton = true;
        }

        #endregion Navigation


        #region impl MSA
        public override string Libelle
        {
            // With no record, both names fall back to empty strings and the caption ends in two
            // spaces; with surname A and first name B it reads "Dates d'activité - A B".
            get { return $"Dates d'activité - {Penibilite?.NomSalarie ?? string.Empty} {Penibilite?.PrenomSalarie ?? String.Empty}"; }
        }

        public override string Titre
        {
            get { return $"Facteurs de risques liés à la pénibilité {Penibilite?.NomSalarie ?? string.Empty} {Penibilite?.PrenomSalarie ?? String.Empty}"; }
        }
        #endregion impl MSA

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not during
            // finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary>
        /// Builds the layout inside BeginInit/SuspendLayout. Each combo reads its grid layout from
        /// the class resources. Tab order puts the dates at 0–3 and the combos at 4–13, ahead of
        /// the text boxes at 40 and up.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            GridEXLayout layoutFacteurRisque4 = new GridEXLayout();
            GridEXLayout layoutFacteurRisque3 = new GridEXLayout();
            GridEXLayout layoutFacteurRisque2 = new GridEXLayout();
            GridEXLayout layoutFacteurRisque1 = new GridEXLayout();
            GridEXLayout layoutFacteurRisque5 = new GridEXLayout();
            GridEXLayout layoutFacteurRisque6 = new GridEXLayout();
            GridEXLayout layoutFacteurRisque7 = new GridEXLayout();
            GridEXLayout layoutFacteurRisque8 = new GridEXLayout();
            GridEXLayout layoutFacteurRisque9 = new GridEXLayout();
            GridEXLayout layoutFacteurRisque10 = new GridEXLayout();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FicheMSA_RisquesPenibilite));
            this._pcChgtSituDates = new PaieCollapsiblePanel();
            this._cbFacteurRisque4 = new PaieCBListe();
            this._tbFacteurRisque4 = new PaieTextBox();
            this._cbFacteurRisque3 = new PaieCBListe();
            this._tbFacteurRisque3 = new PaieTextBox();
            this._cbFacteurRisque2 = new PaieCBListe();
            this._tbFacteurRisque2 = new PaieTextBox();
            this._cbFacteurRisque1 = new PaieCBListe();
            this._tbFacteurRisque1 = new PaieTextBox();
            this._lbFacteurRisque4 = new PaieLabel();
            this._lbFacteurRisque3 = new PaieLabel();
            this._lbFacteurRisque2 = new PaieLabel();
            this._lbFacteurRisque1 = new PaieLabel();
            this._dpDateFinActivitePenibilite = new PaieCBDate();
            this._lbDateFinActivitePenibilite = new PaieLabel();
            this._dpDateDebutActivitePenibilite = new PaieCBDate();
            this._lbDateDebutActivitePenibilite = new PaieLabel();
            this._dpDateFinPeriode = new PaieCBDate();
            this._lbDateFinPeriode = new PaieLabel();
            this._dpDateDebutPeriode = new PaieCBDate();
            this._lbDateDebutPeriode = new PaieLabel();
            this._cbFacteurRisque5 = new PaieCBListe();
            this._tbFacteurRisque5 = new PaieTextBox();
            this._lbFacteurRisque5 = new PaieLabel();
            this._cbFacteurRisque6 = new PaieCBListe();
            this._tbFacteurRisque6 = new PaieTextBox();
            this._lbFacteurRisque6 = new PaieLabel();
            this._cbFacteurRisque7 = new PaieCBListe();
            this._tbFacteurRisque7 = new PaieTextBox();
            this._lbFacteurRisque7 = new PaieLabel();
            this._cbFacteurRisque8 = new PaieCBListe();
            this._tbFacteurRisque8 = new PaieTextBox();
            this._lbFacteurRisque8 = new PaieLabel();
            this._cbFacteurRisque9 = new PaieCBListe();
            this._tbFacteurRisque9 = new PaieTextBox();
            this._lbFacteurRisque9 = new PaieLabel();
            this._cbFacteurRisque10 = new PaieCBListe();
            this._tbFacteurRisque10 = new PaieTextBox();
            this._lbFacteurRisque10 = new PaieLabel();
            ((ISupportInitialize)this.BindingSource).BeginInit();
            this.PanelContenuFiche.SuspendLayout();
            this._pcChgtSituDates.PnContenu.SuspendLayout();
            this._pcChgtSituDates.SuspendLayout();
            ((ISupportInitialize)this._cbFacteurRisque4).BeginInit();
            ((ISupportInitialize)this._cbFacteurRisque3).BeginInit();
            ((ISupportInitialize)this._cbFacteurRisque2).BeginInit();
            ((ISupportInitialize)this._cbFacteurRisque1).BeginInit();
            ((ISupportInitialize)this._cbFacteurRisque5).BeginInit();
            ((ISupportInitialize)this._cbFacteurRisque6).BeginInit();
            ((ISupportInitialize)this._cbFacteurRisque7).BeginInit();
            ((ISupportInitialize)this._cbFacteurRisque8).BeginInit();
            ((ISupportInitialize)this._cbFacteurRisque9).BeginInit();
            ((ISupportInitialize)this._cbFacteurRisque10).BeginInit();
            this.SuspendLayout();
            // 
            // BindingSource
            // 
            this.BindingSource.DataSource = typeof(DeclarationDtsMsaRisquesFacteursPenibilite);
            this.BindingSource.DataSourceType = typeof(DeclarationDtsMsaRisquesFacteursPenibilite);
            // 
            // PnTools
            // 
            this.PnTools.Size = new Size(699, 29);
            // 
            // PanelContenuFiche
            // 
            this.PanelContenuFiche.Controls.Add(this._pcChgtSituDates);
            this.PanelContenuFiche.Size = new Size(699, 441);
            // 
            // PnPages
            // 
            this.PnPages.Size = new Size(699, 0);
            // 
            // _pcChgtSituDates
            // 
            this._pcChgtSituDates.Collapsable = false;
            this._pcChgtSituDates.Dock = DockStyle.Top;
            this._pcChgtSituDates.Location = new Point(0, 0);
            this._pcChgtSituDates.Name = "_pcChgtSituDates";
            // 
            // _pcChgtSituDates.Contenu
            // 
            this._pcChgtSituDates.PnContenu.Controls.Add(this._cbFacteurRisque10);
            this._pcChgtSituDates.PnContenu.Controls.Add(this._tbFacteurRisque10);
            this._pcChgtSituDates.PnContenu.Controls.Add(this._lbFacteurRisque10);
            this._pcChgtSituDates.PnContenu.Controls.Add(this._cbFacteurRisque9);
            this._pcChgtSituDates.PnContenu.Controls.Add(this._tbFacteurRisque9);
            this._pcChgtSituDates.PnContenu.Controls.Add(this._lbFacteurRisque9);
            this._pcChgtSituDates.PnContenu.Controls.Add(this._cbFacteurRisque8);
            this._pcChgtSituDates.PnContenu.Controls.Add(this._tbFacteurRisque8);
            this._pcChgtSituDates.PnContenu.Controls.Add(this._lbFacteurRisque8);
            this._pcChgtSituDates.PnContenu.Controls.Add(this._cbFacteurRisque7);
            this._pcChgtSituDates.PnContenu.Controls.Add(this._tbFacteurRisque7);
            this._pcChgtSituDates.PnContenu.Controls.Add(this._lbFacteurRisque7);
            this._pcChgtSituDates.PnContenu.Controls.Add(this._cbFacteurRisque6);
            this._pcChgtSituDates.PnContenu.Controls.Add(this._tbFacteurRisque6);
            this._pcChgtSituDates.PnContenu.Controls.Add(this._lbFacteurRisque6);
            this._pcChgtSituDates.PnContenu.Controls.Add(this._cbFacteurRisque5);
            this._pcChgtSituDates.PnContenu.Controls.Add(this._tbFacteurRisque5);
            this._pcChgtSituDates.PnContenu.Controls.Add(this._lbFacteurRisque5);
            this._pcChgtSituDates.PnContenu.Controls.Add(this._cbFacteurRisque4);
            this._pcChgtSituDates.PnContenu.Controls.Add(this._tbFacteurRisque4);
            this._pcChgtSituDates.PnContenu.Controls.Add(this._cbFacteurRisque3);
            this._pcChgtSituDates.PnContenu.Controls.Add(this._tbFacteurRisque3);
            this._pcChgtSituDates.PnContenu.Controls.Add(this._cbFacteurRisque2);
            this._pcChgtSituDates.PnContenu.Controls.Add(this._tbFacteurRisque2);
            this._pcChgtSituDates.PnContenu.Controls.Add(this._cbFacteurRisque1);
            this._pcChgtSituDates.PnContenu.Controls.Add(this._tbFacteurRisque1);
            this._pcChgtSituDates.PnContenu.Controls.Add(this._lbFacteurRisque4);
            this._pcChgtSituDates.PnContenu.Controls.Add(this._lbFacteurRisque3);
            this._pcChgtSituDates.PnContenu.Controls.Add(this._lbFacteurRisque2);
            this._pcChgtSituDates.PnContenu.Controls.Add(this._lbFacteurRisque1);
            this._pcChgtSituDates.PnContenu.Controls.Add(this._dpDateFinActivitePenibilite);
            this._pcChgtSituDates.PnContenu.Controls.Add(this._lbDateFinActivitePenibilite);
            this._pcChgtSituDates.PnContenu.Controls.Add(this._dpDateDebutActivitePenibilite);
            this._pcChgtSituDates.PnContenu.Controls.Add(this._lbDateDebutActivitePenibilite);
            this._pcChgtSituDates.PnContenu.Controls.Add(this._dpDateFinPeriode);
            this._pcChgtSituDates.PnContenu.Controls.Add(this._lbDateFinPeriode);
            this._pcChgtSituDates.PnContenu.Controls.Add(this._dpDateDebutPeriode);
            this._pcChgtSituDates.PnContenu.Controls.Add(this._lbDateDebutPeriode);
            this._pcChgtSituDates.PnContenu.Dock = DockStyle.Fill;
            this._pcChgtSituDates.PnContenu.Location = new Point(0, 30);
            this._pcChgtSituDates.PnContenu.Name = "Contenu";
            this._pcChgtSituDates.PnContenu.Size = new Size(699, 364);
            this._pcChgtSituDates.Size = new Size(699, 394);
            this._pcChgtSituDates.TabIndex = 23;
            this._pcChgtSituDates.Titre = "Facteurs de risques liés à la pénibilité au travail";
            // 
            // _cbFacteurRisque4
            // 
            this._cbFacteurRisque4.CustomStyle = PaieCBListe.PaieStyle.None;
            this._cbFacteurRisque4.DataSourceExterne = null;
            layoutFacteurRisque4.LayoutString = resources.GetString("_cbFacteurRisque4_DesignTimeLayout.LayoutString");
            this._cbFacteurRisque4.DesignTimeLayout = layoutFacteurRisque4;
            this._cbFacteurRisque4.Font = new Font("Tahoma", 9F);
            this._cbFacteurRisque4.ForeColor = Color.FromArgb(77, 77, 77);
            this._cbFacteurRisque4.Location = new Point(225, 162);
            this._cbFacteurRisque4.Name = "_cbFacteurRisque4";
            this._cbFacteurRisque4.Office2007ColorScheme = Office2007ColorScheme.Custom;
            this._cbFacteurRisque4.Office2007CustomColor = Color.FromArgb(213, 213, 213);
            this._cbFacteurRisque4.SelectedIndex = -1;
            this._cbFacteurRisque4.SelectedItem = null;
            this._cbFacteurRisque4.Size = new Size(60, 22);
            this._cbFacteurRisque4.TabIndex = 7;
            this._cbFacteurRisque4.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _tbFacteurRisque4
            // 
            this._tbFacteurRisque4.CbAssocie = this._cbFacteurRisque4;
            this._tbFacteurRisque4.DataBindings.Add(new Binding("Text", this.BindingSource, "FacteurRisque4", true));
            this._tbFacteurRisque4.Font = new Font("Tahoma", 9F);
            this._tbFacteurRisque4.ForeColor = Color.FromArgb(77, 77, 77);
            this._tbFacteurRisque4.Location = new Point(330, 162);
            this._tbFacteurRisque4.Name = "_tbFacteurRisque4";
            this._tbFacteurRisque4.Office2007ColorScheme = Office2007ColorScheme.Custom;
            this._tbFacteurRisque4.Office2007CustomColor = Color.FromArgb(213, 213, 213);
            this._tbFacteurRisque4.Size = new Size(296, 22);
            this._tbFacteurRisque4.TabIndex = 46;
            this._tbFacteurRisque4.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _cbFacteurRisque3
            // 
            this._cbFacteurRisque3.CustomStyle = PaieCBListe.PaieStyle.None;
            this._cbFacteurRisque3.DataSourceExterne = null;
            layoutFacteurRisque3.LayoutString = resources.GetString("_cbFacteurRisque3_DesignTimeLayout.LayoutString");
            this._cbFacteurRisque3.DesignTimeLayout = layoutFacteurRisque3;
            this._cbFacteurRisque3.Font = new Font("Tahoma", 9F);
            this._cbFacteurRisque3.ForeColor = Color.FromArgb(77, 77, 77);
            this._cbFacteurRisque3.Location = new Point(225, 134);
            this._cbFacteurRisque3.Name = "_cbFacteurRisque3";
            this._cbFacteurRisque3.Office2007ColorScheme = Office2007ColorScheme.Custom;
            this._cbFacteurRisque3.Office2007CustomColor = Color.FromArgb(213, 213, 213);
            this._cbFacteurRisque3.SelectedIndex = -1;
            this._cbFacteurRisque3.SelectedItem = null;
            this._cbFacteurRisque3.Size = new Size(60, 22);
            this._cbFacteurRisque3.TabIndex = 6;
            this._cbFacteurRisque3.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _tbFacteurRisque3
            // 
            this._tbFacteurRisque3.CbAssocie = this._cbFacteurRisque3;
            this._tbFacteurRisque3.DataBindings.Add(new Binding("Text", this.BindingSource, "FacteurRisque3", true));
            this._tbFacteurRisque3.Font = new Font("Tahoma", 9F);
            this._tbFacteurRisque3.ForeColor = Color.FromArgb(77, 77, 77);
            this._tbFacteurRisque3.Location = new Point(330, 134);
            this._tbFacteurRisque3.Name = "_tbFacteurRisque3";
            this._tbFacteurRisque3.Office2007ColorScheme = Office2007ColorScheme.Custom;
            this._tbFacteurRisque3.Office2007CustomColor = Color.FromArgb(213, 213, 213);
            this._tbFacteurRisque3.Size = new Size(296, 22);
            this._tbFacteurRisque3.TabIndex = 44;
            this._tbFacteurRisque3.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _cbFacteurRisque2
            // 
            this._cbFacteurRisque2.CustomStyle = PaieCBListe.PaieStyle.None;
            this._cbFacteurRisque2.DataSourceExterne = null;
            layoutFacteurRisque2.LayoutString = resources.GetString("_cbFacteurRisque2_DesignTimeLayout.LayoutString");
            this._cbFacteurRisque2.DesignTimeLayout = layoutFacteurRisque2;
            this._cbFacteurRisque2.Font = new Font("Tahoma", 9F);
            this._cbFacteurRisque2.ForeColor = Color.FromArgb(77, 77, 77);
            this._cbFacteurRisque2.Location = new Point(225, 106);
            this._cbFacteurRisque2.Name = "_cbFacteurRisque2";
            this._cbFacteurRisque2.Office2007ColorScheme = Office2007ColorScheme.Custom;
            this._cbFacteurRisque2.Office2007CustomColor = Color.FromArgb(213, 213, 213);
            this._cbFacteurRisque2.SelectedIndex = -1;
            this._cbFacteurRisque2.SelectedItem = null;
            this._cbFacteurRisque2.Size = new Size(60, 22);
            this._cbFacteurRisque2.TabIndex = 5;
            this._cbFacteurRisque2.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _tbFacteurRisque2
            // 
            this._tbFacteurRisque2.CbAssocie = this._cbFacteurRisque2;
            this._tbFacteurRisque2.DataBindings.Add(new Binding("Text", this.BindingSource, "FacteurRisque2", true));
            this._tbFacteurRisque2.Font = new Font("Tahoma", 9F);
            this._tbFacteurRisque2.ForeColor = Color.FromArgb(77, 77, 77);
            this._tbFacteurRisque2.Location = new Point(330, 106);
            this._tbFacteurRisque2.Name = "_tbFacteurRisque2";
            this._tbFacteurRisque2.Office2007ColorScheme = Office2007ColorScheme.Custom;
            this._tbFacteurRisque2.Office2007CustomColor = Color.FromArgb(213, 213, 213);
            this._tbFacteurRisque2.Size = new Size(296, 22);
            this._tbFacteurRisque2.TabIndex = 42;
            this._tbFacteurRisque2.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _cbFacteurRisque1
            // 
            this._cbFacteurRisque1.CustomStyle = PaieCBListe.PaieStyle.None;
            this._cbFacteurRisque1.DataSourceExterne = null;
            layoutFacteurRisque1.LayoutString = resources.GetString("_cbFacteurRisque1_DesignTimeLayout.LayoutString");
            this._cbFacteurRisque1.DesignTimeLayout = layoutFacteurRisque1;
            this._cbFacteurRisque1.Font = new Font("Tahoma", 9F);
            this._cbFacteurRisque1.ForeColor = Color.FromArgb(77, 77, 77);
            this._cbFacteurRisque1.Location = new Point(225, 79);
            this._cbFacteurRisque1.Name = "_cbFacteurRisque1";
            this._cbFacteurRisque1.Office2007ColorScheme = Office2007ColorScheme.Custom;
            this._cbFacteurRisque1.Office2007CustomColor = Color.FromArgb(213, 213, 213);
            this._cbFacteurRisque1.SelectedIndex = -1;
            this._cbFacteurRisque1.SelectedItem = null;
            this._cbFacteurRisque1.Size = new Size(60, 22);
            this._cbFacteurRisque1.TabIndex = 4;
            this._cbFacteurRisque1.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _tbFacteurRisque1
            // 
            this._tbFacteurRisque1.CbAssocie = this._cbFacteurRisque1;
            this._tbFacteurRisque1.DataBindings.Add(new Binding("Text", this.BindingSource, "FacteurRisque1", true));
            this._tbFacteurRisque1.Font = new Font("Tahoma", 9F);
            this._tbFacteurRisque1.ForeColor = Color.FromArgb(77, 77, 77);
            this._tbFacteurRisque1.Location = new Point(330, 79);
            this._tbFacteurRisque1.Name = "_tbFacteurRisque1";
            this._tbFacteurRisque1.Office2007ColorScheme = Office2007ColorScheme.Custom;
            this._tbFacteurRisque1.Office2007CustomColor = Color.FromArgb(213, 213, 213);
            this._tbFacteurRisque1.Size = new Size(296, 22);
            this._tbFacteurRisque1.TabIndex = 40;
            this._tbFacteurRisque1.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _lbFacteurRisque4
            // 
            this._lbFacteurRisque4.AutoSize = true;
            this._lbFacteurRisque4.Font = new Font("Tahoma", 9F);
            this._lbFacteurRisque4.ForeColor = Color.FromArgb(77, 77, 77);
            this._lbFacteurRisque4.Location = new Point(15, 167);
            this._lbFacteurRisque4.Name = "_lbFacteurRisque4";
            this._lbFacteurRisque4.Size = new Size(127, 14);
            this._lbFacteurRisque4.TabIndex = 32;
            this._lbFacteurRisque4.Text = "Facteur de risque N°4";
            // 
            // _lbFacteurRisque3
            // 
            this._lbFacteurRisque3.AutoSize = true;
            this._lbFacteurRisque3.Font = new Font("Tahoma", 9F);
            this._lbFacteurRisque3.ForeColor = Color.FromArgb(77, 77, 77);
            this._lbFacteurRisque3.Location = new Point(15, 139);
            this._lbFacteurRisque3.Name = "_lbFacteurRisque3";
            this._lbFacteurRisque3.Size = new Size(127, 14);
            this._lbFacteurRisque3.TabIndex = 31;
            this._lbFacteurRisque3.Text = "Facteur de risque N°3";
            // 
            // _lbFacteurRisque2
            // 
            this._lbFacteurRisque2.AutoSize = true;
            this._lbFacteurRisque2.Font = new Font("Tahoma", 9F);
            this._lbFacteurRisque2.ForeColor = Color.FromArgb(77, 77, 77);
            this._lbFacteurRisque2.Location = new Point(15, 111);
            this._lbFacteurRisque2.Name = "_lbFacteurRisque2";
            this._lbFacteurRisque2.Size = new Size(127, 14);
            this._lbFacteurRisque2.TabIndex = 30;
            this._lbFacteurRisque2.Text = "Facteur de risque N°2";
            // 
            // _lbFacteurRisque1
            // 
            this._lbFacteurRisque1.AutoSize = true;
            this._lbFacteurRisque1.Font = new Font("Tahoma", 9F);
            this._lbFacteurRisque1.ForeColor = Color.FromArgb(77, 77, 77);
            this._lbFacteurRisque1.Location = new Point(15, 84);
            this._lbFacteurRisque1.Name = "_lbFacteurRisque1";
            this._lbFacteurRisque1.Size = new Size(127, 14);
            this._lbFacteurRisque1.TabIndex = 29;
            this._lbFacteurRisque1.Text = "Facteur de risque N°1";
            // 
            // _dpDateFinActivitePenibilite
            // 
            this._dpDateFinActivitePenibilite.DataBindings.Add(new Binding("BindableValue", this.BindingSource, "DateFinActivitePenibilite", true));
            this._dpDateFinActivitePenibilite.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this._dpDateFinActivitePenibilite.ForeColor = Color.FromArgb(116, 116, 116);
            this._dpDateFinActivitePenibilite.Location = new Point(520, 40);
            this._dpDateFinActivitePenibilite.MaxDate = new DateTime(2100, 12, 31, 0, 0, 0, 0);
            this._dpDateFinActivitePenibilite.MinDate = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            this._dpDateFinActivitePenibilite.Name = "_dpDateFinActivitePenibilite";
            this._dpDateFinActivitePenibilite.Nullable = true;
            this._dpDateFinActivitePenibilite.NullButtonText = "Aucune";
            this._dpDateFinActivitePenibilite.Office2007ColorScheme = Janus.Windows.CalendarCombo.Office2007ColorScheme.Custom;
            this._dpDateFinActivitePenibilite.Office2007CustomColor = Color.FromArgb(213, 213, 213);
            this._dpDateFinActivitePenibilite.Size = new Size(84, 20);
            this._dpDateFinActivitePenibilite.TabIndex = 3;
            this._dpDateFinActivitePenibilite.TodayButtonText = "Aujourd'hui";
            this._dpDateFinActivitePenibilite.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            // 
            // _lbDateFinActivitePenibilite
            // 
            this._lbDateFinActivitePenibilite.AutoSize = true;
            this._lbDateFinActivitePenibilite.Font = new Font("Tahoma", 9F);
            this._lbDateFinActivitePenibilite.ForeColor = Color.FromArgb(77, 77, 77);
            this._lbDateFinActivitePenibilite.Location = new Point(327, 44);
            this._lbDateFinActivitePenibilite.Name = "_lbDateFinActivitePenibilite";
            this._lbDateFinActivitePenibilite.Size = new Size(173, 14);
            this._lbDateFinActivitePenibilite.TabIndex = 28;
            this._lbDateFinActivitePenibilite.Text = "Date de fin d'activité pénibilité";
            // 
            // _dpDateDebutActivitePenibilite
            // 
            this._dpDateDebutActivitePenibilite.DataBindings.Add(new Binding("BindableValue", this.BindingSource, "DateDebutActivitePenibilite", true));
            this._dpDateDebutActivitePenibilite.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this._dpDateDebutActivitePenibilite.ForeColor = Color.FromArgb(116, 116, 116);
            this._dpDateDebutActivitePenibilite.Location = new Point(225, 41);
            this._dpDateDebutActivitePenibilite.MaxDate = new DateTime(2100, 12, 31, 0, 0, 0, 0);
            this._dpDateDebutActivitePenibilite.MinDate = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            this._dpDateDebutActivitePenibilite.Name = "_dpDateDebutActivitePenibilite";
            this._dpDateDebutActivitePenibilite.Nullable = true;
            this._dpDateDebutActivitePenibilite.NullButtonText = "Aucune";
            this._dpDateDebutActivitePenibilite.Office2007ColorScheme = Janus.Windows.CalendarCombo.Office2007ColorScheme.Custom;
            this._dpDateDebutActivitePenibilite.Office2007CustomColor = Color.FromArgb(213, 213, 213);
            this._dpDateDebutActivitePenibilite.Size = new Size(84, 20);
            this._dpDateDebutActivitePenibilite.TabIndex = 2;
            this._dpDateDebutActivitePenibilite.TodayButtonText = "Aujourd'hui";
            this._dpDateDebutActivitePenibilite.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            // 
            // _lbDateDebutActivitePenibilite
            // 
            this._lbDateDebutActivitePenibilite.AutoSize = true;
            this._lbDateDebutActivitePenibilite.Font = new Font("Tahoma", 9F);
            this._lbDateDebutActivitePenibilite.ForeColor = Color.FromArgb(77, 77, 77);
            this._lbDateDebutActivitePenibilite.Location = new Point(15, 43);
            this._lbDateDebutActivitePenibilite.Name = "_lbDateDebutActivitePenibilite";
            this._lbDateDebutActivitePenibilite.Size = new Size(193, 14);
            this._lbDateDebutActivitePenibilite.TabIndex = 27;
            this._lbDateDebutActivitePenibilite.Text = "Date de début d'activité pénibilité";
            // 
            // _dpDateFinPeriode
            // 
            this._dpDateFinPeriode.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this._dpDateFinPeriode.ForeColor = Color.FromArgb(116, 116, 116);
            this._dpDateFinPeriode.Location = new Point(520, 13);
            this._dpDateFinPeriode.MaxDate = new DateTime(2100, 12, 31, 0, 0, 0, 0);
            this._dpDateFinPeriode.MinDate = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            this._dpDateFinPeriode.Name = "_dpDateFinPeriode";
            this._dpDateFinPeriode.Nullable = true;
            this._dpDateFinPeriode.NullButtonText = "Aucune";
            this._dpDateFinPeriode.Office2007ColorScheme = Janus.Windows.CalendarCombo.Office2007ColorScheme.Custom;
            this._dpDateFinPeriode.Office2007CustomColor = Color.FromArgb(213, 213, 213);
            this._dpDateFinPeriode.Size = new Size(84, 20);
            this._dpDateFinPeriode.TabIndex = 1;
            this._dpDateFinPeriode.TodayButtonText = "Aujourd'hui";
            this._dpDateFinPeriode.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            // 
            // _lbDateFinPeriode
            // 
            this._lbDateFinPeriode.AutoSize = true;
            this._lbDateFinPeriode.Font = new Font("Tahoma", 9F);
            this._lbDateFinPeriode.ForeColor = Color.FromArgb(77, 77, 77);
            this._lbDateFinPeriode.Location = new Point(327, 16);
            this._lbDateFinPeriode.Name = "_lbDateFinPeriode";
            this._lbDateFinPeriode.Size = new Size(131, 14);
            this._lbDateFinPeriode.TabIndex = 24;
            this._lbDateFinPeriode.Text = "Date de fin de période";
            // 
            // _dpDateDebutPeriode
            // 
            this._dpDateDebutPeriode.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this._dpDateDebutPeriode.ForeColor = Color.FromArgb(116, 116, 116);
            this._dpDateDebutPeriode.Location = new Point(225, 13);
            this._dpDateDebutPeriode.MaxDate = new DateTime(2100, 12, 31, 0, 0, 0, 0);
            this._dpDateDebutPeriode.MinDate = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            this._dpDateDebutPeriode.Name = "_dpDateDebutPeriode";
            this._dpDateDebutPeriode.Nullable = true;
            this._dpDateDebutPeriode.NullButtonText = "Aucune";
            this._dpDateDebutPeriode.Office2007ColorScheme = Janus.Windows.CalendarCombo.Office2007ColorScheme.Custom;
            this._dpDateDebutPeriode.Office2007CustomColor = Color.FromArgb(213, 213, 213);
            this._dpDateDebutPeriode.Size = new Size(84, 20);
            this._dpDateDebutPeriode.TabIndex = 0;
            this._dpDateDebutPeriode.TodayButtonText = "Aujourd'hui";
            this._dpDateDebutPeriode.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            // 
            // _lbDateDebutPeriode
            // 
            this._lbDateDebutPeriode.AutoSize = true;
            this._lbDateDebutPeriode.Font = new Font("Tahoma", 9F);
            this._lbDateDebutPeriode.ForeColor = Color.FromArgb(77, 77, 77);
            this._lbDateDebutPeriode.Location = new Point(15, 16);
            this._lbDateDebutPeriode.Name = "_lbDateDebutPeriode";
            this._lbDateDebutPeriode.Size = new Size(151, 14);
            this._lbDateDebutPeriode.TabIndex = 22;
            this._lbDateDebutPeriode.Text = "Date de début de période";
            // 
            // _cbFacteurRisque5
            // 
            this._cbFacteurRisque5.CustomStyle = PaieCBListe.PaieStyle.None;
            this._cbFacteurRisque5.DataSourceExterne = null;
            layoutFacteurRisque5.LayoutString = resources.GetString("_cbFacteurRisque5_DesignTimeLayout.LayoutString");
            this._cbFacteurRisque5.DesignTimeLayout = layoutFacteurRisque5;
            this._cbFacteurRisque5.Font = new Font("Tahoma", 9F);
            this._cbFacteurRisque5.ForeColor = Color.FromArgb(77, 77, 77);
            this._cbFacteurRisque5.Location = new Point(225, 190);
            this._cbFacteurRisque5.Name = "_cbFacteurRisque5";
            this._cbFacteurRisque5.Office2007ColorScheme = Office2007ColorScheme.Custom;
            this._cbFacteurRisque5.Office2007CustomColor = Color.FromArgb(213, 213, 213);
            this._cbFacteurRisque5.SelectedIndex = -1;
            this._cbFacteurRisque5.SelectedItem = null;
            this._cbFacteurRisque5.Size = new Size(60, 22);
            this._cbFacteurRisque5.TabIndex = 8;
            this._cbFacteurRisque5.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _tbFacteurRisque5
            // 
            this._tbFacteurRisque5.CbAssocie = this._cbFacteurRisque5;
            this._tbFacteurRisque5.DataBindings.Add(new Binding("Text", this.BindingSource, "FacteurRisque5", true));
            this._tbFacteurRisque5.Font = new Font("Tahoma", 9F);
            this._tbFacteurRisque5.ForeColor = Color.FromArgb(77, 77, 77);
            this._tbFacteurRisque5.Location = new Point(330, 190);
            this._tbFacteurRisque5.Name = "_tbFacteurRisque5";
            this._tbFacteurRisque5.Office2007ColorScheme = Office2007ColorScheme.Custom;
            this._tbFacteurRisque5.Office2007CustomColor = Color.FromArgb(213, 213, 213);
            this._tbFacteurRisque5.Size = new Size(296, 22);
            this._tbFacteurRisque5.TabIndex = 49;
            this._tbFacteurRisque5.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _lbFacteurRisque5
            // 
            this._lbFacteurRisque5.AutoSize = true;
            this._lbFacteurRisque5.Font = new Font("Tahoma", 9F);
            this._lbFacteurRisque5.ForeColor = Color.FromArgb(77, 77, 77);
            this._lbFacteurRisque5.Location = new Point(15, 195);
            this._lbFacteurRisque5.Name = "_lbFacteurRisque5";
            this._lbFacteurRisque5.Size = new Size(127, 14);
            this._lbFacteurRisque5.TabIndex = 48;
            this._lbFacteurRisque5.Text = "Facteur de risque N°5";
            // 
            // _cbFacteurRisque6
            // 
            this._cbFacteurRisque6.CustomStyle = PaieCBListe.PaieStyle.None;
            this._cbFacteurRisque6.DataSourceExterne = null;
            layoutFacteurRisque6.LayoutString = resources.GetString("_cbFacteurRisque6_DesignTimeLayout.LayoutString");
            this._cbFacteurRisque6.DesignTimeLayout = layoutFacteurRisque6;
            this._cbFacteurRisque6.Font = new Font("Tahoma", 9F);
            this._cbFacteurRisque6.ForeColor = Color.FromArgb(77, 77, 77);
            this._cbFacteurRisque6.Location = new Point(225, 218);
            this._cbFacteurRisque6.Name = "_cbFacteurRisque6";
            this._cbFacteurRisque6.Office2007ColorScheme = Office2007ColorScheme.Custom;
            this._cbFacteurRisque6.Office2007CustomColor = Color.FromArgb(213, 213, 213);
            this._cbFacteurRisque6.SelectedIndex = -1;
            this._cbFacteurRisque6.SelectedItem = null;
            this._cbFacteurRisque6.Size = new Size(60, 22);
            this._cbFacteurRisque6.TabIndex = 9;
            this._cbFacteurRisque6.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _tbFacteurRisque6
            // 
            this._tbFacteurRisque6.CbAssocie = this._cbFacteurRisque6;
            this._tbFacteurRisque6.DataBindings.Add(new Binding("Text", this.BindingSource, "FacteurRisque6", true));
            this._tbFacteurRisque6.Font = new Font("Tahoma", 9F);
            this._tbFacteurRisque6.ForeColor = Color.FromArgb(77, 77, 77);
            this._tbFacteurRisque6.Location = new Point(330, 218);
            this._tbFacteurRisque6.Name = "_tbFacteurRisque6";
            this._tbFacteurRisque6.Office2007ColorScheme = Office2007ColorScheme.Custom;
            this._tbFacteurRisque6.Office2007CustomColor = Color.FromArgb(213, 213, 213);
            this._tbFacteurRisque6.Size = new Size(296, 22);
            this._tbFacteurRisque6.TabIndex = 52;
            this._tbFacteurRisque6.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _lbFacteurRisque6
            // 
            this._lbFacteurRisque6.AutoSize = true;
            this._lbFacteurRisque6.Font = new Font("Tahoma", 9F);
            this._lbFacteurRisque6.ForeColor = Color.FromArgb(77, 77, 77);
            this._lbFacteurRisque6.Location = new Point(15, 223);
            this._lbFacteurRisque6.Name = "_lbFacteurRisque6";
            this._lbFacteurRisque6.Size = new Size(127, 14);
            this._lbFacteurRisque6.TabIndex = 51;
            this._lbFacteurRisque6.Text = "Facteur de risque N°6";
            // 
            // _cbFacteurRisque7
            // 
            this._cbFacteurRisque7.CustomStyle = PaieCBListe.PaieStyle.None;
            this._cbFacteurRisque7.DataSourceExterne = null;
            layoutFacteurRisque7.LayoutString = resources.GetString("_cbFacteurRisque7_DesignTimeLayout.LayoutString");
            this._cbFacteurRisque7.DesignTimeLayout = layoutFacteurRisque7;
            this._cbFacteurRisque7.Font = new Font("Tahoma", 9F);
            this._cbFacteurRisque7.ForeColor = Color.FromArgb(77, 77, 77);
            this._cbFacteurRisque7.Location = new Point(225, 246);
            this._cbFacteurRisque7.Name = "_cbFacteurRisque7";
            this._cbFacteurRisque7.Office2007ColorScheme = Office2007ColorScheme.Custom;
            this._cbFacteurRisque7.Office2007CustomColor = Color.FromArgb(213, 213, 213);
            this._cbFacteurRisque7.SelectedIndex = -1;
            this._cbFacteurRisque7.SelectedItem = null;
            this._cbFacteurRisque7.Size = new Size(60, 22);
            this._cbFacteurRisque7.TabIndex = 10;
            this._cbFacteurRisque7.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _tbFacteurRisque7
            // 
            this._tbFacteurRisque7.CbAssocie = this._cbFacteurRisque7;
            this._tbFacteurRisque7.DataBindings.Add(new Binding("Text", this.BindingSource, "FacteurRisque7", true));
            this._tbFacteurRisque7.Font = new Font("Tahoma", 9F);
            this._tbFacteurRisque7.ForeColor = Color.FromArgb(77, 77, 77);
            this._tbFacteurRisque7.Location = new Point(330, 246);
            this._tbFacteurRisque7.Name = "_tbFacteurRisque7";
            this._tbFacteurRisque7.Office2007ColorScheme = Office2007ColorScheme.Custom;
            this._tbFacteurRisque7.Office2007CustomColor = Color.FromArgb(213, 213, 213);
            this._tbFacteurRisque7.Size = new Size(296, 22);
            this._tbFacteurRisque7.TabIndex = 55;
            this._tbFacteurRisque7.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _lbFacteurRisque7
            // 
            this._lbFacteurRisque7.AutoSize = true;
            this._lbFacteurRisque7.Font = new Font("Tahoma", 9F);
            this._lbFacteurRisque7.ForeColor = Color.FromArgb(77, 77, 77);
            this._lbFacteurRisque7.Location = new Point(15, 251);
            this._lbFacteurRisque7.Name = "_lbFacteurRisque7";
            this._lbFacteurRisque7.Size = new Size(127, 14);
            this._lbFacteurRisque7.TabIndex = 54;
            this._lbFacteurRisque7.Text = "Facteur de risque N°7";
            // 
            // _cbFacteurRisque8
            // 
            this._cbFacteurRisque8.CustomStyle = PaieCBListe.PaieStyle.None;
            this._cbFacteurRisque8.DataSourceExterne = null;
            layoutFacteurRisque8.LayoutString = resources.GetString("_cbFacteurRisque8_DesignTimeLayout.LayoutString");
            this._cbFacteurRisque8.DesignTimeLayout = layoutFacteurRisque8;
            this._cbFacteurRisque8.Font = new Font("Tahoma", 9F);
            this._cbFacteurRisque8.ForeColor = Color.FromArgb(77, 77, 77);
            this._cbFacteurRisque8.Location = new Point(225, 274);
            this._cbFacteurRisque8.Name = "_cbFacteurRisque8";
            this._cbFacteurRisque8.Office2007ColorScheme = Office2007ColorScheme.Custom;
            this._cbFacteurRisque8.Office2007CustomColor = Color.FromArgb(213, 213, 213);
            this._cbFacteurRisque8.SelectedIndex = -1;
            this._cbFacteurRisque8.SelectedItem = null;
            this._cbFacteurRisque8.Size = new Size(60, 22);
            this._cbFacteurRisque8.TabIndex = 11;
            this._cbFacteurRisque8.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _tbFacteurRisque8
            // 
            this._tbFacteurRisque8.CbAssocie = this._cbFacteurRisque8;
            this._tbFacteurRisque8.DataBindings.Add(new Binding("Text", this.BindingSource, "FacteurRisque8", true));
            this._tbFacteurRisque8.Font = new Font("Tahoma", 9F);
            this._tbFacteurRisque8.ForeColor = Color.FromArgb(77, 77, 77);
            this._tbFacteurRisque8.Location = new Point(330, 274);
            this._tbFacteurRisque8.Name = "_tbFacteurRisque8";
            this._tbFacteurRisque8.Office2007ColorScheme = Office2007ColorScheme.Custom;
            this._tbFacteurRisque8.Office2007CustomColor = Color.FromArgb(213, 213, 213);
            this._tbFacteurRisque8.Size = new Size(296, 22);
            this._tbFacteurRisque8.TabIndex = 58;
            this._tbFacteurRisque8.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _lbFacteurRisque8
            // 
            this._lbFacteurRisque8.AutoSize = true;
            this._lbFacteurRisque8.Font = new Font("Tahoma", 9F);
            this._lbFacteurRisque8.ForeColor = Color.FromArgb(77, 77, 77);
            this._lbFacteurRisque8.Location = new Point(15, 279);
            this._lbFacteurRisque8.Name = "_lbFacteurRisque8";
            this._lbFacteurRisque8.Size = new Size(127, 14);
            this._lbFacteurRisque8.TabIndex = 57;
            this._lbFacteurRisque8.Text = "Facteur de risque N°8";
            // 
            // _cbFacteurRisque9
            // 
            this._cbFacteurRisque9.CustomStyle = PaieCBListe.PaieStyle.None;
            this._cbFacteurRisque9.DataSourceExterne = null;
            layoutFacteurRisque9.LayoutString = resources.GetString("_cbFacteurRisque9_DesignTimeLayout.LayoutString");
            this._cbFacteurRisque9.DesignTimeLayout = layoutFacteurRisque9;
            this._cbFacteurRisque9.Font = new Font("Tahoma", 9F);
            this._cbFacteurRisque9.ForeColor = Color.FromArgb(77, 77, 77);
            this._cbFacteurRisque9.Location = new Point(225, 302);
            this._cbFacteurRisque9.Name = "_cbFacteurRisque9";
            this._cbFacteurRisque9.Office2007ColorScheme = Office2007ColorScheme.Custom;
            this._cbFacteurRisque9.Office2007CustomColor = Color.FromArgb(213, 213, 213);
            this._cbFacteurRisque9.SelectedIndex = -1;
            this._cbFacteurRisque9.SelectedItem = null;
            this._cbFacteurRisque9.Size = new Size(60, 22);
            this._cbFacteurRisque9.TabIndex = 12;
            this._cbFacteurRisque9.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _tbFacteurRisque9
            // 
            this._tbFacteurRisque9.CbAssocie = this._cbFacteurRisque9;
            this._tbFacteurRisque9.DataBindings.Add(new Binding("Text", this.BindingSource, "FacteurRisque9", true));
            this._tbFacteurRisque9.Font = new Font("Tahoma", 9F);
            this._tbFacteurRisque9.ForeColor = Color.FromArgb(77, 77, 77);
            this._tbFacteurRisque9.Location = new Point(330, 302);
            this._tbFacteurRisque9.Name = "_tbFacteurRisque9";
            this._tbFacteurRisque9.Office2007ColorScheme = Office2007ColorScheme.Custom;
            this._tbFacteurRisque9.Office2007CustomColor = Color.FromArgb(213, 213, 213);
            this._tbFacteurRisque9.Size = new Size(296, 22);
            this._tbFacteurRisque9.TabIndex = 61;
            this._tbFacteurRisque9.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _lbFacteurRisque9
            // 
            this._lbFacteurRisque9.AutoSize = true;
            this._lbFacteurRisque9.Font = new Font("Tahoma", 9F);
            this._lbFacteurRisque9.ForeColor = Color.FromArgb(77, 77, 77);
            this._lbFacteurRisque9.Location = new Point(15, 307);
            this._lbFacteurRisque9.Name = "_lbFacteurRisque9";
            this._lbFacteurRisque9.Size = new Size(127, 14);
            this._lbFacteurRisque9.TabIndex = 60;
            this._lbFacteurRisque9.Text = "Facteur de risque N°9";
            // 
            // _cbFacteurRisque10
            // 
            this._cbFacteurRisque10.CustomStyle = PaieCBListe.PaieStyle.None;
            this._cbFacteurRisque10.DataSourceExterne = null;
            layoutFacteurRisque10.LayoutString = resources.GetString("_cbFacteurRisque10_DesignTimeLayout.LayoutString");
            this._cbFacteurRisque10.DesignTimeLayout = layoutFacteurRisque10;
            this._cbFacteurRisque10.Font = new Font("Tahoma", 9F);
            this._cbFacteurRisque10.ForeColor = Color.FromArgb(77, 77, 77);
            this._cbFacteurRisque10.Location = new Point(225, 329);
            this._cbFacteurRisque10.Name = "_cbFacteurRisque10";
            this._cbFacteurRisque10.Office2007ColorScheme = Office2007ColorScheme.Custom;
            this._cbFacteurRisque10.Office2007CustomColor = Color.FromArgb(213, 213, 213);
            this._cbFacteurRisque10.SelectedIndex = -1;
            this._cbFacteurRisque10.SelectedItem = null;
            this._cbFacteurRisque10.Size = new Size(60, 22);
            this._cbFacteurRisque10.TabIndex = 13;
            this._cbFacteurRisque10.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _tbFacteurRisque10
            // 
            this._tbFacteurRisque10.CbAssocie = this._cbFacteurRisque10;
            this._tbFacteurRisque10.DataBindings.Add(new Binding("Text", this.BindingSource, "FacteurRisque10", true));
            this._tbFacteurRisque10.Font = new Font("Tahoma", 9F);
            this._tbFacteurRisque10.ForeColor = Color.FromArgb(77, 77, 77);
            this._tbFacteurRisque10.Location = new Point(330, 329);
            this._tbFacteurRisque10.Name = "_tbFacteurRisque10";
            this._tbFacteurRisque10.Office2007ColorScheme = Office2007ColorScheme.Custom;
            this._tbFacteurRisque10.Office2007CustomColor = Color.FromArgb(213, 213, 213);
            this._tbFacteurRisque10.Size = new Size(296, 22);
            this._tbFacteurRisque10.TabIndex = 64;
            this._tbFacteurRisque10.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _lbFacteurRisque10
            // 
            this._lbFacteurRisque10.AutoSize = true;
            this._lbFacteurRisque10.Font = new Font("Tahoma", 9F);
            this._lbFacteurRisque10.ForeColor = Color.FromArgb(77, 77, 77);
            this._lbFacteurRisque10.Location = new Point(15, 334);
            this._lbFacteurRisque10.Name = "_lbFacteurRisque10";
            this._lbFacteurRisque10.Size = new Size(134, 14);
            this._lbFacteurRisque10.TabIndex = 63;
            this._lbFacteurRisque10.Text = "Facteur de risque N°10";
            // 
            // FicheMSA_RisquesPenibilite
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "FicheMSA_RisquesPenibilite";
            this.Size = new Size(699, 499);
            ((ISupportInitialize)this.BindingSource).EndInit();
            this.PanelContenuFiche.ResumeLayout(false);
            this._pcChgtSituDates.PnContenu.ResumeLayout(false);
            this._pcChgtSituDates.PnContenu.PerformLayout();
            this._pcChgtSituDates.ResumeLayout(false);
            ((ISupportInitialize)this._cbFacteurRisque4).EndInit();
            ((ISupportInitialize)this._cbFacteurRisque3).EndInit();
            ((ISupportInitialize)this._cbFacteurRisque2).EndInit();
            ((ISupportInitialize)this._cbFacteurRisque1).EndInit();
            ((ISupportInitialize)this._cbFacteurRisque5).EndInit();
            ((ISupportInitialize)this._cbFacteurRisque6).EndInit();
            ((ISupportInitialize)this._cbFacteurRisque7).EndInit();
            ((ISupportInitialize)this._cbFacteurRisque8).EndInit();
            ((ISupportInitialize)this._cbFacteurRisque9).EndInit();
            ((ISupportInitialize)this._cbFacteurRisque10).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
