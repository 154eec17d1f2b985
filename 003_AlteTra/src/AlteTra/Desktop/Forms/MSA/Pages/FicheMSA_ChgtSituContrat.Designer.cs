namespace AlteTra.Desktop.Forms.MSA.Pages
{
    using Tools = AlteTra.Desktop.Forms.Tools;

    partial class FicheMSA_ChgtSituContrat
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout _cbPeriodiciteDureeTravail_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FicheMSA_ChgtSituContrat));
            Janus.Windows.GridEX.GridEXLayout _cbCodeCddCdi_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout _cbTempsPartielOptionTempsPlein_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this._pcInfosLigneDTS = new Tools.Templates.PaieCollapsiblePanel();
            this._cbPeriodiciteDureeTravail = new Tools.PaieCBListe();
            this._cbCodeCddCdi = new Tools.PaieCBListe();
            this._cbTempsPartielOptionTempsPlein = new Tools.PaieCBListe();
            this._lbSalarieAvecHorairesEqu = new Tools.PaieLabel();
            this._lbSalarieSaisonnier = new Tools.PaieLabel();
            this._cbSalarieAvecHorairesEqu = new Tools.PaieCBEnum();
            this._cbSalarieSaisonnier = new Tools.PaieCBEnum();
            this._lbDureeContratTravail = new Tools.PaieLabel();
            this._tbDureeContratTravail = new Tools.PaieTextBox();
            this._lbPeriodiciteDureeTravail = new Tools.PaieLabel();
            this._tbPeriodiciteDureeTravail = new Tools.PaieTextBox();
            this._lbNivCoefHierarchique = new Tools.PaieLabel();
            this._tbNivCoefHierarchique = new Tools.PaieTextBox();
            this._lbNbreHeuresConvention = new Tools.PaieLabel();
            this._tbNbreHeuresConvention = new Tools.PaieTextBox();
            this._lbCodeCddCdi = new Tools.PaieLabel();
            this._tbCodeCddCdi = new Tools.PaieTextBox();
            this._lbCodeTempsPartielOptionTP = new Tools.PaieLabel();
            this._tbTempsPartielOptionTempsPlein = new Tools.PaieTextBox();
            this._lbPourcTempsPartiel = new Tools.PaieLabel();
            this._tbPourcTempsPartiel = new Tools.PaieTextBox();
            this._lbLieuTravailCommune = new Tools.PaieLabel();
            this._tbLieuTravailCommune = new Tools.PaieTextBox();
            this._lbLieuTravailDept = new Tools.PaieLabel();
            this._tbLieuTravailDept = new Tools.PaieTextBox();
            this._cbdDateEffet = new Tools.PaieCBDate();
            this._lbDateEffet = new Tools.PaieLabel();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PanelContenuFiche.SuspendLayout();
            this._pcInfosLigneDTS.PnContenu.SuspendLayout();
            this._pcInfosLigneDTS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbPeriodiciteDureeTravail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cbCodeCddCdi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cbTempsPartielOptionTempsPlein)).BeginInit();
            this.SuspendLayout();
            // 
            // BindingSource
            // 
            this.BindingSource.DataSource = typeof(AlteTra.Model.DeclarationMSA.DeclarationDtsMsaChgtSitu_ElementsContrat);
            this.BindingSource.DataSourceType = typeof(AlteTra.Model.DeclarationMSA.DeclarationDtsMsaChgtSitu_ElementsContrat);
            // 
            // PnTools
            // 
            this.PnTools.Size = new System.Drawing.Size(846, 29);
            // 
            // PanelContenuFiche
            // 
            this.PanelContenuFiche.Controls.Add(this._pcInfosLigneDTS);
            this.PanelContenuFiche.Size = new System.Drawing.Size(846, 360);
            // 
            // PnPages
            // 
            this.PnPages.Location = new System.Drawing.Point(0, 29);
            this.PnPages.Size = new System.Drawing.Size(846, 0);
            // 
            // _pcInfosLigneDTS
            // 
            this._pcInfosLigneDTS.Collapsable = false;
            this._pcInfosLigneDTS.Dock = System.Windows.Forms.DockStyle.Top;
            this._pcInfosLigneDTS.Location = new System.Drawing.Point(0, 0);
            this._pcInfosLigneDTS.Name = "_pcInfosLigneDTS";
            // 
            // Contenu
            // 
            this._pcInfosLigneDTS.PnContenu.Controls.Add(this._cbPeriodiciteDureeTravail);
            this._pcInfosLigneDTS.PnContenu.Controls.Add(this._cbCodeCddCdi);
            this._pcInfosLigneDTS.PnContenu.Controls.Add(this._cbTempsPartielOptionTempsPlein);
            this._pcInfosLigneDTS.PnContenu.Controls.Add(this._lbSalarieAvecHorairesEqu);
            this._pcInfosLigneDTS.PnContenu.Controls.Add(this._lbSalarieSaisonnier);
            this._pcInfosLigneDTS.PnContenu.Controls.Add(this._cbSalarieAvecHorairesEqu);
            this._pcInfosLigneDTS.PnContenu.Controls.Add(this._cbSalarieSaisonnier);
            this._pcInfosLigneDTS.PnContenu.Controls.Add(this._lbDureeContratTravail);
            this._pcInfosLigneDTS.PnContenu.Controls.Add(this._tbDureeContratTravail);
            this._pcInfosLigneDTS.PnContenu.Controls.Add(this._lbPeriodiciteDureeTravail);
            this._pcInfosLigneDTS.PnContenu.Controls.Add(this._tbPeriodiciteDureeTravail);
            this._pcInfosLigneDTS.PnContenu.Controls.Add(this._lbNivCoefHierarchique);
            this._pcInfosLigneDTS.PnContenu.Controls.Add(this._tbNivCoefHierarchique);
            this._pcInfosLigneDTS.PnContenu.Controls.Add(this._lbNbreHeuresConvention);
            this._pcInfosLigneDTS.PnContenu.Controls.Add(this._tbNbreHeuresConvention);
            this._pcInfosLigneDTS.PnContenu.Controls.Add(this._lbCodeCddCdi);
            this._pcInfosLigneDTS.PnContenu.Controls.Add(this._tbCodeCddCdi);
            this._pcInfosLigneDTS.PnContenu.Controls.Add(this._lbCodeTempsPartielOptionTP);
            this._pcInfosLigneDTS.PnContenu.Controls.Add(this._tbTempsPartielOptionTempsPlein);
            this._pcInfosLigneDTS.PnContenu.Controls.Add(this._lbPourcTempsPartiel);
            this._pcInfosLigneDTS.PnContenu.Controls.Add(this._tbPourcTempsPartiel);
            this._pcInfosLigneDTS.PnContenu.Controls.Add(this._lbLieuTravailCommune);
            this._pcInfosLigneDTS.PnContenu.Controls.Add(this._tbLieuTravailCommune);
            this._pcInfosLigneDTS.PnContenu.Controls.Add(this._lbLieuTravailDept);
            this._pcInfosLigneDTS.PnContenu.Controls.Add(this._tbLieuTravailDept);
            this._pcInfosLigneDTS.PnContenu.Controls.Add(this._cbdDateEffet);
            this._pcInfosLigneDTS.PnContenu.Controls.Add(this._lbDateEffet);
            this._pcInfosLigneDTS.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pcInfosLigneDTS.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pcInfosLigneDTS.PnContenu.Name = "Contenu";
            this._pcInfosLigneDTS.PnContenu.Size = new System.Drawing.Size(846, 316);
            this._pcInfosLigneDTS.Size = new System.Drawing.Size(846, 346);
            this._pcInfosLigneDTS.TabIndex = 7;
            this._pcInfosLigneDTS.Titre = "Eléments du contrat de travail";
            // 
            // _cbPeriodiciteDureeTravail
            // 
            this._cbPeriodiciteDureeTravail.CustomStyle = Tools.PaieCBListe.PaieStyle.None;
            this._cbPeriodiciteDureeTravail.DataSourceExterne = null;
            _cbPeriodiciteDureeTravail_DesignTimeLayout.LayoutString = resources.GetString("_cbPeriodiciteDureeTravail_DesignTimeLayout.LayoutString");
            this._cbPeriodiciteDureeTravail.DesignTimeLayout = _cbPeriodiciteDureeTravail_DesignTimeLayout;
            this._cbPeriodiciteDureeTravail.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbPeriodiciteDureeTravail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbPeriodiciteDureeTravail.Location = new System.Drawing.Point(237, 209);
            this._cbPeriodiciteDureeTravail.Name = "_cbPeriodiciteDureeTravail";
            this._cbPeriodiciteDureeTravail.SelectedIndex = -1;
            this._cbPeriodiciteDureeTravail.SelectedItem = null;
            this._cbPeriodiciteDureeTravail.Size = new System.Drawing.Size(60, 22);
            this._cbPeriodiciteDureeTravail.TabIndex = 8;
            this._cbPeriodiciteDureeTravail.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // _cbCodeCddCdi
            // 
            this._cbCodeCddCdi.CustomStyle = Tools.PaieCBListe.PaieStyle.None;
            this._cbCodeCddCdi.DataSourceExterne = null;
            _cbCodeCddCdi_DesignTimeLayout.LayoutString = resources.GetString("_cbCodeCddCdi_DesignTimeLayout.LayoutString");
            this._cbCodeCddCdi.DesignTimeLayout = _cbCodeCddCdi_DesignTimeLayout;
            this._cbCodeCddCdi.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbCodeCddCdi.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbCodeCddCdi.Location = new System.Drawing.Point(237, 134);
            this._cbCodeCddCdi.Name = "_cbCodeCddCdi";
            this._cbCodeCddCdi.SelectedIndex = -1;
            this._cbCodeCddCdi.SelectedItem = null;
            this._cbCodeCddCdi.Size = new System.Drawing.Size(60, 22);
            this._cbCodeCddCdi.TabIndex = 5;
            this._cbCodeCddCdi.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // _cbTempsPartielOptionTempsPlein
            // 
            this._cbTempsPartielOptionTempsPlein.CustomStyle = Tools.PaieCBListe.PaieStyle.None;
            this._cbTempsPartielOptionTempsPlein.DataSourceExterne = null;
            _cbTempsPartielOptionTempsPlein_DesignTimeLayout.LayoutString = resources.GetString("_cbTempsPartielOptionTempsPlein_DesignTimeLayout.LayoutString");
            this._cbTempsPartielOptionTempsPlein.DesignTimeLayout = _cbTempsPartielOptionTempsPlein_DesignTimeLayout;
            this._cbTempsPartielOptionTempsPlein.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbTempsPartielOptionTempsPlein.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbTempsPartielOptionTempsPlein.Location = new System.Drawing.Point(237, 109);
            this._cbTempsPartielOptionTempsPlein.Name = "_cbTempsPartielOptionTempsPlein";
            this._cbTempsPartielOptionTempsPlein.SelectedIndex = -1;
            this._cbTempsPartielOptionTempsPlein.SelectedItem = null;
            this._cbTempsPartielOptionTempsPlein.Size = new System.Drawing.Size(60, 22);
            this._cbTempsPartielOptionTempsPlein.TabIndex = 4;
            this._cbTempsPartielOptionTempsPlein.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // _lbSalarieAvecHorairesEqu
            // 
            this._lbSalarieAvecHorairesEqu.AutoSize = true;
            this._lbSalarieAvecHorairesEqu.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbSalarieAvecHorairesEqu.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbSalarieAvecHorairesEqu.Location = new System.Drawing.Point(15, 290);
            this._lbSalarieAvecHorairesEqu.Name = "_lbSalarieAvecHorairesEqu";
            this._lbSalarieAvecHorairesEqu.Size = new System.Drawing.Size(194, 14);
            this._lbSalarieAvecHorairesEqu.TabIndex = 71;
            this._lbSalarieAvecHorairesEqu.Text = "Salarié avec horaires d\'équivalence";
            // 
            // _lbSalarieSaisonnier
            // 
            this._lbSalarieSaisonnier.AutoSize = true;
            this._lbSalarieSaisonnier.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbSalarieSaisonnier.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbSalarieSaisonnier.Location = new System.Drawing.Point(15, 265);
            this._lbSalarieSaisonnier.Name = "_lbSalarieSaisonnier";
            this._lbSalarieSaisonnier.Size = new System.Drawing.Size(97, 14);
            this._lbSalarieSaisonnier.TabIndex = 70;
            this._lbSalarieSaisonnier.Text = "Salarié saisonnier";
            // 
            // _cbSalarieAvecHorairesEqu
            // 
            this._cbSalarieAvecHorairesEqu.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this._cbSalarieAvecHorairesEqu.EnumDatasource = null;
            this._cbSalarieAvecHorairesEqu.FilterEnumDataSource = null;
            this._cbSalarieAvecHorairesEqu.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbSalarieAvecHorairesEqu.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbSalarieAvecHorairesEqu.Location = new System.Drawing.Point(237, 285);
            this._cbSalarieAvecHorairesEqu.Name = "_cbSalarieAvecHorairesEqu";
            this._cbSalarieAvecHorairesEqu.SelectInDataSource = true;
            this._cbSalarieAvecHorairesEqu.Size = new System.Drawing.Size(100, 22);
            this._cbSalarieAvecHorairesEqu.TabIndex = 11;
            this._cbSalarieAvecHorairesEqu.Text = "paieCBEnum1";
            this._cbSalarieAvecHorairesEqu.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // _cbSalarieSaisonnier
            // 
            this._cbSalarieSaisonnier.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this._cbSalarieSaisonnier.EnumDatasource = null;
            this._cbSalarieSaisonnier.FilterEnumDataSource = null;
            this._cbSalarieSaisonnier.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbSalarieSaisonnier.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbSalarieSaisonnier.Location = new System.Drawing.Point(237, 260);
            this._cbSalarieSaisonnier.Name = "_cbSalarieSaisonnier";
            this._cbSalarieSaisonnier.SelectInDataSource = true;
            this._cbSalarieSaisonnier.Size = new System.Drawing.Size(100, 22);
            this._cbSalarieSaisonnier.TabIndex = 10;
            this._cbSalarieSaisonnier.Text = "paieCBEnum1";
            this._cbSalarieSaisonnier.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // _lbDureeContratTravail
            // 
            this._lbDureeContratTravail.AutoSize = true;
            this._lbDureeContratTravail.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbDureeContratTravail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbDureeContratTravail.Location = new System.Drawing.Point(15, 239);
            this._lbDureeContratTravail.Name = "_lbDureeContratTravail";
            this._lbDureeContratTravail.Size = new System.Drawing.Size(155, 14);
            this._lbDureeContratTravail.TabIndex = 61;
            this._lbDureeContratTravail.Text = "Durée du contrat de travail";
            // 
            // _tbDureeContratTravail
            // 
            this._tbDureeContratTravail.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbDureeContratTravail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbDureeContratTravail.Location = new System.Drawing.Point(237, 234);
            this._tbDureeContratTravail.Name = "_tbDureeContratTravail";
            this._tbDureeContratTravail.Size = new System.Drawing.Size(80, 22);
            this._tbDureeContratTravail.TabIndex = 9;
            this._tbDureeContratTravail.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // _lbPeriodiciteDureeTravail
            // 
            this._lbPeriodiciteDureeTravail.AutoSize = true;
            this._lbPeriodiciteDureeTravail.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbPeriodiciteDureeTravail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbPeriodiciteDureeTravail.Location = new System.Drawing.Point(15, 214);
            this._lbPeriodiciteDureeTravail.Name = "_lbPeriodiciteDureeTravail";
            this._lbPeriodiciteDureeTravail.Size = new System.Drawing.Size(182, 14);
            this._lbPeriodiciteDureeTravail.TabIndex = 59;
            this._lbPeriodiciteDureeTravail.Text = "Périodicité de la durée de travail";
            // 
            // _tbPeriodiciteDureeTravail
            // 
            this._tbPeriodiciteDureeTravail.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbPeriodiciteDureeTravail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbPeriodiciteDureeTravail.Location = new System.Drawing.Point(303, 211);
            this._tbPeriodiciteDureeTravail.Name = "_tbPeriodiciteDureeTravail";
            this._tbPeriodiciteDureeTravail.Size = new System.Drawing.Size(540, 22);
            this._tbPeriodiciteDureeTravail.TabIndex = 8;
            this._tbPeriodiciteDureeTravail.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this._tbPeriodiciteDureeTravail.Visible = false;
            // 
            // _lbNivCoefHierarchique
            // 
            this._lbNivCoefHierarchique.AutoSize = true;
            this._lbNivCoefHierarchique.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbNivCoefHierarchique.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbNivCoefHierarchique.Location = new System.Drawing.Point(15, 189);
            this._lbNivCoefHierarchique.Name = "_lbNivCoefHierarchique";
            this._lbNivCoefHierarchique.Size = new System.Drawing.Size(192, 14);
            this._lbNivCoefHierarchique.TabIndex = 57;
            this._lbNivCoefHierarchique.Text = "Niveau ou coefficient hiérarchique";
            // 
            // _tbNivCoefHierarchique
            // 
            this._tbNivCoefHierarchique.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BindingSource, "NiveauHierarchique", true));
            this._tbNivCoefHierarchique.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbNivCoefHierarchique.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbNivCoefHierarchique.Location = new System.Drawing.Point(237, 184);
            this._tbNivCoefHierarchique.Name = "_tbNivCoefHierarchique";
            this._tbNivCoefHierarchique.Size = new System.Drawing.Size(50, 22);
            this._tbNivCoefHierarchique.TabIndex = 7;
            this._tbNivCoefHierarchique.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // _lbNbreHeuresConvention
            // 
            this._lbNbreHeuresConvention.AutoSize = true;
            this._lbNbreHeuresConvention.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbNbreHeuresConvention.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbNbreHeuresConvention.Location = new System.Drawing.Point(15, 164);
            this._lbNbreHeuresConvention.Name = "_lbNbreHeuresConvention";
            this._lbNbreHeuresConvention.Size = new System.Drawing.Size(161, 14);
            this._lbNbreHeuresConvention.TabIndex = 55;
            this._lbNbreHeuresConvention.Text = "Nombre d\'heure convention";
            // 
            // _tbNbreHeuresConvention
            // 
            this._tbNbreHeuresConvention.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbNbreHeuresConvention.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbNbreHeuresConvention.Location = new System.Drawing.Point(237, 159);
            this._tbNbreHeuresConvention.Name = "_tbNbreHeuresConvention";
            this._tbNbreHeuresConvention.Size = new System.Drawing.Size(50, 22);
            this._tbNbreHeuresConvention.TabIndex = 6;
            this._tbNbreHeuresConvention.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // _lbCodeCddCdi
            // 
            this._lbCodeCddCdi.AutoSize = true;
            this._lbCodeCddCdi.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbCodeCddCdi.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbCodeCddCdi.Location = new System.Drawing.Point(15, 139);
            this._lbCodeCddCdi.Name = "_lbCodeCddCdi";
            this._lbCodeCddCdi.Size = new System.Drawing.Size(86, 14);
            this._lbCodeCddCdi.TabIndex = 53;
            this._lbCodeCddCdi.Text = "Code CDD/CDI";
            // 
            // _tbCodeCddCdi
            // 
            this._tbCodeCddCdi.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbCodeCddCdi.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbCodeCddCdi.Location = new System.Drawing.Point(303, 136);
            this._tbCodeCddCdi.Name = "_tbCodeCddCdi";
            this._tbCodeCddCdi.Size = new System.Drawing.Size(540, 22);
            this._tbCodeCddCdi.TabIndex = 5;
            this._tbCodeCddCdi.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this._tbCodeCddCdi.Visible = false;
            // 
            // _lbCodeTempsPartielOptionTP
            // 
            this._lbCodeTempsPartielOptionTP.AutoSize = true;
            this._lbCodeTempsPartielOptionTP.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbCodeTempsPartielOptionTP.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbCodeTempsPartielOptionTP.Location = new System.Drawing.Point(15, 114);
            this._lbCodeTempsPartielOptionTP.Name = "_lbCodeTempsPartielOptionTP";
            this._lbCodeTempsPartielOptionTP.Size = new System.Drawing.Size(216, 14);
            this._lbCodeTempsPartielOptionTP.TabIndex = 51;
            this._lbCodeTempsPartielOptionTP.Text = "Code temps partiel option temps plein";
            // 
            // _tbTempsPartielOptionTempsPlein
            // 
            this._tbTempsPartielOptionTempsPlein.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbTempsPartielOptionTempsPlein.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbTempsPartielOptionTempsPlein.Location = new System.Drawing.Point(303, 111);
            this._tbTempsPartielOptionTempsPlein.Name = "_tbTempsPartielOptionTempsPlein";
            this._tbTempsPartielOptionTempsPlein.Size = new System.Drawing.Size(540, 22);
            this._tbTempsPartielOptionTempsPlein.TabIndex = 4;
            this._tbTempsPartielOptionTempsPlein.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this._tbTempsPartielOptionTempsPlein.Visible = false;
            // 
            // _lbPourcTempsPartiel
            // 
            this._lbPourcTempsPartiel.AutoSize = true;
            this._lbPourcTempsPartiel.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbPourcTempsPartiel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbPourcTempsPartiel.Location = new System.Drawing.Point(15, 89);
            this._lbPourcTempsPartiel.Name = "_lbPourcTempsPartiel";
            this._lbPourcTempsPartiel.Size = new System.Drawing.Size(152, 14);
            this._lbPourcTempsPartiel.TabIndex = 49;
            this._lbPourcTempsPartiel.Text = "Pourcentage temps partiel";
            // 
            // _tbPourcTempsPartiel
            // 
            this._tbPourcTempsPartiel.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbPourcTempsPartiel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbPourcTempsPartiel.Location = new System.Drawing.Point(237, 84);
            this._tbPourcTempsPartiel.Name = "_tbPourcTempsPartiel";
            this._tbPourcTempsPartiel.Size = new System.Drawing.Size(50, 22);
            this._tbPourcTempsPartiel.TabIndex = 3;
            this._tbPourcTempsPartiel.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // _lbLieuTravailCommune
            // 
            this._lbLieuTravailCommune.AutoSize = true;
            this._lbLieuTravailCommune.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbLieuTravailCommune.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbLieuTravailCommune.Location = new System.Drawing.Point(15, 64);
            this._lbLieuTravailCommune.Name = "_lbLieuTravailCommune";
            this._lbLieuTravailCommune.Size = new System.Drawing.Size(149, 14);
            this._lbLieuTravailCommune.TabIndex = 47;
            this._lbLieuTravailCommune.Text = "Lieu de travail - Commune";
            // 
            // _tbLieuTravailCommune
            // 
            this._tbLieuTravailCommune.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BindingSource, "LieuTravail_Commune", true));
            this._tbLieuTravailCommune.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbLieuTravailCommune.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbLieuTravailCommune.Location = new System.Drawing.Point(237, 59);
            this._tbLieuTravailCommune.Name = "_tbLieuTravailCommune";
            this._tbLieuTravailCommune.Size = new System.Drawing.Size(30, 22);
            this._tbLieuTravailCommune.TabIndex = 2;
            this._tbLieuTravailCommune.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // _lbLieuTravailDept
            // 
            this._lbLieuTravailDept.AutoSize = true;
            this._lbLieuTravailDept.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbLieuTravailDept.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbLieuTravailDept.Location = new System.Drawing.Point(15, 39);
            this._lbLieuTravailDept.Name = "_lbLieuTravailDept";
            this._lbLieuTravailDept.Size = new System.Drawing.Size(167, 14);
            this._lbLieuTravailDept.TabIndex = 45;
            this._lbLieuTravailDept.Text = "Lieu de travail - Département";
            // 
            // _tbLieuTravailDept
            // 
            this._tbLieuTravailDept.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BindingSource, "LieuTravail_Departement", true));
            this._tbLieuTravailDept.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbLieuTravailDept.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbLieuTravailDept.Location = new System.Drawing.Point(237, 34);
            this._tbLieuTravailDept.Name = "_tbLieuTravailDept";
            this._tbLieuTravailDept.Size = new System.Drawing.Size(30, 22);
            this._tbLieuTravailDept.TabIndex = 1;
            this._tbLieuTravailDept.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // _cbdDateEffet
            // 
            this._cbdDateEffet.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this._cbdDateEffet.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbdDateEffet.Location = new System.Drawing.Point(237, 11);
            this._cbdDateEffet.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this._cbdDateEffet.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this._cbdDateEffet.Name = "_cbdDateEffet";
            this._cbdDateEffet.NullButtonText = "Aucune";
            this._cbdDateEffet.Size = new System.Drawing.Size(84, 20);
            this._cbdDateEffet.TabIndex = 0;
            this._cbdDateEffet.TodayButtonText = "Aujourd\'hui";
            this._cbdDateEffet.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            // 
            // _lbDateEffet
            // 
            this._lbDateEffet.AutoSize = true;
            this._lbDateEffet.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbDateEffet.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbDateEffet.Location = new System.Drawing.Point(15, 14);
            this._lbDateEffet.Name = "_lbDateEffet";
            this._lbDateEffet.Size = new System.Drawing.Size(74, 14);
            this._lbDateEffet.TabIndex = 38;
            this._lbDateEffet.Text = "Date d\'effet";
            // 
            // FicheMSA_ChgtSituContrat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "FicheMSA_ChgtSituContrat";
            this.Size = new System.Drawing.Size(846, 418);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PanelContenuFiche.ResumeLayout(false);
            this._pcInfosLigneDTS.PnContenu.ResumeLayout(false);
            this._pcInfosLigneDTS.PnContenu.PerformLayout();
            this._pcInfosLigneDTS.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._cbPeriodiciteDureeTravail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cbCodeCddCdi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cbTempsPartielOptionTempsPlein)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private Tools.Templates.PaieCollapsiblePanel _pcInfosLigneDTS;
        private Tools.PaieCBDate _cbdDateEffet;
        private Tools.PaieLabel _lbDateEffet;
        private Tools.PaieLabel _lbLieuTravailDept;
        private Tools.PaieTextBox _tbLieuTravailDept;
        private Tools.PaieLabel _lbLieuTravailCommune;
        private Tools.PaieTextBox _tbLieuTravailCommune;
        private Tools.PaieLabel _lbNbreHeuresConvention;
        private Tools.PaieTextBox _tbNbreHeuresConvention;
        private Tools.PaieLabel _lbCodeCddCdi;
        private Tools.PaieTextBox _tbCodeCddCdi;
        private Tools.PaieLabel _lbCodeTempsPartielOptionTP;
        private Tools.PaieTextBox _tbTempsPartielOptionTempsPlein;
        private Tools.PaieLabel _lbPourcTempsPartiel;
        private Tools.PaieTextBox _tbPourcTempsPartiel;
        private Tools.PaieLabel _lbPeriodiciteDureeTravail;
        private Tools.PaieTextBox _tbPeriodiciteDureeTravail;
        private Tools.PaieLabel _lbNivCoefHierarchique;
        private Tools.PaieTextBox _tbNivCoefHierarchique;
        private Tools.PaieLabel _lbDureeContratTravail;
        private Tools.PaieTextBox _tbDureeContratTravail;
        private Tools.PaieLabel _lbSalarieAvecHorairesEqu;
        private Tools.PaieLabel _lbSalarieSaisonnier;
        private Tools.PaieCBEnum _cbSalarieAvecHorairesEqu;
        private Tools.PaieCBEnum _cbSalarieSaisonnier;

        private Tools.PaieCBListe _cbTempsPartielOptionTempsPlein;
        private Tools.PaieCBListe _cbPeriodiciteDureeTravail;
        private Tools.PaieCBListe _cbCodeCddCdi;
    }
}
