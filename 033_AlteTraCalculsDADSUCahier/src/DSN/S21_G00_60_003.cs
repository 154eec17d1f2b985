/*
 * Mirrors this field into its S21.G00.60 group: on each value change the nearest S21.G00.60
 * ancestor memorises it, and nothing happens when no such ancestor exists.
 */
using AlteTra.CalculsDADSU.Donnees;
using System;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier.DSN 
{
	[Serializable]
	public class S21_G00_60_003 : SxxDonnee 
	{
		#region Constructors
		public S21_G00_60_003(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}
		#endregion

		#region Overrides
		public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            RubriqueGroupe ancetre = rubrique.FindAncetre("S21.G00.60");
            if (ancetre != null)
                ancetre.MemoriseValeur(rubrique);
        }
		#endregion
    }
}
