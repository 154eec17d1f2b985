using System.Collections.Generic;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
	[System.Serializable]
	public class S40_G10_25_005_002 : SxxDonnee
	{
		// Categorie : Affectation

		public S40_G10_25_005_002(SxxGroupe parent, XmlElement element) : base(parent, element)
		{
			// aucun controle
		}
		/// <summary>
		/// The comment field is required as soon as the management centre code is non-empty. Null
		/// counts as empty.
		/// </summary>
		protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
		{
			// On peut avoir des commentaires vides si le code centre de gestion est renseigné
			return !string.IsNullOrEmpty(rubrique.FindValeurDonneeSoeur_AsString("S40.G10.25.005.001", message, rubriquesFiltrees, action));
		}
	}
}
