/*
 * Lets a user enter or edit an employee's work-stoppage record, bound through BindingSource to a
 * SalarieArretTravailDSNBindingObject. The constructor reads the monthly-declaration technical
 * specification to fill the resumption-reason combo. It also chooses which confidentiality filter
 * the employee combo uses. OnLoad marks two dates as mandatory. Load and binding events keep the
 * subrogation date fields enabled only while the subrogation box is checked. On commit,
 * SpecificCommitTransaction rejects a record missing any of five required values, and for a new
 * record it generates the stoppage signalement and flags the owning list.
 */
using System;
using System.Windows.Forms;
using AlteTra.Report.BindingObjects;
using AlteTra.Velnefen.Main;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.VueCahierTechnique.DSN;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.Desktop.Main;

namespace AlteTra.Desktop.Forms.DSN.Pages
{
    internal class SignalArretTravailDSN_Fiche : AlteTra.Desktop.Forms.Tools.Templates.PaieFicheFromListe
    {
        /// <summary>
        /// Confidentialité suivant le type de déclaration
        /// </summary>
        private TypeDeclarationConfidentialite _confidentialiteDSNMensuelle
        {
            // Computed on every access rather than cached, so each read asks PaieConfidentialite
            // again.
            get { return PaieConfidentialite.GetTypeDeclarationConfidentialite(PaieConfidentialite.TypeDeclarationConfidentialiteEnum.DSNMensuelle); }
        }

        private TypeDeclarationConfidentialite _confidentialiteDSNEvenementielle
        {
            // Used in the constructor only when the monthly confidentiality is not authorised.
            get { return PaieConfidentialite.GetTypeDeclarationConfidentialite(PaieConfidentialite.TypeDeclarationConfidentialiteEnum.DSNEvenementielle); }
        }

