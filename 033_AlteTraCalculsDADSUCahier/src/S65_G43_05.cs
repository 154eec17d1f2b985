/*
 * Includes this group in the message only when its S30.G01.00 ancestor has at least one S43.G05.05
 * descendant group under the current message, filter list and action. It reads no data values;
 * only the presence of such a group matters.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Fiches;

namespace AlteTra.CalculsDADSU.Cahier
{
    /// <summary>
    /// Encadrement
    /// ==============================
    /// </summary>
    [Serializable]
    public class S65_G43_05 : SxxGroupe
    {
        public S65_G43_05( SxxGroupe parent, XmlElement element ) : base( parent, element ) { }

        protected override bool EstDansMessageConditionnel( RubriqueBase           rubrique
                                                          , MessageDADSU_Cahier    message
                                                          , List<RubriqueBase>     rubriquesFiltrees
                                                          , Action                 action
                                                          , bool                   pourEclatement // true si on fait le test générique uniquement pour des questions de performance
                                                          )
        {
            // Tests de vérifications si S43.G05.05 dans S30.G01.00
            RubriqueGroupe S30_G01_00 = rubrique.FindAncetre( "S30.G01.00" );
            // A missing S30.G01.00 ancestor gives false before the descendant search runs, so the
            // search is never called on null.
            return S30_G01_00 != null && S30_G01_00.ExistsGroupeDescendant( "S43.G05.05", message, rubriquesFiltrees, action );
        }
    }
}
