using System.Xml;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Cahier
{
	/// <summary>
	/// Data field with no control. It is read by S40_G10_24_019_001 to decide whether the SIREN is
	/// mandatory.
	/// </summary>
	[System.Serializable]
	public class S40_G10_24_018 : SxxDonnee
	{
		// Categorie : Identification de l'autre établissement

		public S40_G10_24_018(SxxGroupe parent, XmlElement element) : base(parent, element)
		{
			// aucun controle
		}
	}
}
