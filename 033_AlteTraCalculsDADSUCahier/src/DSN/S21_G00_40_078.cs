/*
 * Declares S21.G00.40.078 with no checks. Each time its value changes, it finds the enclosing
 * S21.G00.40 group and has that group memorise the item, or does nothing when no such ancestor
 * exists.
 */
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    /// <summary>
    /// Code temps partiel 
    /// </summary>
    public class S21_G00_40_078 : SxxDonnee
    {
        public S21_G00_40_078(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            var groupe = rubrique.FindAncetre("S21.G00.40");

            if (groupe != null)
                groupe.MemoriseValeur(rubrique);
        }
    }
}
