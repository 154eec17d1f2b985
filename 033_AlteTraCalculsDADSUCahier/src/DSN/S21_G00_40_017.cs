/*
 * Represents S21.G00.40.017. On each value change, the nearest S21.G00.40 ancestor stores the new
 * value through MemoriseValeur.
 */
using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Fiches.DSN;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    #region Controles
    [Serializable]
    public class S21_G00_40_017 : SxxDonnee
    {
        #region Constructeurs

        public S21_G00_40_017(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }
        #endregion

        #region Implémentations des méthodes d'interface

        /// <summary>
        /// The old and new values are not used; nothing is stored when the item is not under an
        /// S21.G00.40 group.
        /// </summary>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            //Recherche et mémorisation du groupe S21.G00.40
            RubriqueGroupe groupePere = rubrique.FindAncetre("S21.G00.40");
            if (groupePere != null)
                groupePere.MemoriseValeur(rubrique);
        }

        #endregion
    }
    #endregion
}
