using System;
using Sage.Shared.Core;

namespace AlteTra.Model.PlanPaie
{
	/// <summary>
	/// Les profils à lister
	/// </summary>
	[EnumSqlType(typeof(Int16), ResourceManagerHolder = typeof(PlanPaieBaseStrings))]
	public enum TousProfilsEnum
	{
        /// <summary>
        /// Que les profils modificateurs
        /// </summary>
		ProfilsModifies,

        /// <summary>
        /// Que les profils affectés
        /// </summary>
		ProfilsAffectes,

        /// <summary>
        /// Tous les profils
        /// </summary>
		Tous,
		Non = ProfilsAffectes,
		VariablesAffectees = ProfilsAffectes,
		SeulementAvecChangement = ProfilsModifies,
		Complet = Tous,
	}
}
