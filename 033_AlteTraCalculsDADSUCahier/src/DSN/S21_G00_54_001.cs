/*
 * Element of the S21.G00.54 block whose value changes are recorded on the nearest S21.G00.54
 * ancestor via MemoriseValeur, with nothing done when that ancestor is absent.
 */
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using System;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    [Serializable]
    public class S21_G00_54_001 : SxxDonnee
    {
        public S21_G00_54_001(SxxGroupe parent, System.Xml.XmlElement element) :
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
