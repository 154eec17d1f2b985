/*
 * Data item declared with only the base constructor, adding no controls, conditional rules or
 * overrides.
 */
using System.Xml;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Cahier
{
	[System.Serializable]
	public class S43_G05_05_018 : SxxDonnee
	{
        #region Constructeurs

        public S43_G05_05_018(SxxGroupe parent, XmlElement element) : base(parent, element) { }

		#endregion Constructeurs
	}
}
