/*
 * Declares S21.G00.50.009 with no checks. Any change of its value, regardless of old and new
 * values, is memorised on the enclosing S21.G00.50 group when the item has one.
 */
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using System;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    /// <summary>
    /// Montant net
    /// </summary>
    [Serializable]
    public class S21_G00_50_009 : SxxDonnee
    {
        public S21_G00_50_009(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            var groupe = rubrique.FindAncetre("S21.G00.50");

            if (groupe != null)
                groupe.MemoriseValeur(rubrique);
        }
    }
}
