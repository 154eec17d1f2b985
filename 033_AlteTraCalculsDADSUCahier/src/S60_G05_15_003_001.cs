/*
 * Overrides the conditional obligation test for this data item. It returns true only when the
 * employee inactivity period found for the item has motif "507". It reads nothing else from the
 * declaration, so every other motif, and the case where no period is found, gives false.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Fiches;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S60_G05_15_003_001 : SxxDonnee
    {
        public S60_G05_15_003_001( SxxGroupe parent, XmlElement element ) : base( parent, element ) { }

        protected override bool EstObligatoireConditionnel( RubriqueBase           rubrique
                                                          , MessageDADSU_Cahier    message
                                                          , List<RubriqueBase>     rubriquesFiltrees
                                                          , Action                 action
                                                          , bool                   pourEclatement // true si on fait le test générique uniquement pour des questions de performance
                                                          )
        {
            // A null result means no inactivity period covers the item, and the method then
            // returns false.
            var finPeriodeInactivite = rubrique.Dadsu.FindSalariePeriodeInactivite( rubrique );

            // The motif is compared as an exact string, so only "507" itself counts.
            return finPeriodeInactivite != null && finPeriodeInactivite.Motif == "507";
        }
    }
}
