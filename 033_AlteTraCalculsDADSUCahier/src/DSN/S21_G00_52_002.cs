/*
 * Keeps the enclosing S21.G00.52 group informed of this data's value. On each change, the rubrique
 * is passed to MemoriseValeur on the nearest S21.G00.52 ancestor, and nothing happens when no such
 * ancestor exists. No controls are registered.
 */
using System;
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    [Serializable]
    public class S21_G00_52_002 : SxxDonnee
    {
        public S21_G00_52_002(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        public override void OnValeurChanged(RubriqueDonnee rubrique, String oldValeur, String newValeur)
        {
            RubriqueGroupe Parent = rubrique.FindAncetre("S21.G00.52");
            if (Parent != null)
            {
                Parent.MemoriseValeur(rubrique);
            }
        }
    }
}
