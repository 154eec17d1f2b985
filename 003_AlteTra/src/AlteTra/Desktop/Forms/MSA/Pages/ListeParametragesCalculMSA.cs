using System;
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
	/// List of DTS-MSA calculation settings; it shares CalculMSABindingObject with its edit screen
	/// so both work on the same data type.
	/// </summary>
	internal class ListeParametragesCalculMSA : ListeParametragesCalculDonnee
	{
		#region Constructeurs

		/// <summary>
		/// Parameterless constructor for the forms designer only; it forwards a null owner.
		/// </summary>
		private ListeParametragesCalculMSA() : this(null) { }

		public ListeParametragesCalculMSA(PaieForm owner) : base(owner, typeof(CalculMSABindingObject))
		{
			InitializeComponent();

			// Titre is set after InitializeComponent so the designer's Text does not replace this
			// caption.
			Titre = "Calculs pour les déclarations DTS-MSA";
		}

		#endregion

		#region Propriétés

		/// <summary>
		/// The type of form the base list opens to edit a row; it must stay in step with the bound
		/// type given to the base constructor.
		/// </summary>
		protected override Type Ecran
		{
			get { return typeof(FicheParametrageCalculMSA); }
		}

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
			this.Text = "ListeParametragesCalculMSA";
		}

		#endregion
	}
}
