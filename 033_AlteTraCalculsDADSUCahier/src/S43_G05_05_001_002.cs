/*
 * Data item that only forwards its parent group and XML element to SxxDonnee.
 */
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier
{
	[System.Serializable]
	public class S43_G05_05_001_002 : SxxDonnee
	{
        #region Constructeurs

		public S43_G05_05_001_002(SxxGroupe parent, XmlElement element) : base(parent, element)
		{
		}

		#endregion Constructeurs
	}
}
