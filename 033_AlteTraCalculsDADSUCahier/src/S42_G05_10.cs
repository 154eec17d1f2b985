using System.Collections.Generic;
using System.Xml;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Cahier
{
	[System.Serializable]
	public class S42_G05_10 : SxxGroupe
	{
        #region Constructeurs

		public S42_G05_10(SxxGroupe parent, XmlElement element) : base(parent, element)
		{
		}

		#endregion Constructeurs
        
        #region Fonctions

		/// <summary>
		/// Null or zero values, and a missing ancestor, keep the group present. Example: 008.001 at
		/// 0 and 008.002 at 1500 excludes the group at the second test.
		/// </summary>
		protected override bool EstDansMessageConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
		{
			RubriqueGroupe S42G0505 = rubrique.FindAncetre("S42.G05.05");
			if (S42G0505 != null)
			{
				decimal? S42G050501008_001 = S42G0505.FindValeurDonneeDescendant_AsDecimal("S42.G05.05.008.001", message, rubriquesFiltrees, action);
				if (S42G050501008_001.HasValue && S42G050501008_001.Value != 0)
					return false;

				decimal? S42G050501008_002 = S42G0505.FindValeurDonneeDescendant_AsDecimal("S42.G05.05.008.002", message, rubriquesFiltrees, action);
				if (S42G050501008_002.HasValue && S42G050501008_002.Value != 0)
					return false;
			}
			return true;
		}

		#endregion Fonctions
	}
}
