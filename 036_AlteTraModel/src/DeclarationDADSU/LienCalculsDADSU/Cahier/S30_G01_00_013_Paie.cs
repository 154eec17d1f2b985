using System;
using System.Xml;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Cahier
{
	/// <summary>
	/// Country field: in the Actualisation message from V2017 onwards, the country code is replaced
	/// by a category code from 01 to 04.
	/// </summary>
	[Serializable]
	internal class S30_G01_00_013_Paie : S30_G01_00_013
	{
		public S30_G01_00_013_Paie(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}

		/// <summary>
		/// The transfer message keeps the raw value for every version, not only V2012V2013 as in
		/// field 012.
		/// </summary>
		protected override String ValeurPourFichierSpecifique(String valeur, RubriqueDonnee rubrique, MessageDADSU_Cahier message)
		{
			// Le programme produit un fichier DADS pré validable			
			if (message == MessageDADSU_Cahier.LecteurDADSTransfertDADSUD)
				return valeur;

			// DADS-2019 : Finalisation - Cahier spécifique codification des codes pays
			if (rubrique.Dadsu.Version >= VersionDADSU_Cahier.V01X12 && message == MessageDADSU_Cahier.Actualisation)
			{
				// Si le pays n'a pas été renseigné ou s'il vaut Fr, on retourne "01"
				if (valeur == null || valeur == "FR")
					return "01";
				// Si le pays correspond à l'un des 28 pays de l'Union Européenne ou à Monaco, on retourne "02"
				if (DADSUAdresseHelper.EstCodePaysUnionEuropeenne(valeur))
					return "02";
				// Si le pays correspond à l'un des 4 pays de l’Espace Économique Européen ou à Saint-Marin, on retourne "03"
				if (DADSUAdresseHelper.EstCodePaysRessortissantEEE(valeur))
					return "03";
				// Dans les autres cas, on retourne "04"
				return "04";
			}

			// In the other messages the label of the reference is used, in the same way as field
			// 012.
			if (rubrique.TableAssociee == null)
				return valeur;

			// on utilise le libellé de la référence et non pas le code
			return S30_G01_00_012_Paie.SwitchCodeLibelle(valeur, rubrique);
		}
	}
}
