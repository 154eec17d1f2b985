using System;
using System.Collections.Generic;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Fiches;

namespace AlteTra.CalculsDADSU.Cahier
{
    /// <summary>
    /// Groupe d'informations relatif aux établissements qui ne sont pas affiliés des 2 régimes et qui emploient à la fois des salariés affiliés au régime CNRACL ou au régime FSPOEIE et des salariés qui ne sont pas affiliés à ces régimes
    /// ==============================
    /// </summary>
    [Serializable]
    public class S65_G43_07 : SxxGroupe
    {
        /// <summary>
        /// Group present and mandatory together, driven by the CNRACL/FSPOEIE exemption nature and
        /// the agent numbers.
        /// </summary>
        public S65_G43_07( SxxGroupe parent, XmlElement element ) : base( parent, element ) { }

        private bool _estDansMessageEtObligatoire( RubriqueBase           rubrique
                                                 , MessageDADSU_Cahier    message
                                                 , List<RubriqueBase>     rubriquesFiltrees
                                                 , Action                 action
                                                 , bool                   pourEclatement // true si on fait le test générique uniquement pour des questions de performance
                                                 )
        {
            // The item code depends on the declaration version, so the code to read is resolved
            // through SxxConstantes.
            string natureExonerationCnraclFspoeie = rubrique.FindValeurDonneeDescendant_AsString( SxxConstantes.GetDonnee_NatureExonerationCnraclFspoeie( rubrique.Dadsu.Version ), message, rubriquesFiltrees, action );

            // Only natures "01" and "02" can make the group apply. Any other value, or an empty
            // one, gives false.
            if ( natureExonerationCnraclFspoeie == "01" || natureExonerationCnraclFspoeie == "02" )
            {
                // ce sont les groupes S43.G05.05 qui permettent de récupérer les numéros d'agent
                var dsnNoAgents = rubrique.FindAncetre( "S30.G01.00" ).FindGroupesDescendants(
                    "S43.G05.05", message, rubriquesFiltrees, action );

                // Code donnée dépendant de la nature d'exonération
                string codeDonneeModule = natureExonerationCnraclFspoeie == "02" ? "S43.G05.05.018" : "S43.G05.05.017";

                // il KO si je n'ai pas au moins un NoAgent renseignant le code donnée
                foreach ( RubriqueGroupe dsnNoAgent in dsnNoAgents )
                {
                    // Nature "02" reads item 018 and nature "01" reads item 017. One non-empty
                    // value among the agent groups is enough.
                    string code = dsnNoAgent.FindValeurDonneeDescendant_AsString( codeDonneeModule, message, rubriquesFiltrees, action );
                    if ( !String.IsNullOrEmpty( code ) )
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
