using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Fiches;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S65_G40_10_023_005 : SxxDonnee
    {
        public S65_G40_10_023_005( SxxGroupe parent, XmlElement element ) : base( parent, element ) { }
        
        /// <summary>
        /// Private CCH control with gravity 1 and index 1; when the check fails it sets
        /// rubriqueErreur and returns false.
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
                string code;
                string premRang;
                string sousRang;

                // Sibling values are read with a filter list built from this item.
                premRang = rubrique.FindValeurDonneeSoeur_AsString( "S65.G40.10.023.001", message, SxxBase.InitRubriquesFiltrees( rubrique ), action );
                sousRang = rubrique.FindValeurDonneeSoeur_AsString( "S65.G40.10.023.002", message, SxxBase.InitRubriquesFiltrees( rubrique ), action );
                code = valeur;

                // Motif d'absence
                if ( ( string.IsNullOrEmpty( premRang ) ^ string.IsNullOrEmpty( sousRang ) ) &&
                    ( string.IsNullOrEmpty( premRang ) ^ string.IsNullOrEmpty( code ) ) )
                {
                    // The error is raised when the first rank is empty while the other two are
                    // filled, or filled while both are empty.
                    rubriqueErreur = CreateRubriqueErreur( rubrique );
                    return false;
                }
                // With first rank "01", every pair other than "98"/"98" fails.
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

                    // Digit strings compare in order; for example, sub-rank "12" with code "98"
                    // passes, but "13" fails.
                    if ( sousRang.CompareTo( "01" ) >= 0 && sousRang.CompareTo( "12" ) <= 0
                        && code == "98" )
                        return true;
                    else if ( sousRang == "99" && code.CompareTo( "01" ) >= 0 && code.CompareTo( "12" ) <= 0 )
                        return true;
                    else if ( sousRang == "99" && code == "99" )
                        return true;
                    else
                    {
                        // Any pair under first rank "99" outside the three accepted shapes is
                        // rejected.
                        rubriqueErreur = CreateRubriqueErreur( rubrique );
                        return false;
                    }
                }
                // Reached for any first rank other than "01" or "99".
                return true;
            }
        }
    }
}
