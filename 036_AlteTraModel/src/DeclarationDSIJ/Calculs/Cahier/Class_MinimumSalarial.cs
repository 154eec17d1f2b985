using System.Collections.Generic;
using System.Xml.Serialization;
using AlteTra.CalculsDADSU;
using Valdera.Kernel.Collections;
using AlteTra.Model.Salaries;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
	/// <summary>
	/// Cette classe réprésente le minimum salariale qualifiant. 
	/// Ce minimum salariale est intégré au calcul de l'indemnisation.
	/// </summary>
	[System.Serializable] // Ne pas modifier
	public abstract class Class_MinimumSalarial : Class_ElementDeRevenu
	{
		/// <summary>
		/// Montant de la rémunération.
		/// </summary>
		private Simple_Montant _montant = null; /// <element name="Montant" xsd:type="Montant" javatype="" />

		/// <summary>
		/// Constructeur de la classe Class_MinimumSalarial.
		/// </summary>
		/// <param name="parent">Parent de cette classe.</param>
		public Class_MinimumSalarial(Class_Base parent) : base(parent)
		{
		}

		/// <summary>
		/// Montant de la rémunération.
		/// </summary>
		public decimal? Montant
		{
			get
			{
				return _montant;
			}
			set
			{
				SetValue(ref _montant, value, "Montant");
			}
		}

		/// <summary>
		/// Method GetEnfants.
		/// </summary>
		protected override List<Class_Base> GetEnfants()
		{
			// No children of its own beyond those of the base class; the copy keeps the base list
			// untouched.
			List<Class_Base> lResultat = new List<Class_Base>(base.GetEnfants());

			return lResultat;
		}
	}
}
