/*
 * Data item with no controls or overrides beyond those of its SxxDonnee base.
 */
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier
{
	[System.Serializable]
	public class S42_G05_06_002 : SxxDonnee
	{
        #region Constructeurs

        public S42_G05_06_002(SxxGroupe parent, XmlElement element) : base(parent, element) { }

		#endregion Constructeurs
	}
}
