using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Fiches;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S65_G40_10_023_003 : SxxDonnee
    {
        public S65_G40_10_023_003( SxxGroupe parent, XmlElement element ) : base( parent, element )
        {
            // Adds the control to Controles; without this line the rank check never applies to
            // this item.
            Controles.Add( new CCH11( this ) );
        }

        /// <summary>
        /// Private CCH control with gravity 1 and index 1.
        /// </summary>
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
                // Tests de cohérence du motif d'absence
                if( rubrique.Dadsu.Version >= TypeVersion.V3)
                {
                    // From V3 onward the check is skipped, so any value passes.
                    return true;
                }
                string code;
                string premRang;
                string sousRang;

                // Both sibling ranks are read with a filter list built from this item.
                premRang = rubrique.FindValeurDonneeSoeur_AsString( "S65.G40.10.023.001", message, SxxBase.InitRubriquesFiltrees( rubrique ), action );
                sousRang = rubrique.FindValeurDonneeSoeur_AsString( "S65.G40.10.023.002", message, SxxBase.InitRubriquesFiltrees( rubrique ), action );
                code = valeur;

                // Motif d'absence
                if ( ( string.IsNullOrEmpty( premRang ) ^ string.IsNullOrEmpty( sousRang ) ) &&
                    ( string.IsNullOrEmpty( premRang ) ^ string.IsNullOrEmpty( code ) ) )
                {
                    // The error is raised when the first rank's emptiness differs from both the
                    // sub-rank and the code. For example, first rank empty while sub-rank and code
                    // are filled, or first rank "99" with both left empty.
                    rubriqueErreur = CreateRubriqueErreur( rubrique );
                    return false;
                }
                // First rank "01" allows only the pair "98"/"98".
                if ( premRang == "01" )
                {
                    if ( sousRang == "98" && code == "98" )
                        return true;
                    else
                    {
                        rubriqueErreur = CreateRubriqueErreur( rubrique );
                        return false;
                    }
                }
                else if ( premRang == "99" )
                {

                    // Two-digit strings compare in digit order, so sub-rank "07" with code "98"
                    // passes, as do "99"/"05" and "99"/"99".
                    if ( sousRang.CompareTo( "01" ) >= 0 && sousRang.CompareTo( "12" ) <= 0
                        && code == "98" )
                        return true;
                    else if ( sousRang == "99" && code.CompareTo( "01" ) >= 0 && code.CompareTo( "12" ) <= 0 )
                        return true;
                    else if ( sousRang == "99" && code == "99" )
                        return true;
                    else
                    {
                        // Any other pair under first rank "99" fails, for example sub-rank "13"
                        // with code "98".
                        rubriqueErreur = CreateRubriqueErreur( rubrique );
                        return false;
                    }
                }
                // Any other first rank, empty included, passes at this point.
                return true;
            }
        }
    }
}
