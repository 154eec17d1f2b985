/*
 * Makes a data item present in the message whenever an establishment is found whose
 * CodeAssujettissementFormationProfessionnelleContinue is anything but "02", null and empty
 * included. Whether it is mandatory is left to the base class.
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
	public class S80_G62_00_006 : SxxDonnee
	{
		public S80_G62_00_006(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element) { }

		protected override Boolean EstDansMessageConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxAction action, Boolean pourEclatement)
		{
			FEtablissement etablissement = rubrique.Dadsu.FindEtablissement(rubrique);
			return etablissement != null && etablissement.CodeAssujettissementFormationProfessionnelleContinue != "02";
		}
	}
}
