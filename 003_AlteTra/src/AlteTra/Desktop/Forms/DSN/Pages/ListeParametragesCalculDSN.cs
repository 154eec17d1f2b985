using System;
using AlteTra.Desktop.Forms.Commun.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Report.BindingObjects;

namespace AlteTra.Desktop.Forms.DSN.Pages
{
	/// <summary>
	/// List of DSN calculation settings; it shares CalculDSNBindingObject with its edit screen so
	/// both work on the same data type.
	/// </summary>
	internal class ListeParametragesCalculDSN : ListeParametragesCalculDonnee
	{
		public ListeParametragesCalculDSN(PaieForm owner) : base(owner, typeof(CalculDSNBindingObject))
		{
			Text = "ListeParametragesCalculDSN";
			Titre = "Calculs pour les déclarations DSN";
		}

		/// <summary>
		/// The type of form the base list opens to edit a row.
		/// </summary>
		protected override Type Ecran
		{
			get { return typeof(FicheParametrageCalculDSN); }
		}
	}
}
