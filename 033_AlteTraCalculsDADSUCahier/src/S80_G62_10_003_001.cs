#region Using directives
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;
using System;
using System.Collections.Generic;
using System.Xml;
#endregion

namespace AlteTra.CalculsDADSU.Cahier
{
	[Serializable]
	public class S80_G62_10_003_001 : SxxDonnee
	{
		public S80_G62_10_003_001(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}
		protected override bool EstDansMessageConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action, bool pourEclatement)
		{
			Fiches.FEtablissement etab = rubrique.Dadsu.FindEtablissement(rubrique);
			return etab != null && etab.CodeAssujettissementFormationProfessionnelleContinue != "02";
		}
		/// <summary>
		/// The rule is the same as for presence, so the item is required exactly when it is
		/// present.
		/// </summary>
		protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action, bool pourEclatement)
		{
			Fiches.FEtablissement etab = rubrique.Dadsu.FindEtablissement(rubrique);
			// With no establishment found, the item is neither present nor mandatory; with code
			// "02" likewise.
			return etab != null && etab.CodeAssujettissementFormationProfessionnelleContinue != "02";
		}
	}
}
