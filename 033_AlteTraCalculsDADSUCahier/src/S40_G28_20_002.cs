/*
 * Declares the S40.G28.20.002 data item, built only through the base constructor and carrying no
 * controls of its own.
 */
using System;
using System.Xml;
using System.Xml.XPath;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
	[Serializable]
	public class S40_G28_20_002 : SxxDonnee
	{
		public S40_G28_20_002(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
        }
        

	}
}
