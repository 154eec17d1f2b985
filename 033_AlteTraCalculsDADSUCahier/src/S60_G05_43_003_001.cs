/*
 * Overrides the zero-amount test. It returns true only during a control or send action, and only
 * when the employee inactivity period is covered by at least one activity period that reports
 * itself as CNRACL or FSPOEIE.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S60_G05_43_003_001 : SxxDonnee
    {
        public S60_G05_43_003_001( SxxGroupe parent, XmlElement element ) : base( parent, element ) { }

        internal override bool ForceMontantZeroNonVide( RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action )
        {
            // Any other action returns false before any lookup is made.
            if ( action != Action.Controle && action != Action.Envoi ) return false;

            bool estNonIRC = false;

            FSalariePeriodeInactivite pi = rubrique.Dadsu.FindSalariePeriodeInactivite( rubrique );

            // If no inactivity period is found, the flag stays false.
            if ( pi != null )
            {
                foreach ( FSalariePeriodeActivite pa in pi.FindActivitesCouvrant() )
                {
                    if ( pa.EstCNRACL_Ou_FSPOEIE( message, rubriquesFiltrees, action ) ) { estNonIRC = true; break; }
                }
            }

            return estNonIRC;
        }
    }
}
