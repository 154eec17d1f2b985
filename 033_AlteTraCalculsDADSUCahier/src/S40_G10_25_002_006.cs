using System.Xml;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Cahier
{
	/// <summary>
	/// Data field with no control and no mandatory rule.
	/// </summary>
	[System.Serializable]
	public class S40_G10_25_002_006 : SxxDonnee
	{
		// Categorie : Identification de l'autre établissement de l'employeur

		public S40_G10_25_002_006(SxxGroupe parent, XmlElement element) : base(parent, element)
		{
			// aucun controle
		}
	}
}
