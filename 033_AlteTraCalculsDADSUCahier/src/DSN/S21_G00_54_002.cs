/*
 * On every value change, this S21.G00.54 element asks its S21.G00.54 ancestor group, when one
 * exists, to record the new value through MemoriseValeur.
 */
using System;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main.DSN;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    [Serializable()]
    public class S21_G00_54_002 : SxxDonnee
    {
        public S21_G00_54_002(SxxGroupe parent, System.Xml.XmlElement element) :
          base(parent, element)
        {
        }

        public override void OnValeurChanged(RubriqueDonnee rubrique, String oldValeur, String newValeur)
        {
            RubriqueGroupe blocRef = rubrique.FindAncetre("S21.G00.54");
            if (blocRef != null)
            {
                blocRef.MemoriseValeur(rubrique);
            }
        }
    }
}
