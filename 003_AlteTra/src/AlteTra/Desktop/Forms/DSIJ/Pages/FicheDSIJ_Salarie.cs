/*
 * Builds the "Salarié" page of a DSIJ form, where the insured person's identity, address and job
 * are entered. `InitializeComponent` lays out three collapsible panels and binds each input to a
 * property of a chained binding source. `LoadDataSources` fills the job list, then points the root
 * `BindingSource` at the attestation's salaried-person context. It then attaches the child sources
 * in order: `Pphysique` and `Emploi` to the root, and `Nom` and `Adresse` to `Pphysique`. The
 * hire-date row is shown only for an AT form.
 */
#region

using System.ComponentModel;
using Janus.Windows.GridEX;
using AlteTra.Desktop.Forms.DSIJ.Tools;
using AlteTra.Model.DeclarationDSIJ;

#endregion

namespace AlteTra.Desktop.Forms.DSIJ.Pages
{
    /// <summary>
    /// Identification de l'assuré
    /// </summary>
    [ToolboxItem(false)]
    internal class FicheDSIJ_Salarie : DSIJFicheControl
    {
        /// <summary>
        /// Fixed caption for this page; it does not depend on the loaded data.
        /// </summary>
        public override string Titre
        {
            get { return "Salarié"; }
        }

        public FicheDSIJ_Salarie()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Refills the job list and rebinds every source from the current attestation, so calling
        /// it again picks up a different `ContexteSalarie`.
        /// </summary>
        public override void LoadDataSources()
        {
            _cbEmploi.LoadDataSource(DSIJPaieManager,
                AlteTra.Model.DeclarationDSIJ.Calculs.Cahier.Table.Emploi);

            // The root gets its object before any child link, and `_linkPphysique` is attached
            // before `_linkAdresse` and `_linkNom`, because those two take their data member from
            // it.
            BindingSource.DataSource =
                DSIJPaieManager.AttestationDeSalaireManager.AttestationDeSalaire.ContexteSalarie;
            _linkPphysique.SetDataMember(BindingSource, "Pphysique");
            _linkAdresse.SetDataMember(_linkPphysique, "Adresse");
            _linkNom.SetDataMember(_linkPphysique, "Nom");
            _linkEmploi.SetDataMember(BindingSource, "Emploi");

            // Recomputed on each load: the hire-date row is visible only when the stop-work form
            // type is AT and hidden for every other type.
            _pnLigneEmploi_AT.Visible = DSIJPaieManager.AttestationDeSalaireManager.AttestationDeSalaire
                .ContexteSalarie.ArretDeTravail.UI_TypeFormulaire == TypeFormulaireDSIJ.AT;
        }

