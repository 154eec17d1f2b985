/*
 * Element of the S21.G00.53 block that, on each value change, records itself on its nearest
 * S21.G00.53 ancestor through MemoriseValeur, and does nothing when no such ancestor exists.
 */
using System;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches.DSN;
using AlteTra.CalculsDADSU.Main.DSN;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    [Serializable()]
    public class S21_G00_53_001 : SxxDonnee
    {
        public S21_G00_53_001(SxxGroupe parent, System.Xml.XmlElement element) :
          base(parent, element)
        {
        }

        public override void OnValeurChanged(RubriqueDonnee rubrique, String oldValeur, String newValeur)
        {
            RubriqueGroupe blocRef = rubrique.FindAncetre("S21.G00.53");
            if (blocRef != null)
            {
                blocRef.MemoriseValeur(rubrique);
            }
        }
    }
}
