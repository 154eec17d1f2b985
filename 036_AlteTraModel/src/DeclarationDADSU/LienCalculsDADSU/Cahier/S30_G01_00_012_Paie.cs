/*
 * Prepares one declaration field for output files, returning either the raw code or the label of
 * the attached reference table. SwitchCodeLibelle is public static so that S30_G01_00_013_Paie can
 * reuse it.
 */
using System;
using System.Xml;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Cahier
{
	[Serializable]
	internal class S30_G01_00_012_Paie : S30_G01_00_012
	{
		public S30_G01_00_012_Paie(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}

		protected override String ValeurPourFichierSpecifique(String valeur, RubriqueDonnee rubrique, MessageDADSU_Cahier message)
		{
			// Le programme produit un fichier DADS pré validable
			if (rubrique.Dadsu.Version == VersionDADSU_Cahier.V01X07 && message == MessageDADSU_Cahier.LecteurDADSTransfertDADSUD)
				return valeur;

			if (rubrique.TableAssociee == null)
				return valeur;

			// on utilise le libellé de la référence et non pas le code
			return SwitchCodeLibelle(valeur, rubrique);
		}

		public static String SwitchCodeLibelle(String valeur, RubriqueDonnee rubrique)
		{
			String res = rubrique.TableAssociee.LibelleFromCode(valeur);

			// Example: with LongueurMax 5, an 8-character label keeps only its first 5 characters,
			// while a null or empty label is returned as it is.
			if (!String.IsNullOrEmpty(res) && res.Length > rubrique.LongueurMax)
				res = res.Substring(0, rubrique.LongueurMax);

			return res;
		}
	}
}
