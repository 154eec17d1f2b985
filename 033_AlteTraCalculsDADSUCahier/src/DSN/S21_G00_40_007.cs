/*
 * Declares a data item of group S21.G00.40 with no controls of its own; its only behaviour is to
 * pass each value change up to the nearest S21.G00.40 ancestor, which memorises the new value.
 */
using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
	[System.Serializable]
	public class S21_G00_40_007 : SxxDonnee
	{
        #region Constructeurs
        public S21_G00_40_007(SxxGroupe parent, XmlElement element)
            : base(parent, element)
		{ }
		#endregion

		#region OnValeurChanged

		public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            RubriqueGroupe rubriqueGroupe = rubrique.FindAncetre("S21.G00.40");
            {
                if (rubriqueGroupe != null)
                    rubriqueGroupe.MemoriseValeur(rubrique);
            }
        }
        #endregion
    }
}
