using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Fiches;

/// <summary>
/// Code ajouté manuellement pour traitement des controles complémentaires.
/// Ne pas retoucher (Regénération faite par le générateur de code).
/// </summary>
namespace AlteTra.CalculsDADSU.Cahier
{
    /// <summary>
    /// Data item with a single consistency check, CCH11, that rejects an activity code other than
    /// "02" when the covering inactivity period has motif "507".
    /// </summary>
    [Serializable]
    public class S60_G05_15_001_002 : SxxDonnee
    {
        public S60_G05_15_001_002( SxxGroupe parent, XmlElement element ) : base( parent, element )
        {
            // The check only runs if it is registered here, since the base class evaluates every
            // control in Controles.
            Controles.Add( new CCH11( this ) );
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
                // Si on n'est pas en chômage partiel (02), alors on ne devrait pas avoir de motif (d'inactivité) AE
                if ( valeur != "02" )
                {
                    // Looks up the inactivity period that covers this item. A null result means
                    // there is nothing to compare against, so the value is accepted.
                    var finPeriodeInactivite = rubrique.Dadsu.FindSalariePeriodeInactivite( rubrique );

                    // Si on ne trouve pas de période d'inactivité couvrant  => schéma mais pas gestion dadsu: pas de test.
                    if ( finPeriodeInactivite != null && finPeriodeInactivite.Motif == "507" )
                    {
                        // Severity 1 error. Returning false stops the check at the first mismatch.
                        rubriqueErreur = CreateRubriqueErreur( rubrique);
                        return false;
                    }
                }

                return true;
            }
        }
    }
}
