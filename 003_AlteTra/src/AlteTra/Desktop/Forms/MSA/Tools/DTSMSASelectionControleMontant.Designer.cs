using System.ComponentModel;
using AlteTra.Desktop.Forms.Tools;

namespace AlteTra.Desktop.Forms.MSA.Tools
{
    partial class DTSMSASelectionControleMontant
    {
		/// <summary> 
		/// Variable nécessaire au concepteur.
		/// </summary>
		private IContainer components;

		/// <summary> 
		/// Nettoyage des ressources utilisées.
		/// </summary>
		/// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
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
			Janus.Windows.GridEX.GridEXLayout _cbEtablissementsA_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DTSMSASelectionControleMontant));
			Janus.Windows.GridEX.GridEXLayout _cbSalariesA_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout _cbEtablissementsDe_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout _cbSalariesDe_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout _gridList_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this._pnChoix = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
			this.lb_EtablissementsDe = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
			this.lb_ChoixEtablissements = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
			this._cbEtablissementsA = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
			this._cbSalariesA = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
			this._cbEtablissementsDe = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
			this._cbSalariesDe = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
			this._lbEtablissementsA = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
			this._lbSalariesDe = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
			this._lbChoixSalaries = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
			this._lbSalariesA = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
			this._pnEcarts = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
			this._pnLabelEcart = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			this._lbEcart = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
			this._tbEcart = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
			this._cbEcartSeulement = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
			this._collapsiblePanelCode = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
			this._pnGridList = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			this._gridList = new AlteTra.Desktop.Forms.Tools.PaieGrille();
			this._pnMemoRubriques = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			this._tbListeRubriquesSelectionnees = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
			this.PnChoixContainer.SuspendLayout();
			this.PnFicheContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
			this.PnContenu.SuspendLayout();
			this.PnActions.SuspendLayout();
			this._pnChoix.PnContenu.SuspendLayout();
			this._pnChoix.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._cbEtablissementsA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._cbSalariesA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._cbEtablissementsDe)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._cbSalariesDe)).BeginInit();
			this._pnEcarts.PnContenu.SuspendLayout();
			this._pnEcarts.SuspendLayout();
			this._pnLabelEcart.SuspendLayout();
			this._collapsiblePanelCode.PnContenu.SuspendLayout();
			this._collapsiblePanelCode.SuspendLayout();
			this._pnGridList.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._gridList)).BeginInit();
			this._pnMemoRubriques.SuspendLayout();
			this.SuspendLayout();
			// 
			// PnChoixContainer
			// 
			this.PnChoixContainer.Controls.Add(this._pnChoix);
			this.PnChoixContainer.Dock = System.Windows.Forms.DockStyle.Top;
			this.PnChoixContainer.Size = new System.Drawing.Size(657, 108);
			// 
			// PnFicheContainer
			// 
			this.PnFicheContainer.Controls.Add(this._collapsiblePanelCode);
			this.PnFicheContainer.Controls.Add(this._pnEcarts);
			this.PnFicheContainer.Size = new System.Drawing.Size(660, 551);
			this.PnFicheContainer.Controls.SetChildIndex(this.PnChoixContainer, 0);
			this.PnFicheContainer.Controls.SetChildIndex(this._pnEcarts, 0);
			this.PnFicheContainer.Controls.SetChildIndex(this._collapsiblePanelCode, 0);
			// 
			// BtOK
			// 
			this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
			this.PnContenu.Size = new System.Drawing.Size(680, 551);
			// 
			// PnActions
			// 
			this.PnActions.Location = new System.Drawing.Point(0, 551);
			this.PnActions.Size = new System.Drawing.Size(680, 50);
			// 
			// _pnChoix
			// 
			this._pnChoix.Collapsable = false;
			this._pnChoix.Dock = System.Windows.Forms.DockStyle.Top;
			this._pnChoix.Location = new System.Drawing.Point(0, 0);
			this._pnChoix.Name = "_pnChoix";
			// 
			// _pnChoix.PnContenu
			// 
			this._pnChoix.PnContenu.Controls.Add(this.lb_EtablissementsDe);
			this._pnChoix.PnContenu.Controls.Add(this.lb_ChoixEtablissements);
			this._pnChoix.PnContenu.Controls.Add(this._cbEtablissementsA);
			this._pnChoix.PnContenu.Controls.Add(this._cbSalariesA);
			this._pnChoix.PnContenu.Controls.Add(this._cbEtablissementsDe);
			this._pnChoix.PnContenu.Controls.Add(this._cbSalariesDe);
			this._pnChoix.PnContenu.Controls.Add(this._lbEtablissementsA);
			this._pnChoix.PnContenu.Controls.Add(this._lbSalariesDe);
			this._pnChoix.PnContenu.Controls.Add(this._lbChoixSalaries);
			this._pnChoix.PnContenu.Controls.Add(this._lbSalariesA);
			this._pnChoix.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
			this._pnChoix.PnContenu.Location = new System.Drawing.Point(0, 30);
			this._pnChoix.PnContenu.Name = "Contenu";
			this._pnChoix.PnContenu.Size = new System.Drawing.Size(657, 74);
			this._pnChoix.Size = new System.Drawing.Size(657, 104);
			this._pnChoix.TabIndex = 1;
			this._pnChoix.Titre = "Filtre";
			// 
			// lb_EtablissementsDe
			// 
			this.lb_EtablissementsDe.AutoEllipsis = true;
			this.lb_EtablissementsDe.AutoSize = true;
			this.lb_EtablissementsDe.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
			this.lb_EtablissementsDe.Font = new System.Drawing.Font("Tahoma", 9F);
			this.lb_EtablissementsDe.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this.lb_EtablissementsDe.Location = new System.Drawing.Point(220, 44);
			this.lb_EtablissementsDe.Name = "lb_EtablissementsDe";
			this.lb_EtablissementsDe.Size = new System.Drawing.Size(21, 14);
			this.lb_EtablissementsDe.TabIndex = 19;
			this.lb_EtablissementsDe.Text = "de";
			// 
			// lb_ChoixEtablissements
			// 
			this.lb_ChoixEtablissements.AutoEllipsis = true;
			this.lb_ChoixEtablissements.AutoSize = true;
			this.lb_ChoixEtablissements.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
			this.lb_ChoixEtablissements.Font = new System.Drawing.Font("Tahoma", 9F);
			this.lb_ChoixEtablissements.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this.lb_ChoixEtablissements.Location = new System.Drawing.Point(100, 44);
			this.lb_ChoixEtablissements.Name = "lb_ChoixEtablissements";
			this.lb_ChoixEtablissements.Size = new System.Drawing.Size(87, 14);
			this.lb_ChoixEtablissements.TabIndex = 18;
			this.lb_ChoixEtablissements.Text = "Etablissements";
			// 
			// _cbEtablissementsA
			// 
			this._cbEtablissementsA.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
			this._cbEtablissementsA.DataSourceExterne = null;
			_cbEtablissementsA_DesignTimeLayout.LayoutString = resources.GetString("_cbEtablissementsA_DesignTimeLayout.LayoutString");
			this._cbEtablissementsA.DesignTimeLayout = _cbEtablissementsA_DesignTimeLayout;
			this._cbEtablissementsA.Font = new System.Drawing.Font("Tahoma", 9F);
			this._cbEtablissementsA.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this._cbEtablissementsA.Location = new System.Drawing.Point(356, 39);
			this._cbEtablissementsA.Name = "_cbEtablissementsA";
			this._cbEtablissementsA.SelectedIndex = -1;
			this._cbEtablissementsA.SelectedItem = null;
			this._cbEtablissementsA.Size = new System.Drawing.Size(84, 22);
			this._cbEtablissementsA.TabIndex = 8;
			this._cbEtablissementsA.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// _cbSalariesA
			// 
			this._cbSalariesA.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
			this._cbSalariesA.DataSourceExterne = null;
			_cbSalariesA_DesignTimeLayout.LayoutString = resources.GetString("_cbSalariesA_DesignTimeLayout.LayoutString");
			this._cbSalariesA.DesignTimeLayout = _cbSalariesA_DesignTimeLayout;
			this._cbSalariesA.Font = new System.Drawing.Font("Tahoma", 9F);
			this._cbSalariesA.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this._cbSalariesA.Location = new System.Drawing.Point(356, 12);
			this._cbSalariesA.Name = "_cbSalariesA";
			this._cbSalariesA.SelectedIndex = -1;
			this._cbSalariesA.SelectedItem = null;
			this._cbSalariesA.Size = new System.Drawing.Size(84, 22);
			this._cbSalariesA.TabIndex = 6;
			this._cbSalariesA.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// _cbEtablissementsDe
			// 
			this._cbEtablissementsDe.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
			this._cbEtablissementsDe.DataSourceExterne = null;
			_cbEtablissementsDe_DesignTimeLayout.LayoutString = resources.GetString("_cbEtablissementsDe_DesignTimeLayout.LayoutString");
			this._cbEtablissementsDe.DesignTimeLayout = _cbEtablissementsDe_DesignTimeLayout;
			this._cbEtablissementsDe.Font = new System.Drawing.Font("Tahoma", 9F);
			this._cbEtablissementsDe.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this._cbEtablissementsDe.Location = new System.Drawing.Point(247, 39);
			this._cbEtablissementsDe.Name = "_cbEtablissementsDe";
			this._cbEtablissementsDe.SelectedIndex = -1;
			this._cbEtablissementsDe.SelectedItem = null;
			this._cbEtablissementsDe.Size = new System.Drawing.Size(84, 22);
			this._cbEtablissementsDe.TabIndex = 7;
			this._cbEtablissementsDe.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// _cbSalariesDe
			// 
			this._cbSalariesDe.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
			this._cbSalariesDe.DataSourceExterne = null;
			_cbSalariesDe_DesignTimeLayout.LayoutString = resources.GetString("_cbSalariesDe_DesignTimeLayout.LayoutString");
			this._cbSalariesDe.DesignTimeLayout = _cbSalariesDe_DesignTimeLayout;
			this._cbSalariesDe.Font = new System.Drawing.Font("Tahoma", 9F);
			this._cbSalariesDe.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this._cbSalariesDe.Location = new System.Drawing.Point(247, 12);
			this._cbSalariesDe.Name = "_cbSalariesDe";
			this._cbSalariesDe.SelectedIndex = -1;
			this._cbSalariesDe.SelectedItem = null;
			this._cbSalariesDe.Size = new System.Drawing.Size(84, 22);
			this._cbSalariesDe.TabIndex = 5;
			this._cbSalariesDe.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// _lbEtablissementsA
			// 
			this._lbEtablissementsA.AutoEllipsis = true;
			this._lbEtablissementsA.AutoSize = true;
			this._lbEtablissementsA.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
			this._lbEtablissementsA.Font = new System.Drawing.Font("Tahoma", 9F);
			this._lbEtablissementsA.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this._lbEtablissementsA.Location = new System.Drawing.Point(337, 44);
			this._lbEtablissementsA.Name = "_lbEtablissementsA";
			this._lbEtablissementsA.Size = new System.Drawing.Size(13, 14);
			this._lbEtablissementsA.TabIndex = 15;
			this._lbEtablissementsA.Text = "à";
			// 
			// _lbSalariesDe
			// 
			this._lbSalariesDe.AutoEllipsis = true;
			this._lbSalariesDe.AutoSize = true;
			this._lbSalariesDe.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
			this._lbSalariesDe.Font = new System.Drawing.Font("Tahoma", 9F);
			this._lbSalariesDe.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this._lbSalariesDe.Location = new System.Drawing.Point(220, 17);
			this._lbSalariesDe.Name = "_lbSalariesDe";
			this._lbSalariesDe.Size = new System.Drawing.Size(21, 14);
			this._lbSalariesDe.TabIndex = 13;
			this._lbSalariesDe.Text = "de";
			// 
			// _lbChoixSalaries
			// 
			this._lbChoixSalaries.AutoEllipsis = true;
			this._lbChoixSalaries.AutoSize = true;
			this._lbChoixSalaries.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
			this._lbChoixSalaries.Font = new System.Drawing.Font("Tahoma", 9F);
			this._lbChoixSalaries.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this._lbChoixSalaries.Location = new System.Drawing.Point(141, 17);
			this._lbChoixSalaries.Name = "_lbChoixSalaries";
			this._lbChoixSalaries.Size = new System.Drawing.Size(46, 14);
			this._lbChoixSalaries.TabIndex = 8;
			this._lbChoixSalaries.Text = "Salariés";
			// 
			// _lbSalariesA
			// 
			this._lbSalariesA.AutoEllipsis = true;
			this._lbSalariesA.AutoSize = true;
			this._lbSalariesA.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
			this._lbSalariesA.Font = new System.Drawing.Font("Tahoma", 9F);
			this._lbSalariesA.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this._lbSalariesA.Location = new System.Drawing.Point(337, 17);
			this._lbSalariesA.Name = "_lbSalariesA";
			this._lbSalariesA.Size = new System.Drawing.Size(13, 14);
			this._lbSalariesA.TabIndex = 5;
			this._lbSalariesA.Text = "à";
			// 
			// _pnEcarts
			// 
			this._pnEcarts.Collapsable = false;
			this._pnEcarts.Dock = System.Windows.Forms.DockStyle.Bottom;
			this._pnEcarts.Location = new System.Drawing.Point(1, 339);
			this._pnEcarts.Name = "_pnEcarts";
			// 
			// _pnEcarts.PnContenu
			// 
			this._pnEcarts.PnContenu.Controls.Add(this._pnLabelEcart);
			this._pnEcarts.PnContenu.Controls.Add(this._tbEcart);
			this._pnEcarts.PnContenu.Controls.Add(this._cbEcartSeulement);
			this._pnEcarts.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
			this._pnEcarts.PnContenu.Location = new System.Drawing.Point(0, 30);
			this._pnEcarts.PnContenu.Name = "Contenu";
			this._pnEcarts.PnContenu.Size = new System.Drawing.Size(657, 62);
			this._pnEcarts.Size = new System.Drawing.Size(657, 92);
			this._pnEcarts.TabIndex = 9;
			this._pnEcarts.Titre = "Ecarts";
			// 
			// _pnLabelEcart
			// 
			this._pnLabelEcart.Controls.Add(this._lbEcart);
			this._pnLabelEcart.Location = new System.Drawing.Point(12, 32);
			this._pnLabelEcart.Name = "_pnLabelEcart";
			this._pnLabelEcart.Size = new System.Drawing.Size(55, 22);
			this._pnLabelEcart.TabIndex = 42;
			// 
			// _lbEcart
			// 
			this._lbEcart.AutoEllipsis = true;
			this._lbEcart.AutoSize = true;
			this._lbEcart.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
			this._lbEcart.Font = new System.Drawing.Font("Tahoma", 9F);
			this._lbEcart.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this._lbEcart.Location = new System.Drawing.Point(3, 1);
			this._lbEcart.Name = "_lbEcart";
			this._lbEcart.Size = new System.Drawing.Size(43, 14);
			this._lbEcart.TabIndex = 31;
			this._lbEcart.Text = "Ecart :";
			// 
			// _tbEcart
			// 
			this._tbEcart.Font = new System.Drawing.Font("Tahoma", 9F);
			this._tbEcart.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this._tbEcart.Location = new System.Drawing.Point(70, 30);
			this._tbEcart.Name = "_tbEcart";
			this._tbEcart.Size = new System.Drawing.Size(105, 22);
			this._tbEcart.TabIndex = 20;
			this._tbEcart.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// _cbEcartSeulement
			// 
			this._cbEcartSeulement.AutoSize = true;
			this._cbEcartSeulement.Font = new System.Drawing.Font("Tahoma", 9F);
			this._cbEcartSeulement.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this._cbEcartSeulement.Location = new System.Drawing.Point(10, 6);
			this._cbEcartSeulement.Name = "_cbEcartSeulement";
			this._cbEcartSeulement.Size = new System.Drawing.Size(233, 18);
			this._cbEcartSeulement.TabIndex = 10;
			this._cbEcartSeulement.Text = "N\'imprimer que les salariés avec écarts";
			this._cbEcartSeulement.UseVisualStyleBackColor = true;
			// 
			// _collapsiblePanelCode
			// 
			this._collapsiblePanelCode.Collapsable = false;
			this._collapsiblePanelCode.Dock = System.Windows.Forms.DockStyle.Fill;
			this._collapsiblePanelCode.Location = new System.Drawing.Point(1, 109);
			this._collapsiblePanelCode.Name = "_collapsiblePanelCode";
			// 
			// _collapsiblePanelCode.PnContenu
			// 
			this._collapsiblePanelCode.PnContenu.Controls.Add(this._pnGridList);
			this._collapsiblePanelCode.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
			this._collapsiblePanelCode.PnContenu.Location = new System.Drawing.Point(0, 30);
			this._collapsiblePanelCode.PnContenu.Name = "Contenu";
			this._collapsiblePanelCode.PnContenu.Size = new System.Drawing.Size(657, 200);
			this._collapsiblePanelCode.Size = new System.Drawing.Size(657, 230);
			this._collapsiblePanelCode.TabIndex = 3;
			this._collapsiblePanelCode.Titre = "Choix des données";
			// 
			// _pnGridList
			// 
			this._pnGridList.Controls.Add(this._gridList);
			this._pnGridList.Controls.Add(this._pnMemoRubriques);
			this._pnGridList.Dock = System.Windows.Forms.DockStyle.Fill;
			this._pnGridList.Location = new System.Drawing.Point(0, 0);
			this._pnGridList.Name = "_pnGridList";
			this._pnGridList.Size = new System.Drawing.Size(657, 200);
			this._pnGridList.TabIndex = 16;
			// 
			// _gridList
			// 
			this._gridList.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.True;
			this._gridList.AutoFit = true;
			this._gridList.BuiltInTextsData = resources.GetString("_gridList.BuiltInTextsData");
			this._gridList.CellToolTip = Janus.Windows.GridEX.CellToolTip.Combined;
			this._gridList.ColumnAutoResize = true;
			_gridList_DesignTimeLayout.LayoutString = resources.GetString("_gridList_DesignTimeLayout.LayoutString");
			this._gridList.DesignTimeLayout = _gridList_DesignTimeLayout;
			this._gridList.Dock = System.Windows.Forms.DockStyle.Fill;
			this._gridList.GroupByBoxVisible = false;
			this._gridList.Location = new System.Drawing.Point(0, 0);
			this._gridList.Name = "_gridList";
			this._gridList.Size = new System.Drawing.Size(657, 110);
			this._gridList.TabIndex = 9;
			this._gridList.RowCheckStateChanged += new Janus.Windows.GridEX.RowCheckStateChangeEventHandler(this._gridList_RowCheckStateChanged);
			// 
			// _pnMemoRubriques
			// 
			this._pnMemoRubriques.Controls.Add(this._tbListeRubriquesSelectionnees);
			this._pnMemoRubriques.Dock = System.Windows.Forms.DockStyle.Bottom;
			this._pnMemoRubriques.Location = new System.Drawing.Point(0, 110);
			this._pnMemoRubriques.Name = "_pnMemoRubriques";
			this._pnMemoRubriques.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
			this._pnMemoRubriques.Size = new System.Drawing.Size(657, 90);
			this._pnMemoRubriques.TabIndex = 15;
			// 
			// _tbListeRubriquesSelectionnees
			// 
			this._tbListeRubriquesSelectionnees.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieTextBox.PaieStyle.ReadOnlyMemo;
			this._tbListeRubriquesSelectionnees.Dock = System.Windows.Forms.DockStyle.Fill;
			this._tbListeRubriquesSelectionnees.Font = new System.Drawing.Font("Tahoma", 8F);
			this._tbListeRubriquesSelectionnees.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this._tbListeRubriquesSelectionnees.Location = new System.Drawing.Point(0, 10);
			this._tbListeRubriquesSelectionnees.Multiline = true;
			this._tbListeRubriquesSelectionnees.Name = "_tbListeRubriquesSelectionnees";
			this._tbListeRubriquesSelectionnees.Size = new System.Drawing.Size(657, 80);
			this._tbListeRubriquesSelectionnees.TabIndex = 14;
			this._tbListeRubriquesSelectionnees.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// DTSMSASelectionControleMontant
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(680, 661);
			this.Name = "DTSMSASelectionControleMontant";
			this.Titre = "Edition de contrôle des montants";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DTSMSASelectionControleMontant_FormClosing);
			this.PnChoixContainer.ResumeLayout(false);
			this.PnFicheContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
			this.PnContenu.ResumeLayout(false);
			this.PnActions.ResumeLayout(false);
			this._pnChoix.PnContenu.ResumeLayout(false);
			this._pnChoix.PnContenu.PerformLayout();
			this._pnChoix.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._cbEtablissementsA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._cbSalariesA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._cbEtablissementsDe)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._cbSalariesDe)).EndInit();
			this._pnEcarts.PnContenu.ResumeLayout(false);
			this._pnEcarts.PnContenu.PerformLayout();
			this._pnEcarts.ResumeLayout(false);
			this._pnLabelEcart.ResumeLayout(false);
			this._pnLabelEcart.PerformLayout();
			this._collapsiblePanelCode.PnContenu.ResumeLayout(false);
			this._collapsiblePanelCode.ResumeLayout(false);
			this._pnGridList.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._gridList)).EndInit();
			this._pnMemoRubriques.ResumeLayout(false);
			this._pnMemoRubriques.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pnChoix;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbSalariesA;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbEtablissementsA;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbSalariesDe;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbChoixSalaries;
        private PaieCBListe _cbEtablissementsDe;
        private PaieCBListe _cbSalariesDe;
        private PaieCBListe _cbSalariesA;
        private PaieCBListe _cbEtablissementsA;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew lb_EtablissementsDe;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew lb_ChoixEtablissements;
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _collapsiblePanelCode;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnGridList;
        private PaieGrille _gridList;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnMemoRubriques;
        private PaieTextBox _tbListeRubriquesSelectionnees;
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pnEcarts;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnLabelEcart;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbEcart;
        private PaieTextBox _tbEcart;
        private PaieCheckBox _cbEcartSeulement;
    }
}
