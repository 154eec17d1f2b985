#region Using directives
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using System;
using System.Collections.Generic;
using System.Xml;
#endregion

namespace AlteTra.CalculsDADSU.Cahier
{
	[Serializable]
	public class S80_G62_10_002_001 : SxxDonnee
	{
		public S80_G62_10_002_001(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}
		protected override bool EstDansMessageConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action, bool pourEclatement)
		{
			Fiches.FEtablissement etab = rubrique.Dadsu.FindEtablissement(rubrique);
			// A missing establishment or the code "02" excludes the rubric; any other code, null
			// included, keeps it, since a string inequality against "02" is true for null.
			return etab != null && etab.CodeAssujettissementFormationProfessionnelleContinue != "02";
		}
	}
}
