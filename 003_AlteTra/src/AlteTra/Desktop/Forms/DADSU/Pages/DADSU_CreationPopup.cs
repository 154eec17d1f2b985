/*
 * Lets the user create a new DADSU declaration in a modal form. OnLoad adds a new
 * DADSUBindingObject to the inherited BindingSource and keeps its IDADSU in _dadsu, and the
 * designer bindings tie every input to that record. The screen message given to the constructor
 * decides which message values the combo offers, whether the combo is locked and whether the
 * complement panel is shown. Checkbox and binding-complete handlers enable or disable inputs from
 * the current record. On commit, the chosen message is copied onto the record except in manual
 * monthly archiving.
 */
using System;
using System.Collections.Generic;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Report.BindingObjects;
namespace AlteTra.Desktop.Forms.DADSU.Pages
{
    internal class DADSU_CreationPopup : AlteTra.Desktop.Forms.Tools.Templates.PaieFicheModale
    {
        /// <summary>
        /// Null until OnLoad calls AddNew, which is why both BindingComplete handlers return early
        /// while it is unset.
        /// </summary>
        private AlteTra.Model.DeclarationDADSU.IDADSU _dadsu;
        private DADSUBindingObject _dadsuBindingObject;
        /// <summary>
        /// Screen message chosen by the caller; the filter, AfterLoad, OnLoad and the commit all
        /// branch on it.
        /// </summary>
        private readonly MessageDADSU _ecranMessage;
        private System.ComponentModel.IContainer components;
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pnDeclaration;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnSaisiesDeclaration;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnLabelsDeclaration;
        private AlteTra.Desktop.Forms.Tools.PaieCBDate _dpDateFin;
        private AlteTra.Desktop.Forms.Tools.PaieCBDate _dpDateDebut;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbDateFin;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbDateDebut;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbTypeDADSU;
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pnComplement;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnFractionnement;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbFractionSur;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbNumeroFraction;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckFractionnement;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbNombreFractions;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnComplementaire;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbComplementaireAu;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckComplementaire;
        private AlteTra.Desktop.Forms.Tools.PaieCBDate _dpComplementaireDu;
        private AlteTra.Desktop.Forms.Tools.PaieCBDate _dpComplementaireAu;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbDADSUPrecedente;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbTypeDéclaration;
        private AlteTra.Desktop.Forms.Tools.PaieCBListe _cbDADSUPrecedente;
        private AlteTra.Desktop.Forms.Tools.PaieCBEnum _cbTypeDeclaration;
        private AlteTra.Desktop.Forms.Tools.PaieCBEnum _cbMessage;
        /// <summary>
        /// Valid only after OnLoad has assigned _dadsu; before that the cast yields null and
        /// reading InstanceId throws.
        /// </summary>
        public Guid IdDADSU => ((Valdera.Kernel.Meta.IUbiInstanceIdHolder)(object)_dadsu).InstanceId;

        protected DADSUBindingObject DADSUBindingObject
        {
            get
            {
                // The first read caches the BindingSource's Current item, so a later change of
                // Current is not seen through this property.
                if (_dadsuBindingObject == null)
                {
                    _dadsuBindingObject = (DADSUBindingObject)((System.Windows.Forms.BindingSource)(object)BindingSource).Current;
                }
                return _dadsuBindingObject;
            }
        }

        /// <summary>
        /// Chains with MessageDADSU.Aucun and no owner, so the filter leaves only Aucun in the
        /// message combo and AfterLoad locks it.
        /// </summary>
        private DADSU_CreationPopup()
            : this(MessageDADSU.Aucun, null)
        {
        }

