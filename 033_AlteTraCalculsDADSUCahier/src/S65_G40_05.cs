using System;
using System.Collections.Generic;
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
    /// ==============================
    /// Groupe des données sur les activités agricoles des périodes trimestrielles et sur les annulations et remplacement
    /// </summary>
    [Serializable]
    public class S65_G40_05 : SxxGroupe
    {
        public S65_G40_05( SxxGroupe parent, XmlElement element ) : base( parent, element ) { }

        /// <summary>
        /// Returns the activity period that decides whether the agricultural block is needed. Only
        /// complete and TDS quarterly messages are searched, and null is returned in every other
        /// case.
        /// </summary>
        internal RubriqueGroupe FindActiviteDernierVendredi( RubriqueBase           rubrique
                                                           , MessageDADSU_Cahier    message
                                                           , List<RubriqueBase>     rubriquesFiltrees
                                                           , Action                 action
                                                           )
        {
            if ( message == MessageDADSU_Cahier.Complete
              || message == MessageDADSU_Cahier.TDS )
            {
                if ( rubrique.Dadsu.Periodicite == PeriodiciteDADSU_Cahier.Trimestrielle )
                {
                    // Recherche de la date du dernier vendredi de l'année de fin de période de paie
                    DateTime? dernierVendredi = null;

                    RubriqueGroupe S20_G01_00 = rubrique.FindAncetre( "S20.G01.00" );

                    if ( S20_G01_00 != null )
                    {
                        // The year comes from the total payment date. Without that date there is
                        // no last Friday, and the method returns null.
                        DateTime? datePaiementTotal = S20_G01_00.FindValeurDonneeDescendant_AsDateTime( "S20.G01.00.003.002", message, rubriquesFiltrees, action );

                        if ( datePaiementTotal != null )
                        {
                            dernierVendredi = DADSUDateHelper.DernierVendrediAnnee( datePaiementTotal.Value.Year );
                        }
                    }

                    if ( dernierVendredi != null )
                    {
                        RubriqueGroupe S30_G01_00 = rubrique.FindAncetre( "S30.G01.00" );

                        if ( S30_G01_00 != null )
                        {
                            // Periods are checked in the order they are found, so the first match
                            // wins.
                            foreach ( RubriqueGroupe S40_G01_00 in S30_G01_00.FindGroupesDescendants( "S40.G01.00", message, rubriquesFiltrees, action ) )
                            {
                                // Si S40.G10.05.018 == 01, c'est une période d'annulation
                                // ce sont les données envoyées de la précédente déclaration
                                if ( S40_G01_00.FindValeurDonneeDescendant_AsString( "S40.G10.05.018", message, rubriquesFiltrees, action ) == "01" )
                                {
                                    // A cancellation period ("01") is returned at once, whatever
                                    // its dates.
                                    return S40_G01_00;
                                }
                                {
                                    // Si la période est celle contenant le dernier vendredi de l'année, la déclaration doit comprendre le cadre S65.G40.05 
                                    DateTime? dteDebPeriode = S40_G01_00.FindValeurDonneeDescendant_AsDateTime( "S40.G01.00.001", message, rubriquesFiltrees, action );
                                    // Both bounds are required. A period with either date missing
                                    // is skipped.
                                    DateTime? dteFinPeriode = S40_G01_00.FindValeurDonneeDescendant_AsDateTime( "S40.G01.00.003", message, rubriquesFiltrees, action );

                                    if ( dteDebPeriode != null && dteFinPeriode != null )
                                    {
                                        // Si dernier vendredi entre dte debut et fin, c'est qu'on est à la bonne période
                                        if ( dteDebPeriode.Value <= dernierVendredi && dernierVendredi <= dteFinPeriode.Value )
                                        {
                                            return S40_G01_00;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Shared by presence and obligation, so the block is both present and mandatory exactly
        /// when the selected period has "01" in S40.G10.05.012.002.
        /// </summary>
        private bool _estDansMessageEtObligatoire( RubriqueBase           rubrique
                                                 , MessageDADSU_Cahier    message
                                                 , List<RubriqueBase>     rubriquesFiltrees
                                                 , Action                 action
                                                 , bool                   pourEclatement // true si on fait le test générique uniquement pour des questions de performance
                                                 )
        {
            if ( message == MessageDADSU_Cahier.Complete
              || message == MessageDADSU_Cahier.TDS )
            {
                if ( rubrique.Dadsu.Periodicite == PeriodiciteDADSU_Cahier.Trimestrielle )
                {
                    RubriqueGroupe S40_G01_00 = FindActiviteDernierVendredi( rubrique
                                                                           , message
                                                                           , rubriquesFiltrees
                                                                           , action
                                                                           );
                    if ( S40_G01_00 != null )
                    {
                        if ( S40_G01_00.FindValeurDonneeDescendant_AsString( "S40.G10.05.012.002", message, rubriquesFiltrees, action ) == "01" )
                        {
                            return true;
                        }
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
