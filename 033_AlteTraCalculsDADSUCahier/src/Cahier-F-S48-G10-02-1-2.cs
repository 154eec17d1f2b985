/*
 * Declares the data items of group S48.G10.02. Items 010, 011 and 012 override
 * EstObligatoireConditionnel so that they become mandatory when S48.G10.02.001 holds "02". Their
 * lookup uses the filtered list handed in by the caller instead of building a new one.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU;

namespace AlteTra.CalculsDADSU.Cahier
{
	[Serializable()]
	public class S48_G10_02_001 : SxxDonnee
	{
		public S48_G10_02_001(SxxGroupe parent, XmlElement element) : base(parent, element) { } 
	}

	[Serializable()]
	public class S48_G10_02_010 : SxxDonnee
	{
		public S48_G10_02_010(SxxGroupe parent, XmlElement element) : base(parent, element) { } 
		protected override Boolean EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action, Boolean pourEclatement)
		{
			return rubrique.FindValeurDonneeSoeur_AsString("S48.G10.02.001", message, rubriquesFiltrees, action) == "02";
		}
	}

	[Serializable()]
	public class S48_G10_02_011 : SxxDonnee
	{
		public S48_G10_02_011(SxxGroupe parent, XmlElement element) : base(parent, element) { } 
		protected override Boolean EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action, Boolean pourEclatement)
		{
			// From version TypeVersionDADSU_Civilité_Profession onward, item 011 is never
			// mandatory, whatever 001 holds. Before that version it follows the same "02" rule as
			// 010 and 012.
			if (rubrique.Dadsu.Version >= IdentifiantServices.TypeVersionDADSU_Civilité_Profession)
				return false;
			else
				return rubrique.FindValeurDonneeSoeur_AsString("S48.G10.02.001", message, rubriquesFiltrees, action) == "02";
		}
	}

	[Serializable()]
	public class S48_G10_02_012 : SxxDonnee
	{
		public S48_G10_02_012(SxxGroupe parent, XmlElement element) : base(parent, element) { } 
		protected override Boolean EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action, Boolean pourEclatement)
		{
			return rubrique.FindValeurDonneeSoeur_AsString("S48.G10.02.001", message, rubriquesFiltrees, action) == "02";
		}
	}
}