        public DADSU_CreationPopup(MessageDADSU ecranMessage, AlteTra.Desktop.Forms.Tools.Controls.PaieForm owner)
            : base(AlteTra.Desktop.Forms.Tools.Templates.PaieFiche.TypeFiche.EnregistrerAnnuler, owner)
        {
            InitializeComponent();

            // Hooked after InitializeComponent because the designer code sets FilterEnumDataSource
            // to null; assigning it earlier would be overwritten.
            _cbMessage.FilterEnumDataSource = new AlteTra.Winforms.Controls.UbiJanusUIComboBox.FilterEnumDataSourceDelegate(_cbMessage_FilterEnumDataSource);
            _cbMessage.AfterLoad += new System.EventHandler(_cbMessage_AfterLoad);

            _ecranMessage = ecranMessage;
            // Overrides the empty Text that InitializeComponent sets.
            Text = "DADSU";
            // Manual monthly archiving hides the fractionation and attachment-period inputs.
            if (ecranMessage == MessageDADSU.ArchivageMensuelManuel)
            {
                _pnComplement.Visible = false;
            }
        }

        private void _cbMessage_AfterLoad(object sender, System.EventArgs e)
        {
            // In these two modes the filter leaves a single value, so the combo is shown but
            // cannot be changed.
            if (_ecranMessage == MessageDADSU.ArchivageMensuelManuel ||
                _ecranMessage == MessageDADSU.Aucun)
            {
                _cbMessage.Enabled = false;
            }
        }

        private Valdera.Kernel.DataBinding.UbiEnumDataSource _cbMessage_FilterEnumDataSource(Valdera.Kernel.DataBinding.UbiEnumDataSource enumDataSource)
        {
            // Walks backwards so that Remove does not shift items that have not been visited yet.
            for (int i = enumDataSource.Count - 1; i >= 0; i--)
            {
                Valdera.Kernel.DataBinding.UbiEnumDataSourceItem item = (Valdera.Kernel.DataBinding.UbiEnumDataSourceItem)enumDataSource[i];

                // Any other screen keeps only the six listed values. For example, with screen
                // Calculs, an item ArchivageMensuelManuel matches every test and is removed. The
                // three conditions depend on _ecranMessage in mutually exclusive ways, so each
                // item is removed at most once.
                if (_ecranMessage != MessageDADSU.ArchivageMensuelManuel &&
                    _ecranMessage != MessageDADSU.Aucun &&
                    (MessageDADSU)item.Value != MessageDADSU.CalculReglementation &&
                    (MessageDADSU)item.Value != MessageDADSU.SimulationPaie &&
                    (MessageDADSU)item.Value != MessageDADSU.Calculs &&
                    (MessageDADSU)item.Value != MessageDADSU.ModificationChamps &&
                    (MessageDADSU)item.Value != MessageDADSU.MAJContrat &&
                    (MessageDADSU)item.Value != MessageDADSU.ArchivageDernierBulletin)
                {
                    enumDataSource.Remove(item);
                }
                // Manual monthly archiving keeps only its own value.
                if (_ecranMessage == MessageDADSU.ArchivageMensuelManuel &&
                    (MessageDADSU)item.Value != MessageDADSU.ArchivageMensuelManuel)
                {
                    enumDataSource.Remove(item);
                }
                // Aucun likewise keeps only Aucun.
                if (_ecranMessage == MessageDADSU.Aucun &&
                    (MessageDADSU)item.Value != MessageDADSU.Aucun)
                {
                    enumDataSource.Remove(item);
                }
            }

            return enumDataSource;
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);

            // AddNew creates the new binding object and makes it Current, so every bound control
            // now edits this fresh record.
            _dadsu = (AlteTra.Model.DeclarationDADSU.IDADSU)((DADSUBindingObject)((System.Windows.Forms.BindingSource)(object)BindingSource).AddNew()).Transactable;
            // Selects the one value the filter left for the fixed modes, so the bound Message
            // property matches it.
            if (_ecranMessage == MessageDADSU.ArchivageMensuelManuel)
            {
                _cbMessage.SelectedValue = _ecranMessage;
            }
            if (_ecranMessage == MessageDADSU.Aucun)
            {
                _cbMessage.SelectedValue = _ecranMessage;
            }

