/*
 * Data item that only forwards its parent group and XML element to SxxDonnee.
 */
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier
{
	[System.Serializable]
	public class S42_G05_05_009 : SxxDonnee
	{
        #region Constructeurs

        public S42_G05_05_009(SxxGroupe parent, XmlElement element) : base(parent, element) { }

		#endregion Constructeurs
	}
}
