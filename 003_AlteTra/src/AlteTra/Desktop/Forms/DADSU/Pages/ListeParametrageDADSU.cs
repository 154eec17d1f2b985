/*
 * Shows the DADSU calculation settings as a list control. Its inherited binding source is typed on
 * CalculDADSUBindingObject, and its inherited grid takes a layout string stored in the class
 * resources. The constructor builds the components, sets the title, and records
 * OldFicheParametrageCalculDADSU as the Ecran type.
 */
using Janus.Windows.GridEX;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using Janus.Windows.Common.Layouts;
using AlteTra.Velnefen;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.CalculsDADSU;
using AlteTra.Desktop.Forms.Tools.Controls;

namespace AlteTra.Desktop.Forms.DADSU.Pages
{
	/// <summary>
	/// Liste des paramètres calcul DADSU
	/// </summary>
	internal class ListeParametrageDADSU : ListeControl
	{
		/// <summary>
		/// Conteneur interne des Composants.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Constructeur de la classe <see cref="ListeParametrageDADSU"/>
		/// </summary>
		public ListeParametrageDADSU()
		{
			this.InitializeComponent();
			// The title text comes from the DADSU resource class, not from a literal.
			Titre = DADSU.ListeParametrages_Titre;
			// Ecran holds a Type, not an instance; nothing here creates the form.
			Ecran = typeof(OldFicheParametrageCalculDADSU);
		}

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// No shown code assigns components, so it can be null here and the check is
				// needed.
				if (components != null)
				{
					components.Dispose();
				}
			}
			// Runs whether disposing is true or false, so the base control always gets its own
			// cleanup.
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - please use the code editor to modify.
		/// </summary>
		private void InitializeComponent()
		{
            Janus.Windows.GridEX.GridEXLayout Liste_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListeParametrageDADSU));
            ((System.ComponentModel.ISupportInitialize)this.ListeBindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Liste)).BeginInit();
            this.SuspendLayout();
            // 
            // ListeBindingSource
            // 
            this.ListeBindingSource.DataSource = typeof(AlteTra.Report.BindingObjects.CalculDADSUBindingObject);
            // 
            // Liste_DesignTimeLayout
            // 
            Liste_DesignTimeLayout.LayoutString = resources.GetString("Liste_DesignTimeLayout.LayoutString");
            this.Liste.DesignTimeLayout = Liste_DesignTimeLayout;
            // 
            // ListeParametrageDADSU
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ListeParametrageDADSU";
            ((System.ComponentModel.ISupportInitialize)this.ListeBindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Liste)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
    }
}
