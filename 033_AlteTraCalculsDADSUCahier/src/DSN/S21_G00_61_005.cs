/*
 * Keeps the S21.G00.61 group informed of this field: each value change is memorised on the nearest
 * S21.G00.61 ancestor, and nothing happens when the field has no such ancestor.
 */
using AlteTra.CalculsDADSU.Donnees;
using System;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    [Serializable]
    public class S21_G00_61_005 : SxxDonnee
    {
        #region Constructors
        public S21_G00_61_005(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }
        #endregion

        #region Overrides
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            RubriqueGroupe ancetre = rubrique.FindAncetre("S21.G00.61");
            if (ancetre != null)
                ancetre.MemoriseValeur(rubrique);
        }
        #endregion
    }
}
