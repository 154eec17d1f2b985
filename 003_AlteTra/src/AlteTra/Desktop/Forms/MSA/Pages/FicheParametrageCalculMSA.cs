using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using AlteTra.Desktop.Forms.Commun.Tools;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Report.BindingObjects;

namespace AlteTra.Desktop.Forms.MSA.Pages
{
	/// <summary>
	/// Edit screen for one DTS-MSA calculation setting; the base class is given
	/// CalculMSABindingObject as the type of the edited data.
	/// </summary>
	internal class FicheParametrageCalculMSA : ParametrageCalculDonnee
	{
		#region Constructeurs

		/// <summary>
		/// Parameterless constructor for the forms designer only; it passes a null owner through
		/// the public constructor.
		/// </summary>
		private FicheParametrageCalculMSA() : this(null) { }

		/// <summary>
		/// The owner list is passed to the base as a PaieForm; a null owner is accepted here
		/// because the designer path supplies one.
		/// </summary>
		public FicheParametrageCalculMSA(PaieListe owner) : base(owner, typeof(CalculMSABindingObject))
		{
			InitializeComponent();

			// Titre is set after InitializeComponent so the designer's Text does not replace the
			// resource title.
			Titre = MSA.FicheParametrage_TitreFenetre;
		}

		#endregion

		#region Propriétés

		#endregion

		#region Méthodes

		#region Méthodes Privées

		#endregion

		#region Méthodes Proteggees

		#endregion

		#region Méthodes Publiques

		#endregion

		#region Méthodes de Form

		#endregion

		#region Méthodes d'événements

		#endregion

		#region Méthodes d'initialisation

		#endregion
		#endregion

		#region Code fourni par le concepteur de formulaires Windows

		/// <summary> 
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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

		/// <summary> 
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "FicheParametrageCalculMSA";
		}

		#endregion
	}
}
