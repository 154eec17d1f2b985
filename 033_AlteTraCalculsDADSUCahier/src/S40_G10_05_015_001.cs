/*
 * Keeps the nearest S40.G01.00 ancestor group informed of this item: each value change hands the
 * item to that group's MemoriseValeur. When no such ancestor is found the change is not recorded,
 * and no check is attached.
 */
using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable()]
    public class S40_G10_05_015_001 : SxxDonnee
    {
        #region Methodes

        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            RubriqueGroupe rubriqueSalaries = rubrique.FindAncetre("S40.G01.00");
            if (rubriqueSalaries != null)
            {
                rubriqueSalaries.MemoriseValeur(rubrique);
            }
        }

        #endregion

        #region Constructeurs

        public S40_G10_05_015_001(SxxGroupe parent, XmlElement element) :
                           base(parent, element)
        {
        }
        #endregion

    }
}
