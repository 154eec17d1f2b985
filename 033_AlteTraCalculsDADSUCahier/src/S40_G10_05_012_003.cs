/*
 * Models the rubrique S40.G10.05.012.003. It becomes mandatory according to the employee's
 * contract nature and reports each value change to the S40.G01.00 group.
 */
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;
using System;
using System.Collections.Generic;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable()]
    public class S40_G10_05_012_003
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
        public S40_G10_05_012_003( SxxGroupe parent, XmlElement element )
            : base( parent, element )
        {
        }

        #endregion


        #region Functions
        /// <summary>
        /// Mandatory only when an activity period is found and its NatureContratTravailDroitPrive
        /// is 01, 02, 27 or 28; any other code, or no period, returns false.
        /// </summary>
        protected override bool EstObligatoireConditionnel( RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement )
        {
            FSalariePeriodeActivite spa = rubrique.Dadsu.FindSalariePeriodeActivite( rubrique );
            if ( ( spa != null ) && ( ( spa.NatureContratTravailDroitPrive == "01" ) || ( spa.NatureContratTravailDroitPrive == "02" ) ||
                ( spa.NatureContratTravailDroitPrive == "27" ) || ( spa.NatureContratTravailDroitPrive == "28" ) ) )
            {
                return true;
            }
            return false;
        }

        #endregion


        #region Events

        /// <summary>
        /// The rubrique alone is handed to the period group's MemoriseValeur, and only if that
        /// ancestor exists.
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
