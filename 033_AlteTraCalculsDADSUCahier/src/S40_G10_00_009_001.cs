using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;
using System;
using System.Collections.Generic;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable()]
    public class S40_G10_00_009_001
        : SxxDonnee
    {
        #region Constructeurs

        ///
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="element"></param>
        ///
        public S40_G10_00_009_001( SxxGroupe parent, XmlElement element )
            : base( parent, element )
        {
            // The controls go into the Controles list inherited from SxxDonnee, so every instance
            // carries its own four; removing an entry here drops that check for this rubrique
            // only.
            this.Controles.Add( new CCH11( this ) );
            this.Controles.Add( new CCH12( this ) );
            this.Controles.Add( new CCH13( this ) );
            this.Controles.Add( new CCH14( this ) );
        }

        #endregion


        #region Events

        /// <summary>
        /// Only the rubrique itself matters; the old and new values are ignored, and a rubrique
        /// with no S40.G01.00 ancestor changes nothing.
        /// </summary>
        public override void OnValeurChanged( RubriqueDonnee rubrique, string oldValeur, string newValeur )
        {
            RubriqueGroupe groupe = rubrique.FindAncetre( "S40.G01.00" ); // règle de période
            if ( groupe != null )
                groupe.MemoriseValeur( rubrique );
        }

        #endregion


        #region Functions

        /// <summary>
        /// Returns false only when CodeDecalagePaie is "05" and the child group is not among the
        /// ones still allowed. In every other case, including when neither an activity period nor
        /// an employee is found, it returns true.
        /// </summary>
        public static bool GroupeAutoriseSalarieEntreDecembreAvecDecalagePaie( DADSUBase dadsu, RubriqueGroupe rubriqueGroupe, SxxGroupe groupeEnfant )
        {
            // version pour DADSU V1

            FSalariePeriodeActivite spa = dadsu.GetSalariePeriodeActiviteOfGroupe( rubriqueGroupe );
            // The V1 branch wins whenever an activity period is found for the group, so the V2
            // lookup runs only when GetSalariePeriodeActiviteOfGroupe returns null.
            if ( spa != null )
            {
                // Under V1 only S40.G10.00 and S40.G10.05 stay allowed with code "05"; for
                // example, a child S40.G30.20 under a period with code "05" gets false.
                if ( ( groupeEnfant.Numero != "S40.G10.00" ) && ( groupeEnfant.Numero != "S40.G10.05" ) )
                {
                    if ( spa.CodeDecalagePaie == "05" )
                        return false;
                }
                return true;
            }

            // Version pour DADSU V2
            FSalarie salarie = dadsu.GetSalarieOfGroupe( rubriqueGroupe );
            // Only the first activity period of the employee is consulted, and an employee with no
            // period at all is allowed.
            if ( ( salarie != null ) && ( salarie.PeriodesActivite.Count > 0 ) )
            {
                // Under V2 the single child kept with code "05" is S65.G40.05; any other child
                // number returns false.
                if ( ( groupeEnfant.Numero != "S65.G40.05" ) && ( salarie.PeriodesActivite[0].CodeDecalagePaie == "05" ) )
                    return false;

                return true;
            }

            return true;
        }

        #endregion


        #region Controles

        #region CCH11

        [Serializable()]
        private class CCH11
            : SxxControleDonnee
        {
            internal CCH11( SxxDonnee rubrique )
                : base( rubrique )
            {
            }

            internal override ControleGenerique TypeControle
            {
                get
                {
                    return ControleGenerique.CCH;
                }
            }

            internal override int Gravite
            {
                get
                {
                    return 1;
                }
            }

            protected override int Indice
            {
                get
                {
                    return 1;
                }
            }

            protected override bool Validation( string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement )
            {
                if ( valeur == "05" )
                {
                    RubriqueGroupe groupe = rubrique.FindAncetre( "S40.G01.00" );
                    if ( groupe != null )
                    {
                        string cadreDebut = groupe.FindValeurDonneeDescendant_AsString( "S40.G10.05.012.002", message, InitRubriquesFiltrees( rubrique ), action );
                        if ( cadreDebut != "01" )
                        {
                            // The error built for this rubrique reaches the caller through the ref
                            // parameter, together with the false result.
                            rubriqueErreur = CreateRubriqueErreur( rubrique );
                            return false;
                        }
                    }
                }
                return true;
            }
        }

        #endregion

        #region CCH12

        [Serializable()]
        private class CCH12
            : SxxControleDonnee
        {
            internal CCH12( SxxDonnee rubrique )
                : base( rubrique )
            {
            }

            internal override ControleGenerique TypeControle
            {
                get
                {
                    return ControleGenerique.CCH;
                }
            }

            internal override int Gravite
            {
                get
                {
                    return 1;
                }
            }

            protected override int Indice
            {
                get
                {
                    return 2;
                }
            }

            /// <summary>
            /// The value "05" is accepted only in Complete and TDS messages; "05" in an IRC message
            /// fails, while any other value passes whatever the message.
            /// </summary>
            protected override bool Validation( string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement )
            {
                if ( valeur == "05" )
                {
                    if ( ( message != MessageDADSU_Cahier.Complete ) && ( message != MessageDADSU_Cahier.TDS ) )
                    {
                        rubriqueErreur = CreateRubriqueErreur( rubrique );
                        return false;
                    }
                }
                return true;
            }
        }

        #endregion

        #region CCH13

        [Serializable()]
        private class CCH13
            : SxxControleDonnee
        {
            internal CCH13( SxxDonnee rubrique )
                : base( rubrique )
            {
            }

            internal override ControleGenerique TypeControle
            {
                get
                {
                    return ControleGenerique.CCH;
                }
            }

            internal override int Gravite
            {
                get
                {
                    return 1;
                }
            }

            protected override int Indice
            {
                get
                {
                    return 3;
                }
            }

            /// <summary>
            /// For "05", both dates of the activity period must fall in December of the year in
            /// which the declaration's period ends. Example: with a declaration ending in year N, a
            /// period inside December N passes, one starting in November N fails on the month, and
            /// one in December N-1 fails on the year.
            /// </summary>
            protected override bool Validation( string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement )
            {
                // le code contrat doit être à "05" si le salarié est entré en chantier en décembre (l'indemnité de chantier sera en janvier)
                if ( valeur == "05" )
                {
                    FDeclaration declaration = rubrique.Dadsu.FindDeclaration( rubrique );
                    FSalariePeriodeActivite spa = rubrique.Dadsu.FindSalariePeriodeActivite( rubrique );
                    // If the declaration, its group or the activity period cannot be found, the
                    // check is skipped and "05" is accepted.
                    if ( ( declaration != null ) && ( declaration.Groupe != null ) && ( spa != null ) )
                    {
                        DateTime? dateDebutSPA = DADSUDateHelper.StringToNullableDateTime( spa.DateDebut );
                        DateTime? dateFinSPA = DADSUDateHelper.StringToNullableDateTime( spa.DateFin );
                        // A date that does not convert, or a missing FinPeriode, also lets "05"
                        // pass; an error needs all three dates present and at least one month or
                        // year mismatch.
                        if ( dateDebutSPA.HasValue && dateFinSPA.HasValue && declaration.Groupe.FinPeriode.HasValue &&
                            ( ( dateDebutSPA.Value.Month != 12 ) || ( dateFinSPA.Value.Month != 12 ) ||
                            ( dateDebutSPA.Value.Year != declaration.Groupe.FinPeriode.Value.Year ) || ( dateFinSPA.Value.Year != declaration.Groupe.FinPeriode.Value.Year ) ) )
                        {
                            rubriqueErreur = CreateRubriqueErreur( rubrique );
                            return false;
                        }
                    }
                }
                return true;
            }
        }

        #endregion

        #region CCH14

        [Serializable()]
        private class CCH14
            : SxxControleDonnee
        {
            internal CCH14( SxxDonnee rubrique )
                : base( rubrique )
            {
            }

            internal override ControleGenerique TypeControle
            {
                get
                {
                    return ControleGenerique.CCH;
                }
            }

            internal override int Gravite
            {
                get
                {
                    return 1;
                }
            }

            protected override int Indice
            {
                get
                {
                    return 4;
                }
            }

            /// <summary>
            /// Any non-empty value other than "01" fails as soon as the S40.G01.00 ancestor has at
            /// least one descendant S43.G05.05 group for this message and action. An empty value or
            /// "01" always passes, as does a rubrique without that ancestor.
            /// </summary>
            protected override bool Validation( string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement )
            {
                // le code est différent de "01" si le salarié est entré en chantier en décembre
                if ( !string.IsNullOrEmpty( valeur ) && ( valeur != "01" ) )
                {
                    RubriqueGroupe groupe = rubrique.FindAncetre( "S40.G01.00" );
                    if ( groupe != null )
                    {
                        // on trouve le groupe du Salarié pour le mois de décembre
                        List<RubriqueGroupe> groupes = groupe.FindGroupesDescendants( "S43.G05.05", message, InitRubriquesFiltrees( rubrique ), action );
                        if ( groupes.Count > 0 )
                        {
                            rubriqueErreur = CreateRubriqueErreur( rubrique );
                            return false;
                        }
                    }
                }
                return true;
            }
        }

        #endregion

        #endregion
    }
}
