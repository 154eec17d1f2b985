using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using System;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable()]
    public class S40_G10_05_011_001
        : SxxDonnee
    {
        #region Constructeurs

        ///
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="element"></param>
        ///
        public S40_G10_05_011_001( SxxGroupe parent, XmlElement element )
            : base( parent, element )
        {

        }

        #endregion


        #region Events

        /// <summary>
        /// The period group is found by number from this rubrique; outside such a group the change
        /// is dropped, and the values themselves are not passed on.
        /// </summary>
        public override void OnValeurChanged( RubriqueDonnee rubrique, string oldValeur, string newValeur )
        {
            RubriqueGroupe groupe = rubrique.FindAncetre( "S40.G01.00" ); // règle de période
            if ( groupe != null )
                groupe.MemoriseValeur( rubrique );
        }

        #endregion
    }
}
