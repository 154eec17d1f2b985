using System;
using System.Collections.Generic;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
	#region Documentation technique
	/// <summary>
	/// Référentiel : ZR_10 - Rubrique Enfant (Classe abstraite)
	/// </summary>
	#endregion
    [Serializable]
	public abstract class Class_Enfant : Class_Role
	{
		#region Documentation technique
		/// <summary>
		/// Instancie des propriétés publiques et assure le lien à la structure
		/// </summary>
		/// <param name="parent">Rubrique parente de l'instance.</param>
		#endregion
		public Class_Enfant(Class_Base parent)
			: base(parent)
		{
		}

		#region Documentation technique
		/// <summary>
		/// Remplit la liste contenant tous les enfants de l'instance
		/// </summary>
		#endregion
		protected override List<Class_Base> GetEnfants()
		{
			// The list copies the base children, so callers can modify it without changing the
			// base list. No children of its own are added at this level, and subclasses add theirs
			// by overriding this method again.
			List<Class_Base> enfants = new List<Class_Base>(base.GetEnfants());

			return enfants;
		}


	}
}
