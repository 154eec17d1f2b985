/*
 * Data item that only forwards its parent group and XML element to SxxDonnee.
 */
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier
{
	[System.Serializable]
	public class S40_G40_05_036 : SxxDonnee
	{
        #region Constructeurs

        public S40_G40_05_036(SxxGroupe parent, XmlElement element) : base(parent, element) { }

		#endregion Constructeurs
	}
}
