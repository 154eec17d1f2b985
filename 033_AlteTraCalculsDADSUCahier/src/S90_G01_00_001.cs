/*
 * Data item S90.G01.00.001 whose stored value is ignored on output: the specific file and the
 * message each get fixed text.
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
	public class S90_G01_00_001 : SxxDonnee
	{
		public S90_G01_00_001(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}
		protected override string ValeurPourFichierSpecifique(string valeur, RubriqueDonnee rubrique, MessageDADSU_Cahier message)
		{
			// The specific file gets "1" whatever the value, rubric or message.
			return "1";
		}
		public override string ValeurPourMessage(string valeur, RubriqueDonnee rubrique, MessageDADSU_Cahier message, bool pourEclatement)
		{
			// The message shows this fixed text instead of any computed value.
			return "A évaluer ...";
		}
	}
}