            // CheckedChanged fires only on a change, so the initial enabled state is set here from
            // the current check state.
            _tbNumeroFraction.Enabled = _ckFractionnement.Checked;
            _tbNombreFractions.Enabled = _ckFractionnement.Checked;
            _dpComplementaireDu.Enabled = _ckComplementaire.Checked;
            _dpComplementaireAu.Enabled = _ckComplementaire.Checked;
            // The previous-declaration picker is used only for ArchiveCentrale, Corrective and
            // Annule. The same test sits in _cbTypeDeclaration_BindingComplete, and both must stay
            // in step.
            _cbDADSUPrecedente.Enabled = _dadsu.TypeDeclaration == TypeDeclarationDADSU.ArchiveCentrale
                || _dadsu.TypeDeclaration == TypeDeclarationDADSU.Corrective
                || _dadsu.TypeDeclaration == TypeDeclarationDADSU.Annule;
        }

        /// <summary>
        /// Always returns true. Manual monthly archiving leaves Message as set on the record, while
        /// other screens copy the combo's selection; SelectedValue must hold a MessageDADSU for the
        /// cast.
        /// </summary>
        protected override bool SpecificCommitTransaction()
        {
            if (_ecranMessage != MessageDADSU.ArchivageMensuelManuel)
            {
                _dadsu.Message = (MessageDADSU)_cbMessage.SelectedValue;
            }

            return true;
        }

        private void _ckFractionnement_CheckedChanged(object sender, System.EventArgs e)
        {
            _tbNumeroFraction.Enabled = _ckFractionnement.Checked;
            _tbNombreFractions.Enabled = _ckFractionnement.Checked;
        }

        private void _ckComplementaire_CheckedChanged(object sender, System.EventArgs e)
        {
            _dpComplementaireDu.Enabled = _ckComplementaire.Checked;
            _dpComplementaireAu.Enabled = _ckComplementaire.Checked;
        }

        private void _cbTypeDeclaration_BindingComplete(object sender, System.EventArgs e)
        {
            // Binding can complete before OnLoad has created the record.
            if (_dadsu == null)
            {
                return;
            }

            _cbDADSUPrecedente.Enabled = _dadsu.TypeDeclaration == TypeDeclarationDADSU.ArchiveCentrale
                || _dadsu.TypeDeclaration == TypeDeclarationDADSU.Corrective
                || _dadsu.TypeDeclaration == TypeDeclarationDADSU.Annule;
        }

