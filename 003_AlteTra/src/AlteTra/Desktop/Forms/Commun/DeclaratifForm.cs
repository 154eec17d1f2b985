/*
 * Base window for a declaration. It has a top banner panel that holds a logo picture box and a
 * name label. Derived forms reach the logo and label through protected fields.
 */
using System.Windows.Forms;
using AlteTra.Desktop.Forms.Tools;

namespace AlteTra.Desktop.Forms.Commun
{
	/// <summary>
	/// Fenêtre de base d'une déclaration.
	/// </summary>
	internal class DeclaratifForm : AlteTra.Winforms.Controls.BaseForm
	{
		public DeclaratifForm()
		{
			InitializeComponent();
			// Must stay after InitializeComponent, which sets the caption to "DeclaratifForm";
			// swapping the two lines would leave that designer text as the title.
			Text = AlteTra.Desktop.Main.PaieSettings.NomLogiciel;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Code généré par le Concepteur Windows Form

		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode dans l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelTop = new System.Windows.Forms.Panel();
			this.LogoDeclaration = new System.Windows.Forms.PictureBox();
			this.NomDeclaration = new System.Windows.Forms.Label();
			this.panelTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.LogoDeclaration)).BeginInit();
			this.SuspendLayout();
			// 
			// panelTop
			// 
			this.panelTop.BackgroundImage = AlteTra.Desktop.Properties.Resources.Accueil_Bienvenue;
			this.panelTop.Controls.Add(this.LogoDeclaration);
			this.panelTop.Controls.Add(this.NomDeclaration);
			this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTop.Location = new System.Drawing.Point(0, 0);
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new System.Drawing.Size(892, 61);
			this.panelTop.TabIndex = 3;
			// 
			// LogoDeclaration
			// 
			this.LogoDeclaration.Location = new System.Drawing.Point(4, 0);
			this.LogoDeclaration.Name = "LogoDeclaration";
			this.LogoDeclaration.Size = new System.Drawing.Size(62, 50);
			this.LogoDeclaration.TabIndex = 1;
			this.LogoDeclaration.TabStop = false;
			// 
			// NomDeclaration
			// 
			this.NomDeclaration.AutoSize = true;
			this.NomDeclaration.BackColor = System.Drawing.Color.Transparent;
			this.NomDeclaration.Font = new System.Drawing.Font("Verdana", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.NomDeclaration.ForeColor = System.Drawing.Color.White;
			this.NomDeclaration.Location = new System.Drawing.Point(72, 11);
			this.NomDeclaration.Name = "NomDeclaration";
			this.NomDeclaration.Size = new System.Drawing.Size(167, 23);
			this.NomDeclaration.TabIndex = 0;
			this.NomDeclaration.Text = "Nom déclaration";
			// 
			// DeclaratifForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(892, 566);
			this.Controls.Add(this.panelTop);
			this.Name = "DeclaratifForm";
			this.Text = "DeclaratifForm";
			this.panelTop.ResumeLayout(false);
			this.panelTop.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.LogoDeclaration)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelTop;
		/// <summary>
		/// Starts with the placeholder text "Nom déclaration" until a derived form replaces it.
		/// </summary>
		protected System.Windows.Forms.Label NomDeclaration;
		protected System.Windows.Forms.PictureBox LogoDeclaration;
	}

}
