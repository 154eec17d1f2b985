using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using System;
using System.Collections.Generic;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable()]
    public class S40_G10_05_011_003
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
        public S40_G10_05_011_003( SxxGroupe parent, XmlElement element )
            : base( parent, element )
        {
        }

        #endregion


        #region Functions
        /// <summary>
        /// Mandatory only in MSA messages; every other message leaves the rubrique optional as far
        /// as this rule goes.
        /// </summary>
        protected override bool EstObligatoireConditionnel( RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement )
        {
            return ( message == MessageDADSU_Cahier.MSA );
        }

        #endregion
    }
}