        private void _cbDADSUPrecedente_BindingComplete(object sender, System.EventArgs e)
        {
            if (_dadsu == null)
            {
                return;
            }
            // Once a previous declaration is chosen, its period governs. For example, picking one
            // dated from 1 January to 31 December locks both pickers and fills them with those
            // dates.
            _dpDateDebut.Enabled = !_dadsu.IdDADSUPrecedente.HasValue;
            _dpDateFin.Enabled = !_dadsu.IdDADSUPrecedente.HasValue;
            IDADSU dadsuPrecedente = _dadsu.DADSUPrecedente;
            if (dadsuPrecedente != null)
            {
                _dpDateDebut.BindableValue = dadsuPrecedente.DateDebut;
                _dpDateFin.BindableValue = dadsuPrecedente.DateFin;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Binds each input to a DADSUBindingObject property through BindingSource and wires the
        /// two CheckedChanged and two BindingComplete handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout _cbDADSUPrecedente_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DADSU_CreationPopup));
            _pnDeclaration = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            _pnSaisiesDeclaration = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            _cbMessage = new AlteTra.Desktop.Forms.Tools.PaieCBEnum();
            _cbDADSUPrecedente = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
            _lbDADSUPrecedente = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            _cbTypeDeclaration = new AlteTra.Desktop.Forms.Tools.PaieCBEnum();
            _lbTypeDéclaration = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            _dpDateFin = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            _lbDateFin = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            _dpDateDebut = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            _lbDateDebut = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            _pnLabelsDeclaration = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            _lbTypeDADSU = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            _pnComplement = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            _pnComplementaire = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            _dpComplementaireAu = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            _lbComplementaireAu = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            _dpComplementaireDu = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            _ckComplementaire = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            _pnFractionnement = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            _tbNombreFractions = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            _lbFractionSur = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            _tbNumeroFraction = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            _ckFractionnement = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();

            PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(BindingSource)).BeginInit();
            PnContenu.SuspendLayout();
            PnActions.SuspendLayout();
            _pnDeclaration.PnContenu.SuspendLayout();
            _pnDeclaration.SuspendLayout();
            _pnSaisiesDeclaration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)_cbDADSUPrecedente).BeginInit();
            _pnLabelsDeclaration.SuspendLayout();
            _pnComplement.PnContenu.SuspendLayout();
            _pnComplement.SuspendLayout();
            _pnComplementaire.SuspendLayout();
            _pnFractionnement.SuspendLayout();
            SuspendLayout();
            PnFicheContainer.Controls.Add(_pnComplement);
            PnFicheContainer.Controls.Add(_pnDeclaration);
            PnFicheContainer.Size = new System.Drawing.Size(503, 261);
            BindingSource.DataSource = typeof(AlteTra.Report.BindingObjects.DADSUBindingObject);
            BindingSource.DataSourceType = typeof(AlteTra.Report.BindingObjects.DADSUBindingObject);
            BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(10, 10, 10);
            PnContenu.Size = new System.Drawing.Size(523, 261);
            PnActions.Location = new System.Drawing.Point(0, 261);
            PnActions.Size = new System.Drawing.Size(523, 50);
            _pnDeclaration.Dock = System.Windows.Forms.DockStyle.Top;
            _pnDeclaration.Location = new System.Drawing.Point(1, 1);
            _pnDeclaration.Name = "_pnDeclaration";
            _pnDeclaration.PnContenu.Controls.Add(_pnSaisiesDeclaration);
            _pnDeclaration.PnContenu.Controls.Add(_pnLabelsDeclaration);
            _pnDeclaration.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            _pnDeclaration.PnContenu.Location = new System.Drawing.Point(0, 30);
            _pnDeclaration.PnContenu.Name = "Contenu";
            _pnDeclaration.PnContenu.Size = new System.Drawing.Size(500, 131);
            _pnDeclaration.Size = new System.Drawing.Size(500, 161);
            _pnDeclaration.TabIndex = 1;
            _pnDeclaration.Titre = "Déclaration";
            _pnSaisiesDeclaration.Controls.Add(_cbMessage);
            _pnSaisiesDeclaration.Controls.Add(_cbDADSUPrecedente);
            _pnSaisiesDeclaration.Controls.Add(_cbTypeDeclaration);
            _pnSaisiesDeclaration.Controls.Add(_dpDateFin);
            _pnSaisiesDeclaration.Controls.Add(_dpDateDebut);
            _pnSaisiesDeclaration.Dock = System.Windows.Forms.DockStyle.Fill;
            _pnSaisiesDeclaration.Location = new System.Drawing.Point(201, 0);
            _pnSaisiesDeclaration.Name = "_pnSaisiesDeclaration";
            _pnSaisiesDeclaration.Size = new System.Drawing.Size(299, 131);
            _pnSaisiesDeclaration.TabIndex = 1;
            _cbMessage.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            _cbMessage.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", BindingSource, "Message", true));
            _cbMessage.EnumDatasource = null;
            _cbMessage.FilterEnumDataSource = null;
            _cbMessage.Font = new System.Drawing.Font("Tahoma", 9F);
            _cbMessage.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            _cbMessage.Location = new System.Drawing.Point(8, 5);
            _cbMessage.Name = "_cbMessage";
            _cbMessage.SelectInDataSource = true;
            _cbMessage.Size = new System.Drawing.Size(258, 22);
            _cbMessage.TabIndex = 0;
            _cbMessage.Text = "paieCBEnum1";
            _cbMessage.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            _cbDADSUPrecedente.Classe = AlteTra.Desktop.Forms.Tools.PaieCBListe.ClasseType.DADSU;
            _cbDADSUPrecedente.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
            _cbDADSUPrecedente.DataBindings.Add(new System.Windows.Forms.Binding("Value", BindingSource, "IdDADSUPrecedente", true));
            _cbDADSUPrecedente.DataSourceExterne = null;
            _cbDADSUPrecedente_DesignTimeLayout.LayoutString = resources.GetString("_cbDADSUPrecedente_DesignTimeLayout.LayoutString");
            _cbDADSUPrecedente.DesignTimeLayout = _cbDADSUPrecedente_DesignTimeLayout;
            _cbDADSUPrecedente.Font = new System.Drawing.Font("Tahoma", 9F);
            _cbDADSUPrecedente.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            _cbDADSUPrecedente.Label = _lbDADSUPrecedente;
            _cbDADSUPrecedente.Location = new System.Drawing.Point(8, 55);
            _cbDADSUPrecedente.Name = "_cbDADSUPrecedente";
            _cbDADSUPrecedente.ProprieteAffichee = AlteTra.Desktop.Forms.Tools.PaieCBListe.ProprieteType.Libelle;
            _cbDADSUPrecedente.SelectedIndex = -1;
            _cbDADSUPrecedente.SelectedItem = null;
            _cbDADSUPrecedente.Size = new System.Drawing.Size(258, 22);
            _cbDADSUPrecedente.TabIndex = 2;
            _cbDADSUPrecedente.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            _cbDADSUPrecedente.BindingComplete += new System.EventHandler(_cbDADSUPrecedente_BindingComplete);
            _lbDADSUPrecedente.AutoEllipsis = true;
            _lbDADSUPrecedente.AutoSize = true;
            _lbDADSUPrecedente.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            _lbDADSUPrecedente.Font = new System.Drawing.Font("Tahoma", 9F);
            _lbDADSUPrecedente.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            _lbDADSUPrecedente.Location = new System.Drawing.Point(90, 60);
            _lbDADSUPrecedente.Name = "_lbDADSUPrecedente";
            _lbDADSUPrecedente.Size = new System.Drawing.Size(135, 14);
            _lbDADSUPrecedente.TabIndex = 5;
            _lbDADSUPrecedente.Text = "Déclaration précédente";
            _cbTypeDeclaration.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            _cbTypeDeclaration.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", BindingSource, "TypeDeclaration", true));
            _cbTypeDeclaration.EnumDatasource = null;
            _cbTypeDeclaration.FilterEnumDataSource = null;
            _cbTypeDeclaration.Font = new System.Drawing.Font("Tahoma", 9F);
            _cbTypeDeclaration.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            _cbTypeDeclaration.Label = _lbTypeDéclaration;
            _cbTypeDeclaration.Location = new System.Drawing.Point(8, 30);
            _cbTypeDeclaration.Name = "_cbTypeDeclaration";
            _cbTypeDeclaration.SelectInDataSource = true;
            _cbTypeDeclaration.Size = new System.Drawing.Size(258, 22);
            _cbTypeDeclaration.TabIndex = 1;
            _cbTypeDeclaration.Text = "paieCBEnum1";
            _cbTypeDeclaration.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            _cbTypeDeclaration.BindingComplete += new System.EventHandler(_cbTypeDeclaration_BindingComplete);
            _lbTypeDéclaration.AutoEllipsis = true;
            _lbTypeDéclaration.AutoSize = true;
            _lbTypeDéclaration.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            _lbTypeDéclaration.Font = new System.Drawing.Font("Tahoma", 9F);
            _lbTypeDéclaration.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            _lbTypeDéclaration.Location = new System.Drawing.Point(90, 35);
            _lbTypeDéclaration.Name = "_lbTypeDéclaration";
            _lbTypeDéclaration.Size = new System.Drawing.Size(116, 14);
            _lbTypeDéclaration.TabIndex = 4;
            _lbTypeDéclaration.Text = "Type de déclaration";
            _dpDateFin.DataBindings.Add(new System.Windows.Forms.Binding("BindableValue", BindingSource, "DateFin", true));
            _dpDateFin.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            _dpDateFin.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
            _dpDateFin.Label = _lbDateFin;
            _dpDateFin.Location = new System.Drawing.Point(8, 105);
            _dpDateFin.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            _dpDateFin.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            _dpDateFin.Name = "_dpDateFin";
            _dpDateFin.NullButtonText = "Aucune";
            _dpDateFin.Size = new System.Drawing.Size(84, 20);
            _dpDateFin.TabIndex = 4;
            _dpDateFin.TodayButtonText = "Aujourd'hui";
            _dpDateFin.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            _lbDateFin.AutoEllipsis = true;
            _lbDateFin.AutoSize = true;
            _lbDateFin.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            _lbDateFin.Font = new System.Drawing.Font("Tahoma", 9F);
            _lbDateFin.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
            _lbDateFin.Location = new System.Drawing.Point(126, 108);
            _lbDateFin.Name = "_lbDateFin";
            _lbDateFin.Size = new System.Drawing.Size(68, 14);
            _lbDateFin.TabIndex = 2;
            _lbDateFin.Text = "Date de fin";
            _dpDateDebut.DataBindings.Add(new System.Windows.Forms.Binding("BindableValue", BindingSource, "DateDebut", true));
            _dpDateDebut.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            _dpDateDebut.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
            _dpDateDebut.Label = _lbDateDebut;
            _dpDateDebut.Location = new System.Drawing.Point(8, 80);
            _dpDateDebut.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            _dpDateDebut.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            _dpDateDebut.Name = "_dpDateDebut";
            _dpDateDebut.NullButtonText = "Aucune";
            _dpDateDebut.Size = new System.Drawing.Size(84, 20);
            _dpDateDebut.TabIndex = 3;
            _dpDateDebut.TodayButtonText = "Aujourd'hui";
            _dpDateDebut.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            _lbDateDebut.AutoEllipsis = true;
            _lbDateDebut.AutoSize = true;
            _lbDateDebut.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            _lbDateDebut.Font = new System.Drawing.Font("Tahoma", 9F);
            _lbDateDebut.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
            _lbDateDebut.Location = new System.Drawing.Point(115, 83);
            _lbDateDebut.Name = "_lbDateDebut";
            _lbDateDebut.Size = new System.Drawing.Size(88, 14);
            _lbDateDebut.TabIndex = 1;
            _lbDateDebut.Text = "Date de début";
            _pnLabelsDeclaration.Controls.Add(_lbDADSUPrecedente);
            _pnLabelsDeclaration.Controls.Add(_lbTypeDéclaration);
            _pnLabelsDeclaration.Controls.Add(_lbTypeDADSU);
            _pnLabelsDeclaration.Controls.Add(_lbDateFin);
            _pnLabelsDeclaration.Controls.Add(_lbDateDebut);
            _pnLabelsDeclaration.Dock = System.Windows.Forms.DockStyle.Left;
            _pnLabelsDeclaration.Location = new System.Drawing.Point(0, 0);
            _pnLabelsDeclaration.Name = "_pnLabelsDeclaration";
            _pnLabelsDeclaration.Size = new System.Drawing.Size(201, 131);
            _pnLabelsDeclaration.TabIndex = 0;
            _lbTypeDADSU.AutoEllipsis = true;
            _lbTypeDADSU.AutoSize = true;
            _lbTypeDADSU.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            _lbTypeDADSU.Font = new System.Drawing.Font("Tahoma", 9F);
            _lbTypeDADSU.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            _lbTypeDADSU.Location = new System.Drawing.Point(90, 10);
            _lbTypeDADSU.Name = "_lbTypeDADSU";
            _lbTypeDADSU.Size = new System.Drawing.Size(96, 14);
            _lbTypeDADSU.TabIndex = 3;
            _lbTypeDADSU.Text = "Type de DADSU";
            _pnComplement.Dock = System.Windows.Forms.DockStyle.Fill;
            _pnComplement.Location = new System.Drawing.Point(1, 162);
            _pnComplement.Name = "_pnComplement";
            _pnComplement.PnContenu.Controls.Add(_pnComplementaire);
            _pnComplement.PnContenu.Controls.Add(_pnFractionnement);
            _pnComplement.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            _pnComplement.PnContenu.Location = new System.Drawing.Point(0, 30);
            _pnComplement.PnContenu.Name = "Contenu";
            _pnComplement.PnContenu.Size = new System.Drawing.Size(500, 67);
            _pnComplement.Size = new System.Drawing.Size(500, 97);
            _pnComplement.TabIndex = 2;
            _pnComplement.Titre = "Informations complémentaires";
            _pnComplementaire.Controls.Add(_dpComplementaireAu);
            _pnComplementaire.Controls.Add(_lbComplementaireAu);
            _pnComplementaire.Controls.Add(_dpComplementaireDu);
            _pnComplementaire.Controls.Add(_ckComplementaire);
            _pnComplementaire.Dock = System.Windows.Forms.DockStyle.Top;
            _pnComplementaire.Location = new System.Drawing.Point(0, 30);
            _pnComplementaire.Name = "_pnComplementaire";
            _pnComplementaire.Padding = new System.Windows.Forms.Padding(35, 5, 0, 0);
            _pnComplementaire.Size = new System.Drawing.Size(500, 30);
            _pnComplementaire.TabIndex = 1;
            _dpComplementaireAu.DataBindings.Add(new System.Windows.Forms.Binding("BindableValue", BindingSource, "DateFinCorrective", true));
            _dpComplementaireAu.Dock = System.Windows.Forms.DockStyle.Left;
            _dpComplementaireAu.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            _dpComplementaireAu.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            _dpComplementaireAu.Location = new System.Drawing.Point(339, 5);
            _dpComplementaireAu.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            _dpComplementaireAu.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            _dpComplementaireAu.Name = "_dpComplementaireAu";
            _dpComplementaireAu.NullButtonText = "Aucune";
            _dpComplementaireAu.Size = new System.Drawing.Size(84, 25);
            _dpComplementaireAu.TabIndex = 2;
            _dpComplementaireAu.TodayButtonText = "Aujourd'hui";
            _dpComplementaireAu.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            _lbComplementaireAu.AutoEllipsis = true;
            _lbComplementaireAu.AutoSize = true;
            _lbComplementaireAu.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            _lbComplementaireAu.Dock = System.Windows.Forms.DockStyle.Left;
            _lbComplementaireAu.Font = new System.Drawing.Font("Tahoma", 9F);
            _lbComplementaireAu.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            _lbComplementaireAu.Location = new System.Drawing.Point(313, 5);
            _lbComplementaireAu.Name = "_lbComplementaireAu";
            _lbComplementaireAu.Padding = new System.Windows.Forms.Padding(3, 3, 3, 0);
            _lbComplementaireAu.Size = new System.Drawing.Size(26, 17);
            _lbComplementaireAu.TabIndex = 2;
            _lbComplementaireAu.Text = "au";
            _dpComplementaireDu.DataBindings.Add(new System.Windows.Forms.Binding("BindableValue", BindingSource, "DateDebutCorrective", true));
            _dpComplementaireDu.Dock = System.Windows.Forms.DockStyle.Left;
            _dpComplementaireDu.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            _dpComplementaireDu.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            _dpComplementaireDu.Location = new System.Drawing.Point(229, 5);
            _dpComplementaireDu.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            _dpComplementaireDu.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            _dpComplementaireDu.Name = "_dpComplementaireDu";
            _dpComplementaireDu.NullButtonText = "Aucune";
            _dpComplementaireDu.Size = new System.Drawing.Size(84, 25);
            _dpComplementaireDu.TabIndex = 1;
            _dpComplementaireDu.TodayButtonText = "Aujourd'hui";
            _dpComplementaireDu.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            _ckComplementaire.AutoSize = true;
            _ckComplementaire.Dock = System.Windows.Forms.DockStyle.Left;
            _ckComplementaire.Font = new System.Drawing.Font("Tahoma", 9F);
            _ckComplementaire.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            _ckComplementaire.Location = new System.Drawing.Point(35, 5);
            _ckComplementaire.Name = "_ckComplementaire";
            _ckComplementaire.Size = new System.Drawing.Size(194, 25);
            _ckComplementaire.TabIndex = 0;
            _ckComplementaire.Text = "Période de rattachement : du ";
            _ckComplementaire.UseVisualStyleBackColor = true;
            _ckComplementaire.CheckedChanged += new System.EventHandler(_ckComplementaire_CheckedChanged);
            _pnFractionnement.Controls.Add(_tbNombreFractions);
            _pnFractionnement.Controls.Add(_lbFractionSur);
            _pnFractionnement.Controls.Add(_tbNumeroFraction);
            _pnFractionnement.Controls.Add(_ckFractionnement);
            _pnFractionnement.Dock = System.Windows.Forms.DockStyle.Top;
            _pnFractionnement.Location = new System.Drawing.Point(0, 0);
            _pnFractionnement.Name = "_pnFractionnement";
            _pnFractionnement.Padding = new System.Windows.Forms.Padding(85, 5, 0, 0);
            _pnFractionnement.Size = new System.Drawing.Size(500, 30);
            _pnFractionnement.TabIndex = 0;
            _tbNombreFractions.DataBindings.Add(new System.Windows.Forms.Binding("Text", BindingSource, "NombreFractions", true));
            _tbNombreFractions.Dock = System.Windows.Forms.DockStyle.Left;
            _tbNombreFractions.Font = new System.Drawing.Font("Tahoma", 9F);
            _tbNombreFractions.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            _tbNombreFractions.Location = new System.Drawing.Point(276, 5);
            _tbNombreFractions.Name = "_tbNombreFractions";
            _tbNombreFractions.Size = new System.Drawing.Size(30, 22);
            _tbNombreFractions.TabIndex = 2;
            _tbNombreFractions.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            _lbFractionSur.AutoEllipsis = true;
            _lbFractionSur.AutoSize = true;
            _lbFractionSur.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            _lbFractionSur.Dock = System.Windows.Forms.DockStyle.Left;
            _lbFractionSur.Font = new System.Drawing.Font("Tahoma", 9F);
            _lbFractionSur.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            _lbFractionSur.Location = new System.Drawing.Point(258, 5);
            _lbFractionSur.Name = "_lbFractionSur";
            _lbFractionSur.Padding = new System.Windows.Forms.Padding(3, 3, 3, 0);
            _lbFractionSur.Size = new System.Drawing.Size(18, 17);
            _lbFractionSur.TabIndex = 2;
            _lbFractionSur.Text = "/";
            _tbNumeroFraction.DataBindings.Add(new System.Windows.Forms.Binding("Text", BindingSource, "NumeroFraction", true));
            _tbNumeroFraction.Dock = System.Windows.Forms.DockStyle.Left;
            _tbNumeroFraction.Font = new System.Drawing.Font("Tahoma", 9F);
            _tbNumeroFraction.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            _tbNumeroFraction.Location = new System.Drawing.Point(228, 5);
            _tbNumeroFraction.Name = "_tbNumeroFraction";
            _tbNumeroFraction.Size = new System.Drawing.Size(30, 22);
            _tbNumeroFraction.TabIndex = 1;
            _tbNumeroFraction.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            _ckFractionnement.AutoSize = true;
            _ckFractionnement.Dock = System.Windows.Forms.DockStyle.Left;
            _ckFractionnement.Font = new System.Drawing.Font("Tahoma", 9F);
            _ckFractionnement.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            _ckFractionnement.Location = new System.Drawing.Point(85, 5);
            _ckFractionnement.Name = "_ckFractionnement";
            _ckFractionnement.Size = new System.Drawing.Size(143, 25);
            _ckFractionnement.TabIndex = 0;
            _ckFractionnement.Text = "Envoi fractionné : n° ";
            _ckFractionnement.UseVisualStyleBackColor = true;
            _ckFractionnement.CheckedChanged += new System.EventHandler(_ckFractionnement_CheckedChanged);
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(523, 371);
            Name = "DADSU_CreationPopup";
            Text = "";
            Titre = "Nouvelle déclaration";
            PnFicheContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(BindingSource)).EndInit();
            PnContenu.ResumeLayout(false);
            PnActions.ResumeLayout(false);
            _pnDeclaration.PnContenu.ResumeLayout(false);
            _pnDeclaration.ResumeLayout(false);
            _pnSaisiesDeclaration.ResumeLayout(false);
            _pnSaisiesDeclaration.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)_cbDADSUPrecedente).EndInit();
            _pnLabelsDeclaration.ResumeLayout(false);
            _pnLabelsDeclaration.PerformLayout();
            _pnComplement.PnContenu.ResumeLayout(false);
            _pnComplement.ResumeLayout(false);
            _pnComplementaire.ResumeLayout(false);
            _pnComplementaire.PerformLayout();
            _pnFractionnement.ResumeLayout(false);
            _pnFractionnement.PerformLayout();
            ResumeLayout(false);

        }
    }
}
