/*
 * Makes a data item present whenever its establishment exists and
 * CodeAssujettissementFormationProfessionnelleContinue is not "02", and mandatory only when that
 * code is "01". With code "03" or null the item is present but optional, with "02" it is absent,
 * and without an establishment it is neither present nor mandatory.
 */
using System;
using System.Collections.Generic;

using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using SxxAction = AlteTra.CalculsDADSU.Cahier.SxxBase.Action;


namespace AlteTra.CalculsDADSU.Cahier
{
	[Serializable]
	public class S80_G62_00_007 : SxxDonnee
	{
		public S80_G62_00_007(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element) { }

		protected override Boolean EstDansMessageConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxAction action, Boolean pourEclatement)
		{
			FEtablissement etablissement = rubrique.Dadsu.FindEtablissement(rubrique);
			return etablissement != null && etablissement.CodeAssujettissementFormationProfessionnelleContinue != "02";
		}

		protected override Boolean EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxAction action, Boolean pourEclatement)
		{
			FEtablissement etablissement = rubrique.Dadsu.FindEtablissement(rubrique);
			return etablissement != null && etablissement.CodeAssujettissementFormationProfessionnelleContinue == "01";
		}
	}
}