        #region Constructeurs

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        private SignalArretTravailDSN_Fiche()
            : this(null)
        {
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        public SignalArretTravailDSN_Fiche(PaieForm owner)
            : base(owner)
        {
            // Must run first: the lines below use _cbMotifReprise and _cbSalarie, which are
            // created here.
            InitializeComponent();

            Title = "DSN";
            Titre = "Arrêt de travail";

            // The specification version comes from the current main manager, so the reason list
            // follows the version that manager holds.
            DSNCahierTechnique dsnCahierTechnique = new DSNCahierTechnique(DSNPaieHelper.GetVersionCahierFromPaieMainManager(CurrentPaieMainManager));
            dsnCahierTechnique.LectureXMLs(null, NatureDSN_Cahier.DSNMensuelle);

            // The resumption reasons are read from the specification table with this number rather
            // than from a fixed list.
            SxxTable oTableMotifReprise = dsnCahierTechnique.GetTableByNumero("S21.G00.60.011");

            // The class type and external source are both set before Load, so the combo is
            // populated from the table's values.
            _cbMotifReprise.SetClasseTypeFromPaieObject(typeof(SxxTable));
            _cbMotifReprise.DataSourceExterne = oTableMotifReprise.Valeurs;
            _cbMotifReprise.Load();

            // If monthly confidentiality is authorised, no filter is set (null); otherwise the
            // event-driven declaration's confidentiality object is applied to the employee combo.
            _cbSalarie.Confidentialite = _confidentialiteDSNMensuelle.Autorise ? null : _confidentialiteDSNEvenementielle;
        }

        #endregion

        #region Methodes surchargées

        protected override void OnLoad(EventArgs e)
        {
            // The mandatory markers are set before the base load runs.
            _initZonesObligatoires();
            base.OnLoad(e);
        }

        #endregion

        #region Methodes privées

        private void _initZonesObligatoires()
        {
            // The error text is built from each field's own label, so the message names the field
            // as the user sees it.
            _dpDateDebut.SetIsMandatory(PaieErrorMessageProvider.ChampObligatoire(_lbDateDebut.Text));
            _dtDateValidite.SetIsMandatory(PaieErrorMessageProvider.ChampObligatoire(_lbDateValidite.Text));
        }

        private void _initEtatChamps()
        {
            // Both subrogation dates follow the checkbox: unchecked disables both, checked enables
            // both.
            _dtDateDebutSubrogation.Enabled = _ckSubrogation.Checked;
            _dtDateFinSubrogation.Enabled = _ckSubrogation.Checked;
        }

        /// <summary>
        /// This handler and the four below all call the same sync, so the subrogation fields are
        /// realigned whenever one of these controls finishes loading or binding a value.
        /// </summary>
        private void _ckDeclarerSurPeriodeArret_AfterLoad(object sender, EventArgs e)
        {
            _initEtatChamps();
        }

        private void _ckDeclarerSurPeriodeArret_BindingComplete(object sender, EventArgs e)
        {
            _initEtatChamps();
        }

        private void _ckSubrogation_AfterLoad(object sender, EventArgs e)
        {
            _initEtatChamps();
        }

        private void _ckSubrogation_BindingComplete(object sender, EventArgs e)
        {
            _initEtatChamps();
        }

        private void _dtDateValidite_AfterLoad(object sender, EventArgs e)
        {
            _initEtatChamps();
        }

        /// <summary>
        /// Returns false to cancel the commit. The checks run in display order, and the first
        /// missing value shows a message, focuses its control and stops. If Current is not a
        /// SalarieArretTravailDSNBindingObject, the method returns true with no checks.
        /// </summary>
        protected override bool SpecificCommitTransaction()
        {
            // Cas d'une création dans la fiche
            if (Current is SalarieArretTravailDSNBindingObject SalarieArretTravailDSNBindingObject)
            {
                #region Verification fiche
                // The checks read the underlying instance, not the controls, so they see the
                // values already pushed through the bindings.
                ISalarieArretTravailDSN oSalarieArretTravailDSN = SalarieArretTravailDSNBindingObject.SalarieArretTravailDSNInstance;

                // Verification Salarié
                if (oSalarieArretTravailDSN.SalarieDADSU == null)
                {
                    PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Vous devez saisir un salarié.");
                    _cbSalarie.Focus();

                    return false;
                }

                // Verification date de validité
                if (oSalarieArretTravailDSN.DateValidite == null)
                {
                    PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Vous devez saisir la date de validité.");
                    _dtDateValidite.Focus();

                    return false;
                }

                // Verification date de début
                if (oSalarieArretTravailDSN.DateDebut == null)
                {
                    PaieMessageBoxHelper.PaieMessageBoxAttention(this, "La date de début est obligatoire pour la fiche Signalement Arrêt de travail");
                    _dpDateDebut.Focus();

                    return false;
                }

                // Verification dernier jour travaillé
                if (oSalarieArretTravailDSN.DernierJourTravaille == null)
                {
                    PaieMessageBoxHelper.PaieMessageBoxAttention(this, "La date de dernier jour travaillée est obligatoire pour la fiche Signalement Arrêt de travail");
                    _dtDateDernierJourTravaille.Focus();

                    return false;
                }

                // Verification date fin prévisionnelle
                if (oSalarieArretTravailDSN.DateFinPrevisionnelle == null)
                {
                    PaieMessageBoxHelper.PaieMessageBoxAttention(this, "La date de fin prévisionnelle travaillée est obligatoire pour la fiche Signalement Arrêt de travail");
                    _dtDateDateFinPrevisionnelle.Focus();

                    return false;
                }
                #endregion

                // Runs only for a record being created; saving an existing record does not
                // generate a new signalement.
                if (oSalarieArretTravailDSN.IsNew)
                {
                    // On génère automatiquement le signalement de cet arrêt de travail
                    DSNCreationHelper.CreeSignalementArretTravailAuto(oSalarieArretTravailDSN, CurrentPaieMainManager, true, true, null);

                    // Only an owner of type SignalArretTravailDSN_Liste is told that new
                    // declarations exist; any other owner gets no notice.
                    if (PaieOwnerForm is SignalArretTravailDSN_Liste oSignalArretTravailDSN_Liste)
                    {
                        oSignalArretTravailDSN_Liste.NouvellesDSN = true;
                    }
                }
            }

            // Also reached for an existing record that passed every check.
            return true;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit dispose, not during
            // finalisation.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Génération de code pour InitializeComponent
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout _cbSalarie_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout _cbMotifReprise_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SignalArretTravailDSN_Fiche));
            this._panelInformation = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._panelSaisiesInformation = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._ckDeclarerSurPeriodeArret = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._dtDateValidite = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            this._tbNomSalarie = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._cbSalarie = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
            this._panelLabelsInformation = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._lbDeclarerSurPeriodeArret = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbDateValidite = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbSalarie = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._panelArretTravail = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._dpDateDebut = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            this._cbMotifArret = new AlteTra.Desktop.Forms.Tools.PaieCBEnum();
            this._ckProlongation = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._dtDateDateFinPrevisionnelle = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            this._dtDateDernierJourTravaille = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            this.paiePanelNew2 = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._lbProlongation = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbDateDebut = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbDateFinPrevisionnelle = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbDernierJourTravaille = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbMotifArret = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this.paiePanelNew4 = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._ckANePasSignaler = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this.paiePanelNew5 = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._ckANePasSignalerReprise = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._panelReprise = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._ckRepriseAnticipee = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._dtDateReprise = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            this._tbLibelleMotifReprise = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._cbMotifReprise = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
            this.paiePanelNew1 = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._lbDateReprise = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbMotifReprise = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._panelSubrogation = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._dtDateFinSubrogation = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            this._dtDateDebutSubrogation = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            this._ckSubrogation = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this.paiePanelNew3 = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._lbSubrogation = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbDateFinSubrogation = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbDateDebutSubrogation = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            this._panelInformation.PnContenu.SuspendLayout();
            this._panelInformation.SuspendLayout();
            this._panelSaisiesInformation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbSalarie)).BeginInit();
            this._panelLabelsInformation.SuspendLayout();
            this._panelArretTravail.PnContenu.SuspendLayout();
            this._panelArretTravail.SuspendLayout();
            this.paiePanelNew2.SuspendLayout();
            this.paiePanelNew4.SuspendLayout();
            this.paiePanelNew5.SuspendLayout();
            this._panelReprise.PnContenu.SuspendLayout();
            this._panelReprise.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbMotifReprise)).BeginInit();
            this.paiePanelNew1.SuspendLayout();
            this._panelSubrogation.PnContenu.SuspendLayout();
            this._panelSubrogation.SuspendLayout();
            this.paiePanelNew3.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Controls.Add(this._panelSubrogation);
            this.PnFicheContainer.Controls.Add(this._panelReprise);
            this.PnFicheContainer.Controls.Add(this._panelArretTravail);
            this.PnFicheContainer.Controls.Add(this._panelInformation);
            this.PnFicheContainer.Size = new System.Drawing.Size(701, 491);
            // 
            // BindingSource
            // 
            this.BindingSource.DataSource = typeof(SalarieArretTravailDSNBindingObject);
            this.BindingSource.DataSourceType = typeof(SalarieArretTravailDSNBindingObject);
            // 
            // BtOK
            // 
            this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
            this.BtOK.TabIndex = 1;
            // 
            // PnContenu
            // 
            this.PnContenu.AutoScroll = true;
            this.PnContenu.Size = new System.Drawing.Size(721, 491);
            // 
            // PnActions
            // 
            this.PnActions.Location = new System.Drawing.Point(0, 491);
            this.PnActions.Size = new System.Drawing.Size(721, 50);
            // 
            // _panelInformation
            // 
            this._panelInformation.Dock = System.Windows.Forms.DockStyle.Top;
            this._panelInformation.Location = new System.Drawing.Point(1, 1);
            this._panelInformation.Name = "_panelInformation";
            // 
            // _panelInformation.PnContenu
            // 
            this._panelInformation.PnContenu.Controls.Add(this._panelSaisiesInformation);
            this._panelInformation.PnContenu.Controls.Add(this._panelLabelsInformation);
            this._panelInformation.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panelInformation.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._panelInformation.PnContenu.Name = "Contenu";
            this._panelInformation.PnContenu.Size = new System.Drawing.Size(698, 94);
            this._panelInformation.Size = new System.Drawing.Size(698, 124);
            this._panelInformation.TabIndex = 0;
            this._panelInformation.Titre = "Identification";
            // 
            // _panelSaisiesInformation
            // 
            this._panelSaisiesInformation.Controls.Add(this._ckDeclarerSurPeriodeArret);
            this._panelSaisiesInformation.Controls.Add(this._dtDateValidite);
            this._panelSaisiesInformation.Controls.Add(this._tbNomSalarie);
            this._panelSaisiesInformation.Controls.Add(this._cbSalarie);
            this._panelSaisiesInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panelSaisiesInformation.Location = new System.Drawing.Point(200, 0);
            this._panelSaisiesInformation.Name = "_panelSaisiesInformation";
            this._panelSaisiesInformation.Size = new System.Drawing.Size(498, 94);
            this._panelSaisiesInformation.TabIndex = 1;
            // 
            // _ckDeclarerSurPeriodeArret
            // 
            this._ckDeclarerSurPeriodeArret.AutoSize = true;
            this._ckDeclarerSurPeriodeArret.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.BindingSource, "DeclarerSurPeriodeArret", true));
            this._ckDeclarerSurPeriodeArret.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckDeclarerSurPeriodeArret.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._ckDeclarerSurPeriodeArret.Location = new System.Drawing.Point(9, 43);
            this._ckDeclarerSurPeriodeArret.Name = "_ckDeclarerSurPeriodeArret";
            this._ckDeclarerSurPeriodeArret.Size = new System.Drawing.Size(15, 14);
            this._ckDeclarerSurPeriodeArret.TabIndex = 2;
            this._ckDeclarerSurPeriodeArret.UseVisualStyleBackColor = true;
            this._ckDeclarerSurPeriodeArret.AfterLoad += new System.EventHandler(this._ckDeclarerSurPeriodeArret_AfterLoad);
            this._ckDeclarerSurPeriodeArret.BindingComplete += new System.EventHandler(this._ckDeclarerSurPeriodeArret_BindingComplete);
            // 
            // _dtDateValidite
            // 
            this._dtDateValidite.DataBindings.Add(new System.Windows.Forms.Binding("BindableValue", this.BindingSource, "DateValidite", true));
            this._dtDateValidite.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this._dtDateValidite.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._dtDateValidite.Location = new System.Drawing.Point(9, 65);
            this._dtDateValidite.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this._dtDateValidite.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this._dtDateValidite.Name = "_dtDateValidite";
            this._dtDateValidite.NullButtonText = "Aucune";
            this._dtDateValidite.Size = new System.Drawing.Size(96, 20);
            this._dtDateValidite.TabIndex = 3;
            this._dtDateValidite.TodayButtonText = "Aujourd\'hui";
            this._dtDateValidite.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this._dtDateValidite.AfterLoad += new System.EventHandler(this._dtDateValidite_AfterLoad);
            // 
            // _tbNomSalarie
            // 
            this._tbNomSalarie.CbAssocie = this._cbSalarie;
            this._tbNomSalarie.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbNomSalarie.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbNomSalarie.Location = new System.Drawing.Point(111, 13);
            this._tbNomSalarie.Name = "_tbNomSalarie";
            this._tbNomSalarie.ProprieteAssociee = "Label";
            this._tbNomSalarie.Size = new System.Drawing.Size(380, 22);
            this._tbNomSalarie.TabIndex = 1;
            this._tbNomSalarie.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _cbSalarie
            // 
            this._cbSalarie.Classe = AlteTra.Desktop.Forms.Tools.PaieCBListe.ClasseType.SalarieDADSU;
            this._cbSalarie.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
            this._cbSalarie.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.BindingSource, "IdSalarieDadsu", true));
            this._cbSalarie.DataSourceExterne = null;
            _cbSalarie_DesignTimeLayout.LayoutString = resources.GetString("_cbSalarie_DesignTimeLayout.LayoutString");
            this._cbSalarie.DesignTimeLayout = _cbSalarie_DesignTimeLayout;
            this._cbSalarie.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbSalarie.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbSalarie.Location = new System.Drawing.Point(9, 13);
            this._cbSalarie.Name = "_cbSalarie";
            this._cbSalarie.SelectedIndex = -1;
            this._cbSalarie.SelectedItem = null;
            this._cbSalarie.Size = new System.Drawing.Size(96, 22);
            this._cbSalarie.TabIndex = 0;
            this._cbSalarie.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _panelLabelsInformation
            // 
            this._panelLabelsInformation.Controls.Add(this._lbDeclarerSurPeriodeArret);
            this._panelLabelsInformation.Controls.Add(this._lbDateValidite);
            this._panelLabelsInformation.Controls.Add(this._lbSalarie);
            this._panelLabelsInformation.Dock = System.Windows.Forms.DockStyle.Left;
            this._panelLabelsInformation.Location = new System.Drawing.Point(0, 0);
            this._panelLabelsInformation.Name = "_panelLabelsInformation";
            this._panelLabelsInformation.Padding = new System.Windows.Forms.Padding(30, 10, 0, 0);
            this._panelLabelsInformation.Size = new System.Drawing.Size(200, 94);
            this._panelLabelsInformation.TabIndex = 0;
            // 
            // _lbDeclarerSurPeriodeArret
            // 
            this._lbDeclarerSurPeriodeArret.AutoEllipsis = true;
            this._lbDeclarerSurPeriodeArret.AutoSize = true;
            this._lbDeclarerSurPeriodeArret.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbDeclarerSurPeriodeArret.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbDeclarerSurPeriodeArret.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbDeclarerSurPeriodeArret.Location = new System.Drawing.Point(13, 42);
            this._lbDeclarerSurPeriodeArret.Name = "_lbDeclarerSurPeriodeArret";
            this._lbDeclarerSurPeriodeArret.Size = new System.Drawing.Size(181, 14);
            this._lbDeclarerSurPeriodeArret.TabIndex = 1;
            this._lbDeclarerSurPeriodeArret.Text = "Déclarer sur la période de l\'arrêt";
            // 
            // _lbDateValidite
            // 
            this._lbDateValidite.AutoEllipsis = true;
            this._lbDateValidite.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbDateValidite.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbDateValidite.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbDateValidite.Location = new System.Drawing.Point(75, 68);
            this._lbDateValidite.Name = "_lbDateValidite";
            this._lbDateValidite.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this._lbDateValidite.Size = new System.Drawing.Size(115, 15);
            this._lbDateValidite.TabIndex = 2;
            this._lbDateValidite.Text = "Date de validité";
            // 
            // _lbSalarie
            // 
            this._lbSalarie.AutoEllipsis = true;
            this._lbSalarie.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbSalarie.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbSalarie.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbSalarie.Location = new System.Drawing.Point(114, 18);
            this._lbSalarie.Name = "_lbSalarie";
            this._lbSalarie.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this._lbSalarie.Size = new System.Drawing.Size(82, 14);
            this._lbSalarie.TabIndex = 0;
            this._lbSalarie.Text = "Salarié";
            // 
            // _panelArretTravail
            // 
            this._panelArretTravail.Dock = System.Windows.Forms.DockStyle.Top;
            this._panelArretTravail.Location = new System.Drawing.Point(1, 125);
            this._panelArretTravail.Name = "_panelArretTravail";
            // 
            // _panelArretTravail.PnContenu
            // 
            this._panelArretTravail.PnContenu.Controls.Add(this._dpDateDebut);
            this._panelArretTravail.PnContenu.Controls.Add(this._cbMotifArret);
            this._panelArretTravail.PnContenu.Controls.Add(this._ckProlongation);
            this._panelArretTravail.PnContenu.Controls.Add(this._dtDateDateFinPrevisionnelle);
            this._panelArretTravail.PnContenu.Controls.Add(this._dtDateDernierJourTravaille);
            this._panelArretTravail.PnContenu.Controls.Add(this.paiePanelNew2);
            this._panelArretTravail.PnContenu.Controls.Add(this.paiePanelNew4);
            this._panelArretTravail.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panelArretTravail.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._panelArretTravail.PnContenu.Name = "Contenu";
            this._panelArretTravail.PnContenu.Size = new System.Drawing.Size(698, 131);
            this._panelArretTravail.Size = new System.Drawing.Size(698, 161);
            this._panelArretTravail.TabIndex = 1;
            this._panelArretTravail.Titre = "Arrêt de travail";
            // 
            // _dpDateDebut
            // 
            this._dpDateDebut.DataBindings.Add(new System.Windows.Forms.Binding("BindableValue", this.BindingSource, "DateDebut", true));
            this._dpDateDebut.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this._dpDateDebut.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._dpDateDebut.Location = new System.Drawing.Point(209, 57);
            this._dpDateDebut.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this._dpDateDebut.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this._dpDateDebut.Name = "_dpDateDebut";
            this._dpDateDebut.NullButtonText = "Aucune";
            this._dpDateDebut.Size = new System.Drawing.Size(84, 20);
            this._dpDateDebut.TabIndex = 2;
            this._dpDateDebut.TodayButtonText = "Aujourd\'hui";
            this._dpDateDebut.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            // 
            // _cbMotifArret
            // 
            this._cbMotifArret.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this._cbMotifArret.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.BindingSource, "MotifArret", true));
            this._cbMotifArret.EnumDatasource = null;
            this._cbMotifArret.FilterEnumDataSource = null;
            this._cbMotifArret.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbMotifArret.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbMotifArret.Location = new System.Drawing.Point(209, 5);
            this._cbMotifArret.Name = "_cbMotifArret";
            this._cbMotifArret.SelectInDataSource = true;
            this._cbMotifArret.Size = new System.Drawing.Size(176, 22);
            this._cbMotifArret.TabIndex = 0;
            this._cbMotifArret.Text = "paieCBEnum1";
            this._cbMotifArret.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // _ckProlongation
            // 
            this._ckProlongation.AutoSize = true;
            this._ckProlongation.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.BindingSource, "Prolongation", true));
            this._ckProlongation.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckProlongation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._ckProlongation.Location = new System.Drawing.Point(209, 107);
            this._ckProlongation.Name = "_ckProlongation";
            this._ckProlongation.Size = new System.Drawing.Size(15, 14);
            this._ckProlongation.TabIndex = 4;
            this._ckProlongation.UseVisualStyleBackColor = true;
            // 
            // _dtDateDateFinPrevisionnelle
            // 
            this._dtDateDateFinPrevisionnelle.DataBindings.Add(new System.Windows.Forms.Binding("BindableValue", this.BindingSource, "DateFinPrevisionnelle", true));
            this._dtDateDateFinPrevisionnelle.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this._dtDateDateFinPrevisionnelle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._dtDateDateFinPrevisionnelle.Location = new System.Drawing.Point(209, 81);
            this._dtDateDateFinPrevisionnelle.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this._dtDateDateFinPrevisionnelle.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this._dtDateDateFinPrevisionnelle.Name = "_dtDateDateFinPrevisionnelle";
            this._dtDateDateFinPrevisionnelle.NullButtonText = "Aucune";
            this._dtDateDateFinPrevisionnelle.Size = new System.Drawing.Size(96, 20);
            this._dtDateDateFinPrevisionnelle.TabIndex = 3;
            this._dtDateDateFinPrevisionnelle.TodayButtonText = "Aujourd\'hui";
            this._dtDateDateFinPrevisionnelle.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            // 
            // _dtDateDernierJourTravaille
            // 
            this._dtDateDernierJourTravaille.DataBindings.Add(new System.Windows.Forms.Binding("BindableValue", this.BindingSource, "DernierJourTravaille", true));
            this._dtDateDernierJourTravaille.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this._dtDateDernierJourTravaille.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._dtDateDernierJourTravaille.Location = new System.Drawing.Point(209, 31);
            this._dtDateDernierJourTravaille.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this._dtDateDernierJourTravaille.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this._dtDateDernierJourTravaille.Name = "_dtDateDernierJourTravaille";
            this._dtDateDernierJourTravaille.NullButtonText = "Aucune";
            this._dtDateDernierJourTravaille.Size = new System.Drawing.Size(96, 20);
            this._dtDateDernierJourTravaille.TabIndex = 1;
            this._dtDateDernierJourTravaille.TodayButtonText = "Aujourd\'hui";
            this._dtDateDernierJourTravaille.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            // 
            // paiePanelNew2
            // 
            this.paiePanelNew2.Controls.Add(this._lbProlongation);
            this.paiePanelNew2.Controls.Add(this._lbDateDebut);
            this.paiePanelNew2.Controls.Add(this._lbDateFinPrevisionnelle);
            this.paiePanelNew2.Controls.Add(this._lbDernierJourTravaille);
            this.paiePanelNew2.Controls.Add(this._lbMotifArret);
            this.paiePanelNew2.Dock = System.Windows.Forms.DockStyle.Left;
            this.paiePanelNew2.Location = new System.Drawing.Point(0, 0);
            this.paiePanelNew2.Name = "paiePanelNew2";
            this.paiePanelNew2.Padding = new System.Windows.Forms.Padding(30, 10, 0, 0);
            this.paiePanelNew2.Size = new System.Drawing.Size(200, 131);
            this.paiePanelNew2.TabIndex = 44;
            // 
            // _lbProlongation
            // 
            this._lbProlongation.AutoEllipsis = true;
            this._lbProlongation.AutoSize = true;
            this._lbProlongation.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbProlongation.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbProlongation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbProlongation.Location = new System.Drawing.Point(118, 107);
            this._lbProlongation.Name = "_lbProlongation";
            this._lbProlongation.Size = new System.Drawing.Size(75, 14);
            this._lbProlongation.TabIndex = 4;
            this._lbProlongation.Text = "Prolongation";
            // 
            // _lbDateDebut
            // 
            this._lbDateDebut.AutoEllipsis = true;
            this._lbDateDebut.AutoSize = true;
            this._lbDateDebut.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbDateDebut.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbDateDebut.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbDateDebut.Location = new System.Drawing.Point(105, 60);
            this._lbDateDebut.Name = "_lbDateDebut";
            this._lbDateDebut.Size = new System.Drawing.Size(88, 14);
            this._lbDateDebut.TabIndex = 2;
            this._lbDateDebut.Text = "Date de début";
            // 
            // _lbDateFinPrevisionnelle
            // 
            this._lbDateFinPrevisionnelle.AutoEllipsis = true;
            this._lbDateFinPrevisionnelle.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbDateFinPrevisionnelle.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbDateFinPrevisionnelle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbDateFinPrevisionnelle.Location = new System.Drawing.Point(46, 84);
            this._lbDateFinPrevisionnelle.Name = "_lbDateFinPrevisionnelle";
            this._lbDateFinPrevisionnelle.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this._lbDateFinPrevisionnelle.Size = new System.Drawing.Size(151, 17);
            this._lbDateFinPrevisionnelle.TabIndex = 3;
            this._lbDateFinPrevisionnelle.Text = "Date de fin prévue";
            // 
            // _lbDernierJourTravaille
            // 
            this._lbDernierJourTravaille.AutoEllipsis = true;
            this._lbDernierJourTravaille.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbDernierJourTravaille.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbDernierJourTravaille.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbDernierJourTravaille.Location = new System.Drawing.Point(81, 34);
            this._lbDernierJourTravaille.Name = "_lbDernierJourTravaille";
            this._lbDernierJourTravaille.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this._lbDernierJourTravaille.Size = new System.Drawing.Size(115, 15);
            this._lbDernierJourTravaille.TabIndex = 1;
            this._lbDernierJourTravaille.Text = "Dernier jour travaillé";
            // 
            // _lbMotifArret
            // 
            this._lbMotifArret.AutoEllipsis = true;
            this._lbMotifArret.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbMotifArret.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbMotifArret.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbMotifArret.Location = new System.Drawing.Point(114, 10);
            this._lbMotifArret.Name = "_lbMotifArret";
            this._lbMotifArret.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this._lbMotifArret.Size = new System.Drawing.Size(82, 14);
            this._lbMotifArret.TabIndex = 0;
            this._lbMotifArret.Text = "Motif d\'arrêt";
            // 
            // paiePanelNew4
            // 
            this.paiePanelNew4.BackColor = System.Drawing.Color.Silver;
            this.paiePanelNew4.Controls.Add(this._ckANePasSignaler);
            this.paiePanelNew4.Dock = System.Windows.Forms.DockStyle.Right;
            this.paiePanelNew4.Location = new System.Drawing.Point(544, 0);
            this.paiePanelNew4.Name = "paiePanelNew4";
            this.paiePanelNew4.Padding = new System.Windows.Forms.Padding(30, 10, 0, 0);
            this.paiePanelNew4.Size = new System.Drawing.Size(154, 131);
            this.paiePanelNew4.TabIndex = 44;
            // 
            // _ckANePasSignaler
            // 
            this._ckANePasSignaler.AutoSize = true;
            this._ckANePasSignaler.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.BindingSource, "NePasSignaler", true));
            this._ckANePasSignaler.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckANePasSignaler.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._ckANePasSignaler.Location = new System.Drawing.Point(11, 10);
            this._ckANePasSignaler.Name = "_ckANePasSignaler";
            this._ckANePasSignaler.Size = new System.Drawing.Size(118, 18);
            this._ckANePasSignaler.TabIndex = 4;
            this._ckANePasSignaler.Text = "A ne pas signaler";
            this._ckANePasSignaler.UseVisualStyleBackColor = true;
            // 
            // paiePanelNew5
            // 
            this.paiePanelNew5.BackColor = System.Drawing.Color.Silver;
            this.paiePanelNew5.Controls.Add(this._ckANePasSignalerReprise);
            this.paiePanelNew5.Dock = System.Windows.Forms.DockStyle.Right;
            this.paiePanelNew5.Location = new System.Drawing.Point(544, 0);
            this.paiePanelNew5.Name = "paiePanelNew5";
            this.paiePanelNew5.Padding = new System.Windows.Forms.Padding(30, 10, 0, 0);
            this.paiePanelNew5.Size = new System.Drawing.Size(154, 62);
            this.paiePanelNew5.TabIndex = 44;
            // 
            // _ckANePasSignalerReprise
            // 
            this._ckANePasSignalerReprise.AutoSize = true;
            this._ckANePasSignalerReprise.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.BindingSource, "NePasSignalerReprise", true));
            this._ckANePasSignalerReprise.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckANePasSignalerReprise.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._ckANePasSignalerReprise.Location = new System.Drawing.Point(11, 10);
            this._ckANePasSignalerReprise.Name = "_ckANePasSignalerReprise";
            this._ckANePasSignalerReprise.Size = new System.Drawing.Size(118, 18);
            this._ckANePasSignalerReprise.TabIndex = 4;
            this._ckANePasSignalerReprise.Text = "A ne pas signaler";
            this._ckANePasSignalerReprise.UseVisualStyleBackColor = true;
            // 
            // _panelReprise
            // 
            this._panelReprise.Dock = System.Windows.Forms.DockStyle.Top;
            this._panelReprise.Location = new System.Drawing.Point(1, 286);
            this._panelReprise.Name = "_panelReprise";
            // 
            // _panelReprise.PnContenu
            // 
            this._panelReprise.PnContenu.Controls.Add(this._ckRepriseAnticipee);
            this._panelReprise.PnContenu.Controls.Add(this._dtDateReprise);
            this._panelReprise.PnContenu.Controls.Add(this._tbLibelleMotifReprise);
            this._panelReprise.PnContenu.Controls.Add(this._cbMotifReprise);
            this._panelReprise.PnContenu.Controls.Add(this.paiePanelNew1);
            this._panelReprise.PnContenu.Controls.Add(this.paiePanelNew5);
            this._panelReprise.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panelReprise.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._panelReprise.PnContenu.Name = "Contenu";
            this._panelReprise.PnContenu.Size = new System.Drawing.Size(698, 62);
            this._panelReprise.Size = new System.Drawing.Size(698, 92);
            this._panelReprise.TabIndex = 2;
            this._panelReprise.Titre = "Reprise";
            // 
            // _ckRepriseAnticipee
            // 
            this._ckRepriseAnticipee.AutoSize = true;
            this._ckRepriseAnticipee.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.BindingSource, "RepriseAnticipee", true));
            this._ckRepriseAnticipee.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckRepriseAnticipee.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._ckRepriseAnticipee.Location = new System.Drawing.Point(311, 36);
            this._ckRepriseAnticipee.Name = "_ckRepriseAnticipee";
            this._ckRepriseAnticipee.Size = new System.Drawing.Size(118, 18);
            this._ckRepriseAnticipee.TabIndex = 3;
            this._ckRepriseAnticipee.Text = "Reprise anticipée";
            this._ckRepriseAnticipee.UseVisualStyleBackColor = true;
            // 
            // _dtDateReprise
            // 
            this._dtDateReprise.DataBindings.Add(new System.Windows.Forms.Binding("BindableValue", this.BindingSource, "DateReprise", true));
            this._dtDateReprise.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this._dtDateReprise.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._dtDateReprise.Location = new System.Drawing.Point(209, 33);
            this._dtDateReprise.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this._dtDateReprise.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this._dtDateReprise.Name = "_dtDateReprise";
            this._dtDateReprise.NullButtonText = "Aucune";
            this._dtDateReprise.Size = new System.Drawing.Size(96, 20);
            this._dtDateReprise.TabIndex = 2;
            this._dtDateReprise.TodayButtonText = "Aujourd\'hui";
            this._dtDateReprise.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            // 
            // _tbLibelleMotifReprise
            // 
            this._tbLibelleMotifReprise.CbAssocie = this._cbMotifReprise;
            this._tbLibelleMotifReprise.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbLibelleMotifReprise.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbLibelleMotifReprise.Location = new System.Drawing.Point(311, 6);
            this._tbLibelleMotifReprise.Name = "_tbLibelleMotifReprise";
            this._tbLibelleMotifReprise.ProprieteAssociee = "Libelle";
            this._tbLibelleMotifReprise.Size = new System.Drawing.Size(225, 22);
            this._tbLibelleMotifReprise.TabIndex = 1;
            this._tbLibelleMotifReprise.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _cbMotifReprise
            // 
            this._cbMotifReprise.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
            this._cbMotifReprise.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.BindingSource, "MotifReprise", true));
            this._cbMotifReprise.DataSourceExterne = null;
            _cbMotifReprise_DesignTimeLayout.LayoutString = resources.GetString("_cbMotifReprise_DesignTimeLayout.LayoutString");
            this._cbMotifReprise.DesignTimeLayout = _cbMotifReprise_DesignTimeLayout;
            this._cbMotifReprise.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbMotifReprise.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbMotifReprise.Location = new System.Drawing.Point(209, 6);
            this._cbMotifReprise.Name = "_cbMotifReprise";
            this._cbMotifReprise.SelectedIndex = -1;
            this._cbMotifReprise.SelectedItem = null;
            this._cbMotifReprise.Size = new System.Drawing.Size(96, 22);
            this._cbMotifReprise.TabIndex = 0;
            this._cbMotifReprise.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // paiePanelNew1
            // 
            this.paiePanelNew1.Controls.Add(this._lbDateReprise);
            this.paiePanelNew1.Controls.Add(this._lbMotifReprise);
            this.paiePanelNew1.Dock = System.Windows.Forms.DockStyle.Left;
            this.paiePanelNew1.Location = new System.Drawing.Point(0, 0);
            this.paiePanelNew1.Name = "paiePanelNew1";
            this.paiePanelNew1.Padding = new System.Windows.Forms.Padding(30, 10, 0, 0);
            this.paiePanelNew1.Size = new System.Drawing.Size(200, 62);
            this.paiePanelNew1.TabIndex = 1;
            // 
            // _lbDateReprise
            // 
            this._lbDateReprise.AutoEllipsis = true;
            this._lbDateReprise.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbDateReprise.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbDateReprise.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbDateReprise.Location = new System.Drawing.Point(79, 36);
            this._lbDateReprise.Name = "_lbDateReprise";
            this._lbDateReprise.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this._lbDateReprise.Size = new System.Drawing.Size(115, 15);
            this._lbDateReprise.TabIndex = 1;
            this._lbDateReprise.Text = "Date de reprise";
            // 
            // _lbMotifReprise
            // 
            this._lbMotifReprise.AutoEllipsis = true;
            this._lbMotifReprise.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbMotifReprise.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbMotifReprise.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbMotifReprise.Location = new System.Drawing.Point(79, 11);
            this._lbMotifReprise.Name = "_lbMotifReprise";
            this._lbMotifReprise.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this._lbMotifReprise.Size = new System.Drawing.Size(115, 18);
            this._lbMotifReprise.TabIndex = 0;
            this._lbMotifReprise.Text = "Motif de reprise";
            // 
            // _panelSubrogation
            // 
            this._panelSubrogation.Dock = System.Windows.Forms.DockStyle.Top;
            this._panelSubrogation.Location = new System.Drawing.Point(1, 378);
            this._panelSubrogation.Name = "_panelSubrogation";
            // 
            // _panelSubrogation.PnContenu
            // 
            this._panelSubrogation.PnContenu.Controls.Add(this._dtDateFinSubrogation);
            this._panelSubrogation.PnContenu.Controls.Add(this._dtDateDebutSubrogation);
            this._panelSubrogation.PnContenu.Controls.Add(this._ckSubrogation);
            this._panelSubrogation.PnContenu.Controls.Add(this.paiePanelNew3);
            this._panelSubrogation.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panelSubrogation.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._panelSubrogation.PnContenu.Name = "Contenu";
            this._panelSubrogation.PnContenu.Size = new System.Drawing.Size(698, 80);
            this._panelSubrogation.Size = new System.Drawing.Size(698, 110);
            this._panelSubrogation.TabIndex = 373;
            this._panelSubrogation.Titre = "Subrogation";
            // 
            // _dtDateFinSubrogation
            // 
            this._dtDateFinSubrogation.DataBindings.Add(new System.Windows.Forms.Binding("BindableValue", this.BindingSource, "DateFinSubrogation", true));
            this._dtDateFinSubrogation.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this._dtDateFinSubrogation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._dtDateFinSubrogation.Location = new System.Drawing.Point(209, 50);
            this._dtDateFinSubrogation.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this._dtDateFinSubrogation.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this._dtDateFinSubrogation.Name = "_dtDateFinSubrogation";
            this._dtDateFinSubrogation.NullButtonText = "Aucune";
            this._dtDateFinSubrogation.Size = new System.Drawing.Size(96, 20);
            this._dtDateFinSubrogation.TabIndex = 2;
            this._dtDateFinSubrogation.TodayButtonText = "Aujourd\'hui";
            this._dtDateFinSubrogation.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            // 
            // _dtDateDebutSubrogation
            // 
            this._dtDateDebutSubrogation.DataBindings.Add(new System.Windows.Forms.Binding("BindableValue", this.BindingSource, "DateDebutSubrogation", true));
            this._dtDateDebutSubrogation.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this._dtDateDebutSubrogation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._dtDateDebutSubrogation.Location = new System.Drawing.Point(209, 26);
            this._dtDateDebutSubrogation.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this._dtDateDebutSubrogation.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this._dtDateDebutSubrogation.Name = "_dtDateDebutSubrogation";
            this._dtDateDebutSubrogation.NullButtonText = "Aucune";
            this._dtDateDebutSubrogation.Size = new System.Drawing.Size(96, 20);
            this._dtDateDebutSubrogation.TabIndex = 1;
            this._dtDateDebutSubrogation.TodayButtonText = "Aujourd\'hui";
            this._dtDateDebutSubrogation.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            // 
            // _ckSubrogation
            // 
            this._ckSubrogation.AutoSize = true;
            this._ckSubrogation.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.BindingSource, "Subrogation", true));
            this._ckSubrogation.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckSubrogation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._ckSubrogation.Location = new System.Drawing.Point(209, 6);
            this._ckSubrogation.Name = "_ckSubrogation";
            this._ckSubrogation.Size = new System.Drawing.Size(15, 14);
            this._ckSubrogation.TabIndex = 0;
            this._ckSubrogation.UseVisualStyleBackColor = true;
            this._ckSubrogation.AfterLoad += new System.EventHandler(this._ckSubrogation_AfterLoad);
            this._ckSubrogation.BindingComplete += new System.EventHandler(this._ckSubrogation_BindingComplete);
            // 
            // paiePanelNew3
            // 
            this.paiePanelNew3.Controls.Add(this._lbSubrogation);
            this.paiePanelNew3.Controls.Add(this._lbDateFinSubrogation);
            this.paiePanelNew3.Controls.Add(this._lbDateDebutSubrogation);
            this.paiePanelNew3.Dock = System.Windows.Forms.DockStyle.Left;
            this.paiePanelNew3.Location = new System.Drawing.Point(0, 0);
            this.paiePanelNew3.Name = "paiePanelNew3";
            this.paiePanelNew3.Padding = new System.Windows.Forms.Padding(30, 10, 0, 0);
            this.paiePanelNew3.Size = new System.Drawing.Size(200, 80);
            this.paiePanelNew3.TabIndex = 44;
            // 
            // _lbSubrogation
            // 
            this._lbSubrogation.AutoEllipsis = true;
            this._lbSubrogation.AutoSize = true;
            this._lbSubrogation.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbSubrogation.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbSubrogation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbSubrogation.Location = new System.Drawing.Point(105, 5);
            this._lbSubrogation.Name = "_lbSubrogation";
            this._lbSubrogation.Size = new System.Drawing.Size(73, 14);
            this._lbSubrogation.TabIndex = 0;
            this._lbSubrogation.Text = "Subrogation";
            // 
            // _lbDateFinSubrogation
            // 
            this._lbDateFinSubrogation.AutoEllipsis = true;
            this._lbDateFinSubrogation.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbDateFinSubrogation.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbDateFinSubrogation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbDateFinSubrogation.Location = new System.Drawing.Point(79, 53);
            this._lbDateFinSubrogation.Name = "_lbDateFinSubrogation";
            this._lbDateFinSubrogation.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this._lbDateFinSubrogation.Size = new System.Drawing.Size(115, 15);
            this._lbDateFinSubrogation.TabIndex = 2;
            this._lbDateFinSubrogation.Text = "Date de fin";
            // 
            // _lbDateDebutSubrogation
            // 
            this._lbDateDebutSubrogation.AutoEllipsis = true;
            this._lbDateDebutSubrogation.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbDateDebutSubrogation.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbDateDebutSubrogation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbDateDebutSubrogation.Location = new System.Drawing.Point(79, 29);
            this._lbDateDebutSubrogation.Name = "_lbDateDebutSubrogation";
            this._lbDateDebutSubrogation.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this._lbDateDebutSubrogation.Size = new System.Drawing.Size(115, 15);
            this._lbDateDebutSubrogation.TabIndex = 1;
            this._lbDateDebutSubrogation.Text = "Date de début";
            // 
            // SignalArretTravailDSN_Fiche
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(721, 601);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SignalArretTravailDSN_Fiche";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Arrêt de travail";
            this.Title = "Arrêt de travail";
            this.PnFicheContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            this._panelInformation.PnContenu.ResumeLayout(false);
            this._panelInformation.ResumeLayout(false);
            this._panelSaisiesInformation.ResumeLayout(false);
            this._panelSaisiesInformation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbSalarie)).EndInit();
            this._panelLabelsInformation.ResumeLayout(false);
            this._panelLabelsInformation.PerformLayout();
            this._panelArretTravail.PnContenu.ResumeLayout(false);
            this._panelArretTravail.PnContenu.PerformLayout();
            this._panelArretTravail.ResumeLayout(false);
            this.paiePanelNew2.ResumeLayout(false);
            this.paiePanelNew2.PerformLayout();
            this.paiePanelNew4.ResumeLayout(false);
            this.paiePanelNew4.PerformLayout();
            this.paiePanelNew5.ResumeLayout(false);
            this.paiePanelNew5.PerformLayout();
            this._panelReprise.PnContenu.ResumeLayout(false);
            this._panelReprise.PnContenu.PerformLayout();
            this._panelReprise.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._cbMotifReprise)).EndInit();
            this.paiePanelNew1.ResumeLayout(false);
            this._panelSubrogation.PnContenu.ResumeLayout(false);
            this._panelSubrogation.PnContenu.PerformLayout();
            this._panelSubrogation.ResumeLayout(false);
            this.paiePanelNew3.ResumeLayout(false);
            this.paiePanelNew3.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Created in InitializeComponent and disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _panelInformation;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _panelSaisiesInformation;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbNomSalarie;
        /// <summary>
        /// Bound to IdSalarieDadsu. _tbNomSalarie displays its Label property, and the constructor
        /// may set a confidentiality filter on it.
        /// </summary>
        private AlteTra.Desktop.Forms.Tools.PaieCBListe _cbSalarie;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _panelLabelsInformation;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbSalarie;
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _panelArretTravail;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbDateValidite;
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _panelReprise;
        private AlteTra.Desktop.Forms.Tools.PaieCBDate _dtDateReprise;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbLibelleMotifReprise;
        /// <summary>
        /// Bound to MotifReprise and filled by the constructor from the specification table.
        /// _tbLibelleMotifReprise shows its Libelle.
        /// </summary>
        private AlteTra.Desktop.Forms.Tools.PaieCBListe _cbMotifReprise;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew paiePanelNew1;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbDateReprise;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbMotifReprise;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew paiePanelNew2;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew paiePanelNew4;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew paiePanelNew5;
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _panelSubrogation;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew paiePanelNew3;
        /// <summary>
        /// Bound to Subrogation. Its AfterLoad and BindingComplete events call _initEtatChamps,
        /// which drives the enabled state of the two subrogation dates.
        /// </summary>
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckSubrogation;
        private AlteTra.Desktop.Forms.Tools.PaieCBDate _dtDateDernierJourTravaille;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbDernierJourTravaille;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbMotifArret;
        private AlteTra.Desktop.Forms.Tools.PaieCBDate _dtDateDateFinPrevisionnelle;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbDateFinPrevisionnelle;
        /// <summary>
        /// Bound to DateValidite and marked mandatory in _initZonesObligatoires.
        /// SpecificCommitTransaction also refuses a null value.
        /// </summary>
        private AlteTra.Desktop.Forms.Tools.PaieCBDate _dtDateValidite;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckProlongation;
        /// <summary>
        /// Bound to NePasSignaler. _ckANePasSignalerReprise is bound separately to
        /// NePasSignalerReprise in the resumption panel.
        /// </summary>
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckANePasSignaler;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckANePasSignalerReprise;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbDateFinSubrogation;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbDateDebutSubrogation;
        private AlteTra.Desktop.Forms.Tools.PaieCBDate _dtDateFinSubrogation;
        private AlteTra.Desktop.Forms.Tools.PaieCBDate _dtDateDebutSubrogation;
        private AlteTra.Desktop.Forms.Tools.PaieCBEnum _cbMotifArret;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckRepriseAnticipee;
        /// <summary>
        /// Bound to DateDebut. It is both marked mandatory on load and checked for null at commit.
        /// </summary>
        private AlteTra.Desktop.Forms.Tools.PaieCBDate _dpDateDebut;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbDateDebut;
        /// <summary>
        /// Bound to DeclarerSurPeriodeArret. Its load and binding events also trigger the
        /// subrogation sync.
        /// </summary>
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckDeclarerSurPeriodeArret;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbDeclarerSurPeriodeArret;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbSubrogation;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbProlongation;
    }
}
