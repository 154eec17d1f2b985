/*
 * Records every value change of this S21.G00.55 element on the enclosing S21.G00.55 group via
 * MemoriseValeur, when that group exists.
 */
using System;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    [Serializable()]
    public class S21_G00_55_004 : SxxDonnee
    {
        public S21_G00_55_004(SxxGroupe parent, System.Xml.XmlElement element) :
          base(parent, element)
        {
        }
        public override void OnValeurChanged(RubriqueDonnee rubrique, String oldValeur, String newValeur)
        {
            RubriqueGroupe blocRef = rubrique.FindAncetre("S21.G00.55");
            if (blocRef != null)
            {
                blocRef.MemoriseValeur(rubrique);
            }
        }
    }
}
