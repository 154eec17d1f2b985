/*
 * Home page for the mode that covers every declaration type: MDIDeclaratifForm picks this type as
 * its home screen when PaieSettings.Declaration equals Toutes. It is a MenuForm child that shows
 * two menu item controls on an 858 by 521 client area. The DADSU item sits above the Dossier item,
 * and both share the same width and colour.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AlteTra.Desktop.Forms.Commun
{
	internal class AccueilDeclaratif : AlteTra.Desktop.Forms.Tools.MenuForm
	{
		/// <summary>
		/// Passes a null owner to the public constructor, so the form can be built without a parent
		/// view.
		/// </summary>
		private AccueilDeclaratif() : this(null)
		{
		}

		/// -----------------------------------------------------------------------------------
		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="AccueilDeclaratif"/>.
		/// </summary>
		/// <param name="owner">Vue mère.</param>
		/// -----------------------------------------------------------------------------------
		public AccueilDeclaratif(AlteTra.Desktop.Forms.Tools.Controls.PaieForm owner)
			: base(owner)
		{
			// Runs after the base constructor, so MenuForm has already received the owner when the
			// menu items are created and added.
			this.InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			// Called in every case, so MenuForm and its bases release their own resources even
			// when nothing local was disposed.
			base.Dispose(disposing);
		}

		#region Code généré par le Concepteur Windows Form

		/// -----------------------------------------------------------------------------------
		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode dans l'éditeur de code.
		/// </summary>
		/// -----------------------------------------------------------------------------------
		private void InitializeComponent()
		{
			this.menuItemDADSU = new AlteTra.Desktop.Forms.DADSU.MenuItems.DADSU_MenuItem();
			this.menuItemDossier = new AlteTra.Desktop.Forms.Dossier.MenuItems.Dossier_MenuItem();
			this.SuspendLayout();
			// 
			// menuItemDADSU
			// 
			this.menuItemDADSU.AutoSize = true;
			this.menuItemDADSU.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.menuItemDADSU.Location = new System.Drawing.Point(299, 84);
			this.menuItemDADSU.Name = "menuItemDADSU";
			this.menuItemDADSU.Padding = new System.Windows.Forms.Padding(5);
			this.menuItemDADSU.Size = new System.Drawing.Size(315, 73);
			this.menuItemDADSU.TabIndex = 2;
			// 
			// menuItemDossier
			// 
			this.menuItemDossier.AutoSize = true;
			this.menuItemDossier.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.menuItemDossier.Location = new System.Drawing.Point(299, 353);
			this.menuItemDossier.Name = "menuItemDossier";
			this.menuItemDossier.Padding = new System.Windows.Forms.Padding(5);
			this.menuItemDossier.Size = new System.Drawing.Size(315, 168);
			this.menuItemDossier.TabIndex = 3;
			// 
			// AccueilDeclaratif
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(858, 521);
			this.Controls.Add(this.menuItemDossier);
			this.Controls.Add(this.menuItemDADSU);
			this.Name = "AccueilDeclaratif";
			this.Text = "Accueil";
			this.Controls.SetChildIndex(this.menuItemDADSU, 0);
			this.Controls.SetChildIndex(this.menuItemDossier, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private AlteTra.Desktop.Forms.DADSU.MenuItems.DADSU_MenuItem menuItemDADSU;
		private AlteTra.Desktop.Forms.Dossier.MenuItems.Dossier_MenuItem menuItemDossier;
		private IContainer components;
	}
}
