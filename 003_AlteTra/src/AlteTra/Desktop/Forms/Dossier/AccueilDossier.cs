/*
 * Main menu of the Dossier module, built on MenuForm. InitializeComponent places four fixed-size
 * menu-item controls on the form and brings each one to the front. OnLoad then sets the menu title
 * once the base load has run.
 */
using System.ComponentModel;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Dossier.MenuItems;
using AlteTra.Desktop.Forms.Tools.Controls;



namespace AlteTra.Desktop.Forms.Dossier
{
    /// <summary>
    /// Menu du module Dossier
    /// </summary>
	class AccueilDossier : MenuForm
	{
		private System.ComponentModel.IContainer components = null;
		private Salaries_MenuItem menuItemSalaries;
		private Etablissements_MenuItem menuItemEtablissements;
		private Bulletins_MenuItem menuItemBulletins;
		private Rubriques_MenuItem menuItemRubriques;

		#region Constructeurs
		/// <summary>
		/// Passes a null owner to the public constructor, so both constructors run
		/// InitializeComponent.
		/// </summary>
		private AccueilDossier() : this(null) { }

		public AccueilDossier(PaieForm owner) : base(owner)
		{
			InitializeComponent();
		}
		#endregion

		protected override void OnLoad(System.EventArgs e)
		{
			base.OnLoad(e);
			this.TitreMenuForm = "Dossier";
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.menuItemSalaries = new AlteTra.Desktop.Forms.Dossier.MenuItems.Salaries_MenuItem();
			this.menuItemEtablissements = new AlteTra.Desktop.Forms.Dossier.MenuItems.Etablissements_MenuItem();
			this.menuItemBulletins = new AlteTra.Desktop.Forms.Dossier.MenuItems.Bulletins_MenuItem();
			this.menuItemRubriques = new AlteTra.Desktop.Forms.Dossier.MenuItems.Rubriques_MenuItem();
			this.SuspendLayout();
			// 
			// menuItemSalaries
			// 
			this.menuItemSalaries.AutoSize = true;
			this.menuItemSalaries.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.menuItemSalaries.Location = new System.Drawing.Point(231, 198);
			this.menuItemSalaries.Name = "menuItemSalaries";
			this.menuItemSalaries.Padding = new System.Windows.Forms.Padding(5);
			this.menuItemSalaries.Size = new System.Drawing.Size(315, 84);
			this.menuItemSalaries.TabIndex = 6;
			// 
			// menuItemEtablissements
			// 
			this.menuItemEtablissements.AutoSize = true;
			this.menuItemEtablissements.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.menuItemEtablissements.Location = new System.Drawing.Point(231, 94);
			this.menuItemEtablissements.Name = "menuItemEtablissements";
			this.menuItemEtablissements.Padding = new System.Windows.Forms.Padding(5);
			this.menuItemEtablissements.Size = new System.Drawing.Size(315, 84);
			this.menuItemEtablissements.TabIndex = 8;
			// 
			// menuItemBulletins
			// 
			this.menuItemBulletins.AutoSize = true;
			this.menuItemBulletins.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.menuItemBulletins.Location = new System.Drawing.Point(231, 298);
			this.menuItemBulletins.Name = "menuItemBulletins";
			this.menuItemBulletins.Padding = new System.Windows.Forms.Padding(5);
			this.menuItemBulletins.Size = new System.Drawing.Size(315, 84);
			this.menuItemBulletins.TabIndex = 9;
			// 
			// menuItemRubriques
			// 
			this.menuItemRubriques.AutoSize = true;
			this.menuItemRubriques.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.menuItemRubriques.Location = new System.Drawing.Point(517, 198);
			this.menuItemRubriques.Name = "menuItemRubriques";
			this.menuItemRubriques.Padding = new System.Windows.Forms.Padding(5);
			this.menuItemRubriques.Size = new System.Drawing.Size(315, 84);
			this.menuItemRubriques.TabIndex = 10;
			// 
			// AccueilDossier
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(858, 495);
			this.Controls.Add(this.menuItemRubriques);
			this.Controls.Add(this.menuItemBulletins);
			this.Controls.Add(this.menuItemEtablissements);
			this.Controls.Add(this.menuItemSalaries);
			this.Name = "AccueilDossier";
			this.Text = "Dossier";
			this.Controls.SetChildIndex(this.menuItemSalaries, 0);
			this.Controls.SetChildIndex(this.menuItemEtablissements, 0);
			this.Controls.SetChildIndex(this.menuItemBulletins, 0);
			this.Controls.SetChildIndex(this.menuItemRubriques, 0);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

	}
}