        #region component designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on explicit disposal, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout _cbEmploi_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FicheDSIJ_Salarie));
            this._panelAssure = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._pnSaisiesAssure = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._tbNomUsage = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._linkNom = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
            this._tbPrenom = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._tbNomFamille = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._tbNoImmatriculation = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._linkPphysique = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
            this._panelLabelsAssure = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._lbNomUsage = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbPrenom = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbNomFamille = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbNoImmatriculation = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._pbSaisiesAdresse = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._tbVille = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._linkAdresse = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
            this._tbCodePostal = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._tbAdresse2 = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._tbAdresse1 = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._panelAdresse = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._panelLabelsAdresse = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._lbAdresse3 = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbAdresse2 = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbAdresse1 = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._panelEmploi = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._pnLigneEmploi_AT = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._pnSaisiesEmploi_AT = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._dtEmbauche = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            this._pnLabelsEmploi_AT = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._lbEmbauche = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._pnLigneEmploi = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._pnSaisiesEmploi = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._tbEmploiLibelle = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._cbEmploi = new AlteTra.Desktop.Forms.DSIJ.Tools.DSIJCBListe();
            this._linkEmploi = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
            this._panelLabelsEmploi = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._lbEmploi = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PanelContenuFiche.SuspendLayout();
            this._panelAssure.PnContenu.SuspendLayout();
            this._panelAssure.SuspendLayout();
            this._pnSaisiesAssure.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._linkNom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._linkPphysique)).BeginInit();
            this._panelLabelsAssure.SuspendLayout();
            this._pbSaisiesAdresse.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._linkAdresse)).BeginInit();
            this._panelAdresse.PnContenu.SuspendLayout();
            this._panelAdresse.SuspendLayout();
            this._panelLabelsAdresse.SuspendLayout();
            this._panelEmploi.PnContenu.SuspendLayout();
            this._panelEmploi.SuspendLayout();
            this._pnLigneEmploi_AT.SuspendLayout();
            this._pnSaisiesEmploi_AT.SuspendLayout();
            this._pnLabelsEmploi_AT.SuspendLayout();
            this._pnLigneEmploi.SuspendLayout();
            this._pnSaisiesEmploi.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbEmploi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._linkEmploi)).BeginInit();
            this._panelLabelsEmploi.SuspendLayout();
            this.SuspendLayout();
            // 
            // BindingSource
            // 
            this.BindingSource.DataSource = typeof(AlteTra.Model.DeclarationDSIJ.Calculs.Cahier.Package_ContexteSalarie_Plus);
            this.BindingSource.DataSourceType = typeof(AlteTra.Model.DeclarationDSIJ.Calculs.Cahier.Package_ContexteSalarie_Plus);
            // 
            // PnTools
            // 
            this.PnTools.Location = new System.Drawing.Point(0, 29);
            this.PnTools.Size = new System.Drawing.Size(700, 29);
            // 
            // PanelContenuFiche
            // 
            this.PanelContenuFiche.Controls.Add(this._panelEmploi);
            this.PanelContenuFiche.Controls.Add(this._panelAdresse);
            this.PanelContenuFiche.Controls.Add(this._panelAssure);
            this.PanelContenuFiche.Size = new System.Drawing.Size(700, 442);
            // 
            // _panelAssure
            // 
            this._panelAssure.BackColor = System.Drawing.Color.Transparent;
            this._panelAssure.BorderColor = System.Drawing.Color.Transparent;
            this._panelAssure.Dock = System.Windows.Forms.DockStyle.Top;
            this._panelAssure.Location = new System.Drawing.Point(0, 0);
            this._panelAssure.Name = "_panelAssure";
            // 
            // _panelAssure.PnContenu
            // 
            this._panelAssure.PnContenu.Controls.Add(this._pnSaisiesAssure);
            this._panelAssure.PnContenu.Controls.Add(this._panelLabelsAssure);
            this._panelAssure.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panelAssure.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._panelAssure.PnContenu.Name = "Contenu";
            this._panelAssure.PnContenu.Size = new System.Drawing.Size(700, 135);
            this._panelAssure.Size = new System.Drawing.Size(700, 165);
            this._panelAssure.TabIndex = 0;
            this._panelAssure.Titre = "Assuré";
            // 
            // _pnSaisiesAssure
            // 
            this._pnSaisiesAssure.Controls.Add(this._tbNomUsage);
            this._pnSaisiesAssure.Controls.Add(this._tbPrenom);
            this._pnSaisiesAssure.Controls.Add(this._tbNomFamille);
            this._pnSaisiesAssure.Controls.Add(this._tbNoImmatriculation);
            this._pnSaisiesAssure.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnSaisiesAssure.Location = new System.Drawing.Point(250, 0);
            this._pnSaisiesAssure.Name = "_pnSaisiesAssure";
            this._pnSaisiesAssure.Size = new System.Drawing.Size(450, 135);
            this._pnSaisiesAssure.TabIndex = 1;
            // 
            // _tbNomUsage
            // 
            this._tbNomUsage.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._linkNom, "Usage", true));
            this._tbNomUsage.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbNomUsage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._tbNomUsage.Location = new System.Drawing.Point(10, 100);
            this._tbNomUsage.Name = "_tbNomUsage";
            this._tbNomUsage.Size = new System.Drawing.Size(350, 22);
            this._tbNomUsage.TabIndex = 5;
            this._tbNomUsage.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // _linkNom
            // 
            this._linkNom.AllowNew = true;
            this._linkNom.DataSource = typeof(AlteTra.Model.DeclarationDSIJ.Calculs.Cahier.Structure_Nom);
            this._linkNom.DataSourceType = typeof(AlteTra.Model.DeclarationDSIJ.Calculs.Cahier.Structure_Nom);
            this._linkNom.ParentContainer = this;
            // 
            // _tbPrenom
            // 
            this._tbPrenom.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._linkNom, "Prenom", true));
            this._tbPrenom.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbPrenom.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._tbPrenom.Location = new System.Drawing.Point(10, 70);
            this._tbPrenom.Name = "_tbPrenom";
            this._tbPrenom.Size = new System.Drawing.Size(350, 22);
            this._tbPrenom.TabIndex = 4;
            this._tbPrenom.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // _tbNomFamille
            // 
            this._tbNomFamille.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._linkNom, "Famille", true));
            this._tbNomFamille.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbNomFamille.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._tbNomFamille.Location = new System.Drawing.Point(10, 40);
            this._tbNomFamille.Name = "_tbNomFamille";
            this._tbNomFamille.Size = new System.Drawing.Size(350, 22);
            this._tbNomFamille.TabIndex = 3;
            this._tbNomFamille.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // _tbNoImmatriculation
            // 
            this._tbNoImmatriculation.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._linkPphysique, "Identite", true));
            this._tbNoImmatriculation.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbNoImmatriculation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._tbNoImmatriculation.Location = new System.Drawing.Point(10, 10);
            this._tbNoImmatriculation.Name = "_tbNoImmatriculation";
            this._tbNoImmatriculation.Size = new System.Drawing.Size(350, 22);
            this._tbNoImmatriculation.TabIndex = 0;
            this._tbNoImmatriculation.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // _linkPphysique
            // 
            this._linkPphysique.AllowNew = true;
            this._linkPphysique.DataSource = typeof(AlteTra.Model.DeclarationDSIJ.Calculs.Cahier.Class_Pphysique);
            this._linkPphysique.DataSourceType = typeof(AlteTra.Model.DeclarationDSIJ.Calculs.Cahier.Class_Pphysique);
            this._linkPphysique.ParentContainer = this;
            // 
            // _panelLabelsAssure
            // 
            this._panelLabelsAssure.Controls.Add(this._lbNomUsage);
            this._panelLabelsAssure.Controls.Add(this._lbPrenom);
            this._panelLabelsAssure.Controls.Add(this._lbNomFamille);
            this._panelLabelsAssure.Controls.Add(this._lbNoImmatriculation);
            this._panelLabelsAssure.Dock = System.Windows.Forms.DockStyle.Left;
            this._panelLabelsAssure.Location = new System.Drawing.Point(0, 0);
            this._panelLabelsAssure.Name = "_panelLabelsAssure";
            this._panelLabelsAssure.Padding = new System.Windows.Forms.Padding(30, 10, 0, 0);
            this._panelLabelsAssure.Size = new System.Drawing.Size(250, 135);
            this._panelLabelsAssure.TabIndex = 0;
            // 
            // _lbNomUsage
            // 
            this._lbNomUsage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._lbNomUsage.AutoSize = true;
            this._lbNomUsage.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbNomUsage.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbNomUsage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._lbNomUsage.Location = new System.Drawing.Point(162, 105);
            this._lbNomUsage.Name = "_lbNomUsage";
            this._lbNomUsage.Size = new System.Drawing.Size(78, 14);
            this._lbNomUsage.TabIndex = 4;
            this._lbNomUsage.Text = "Nom d\'usage";
            // 
            // _lbPrenom
            // 
            this._lbPrenom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._lbPrenom.AutoSize = true;
            this._lbPrenom.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbPrenom.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbPrenom.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._lbPrenom.Location = new System.Drawing.Point(191, 75);
            this._lbPrenom.Name = "_lbPrenom";
            this._lbPrenom.Size = new System.Drawing.Size(49, 14);
            this._lbPrenom.TabIndex = 3;
            this._lbPrenom.Text = "Prénom";
            // 
            // _lbNomFamille
            // 
            this._lbNomFamille.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._lbNomFamille.AutoSize = true;
            this._lbNomFamille.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbNomFamille.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbNomFamille.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._lbNomFamille.Location = new System.Drawing.Point(128, 45);
            this._lbNomFamille.Name = "_lbNomFamille";
            this._lbNomFamille.Size = new System.Drawing.Size(111, 14);
            this._lbNomFamille.TabIndex = 2;
            this._lbNomFamille.Text = "Nom patronymique";
            // 
            // _lbNoImmatriculation
            // 
            this._lbNoImmatriculation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._lbNoImmatriculation.AutoSize = true;
            this._lbNoImmatriculation.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbNoImmatriculation.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbNoImmatriculation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._lbNoImmatriculation.Location = new System.Drawing.Point(124, 13);
            this._lbNoImmatriculation.Name = "_lbNoImmatriculation";
            this._lbNoImmatriculation.Size = new System.Drawing.Size(116, 14);
            this._lbNoImmatriculation.TabIndex = 0;
            this._lbNoImmatriculation.Text = "N° d\'immatriculation";
            // 
            // _pbSaisiesAdresse
            // 
            this._pbSaisiesAdresse.Controls.Add(this._tbVille);
            this._pbSaisiesAdresse.Controls.Add(this._tbCodePostal);
            this._pbSaisiesAdresse.Controls.Add(this._tbAdresse2);
            this._pbSaisiesAdresse.Controls.Add(this._tbAdresse1);
            this._pbSaisiesAdresse.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pbSaisiesAdresse.Location = new System.Drawing.Point(250, 0);
            this._pbSaisiesAdresse.Name = "_pbSaisiesAdresse";
            this._pbSaisiesAdresse.Size = new System.Drawing.Size(450, 105);
            this._pbSaisiesAdresse.TabIndex = 1;
            // 
            // _tbVille
            // 
            this._tbVille.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._linkAdresse, "UI_Ville", true));
            this._tbVille.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbVille.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._tbVille.Location = new System.Drawing.Point(95, 70);
            this._tbVille.Name = "_tbVille";
            this._tbVille.Size = new System.Drawing.Size(265, 22);
            this._tbVille.TabIndex = 3;
            this._tbVille.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // _linkAdresse
            // 
            this._linkAdresse.AllowNew = true;
            this._linkAdresse.DataSource = typeof(AlteTra.Model.DeclarationDSIJ.Calculs.Cahier.Structure_AdresseGeoPostale);
            this._linkAdresse.DataSourceType = typeof(AlteTra.Model.DeclarationDSIJ.Calculs.Cahier.Structure_AdresseGeoPostale);
            this._linkAdresse.ParentContainer = this;
            // 
            // _tbCodePostal
            // 
            this._tbCodePostal.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._linkAdresse, "UI_CodePostal", true));
            this._tbCodePostal.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbCodePostal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._tbCodePostal.Location = new System.Drawing.Point(10, 70);
            this._tbCodePostal.Name = "_tbCodePostal";
            this._tbCodePostal.Size = new System.Drawing.Size(84, 22);
            this._tbCodePostal.TabIndex = 2;
            this._tbCodePostal.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // _tbAdresse2
            // 
            this._tbAdresse2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._linkAdresse, "MentionDistribution", true));
            this._tbAdresse2.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbAdresse2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._tbAdresse2.Location = new System.Drawing.Point(10, 40);
            this._tbAdresse2.Name = "_tbAdresse2";
            this._tbAdresse2.Size = new System.Drawing.Size(350, 22);
            this._tbAdresse2.TabIndex = 1;
            this._tbAdresse2.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // _tbAdresse1
            // 
            this._tbAdresse1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._linkAdresse, "NomVoie", true));
            this._tbAdresse1.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbAdresse1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._tbAdresse1.Location = new System.Drawing.Point(10, 10);
            this._tbAdresse1.Name = "_tbAdresse1";
            this._tbAdresse1.Size = new System.Drawing.Size(350, 22);
            this._tbAdresse1.TabIndex = 0;
            this._tbAdresse1.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // _panelAdresse
            // 
            this._panelAdresse.Dock = System.Windows.Forms.DockStyle.Top;
            this._panelAdresse.Location = new System.Drawing.Point(0, 165);
            this._panelAdresse.Name = "_panelAdresse";
            // 
            // _panelAdresse.PnContenu
            // 
            this._panelAdresse.PnContenu.Controls.Add(this._pbSaisiesAdresse);
            this._panelAdresse.PnContenu.Controls.Add(this._panelLabelsAdresse);
            this._panelAdresse.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panelAdresse.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._panelAdresse.PnContenu.Name = "Contenu";
            this._panelAdresse.PnContenu.Size = new System.Drawing.Size(700, 105);
            this._panelAdresse.Size = new System.Drawing.Size(700, 135);
            this._panelAdresse.TabIndex = 1;
            this._panelAdresse.Titre = "Adresse";
            // 
            // _panelLabelsAdresse
            // 
            this._panelLabelsAdresse.Controls.Add(this._lbAdresse3);
            this._panelLabelsAdresse.Controls.Add(this._lbAdresse2);
            this._panelLabelsAdresse.Controls.Add(this._lbAdresse1);
            this._panelLabelsAdresse.Dock = System.Windows.Forms.DockStyle.Left;
            this._panelLabelsAdresse.Location = new System.Drawing.Point(0, 0);
            this._panelLabelsAdresse.Name = "_panelLabelsAdresse";
            this._panelLabelsAdresse.Padding = new System.Windows.Forms.Padding(30, 10, 0, 0);
            this._panelLabelsAdresse.Size = new System.Drawing.Size(250, 105);
            this._panelLabelsAdresse.TabIndex = 0;
            // 
            // _lbAdresse3
            // 
            this._lbAdresse3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._lbAdresse3.AutoSize = true;
            this._lbAdresse3.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbAdresse3.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbAdresse3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._lbAdresse3.Location = new System.Drawing.Point(128, 73);
            this._lbAdresse3.Name = "_lbAdresse3";
            this._lbAdresse3.Size = new System.Drawing.Size(112, 14);
            this._lbAdresse3.TabIndex = 2;
            this._lbAdresse3.Text = "Code postal et Ville";
            // 
            // _lbAdresse2
            // 
            this._lbAdresse2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._lbAdresse2.AutoSize = true;
            this._lbAdresse2.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbAdresse2.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbAdresse2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._lbAdresse2.Location = new System.Drawing.Point(164, 43);
            this._lbAdresse2.Name = "_lbAdresse2";
            this._lbAdresse2.Size = new System.Drawing.Size(76, 14);
            this._lbAdresse2.TabIndex = 1;
            this._lbAdresse2.Text = "Complément";
            // 
            // _lbAdresse1
            // 
            this._lbAdresse1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._lbAdresse1.AutoSize = true;
            this._lbAdresse1.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbAdresse1.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbAdresse1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._lbAdresse1.Location = new System.Drawing.Point(177, 13);
            this._lbAdresse1.Name = "_lbAdresse1";
            this._lbAdresse1.Size = new System.Drawing.Size(63, 14);
            this._lbAdresse1.TabIndex = 0;
            this._lbAdresse1.Text = "N° et voie";
            // 
            // _panelEmploi
            // 
            this._panelEmploi.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panelEmploi.Location = new System.Drawing.Point(0, 300);
            this._panelEmploi.Name = "_panelEmploi";
            // 
            // _panelEmploi.PnContenu
            // 
            this._panelEmploi.PnContenu.Controls.Add(this._pnLigneEmploi_AT);
            this._panelEmploi.PnContenu.Controls.Add(this._pnLigneEmploi);
            this._panelEmploi.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panelEmploi.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._panelEmploi.PnContenu.Name = "Contenu";
            this._panelEmploi.PnContenu.Size = new System.Drawing.Size(700, 112);
            this._panelEmploi.Size = new System.Drawing.Size(700, 142);
            this._panelEmploi.TabIndex = 2;
            this._panelEmploi.Titre = "Emploi";
            // 
            // _pnLigneEmploi_AT
            // 
            this._pnLigneEmploi_AT.Controls.Add(this._pnSaisiesEmploi_AT);
            this._pnLigneEmploi_AT.Controls.Add(this._pnLabelsEmploi_AT);
            this._pnLigneEmploi_AT.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnLigneEmploi_AT.Location = new System.Drawing.Point(0, 42);
            this._pnLigneEmploi_AT.Name = "_pnLigneEmploi_AT";
            this._pnLigneEmploi_AT.Size = new System.Drawing.Size(700, 70);
            this._pnLigneEmploi_AT.TabIndex = 3;
            // 
            // _pnSaisiesEmploi_AT
            // 
            this._pnSaisiesEmploi_AT.Controls.Add(this._dtEmbauche);
            this._pnSaisiesEmploi_AT.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnSaisiesEmploi_AT.Location = new System.Drawing.Point(250, 0);
            this._pnSaisiesEmploi_AT.Name = "_pnSaisiesEmploi_AT";
            this._pnSaisiesEmploi_AT.Size = new System.Drawing.Size(450, 70);
            this._pnSaisiesEmploi_AT.TabIndex = 1;
            // 
            // _dtEmbauche
            // 
            this._dtEmbauche.DataBindings.Add(new System.Windows.Forms.Binding("BindableValue", this.BindingSource, "Embauche", true));
            this._dtEmbauche.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this._dtEmbauche.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._dtEmbauche.Location = new System.Drawing.Point(10, 4);
            this._dtEmbauche.Name = "_dtEmbauche";
            this._dtEmbauche.Size = new System.Drawing.Size(200, 20);
            this._dtEmbauche.TabIndex = 0;
            this._dtEmbauche.TodayButtonText = "Aujourd\'hui";
            this._dtEmbauche.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            // 
            // _pnLabelsEmploi_AT
            // 
            this._pnLabelsEmploi_AT.Controls.Add(this._lbEmbauche);
            this._pnLabelsEmploi_AT.Dock = System.Windows.Forms.DockStyle.Left;
            this._pnLabelsEmploi_AT.Location = new System.Drawing.Point(0, 0);
            this._pnLabelsEmploi_AT.Name = "_pnLabelsEmploi_AT";
            this._pnLabelsEmploi_AT.Size = new System.Drawing.Size(250, 70);
            this._pnLabelsEmploi_AT.TabIndex = 0;
            // 
            // _lbEmbauche
            // 
            this._lbEmbauche.AutoSize = true;
            this._lbEmbauche.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbEmbauche.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbEmbauche.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._lbEmbauche.Location = new System.Drawing.Point(132, 7);
            this._lbEmbauche.Name = "_lbEmbauche";
            this._lbEmbauche.Size = new System.Drawing.Size(104, 14);
            this._lbEmbauche.TabIndex = 0;
            this._lbEmbauche.Text = "Date d\'embauche";
            // 
            // _pnLigneEmploi
            // 
            this._pnLigneEmploi.Controls.Add(this._pnSaisiesEmploi);
            this._pnLigneEmploi.Controls.Add(this._panelLabelsEmploi);
            this._pnLigneEmploi.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnLigneEmploi.Location = new System.Drawing.Point(0, 0);
            this._pnLigneEmploi.Name = "_pnLigneEmploi";
            this._pnLigneEmploi.Size = new System.Drawing.Size(700, 42);
            this._pnLigneEmploi.TabIndex = 2;
            // 
            // _pnSaisiesEmploi
            // 
            this._pnSaisiesEmploi.Controls.Add(this._tbEmploiLibelle);
            this._pnSaisiesEmploi.Controls.Add(this._cbEmploi);
            this._pnSaisiesEmploi.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnSaisiesEmploi.Location = new System.Drawing.Point(250, 0);
            this._pnSaisiesEmploi.Name = "_pnSaisiesEmploi";
            this._pnSaisiesEmploi.Size = new System.Drawing.Size(450, 42);
            this._pnSaisiesEmploi.TabIndex = 1;
            // 
            // _tbEmploiLibelle
            // 
            this._tbEmploiLibelle.CbAssocie = this._cbEmploi;
            this._tbEmploiLibelle.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbEmploiLibelle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._tbEmploiLibelle.Location = new System.Drawing.Point(95, 10);
            this._tbEmploiLibelle.Name = "_tbEmploiLibelle";
            this._tbEmploiLibelle.ReadOnly = true;
            this._tbEmploiLibelle.Size = new System.Drawing.Size(265, 22);
            this._tbEmploiLibelle.TabIndex = 1;
            this._tbEmploiLibelle.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // _cbEmploi
            // 
            this._cbEmploi.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
            this._cbEmploi.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._linkEmploi, "AttributProf", true));
            _cbEmploi_DesignTimeLayout.LayoutString = resources.GetString("_cbEmploi_DesignTimeLayout.LayoutString");
            this._cbEmploi.DesignTimeLayout = _cbEmploi_DesignTimeLayout;
            this._cbEmploi.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbEmploi.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._cbEmploi.Location = new System.Drawing.Point(10, 10);
            this._cbEmploi.Name = "_cbEmploi";
            this._cbEmploi.SelectedIndex = -1;
            this._cbEmploi.SelectedItem = null;
            this._cbEmploi.Size = new System.Drawing.Size(84, 22);
            this._cbEmploi.TabIndex = 0;
            this._cbEmploi.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // _linkEmploi
            // 
            this._linkEmploi.AllowNew = true;
            this._linkEmploi.DataSource = typeof(AlteTra.Model.DeclarationDSIJ.Calculs.Cahier.Class_Emploi);
            this._linkEmploi.DataSourceType = typeof(AlteTra.Model.DeclarationDSIJ.Calculs.Cahier.Class_Emploi);
            this._linkEmploi.ParentContainer = this;
            // 
            // _panelLabelsEmploi
            // 
            this._panelLabelsEmploi.Controls.Add(this._lbEmploi);
            this._panelLabelsEmploi.Dock = System.Windows.Forms.DockStyle.Left;
            this._panelLabelsEmploi.Location = new System.Drawing.Point(0, 0);
            this._panelLabelsEmploi.Name = "_panelLabelsEmploi";
            this._panelLabelsEmploi.Padding = new System.Windows.Forms.Padding(30, 10, 0, 0);
            this._panelLabelsEmploi.Size = new System.Drawing.Size(250, 42);
            this._panelLabelsEmploi.TabIndex = 0;
            // 
            // _lbEmploi
            // 
            this._lbEmploi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._lbEmploi.AutoSize = true;
            this._lbEmploi.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbEmploi.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbEmploi.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._lbEmploi.Location = new System.Drawing.Point(40, 14);
            this._lbEmploi.Name = "_lbEmploi";
            this._lbEmploi.Size = new System.Drawing.Size(200, 14);
            this._lbEmploi.TabIndex = 0;
            this._lbEmploi.Text = "Emploi ou Catégorie professionnelle";
            // 
            // FicheDSIJ_Salarie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "FicheDSIJ_Salarie";
            this.Size = new System.Drawing.Size(700, 500);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PanelContenuFiche.ResumeLayout(false);
            this._panelAssure.PnContenu.ResumeLayout(false);
            this._panelAssure.ResumeLayout(false);
            this._pnSaisiesAssure.ResumeLayout(false);
            this._pnSaisiesAssure.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._linkNom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._linkPphysique)).EndInit();
            this._panelLabelsAssure.ResumeLayout(false);
            this._panelLabelsAssure.PerformLayout();
            this._pbSaisiesAdresse.ResumeLayout(false);
            this._pbSaisiesAdresse.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._linkAdresse)).EndInit();
            this._panelAdresse.PnContenu.ResumeLayout(false);
            this._panelAdresse.ResumeLayout(false);
            this._panelLabelsAdresse.ResumeLayout(false);
            this._panelLabelsAdresse.PerformLayout();
            this._panelEmploi.PnContenu.ResumeLayout(false);
            this._panelEmploi.ResumeLayout(false);
            this._pnLigneEmploi_AT.ResumeLayout(false);
            this._pnSaisiesEmploi_AT.ResumeLayout(false);
            this._pnSaisiesEmploi_AT.PerformLayout();
            this._pnLabelsEmploi_AT.ResumeLayout(false);
            this._pnLabelsEmploi_AT.PerformLayout();
            this._pnLigneEmploi.ResumeLayout(false);
            this._pnSaisiesEmploi.ResumeLayout(false);
            this._pnSaisiesEmploi.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbEmploi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._linkEmploi)).EndInit();
            this._panelLabelsEmploi.ResumeLayout(false);
            this._panelLabelsEmploi.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The four `UbiBindingSource` links are created with this container, so disposing it also
        /// disposes them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _panelAssure;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbNoImmatriculation;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbNoImmatriculation;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _panelLabelsAssure;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbNomFamille;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbNomFamille;
        /// <summary>
        /// Bound to the root's `Pphysique`; feeds the registration number through `Identite` and is
        /// the parent of the name and address links.
        /// </summary>
        private Valdera.Winforms.Binding.UbiBindingSource _linkPphysique;
        private Valdera.Winforms.Binding.UbiBindingSource _linkNom;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbNomUsage;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbNomUsage;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbPrenom;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbPrenom;
        private Valdera.Winforms.Binding.UbiBindingSource _linkAdresse;
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _panelAdresse;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbCodePostal;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbAdresse3;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbAdresse2;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbAdresse2;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbAdresse1;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbAdresse1;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _panelLabelsAdresse;
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _panelEmploi;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _panelLabelsEmploi;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbEmploiLibelle;
        /// <summary>
        /// Its `Value` is bound to `AttributProf` of `_linkEmploi`; the read-only
        /// `_tbEmploiLibelle` is tied to it through `CbAssocie`.
        /// </summary>
        private AlteTra.Desktop.Forms.DSIJ.Tools.DSIJCBListe _cbEmploi;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbEmploi;
        private Valdera.Winforms.Binding.UbiBindingSource _linkEmploi;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pbSaisiesAdresse;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnSaisiesAssure;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnSaisiesEmploi;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnLigneEmploi;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnLigneEmploi_AT;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnSaisiesEmploi_AT;
        /// <summary>
        /// Bound through `BindableValue` to `Embauche` on the root source; it sits in the row that
        /// `LoadDataSources` hides unless the form type is AT.
        /// </summary>
        private AlteTra.Desktop.Forms.Tools.PaieCBDate _dtEmbauche;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnLabelsEmploi_AT;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbEmbauche;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbVille;
        #endregion
    }
}
