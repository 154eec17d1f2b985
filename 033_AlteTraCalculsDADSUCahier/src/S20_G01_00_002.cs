/*
 * A data item whose only behaviour is its change hook. On each value change it finds the enclosing
 * S20.G01.00 group and calls MemoriseValeur with this rubrique; when no such ancestor exists it
 * does nothing.
 */
using System;
using System.Xml;

using AlteTra.CalculsDADSU;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S20_G01_00_002 : SxxDonnee
    {
        public S20_G01_00_002(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            RubriqueGroupe dec = rubrique.FindAncetre("S20.G01.00");
            if (dec != null)
                dec.MemoriseValeur(rubrique);
        }
    }
}
