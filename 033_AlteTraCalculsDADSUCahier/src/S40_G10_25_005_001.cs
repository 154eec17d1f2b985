/*
 * Declares an assignment value of group S40.G10.25 that adds no controls and overrides no member
 * of SxxDonnee.
 */
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Cahier
{
	[System.Serializable]
	public class S40_G10_25_005_001 : SxxDonnee
	{
		// Categorie : Affectation

		public S40_G10_25_005_001(SxxGroupe parent, XmlElement element) : base(parent, element)
		{
			//aucun controle
		}
	}
}
