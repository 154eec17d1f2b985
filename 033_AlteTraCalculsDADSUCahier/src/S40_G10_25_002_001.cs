using System.Xml;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Cahier
{
	/// <summary>
	/// Data field with no control and no mandatory rule.
	/// </summary>
	[System.Serializable]
	public class S40_G10_25_002_001 : SxxDonnee
	{
		// Categorie : Identification de l'autre établissement

		public S40_G10_25_002_001(SxxGroupe parent, XmlElement element) : base(parent, element)
		{
			// aucun controle
		}
	}
}
