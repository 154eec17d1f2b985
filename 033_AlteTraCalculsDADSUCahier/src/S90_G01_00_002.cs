/*
 * Data item S90.G01.00.002 that ignores its stored value and context and emits the constant "1" in
 * both outputs.
 */
#region Using directives
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using System;
using System.Xml;
#endregion

namespace AlteTra.CalculsDADSU.Cahier
{
	[Serializable]
	public class S90_G01_00_002 : SxxDonnee
    {
		public S90_G01_00_002(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}
		protected override string ValeurPourFichierSpecifique(string valeur, RubriqueDonnee rubrique, MessageDADSU_Cahier message)
		{
			// The specific file always gets "1".
			return "1";
		}
		public override string ValeurPourMessage(string valeur, RubriqueDonnee rubrique, MessageDADSU_Cahier message, bool pourEclatement)
		{
			// Unlike S90.G01.00.001, the message shows the same "1" as the file.
			return "1";
		}
	}
}
