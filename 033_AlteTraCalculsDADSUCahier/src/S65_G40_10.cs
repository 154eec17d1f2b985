using System;
using System.Collections.Generic;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Fiches;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S65_G40_10 : SxxGroupe
    {
        public S65_G40_10( SxxGroupe parent, XmlElement element ) : base( parent, element ) { }

        /// <summary>
        /// Only complete, TDS, IP and MSA messages can require the group. For any other message it
        /// returns false.
        /// </summary>
        private bool _estDansMessageEtObligatoire( RubriqueBase           rubrique
                                                 , MessageDADSU_Cahier    message
                                                 , List<RubriqueBase>     rubriquesFiltrees
                                                 , Action                 action
                                                 , bool                   pourEclatement // true si on fait le test générique uniquement pour des questions de performance
                                                 )
        {
            // Ce cadre s'applique seulement au schéma unifié
            if (  message == MessageDADSU_Cahier.Complete
               || message == MessageDADSU_Cahier.TDS
               || message == MessageDADSU_Cahier.IP
               || message == MessageDADSU_Cahier.MSA )
            {
                // Rattachement au groupe S30 selon la déclaration en cours
                RubriqueGroupe S30_G01_00 = rubrique.FindAncetre( "S30.G01.00" );

                // Without an S30 ancestor the group is neither present nor mandatory.
                if ( S30_G01_00 != null )
                {
                    // Si une période d'activité existe pour une titulaire normale (200)
                    if ( S30_G01_00.ExistsGroupeDescendantContenantValeur( "S40.G01.00", "S40.G20.00.018.002", "200", message, rubriquesFiltrees, action ) )
                    {
                        return true;
                    }
                    // ou si une période d'activité existe pour une titulaire fonctionnaire (400)
                    else if ( S30_G01_00.ExistsGroupeDescendantContenantValeur( "S40.G01.00", "S40.G20.00.018.002", "400", message, rubriquesFiltrees, action ) )
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        protected override bool EstDansMessageConditionnel( RubriqueBase           rubrique
                                                          , MessageDADSU_Cahier    message
                                                          , List<RubriqueBase>     rubriquesFiltrees
                                                          , Action                 action
                                                          , bool                   pourEclatement // true si on fait le test générique uniquement pour des questions de performance
                                                          )
        {
            return _estDansMessageEtObligatoire( rubrique, message, rubriquesFiltrees, action, pourEclatement );
        }

        protected override bool EstObligatoireConditionnel( RubriqueBase           rubrique
                                                          , MessageDADSU_Cahier    message
                                                          , List<RubriqueBase>     rubriquesFiltrees
                                                          , Action                 action
                                                          , bool                   pourEclatement // true si on fait le test générique uniquement pour des questions de performance
                                                          )
        {
            return _estDansMessageEtObligatoire( rubrique, message, rubriquesFiltrees, action, pourEclatement );
        }
    }
}
