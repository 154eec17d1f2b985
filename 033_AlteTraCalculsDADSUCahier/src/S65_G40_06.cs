using System;
using System.Collections.Generic;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Fiches;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S65_G40_06 : SxxGroupe
    {
        public S65_G40_06( SxxGroupe parent, XmlElement element ) : base( parent, element ) { }

        protected override bool EstDansMessageConditionnel( RubriqueBase           rubrique
                                                          , MessageDADSU_Cahier    message
                                                          , List<RubriqueBase>     rubriquesFiltrees
                                                          , Action                 action
                                                          , bool                   pourEclatement // true si on fait le test générique uniquement pour des questions de performance
                                                          )
        {
            // Si l'on a au moins une Période d'activité de type CDD d'usage de relevage de vignes ou de vendanges
            RubriqueGroupe S30_G01_00 = rubrique.FindAncetre( "S30.G01.00" );
            // Without an S30.G01.00 ancestor the group is left out.
            if ( S30_G01_00 != null )
            {
                foreach ( RubriqueGroupe S40_G01_00 in S30_G01_00.FindGroupesDescendantsContenantValeur( "S40.G10.10", "S40.G10.10.002.001", "22", message, rubriquesFiltrees, action ) )
                {
                    string natureContrat = S40_G01_00.FindValeurDonneeDescendant_AsString( "S40.G10.10.002.002", message, rubriquesFiltrees, action );
                    // One match is enough; for example, a single group with "012" returns true at
                    // once.
                    if ( natureContrat == "011" || natureContrat == "012" )
                    {
                        return true;
                    }
                }
            }

            // False when no group has value "22", or when none of them has a matching nature.
            return false;
        }
    }
}
