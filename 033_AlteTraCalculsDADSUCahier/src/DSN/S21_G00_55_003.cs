/*
 * Element of the S21.G00.55 block whose changed values are recorded by its S21.G00.55 ancestor,
 * with the change ignored when that ancestor is absent.
 */
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main.DSN;
using System;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    [Serializable]
    public class S21_G00_55_003 : SxxDonnee
    {
        public S21_G00_55_003(SxxGroupe parent, System.Xml.XmlElement element) :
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
