/*
 * Shows an OK/Cancel dialog for picking one organisation type from a fixed list. The constructor
 * builds the controls, then binds the combo to label/enum pairs made by GetTableTypeOrganisme.
 * TypeOrganismeSelection reads the chosen row back as its enum, for the caller to use once the
 * dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.Dossier;

namespace AlteTra.Desktop.Forms.DSN.Tools
{
	/// <summary>
	/// fenêtre de choix de type d'organisme.
	/// </summary>
	internal class DSNTypeOrganismeSelection : PaieFiche
	{
		/// <summary>
		/// Designer-created container, released in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Yields null when no row is selected, or when the selected item is not a
		/// DSNTypeOrganismeTable, because the as-cast gives null and ?. carries it through.
		/// </summary>
		public TypeOrganismeEnum? TypeOrganismeSelection => (_cbTypeOrganisme.SelectedItem as DSNTypeOrganismeTable)?.TypeOrganisme;
		private PaieLabelNew _lbRecherche;
		private PaieCBListe _cbTypeOrganisme;
		private PaieLabelNew paieLabelNew1;


		#region Constructeurs / Destructeurs

		/// <summary>
		/// Constructeur par défaut
		/// </summary>
		private DSNTypeOrganismeSelection() : this(null)
		{
		}

		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="owner">La fenêtre appelante (permet à celle ci de devenir un fils de la fenêtre appelante)</param>
		public DSNTypeOrganismeSelection(PaieForm owner) : base(TypeFiche.OKAnnuler, owner)
		{
			// Must come first: _cbTypeOrganisme only exists after this call, so the bindings below
			// would fail without it.
			InitializeComponent();

			this.Title = "Type d'organisme ...";
			this.ShowHeader = false;

			_cbTypeOrganisme.DataSource = GetTableTypeOrganisme();
			// Value and display both use the Type label, so the combo keys on text such as
			// "Prévoyance" rather than the enum; the enum is recovered from SelectedItem instead.
			_cbTypeOrganisme.ValueMember = "Type";
			_cbTypeOrganisme.DisplayMember = "Type";

			// The column key must match the Type property name to show the labels.
			_cbTypeOrganisme.DropDownList.Columns.Add("Type");
			_cbTypeOrganisme.DropDownList.Columns["Type"].Width = 300;

			_cbTypeOrganisme.AutoComplete = true;
			_cbTypeOrganisme.SelectInDataSource = true;
		}

		/// <summary>
		/// créé la liste pour la combo type d'organisme 
		/// </summary>
		private List<DSNTypeOrganismeTable> GetTableTypeOrganisme()
		{
			// A new list is built on each call, and its order is the display order. Some labels
			// differ from the enum names, e.g. Ircantec appears as "IRCANTEC".
			return new List<DSNTypeOrganismeTable> {
				new DSNTypeOrganismeTable(TypeOrganismeEnum.URSSAF, "URSSAF"),
				new DSNTypeOrganismeTable(TypeOrganismeEnum.Agirc, "Agirc"),
				new DSNTypeOrganismeTable(TypeOrganismeEnum.Arrco, "Arrco"),
				new DSNTypeOrganismeTable(TypeOrganismeEnum.Mutuelle, "Mutuelle"),
				new DSNTypeOrganismeTable(TypeOrganismeEnum.Prevoyance, "Prévoyance"),
				new DSNTypeOrganismeTable(TypeOrganismeEnum.Assurance, "Assurance"),
				new DSNTypeOrganismeTable(TypeOrganismeEnum.MSA, "MSA"),
				new DSNTypeOrganismeTable(TypeOrganismeEnum.CAMIEG, "CAMIEG"),
				new DSNTypeOrganismeTable(TypeOrganismeEnum.CCVRP, "CCVRP"),
				new DSNTypeOrganismeTable(TypeOrganismeEnum.CNIEG, "CNIEG"),
				new DSNTypeOrganismeTable(TypeOrganismeEnum.CRPNPAC, "CRPNPAC"),
				new DSNTypeOrganismeTable(TypeOrganismeEnum.CRPCEN, "CRPCEN"),
				new DSNTypeOrganismeTable(TypeOrganismeEnum.Cnracl, "Cnracl"),
				new DSNTypeOrganismeTable(TypeOrganismeEnum.AUDIENS, "Congés spectacles (AUDIENS)"),
				new DSNTypeOrganismeTable(TypeOrganismeEnum.Ircantec, "IRCANTEC"),
				new DSNTypeOrganismeTable(TypeOrganismeEnum.DGFIP, "DGFIP"),
				new DSNTypeOrganismeTable(TypeOrganismeEnum.CAVEC, "CAVEC")
			};
		}

		/// <summary>
		/// Fermeture de la fenêtre
		/// </summary>
		protected override void OnClosed(EventArgs e)
		{
			base.OnClosed(e);
		}

		/// <summary>
		/// Libération des ressources
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// Owned components are released only on explicit disposal, while the base call runs in
			// every case.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Code généré par le Concepteur Windows Form & menu contextuel

		/// <summary>
		/// Initialisation des composants
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Janus.Windows.GridEX.GridEXLayout _cbTypeOrganisme_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DSNTypeOrganismeSelection));
			this._lbRecherche = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
			this._cbTypeOrganisme = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
			this.paieLabelNew1 = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
			this.PnFicheContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
			this.PnContenu.SuspendLayout();
			this.PnActions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._cbTypeOrganisme)).BeginInit();
			this.SuspendLayout();
			// 
			// PnFicheContainer
			// 
			this.PnFicheContainer.Controls.Add(this.paieLabelNew1);
			this.PnFicheContainer.Controls.Add(this._cbTypeOrganisme);
			this.PnFicheContainer.Controls.Add(this._lbRecherche);
			this.PnFicheContainer.Size = new System.Drawing.Size(458, 113);
			// 
			// BtOK
			// 
			this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
			// 
			// PnContenu
			// 
			this.PnContenu.Size = new System.Drawing.Size(478, 113);
			// 
			// PnActions
			// 
			this.PnActions.Location = new System.Drawing.Point(0, 113);
			this.PnActions.Size = new System.Drawing.Size(478, 50);
			// 
			// _lbRecherche
			// 
			this._lbRecherche.AutoEllipsis = true;
			this._lbRecherche.AutoSize = true;
			this._lbRecherche.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
			this._lbRecherche.Font = new System.Drawing.Font("Tahoma", 9F);
			this._lbRecherche.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this._lbRecherche.Location = new System.Drawing.Point(18, 19);
			this._lbRecherche.Name = "_lbRecherche";
			this._lbRecherche.Size = new System.Drawing.Size(395, 14);
			this._lbRecherche.TabIndex = 0;
			this._lbRecherche.Text = "Veuillez sélectionner l\'organisme pour lequel vous souhaitez ajouter un ";
			// 
			// _cbTypeOrganisme
			// 
			this._cbTypeOrganisme.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
			this._cbTypeOrganisme.DataSourceExterne = null;
			_cbTypeOrganisme_DesignTimeLayout.LayoutString = resources.GetString("_cbTypeOrganisme_DesignTimeLayout.LayoutString");
			this._cbTypeOrganisme.DesignTimeLayout = _cbTypeOrganisme_DesignTimeLayout;
			this._cbTypeOrganisme.Font = new System.Drawing.Font("Tahoma", 9F);
			this._cbTypeOrganisme.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this._cbTypeOrganisme.Location = new System.Drawing.Point(54, 62);
			this._cbTypeOrganisme.Name = "_cbTypeOrganisme";
			this._cbTypeOrganisme.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
			this._cbTypeOrganisme.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
			this._cbTypeOrganisme.SelectedIndex = -1;
			this._cbTypeOrganisme.SelectedItem = null;
			this._cbTypeOrganisme.Size = new System.Drawing.Size(281, 22);
			this._cbTypeOrganisme.TabIndex = 1;
			this._cbTypeOrganisme.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// paieLabelNew1
			// 
			this.paieLabelNew1.AutoEllipsis = true;
			this.paieLabelNew1.AutoSize = true;
			this.paieLabelNew1.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
			this.paieLabelNew1.Font = new System.Drawing.Font("Tahoma", 9F);
			this.paieLabelNew1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this.paieLabelNew1.Location = new System.Drawing.Point(18, 33);
			this.paieLabelNew1.Name = "paieLabelNew1";
			this.paieLabelNew1.Size = new System.Drawing.Size(161, 14);
			this.paieLabelNew1.TabIndex = 2;
			this.paieLabelNew1.Text = "versement ou un bordereau";
			// 
			// DSNTypeOrganisme
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(478, 223);
			this.Name = "DSNTypeOrganisme";
			this.Text = "DSNTypeOrganisme";
			this.PnFicheContainer.ResumeLayout(false);
			this.PnFicheContainer.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
			this.PnContenu.ResumeLayout(false);
			this.PnActions.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._cbTypeOrganisme)).EndInit();
			this.ResumeLayout(false);

		}

        #endregion
    }
}
