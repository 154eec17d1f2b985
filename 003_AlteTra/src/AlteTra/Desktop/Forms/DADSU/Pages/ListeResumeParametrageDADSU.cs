/*
 * Builds a split list-and-summary form for DADSU calculation settings. InitializeComponent creates
 * a ListeParametrageDADSU and a ResumeParametrageDADSU and docks them to fill the first and second
 * panels of the inherited split container. It also types the inherited binding source on
 * CalculDADSUBindingObject. The private parameterless constructor chains to the public one with a
 * null owner. The public one passes the owner to ListeResumeForm, then sets the title, text and
 * image from DADSU resources.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;

namespace AlteTra.Desktop.Forms.DADSU.Pages
{
	/// <summary>
	/// Liste des parametres CALCUL DADSU
	/// </summary>
	internal class ListeResumeParametrageDADSU : ListeResumeForm
	{
		#region Composants
		/// <summary>
		/// Liste des paramètres de DADSU
		/// </summary>
		private ListeParametrageDADSU listeParametrageDADSU;

		/// <summary>
		/// Resume d'un paramètre de DADSU
		/// </summary>
		private ResumeParametrageDADSU resumeParametrageDADSU;

		/// <summary>
		/// Conteneur interne des Composants.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion

		#region Constructeurs

		/// <summary>
		/// Constructeur par défaut de la classe <see cref="ListeResumeParametrageDADSU"/>
		/// </summary>
		private ListeResumeParametrageDADSU()
            : this(null)
		{
		}

		/// <summary>
		/// Constructeur de la classe <see cref="ListeResumeParametrageDADSU"/>
		/// </summary>
		public ListeResumeParametrageDADSU(PaieForm owner)
            : base(owner)
		{
			// Creates the list and summary child controls and places them in the split panels
			// before the display texts are set.
			InitializeComponent();

			Titre = DADSU.ListeResume_Parametrages_Titre;
            Texte = DADSU.ListeResume_Parametrages_Texte;
            // The image is the DADSU menu logo, so the form uses the same picture as its menu
            // entry.
            Image = DADSU.MenuItem_DADSU_Logo;
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Components is initialised to null and never assigned in this class, so this
				// check stops a null dereference.
				if (components != null)
				{
					components.Dispose();
				}
			}
			// Always runs, so the base form and its split container are disposed even when
			// components is null.
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - please use the code editor to modify.
		/// </summary>
		private void InitializeComponent()
		{
			this.listeParametrageDADSU = new AlteTra.Desktop.Forms.DADSU.Pages.ListeParametrageDADSU();
			this.resumeParametrageDADSU = new AlteTra.Desktop.Forms.DADSU.Pages.ResumeParametrageDADSU();
			((System.ComponentModel.ISupportInitialize)(this.ListeResumeBindingSource)).BeginInit();
			this.splitContainerListeFiche.Panel1.SuspendLayout();
			this.splitContainerListeFiche.Panel2.SuspendLayout();
			this.splitContainerListeFiche.SuspendLayout();
			this.SuspendLayout();
			// 
			// ListeResumeBindingSource
			// 
			this.ListeResumeBindingSource.DataSource = typeof(AlteTra.Report.BindingObjects.CalculDADSUBindingObject);
			// 
			// splitContainerListeFiche
			// 
			// 
			// splitContainerListeFiche.Panel1
			// 
			this.splitContainerListeFiche.Panel1.Controls.Add(this.listeParametrageDADSU);
			// 
			// splitContainerListeFiche.Panel2
			// 
			this.splitContainerListeFiche.Panel2.Controls.Add(this.resumeParametrageDADSU);
			// 
			// listeParametrageDADSU
			// 
			this.listeParametrageDADSU.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listeParametrageDADSU.Location = new System.Drawing.Point(0, 0);
			this.listeParametrageDADSU.Name = "listeParametrageDADSU";
			this.listeParametrageDADSU.Size = new System.Drawing.Size(259, 401);
			this.listeParametrageDADSU.TabIndex = 0;
			// 
			// resumeParametrageDADSU
			// 
			this.resumeParametrageDADSU.Dock = System.Windows.Forms.DockStyle.Fill;
			this.resumeParametrageDADSU.Location = new System.Drawing.Point(0, 0);
			this.resumeParametrageDADSU.Name = "resumeParametrageDADSU";
			this.resumeParametrageDADSU.Size = new System.Drawing.Size(518, 401);
			this.resumeParametrageDADSU.TabIndex = 0;
			// 
			// ListeResumeParametrageDADSU
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(779, 501);
			this.Name = "ListeResumeParametrageDADSU";
			this.Text = "ListeResumeParametrageDADSU";
			((System.ComponentModel.ISupportInitialize)(this.ListeResumeBindingSource)).EndInit();
			this.splitContainerListeFiche.Panel1.ResumeLayout(false);
			this.splitContainerListeFiche.Panel2.ResumeLayout(false);
			this.splitContainerListeFiche.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
