/*
 * Adds one coherence control to this data item. The control accepts the value if it is "05", or if
 * it equals a contribution code declared for the employer SIRET. It asks the parent S65_G40_05
 * group for the relevant S40.G01.00 activity period and reads that period's SIRET. It then scans
 * the S80.G01.00 groups under the S20.G01.00 ancestor that carry this SIRET. If any link along
 * that path is missing, the control records an error.
 */
using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

/// <summary>
/// Code ajouté manuellement pour traitement des controles complémentaires.
/// Ne pas retoucher (Regénération faite par le générateur de code).
/// </summary>
namespace AlteTra.CalculsDADSU.Cahier
{
    /// <summary>
    /// Groupe des données sur les activités agricoles des périodes trimestrielles et sur les annulations et remplacement
    /// </summary>
    [Serializable]
    public class S65_G40_05_010 : SxxDonnee
    {
        public S65_G40_05_010( SxxGroupe parent, XmlElement element ) : base( parent, element )
        {
            // Adds the control to this item's Controles list; without this line the value gets no
            // SIRET check.
            Controles.Add( new CCH11( this ) );
        }

        /// <summary>
        /// Private CCH control with gravity 1 and index 1. When the check fails, Validation fills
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
                // bloc 1/2 valeur 05 forcée pour éviter les erreurs de code (65JXXX puis 65HXXX)
                if ( valeur == "05" ) return true;

                // The parent must be an S65_G40_05 group for the period lookup to run; any other
                // parent falls straight through to the error.
                S65_G40_05 S65_G40_05 = this.Rubrique.Parent as S65_G40_05;

                if ( S65_G40_05 != null )
                {
                    // Per the shown S65_G40_05 code, this is non-null only for Complete or TDS
                    // messages with quarterly periodicity. It returns either a cancellation period
                    // or the period whose start and end dates surround the last Friday of the
                    // payment year.
                    RubriqueGroupe S40_G01_00 = S65_G40_05.FindActiviteDernierVendredi( rubrique
                                                                                      , message
                                                                                      , SxxBase.InitRubriquesFiltrees( rubrique )
                                                                                      , action
                                                                                      );
                    // A null period ends in an error.
                    if ( S40_G01_00 != null )
                    {
                        // Each lookup here builds its filter list with
                        // InitRubriquesFiltrees(rubrique) instead of taking one from a caller.
                        string siretEmployeur = S40_G01_00.FindValeurDonneeDescendant_AsString( "S40.G01.00.005", message, SxxBase.InitRubriquesFiltrees( rubrique ), action );
                        // A missing or empty SIRET skips the search and ends in an error.
                        if ( !String.IsNullOrEmpty( siretEmployeur ) )
                        {
                            // Il doit exister une des SCT (0x0800) en tant que Caisse de cotisations (code bad = 7) pour le SIRET employeur (x012x)
                            RubriqueGroupe S20_G01_00 = rubrique.FindAncetre( "S20.G01.00" );

                            // Without an S20.G01.00 ancestor no group can be searched, so the
                            // value is rejected.
                            if ( S20_G01_00 != null )
                            {
                                var colSiretBad7 = S20_G01_00.FindGroupesDescendantsContenantValeur( "S80.G01.00"
                                                                                                   , "S80.G01.00.001.002"
                                                                                                   , siretEmployeur
                                                                                                   , message
                                                                                                   , SxxBase.InitRubriquesFiltrees( rubrique )
                                                                                                   , action
                                                                                                   );

                                foreach ( RubriqueGroupe S80_G01_00 in colSiretBad7 )
                                {
                                    // The first code field is checked before the second; either
                                    // one is enough.
                                    if ( S80_G01_00.FindValeurDonneeDescendant_AsString( "S80.G01.00.007.001", message, SxxBase.InitRubriquesFiltrees( rubrique ), action ) == valeur )
                                    {
                                        return true;
                                    }
                                    if ( S80_G01_00.FindValeurDonneeDescendant_AsString( "S80.G01.00.007.002", message, SxxBase.InitRubriquesFiltrees( rubrique ), action ) == valeur )
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }

                // Reached when no matching group or code is found, and on every earlier failed
                // lookup.
                rubriqueErreur = CreateRubriqueErreur( rubrique );
                return false;
            }
        }
    }
}
