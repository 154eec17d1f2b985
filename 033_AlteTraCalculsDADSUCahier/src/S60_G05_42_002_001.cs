using System;
using System.Collections.Generic;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    /// <summary>
    /// Amount item with two rules. For Ircantec activity it must be written even when zero, and a
    /// non-zero amount is refused when the inactivity motif does not justify it.
    /// </summary>
    [Serializable]
    public class S60_G05_42_002_001 : SxxDonnee
    {
        public S60_G05_42_002_001( SxxGroupe parent, XmlElement element ) : base( parent, element )
        {
            Controles.Add( new CCH11( this ) );
        }

        /// <summary>
        /// Forces a zero amount to be written, not left empty, when any activity covered by the
        /// inactivity period is Ircantec.
        /// </summary>
        internal override bool ForceMontantZeroNonVide( RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action )
        {
            // Applies only to control and send actions. Every other action leaves empty amounts
            // alone.
            if ( action != Action.Controle && action != Action.Envoi ) return false;

            bool estIRC = false;

            FSalariePeriodeInactivite pi = rubrique.Dadsu.FindSalariePeriodeInactivite( rubrique );

            if ( pi != null )
            {
                // The loop stops at the first Ircantec activity, since one match is enough to
                // force the zero.
                foreach ( FSalariePeriodeActivite pa in pi.FindActivitesCouvrant() )
                {
                    if ( pa.EstIrcantec( message, rubriquesFiltrees, action ) ) { estIRC = true; break; }
                }
            }

            return estIRC;
        }

        [Serializable]
        private class CCH11 : SxxControleDonnee
        {
            internal CCH11( SxxDonnee rubrique ) : base( rubrique ) { }
            internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }
            internal override int  Gravite     { get { return 1; } }
            protected override int Indice      { get { return 1; } }
            protected override bool Validation( string              valeur
                                              , ref RubriqueErreur  rubriqueErreur
                                              , RubriqueBase        rubrique
                                              , MessageDADSU_Cahier message
                                              , Action              action
                                              , bool                pourEclatement ) // true si on fait le test générique uniquement pour des questions de performance
            {
                // NB: ce test pourrait être factorisé pour d'autres régimes:
                //     au lieu de tester cnracl, on pourrait tester si la période d'inactivité fait référence à un motif cnracl ou non cnracl
                //     et donc agircon habituel ou agircon transitoire
                //     cela dit, pour les salariés IRCANTEC aucun motif d'inactivité n'est autorisé en agircon transitoire
                //     cf. doc Préconisations Clarification Annexe 6 v1.3
                //     cela dit, faut-il faire un test ici sur les périodes d'inactivités, ou alors directement sur une période d'activité?

                // On ne devrait pas avoir un MT charges salariales AGIRCON transitoire non nul si le motif ne le justifie pas
                // NB: On a normalement plus à se limiter au test des motifs CNRACL/non CNRACL, c'est ainsi depuis la v2
                if ( rubrique.Dadsu.Version > TypeVersion.V1 )
                {
                    // An empty or unparsable value gives null and is treated like zero, so it
                    // passes.
                    decimal? montantCharges = DADSUDecimalHelper.StringToNullableDecimal( valeur );

                    if ( montantCharges != null && montantCharges != 0 )
                    {
                        // Only needed for non-zero amounts, so the lookup runs after the amount
                        // test.
                        FSalariePeriodeInactivite pi = rubrique.Dadsu.FindSalariePeriodeInactivite( rubrique );

                        // Si on ne trouve pas de période d'inactivité couvrant  => schéma mais pas gestion dadsu: pas de test.
                        if ( pi != null )
                        {
                            string motif = pi.Motif;

                            // Si le motif d'inactivité autorise AGIRCon transitoire et que le motif d'inactivité
                            // n'autorise pas IRC ni CNRACL
                            // cf. doc Préconisations Clarification Annexe 6 v1.3
                            if ( S60_G05_00_001.EstMotifAutoriseAgircArrco( motif, rubrique.Dadsu.Version ) 
                              && !S60_G05_00_001.EstMotifAutoriseIrcantec( motif, rubrique.Dadsu.Version ) 
                              && !S60_G05_00_001.EstMotifAutoriseCnracl  ( motif, rubrique.Dadsu.Version ) 
                               )
                            {
                                rubriqueErreur = CreateRubriqueErreur( rubrique );
                                return false;
                            }
                        }
                    }
                }

                return true;
            }
        }
    }
}
