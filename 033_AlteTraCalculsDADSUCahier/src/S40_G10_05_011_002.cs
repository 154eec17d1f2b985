using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;
using System;
using System.Text.RegularExpressions;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable()]
    public class S40_G10_05_011_002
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
        public S40_G10_05_011_002( SxxGroupe parent, XmlElement element )
            : base( parent, element )
        {
            // The Indice values used by these controls are 1, 3, 4, 5 and 6, matching the CCH
            // numbers rather than their position in this list.
            this.Controles.Add( new CCH11( this ) );
            this.Controles.Add( new CCH13( this ) );
            this.Controles.Add( new CCH14( this ) );
            this.Controles.Add( new CCH15( this ) );
            this.Controles.Add( new CCH16( this ) );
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

            /// <summary>
            /// Runs for every value, including empty ones. It fails when the value being T389 or
            /// C389 and the PCS being exactly 389b disagree. Example: "T389" with no activity
            /// period fails, and so does an empty value when the PCS is 389b.
            /// </summary>
            protected override bool Validation( string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement )
            {
                bool codeT389C389 = ( valeur == "T389" || valeur == "C389" );

                FSalariePeriodeActivite spa = rubrique.Dadsu.FindSalariePeriodeActivite( rubrique );
                // A missing activity period counts as a PCS other than 389b, so only the codes
                // outside T389 and C389 can pass then.
                bool pcsT389C389 = ( spa != null && spa.CodePCS_ESE == "389b" );

                if ( codeT389C389 != pcsT389C389 )
                {
                    rubriqueErreur = CreateRubriqueErreur( rubrique );
                    return false;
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
            /// Same two-way rule for P352 or NP352 against the PCS 352a: "P352" with PCS 352b
            /// fails, and "X" with PCS 352a fails as well.
            /// </summary>
            protected override bool Validation( string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement )
            {
                bool codeP352NP352 = ( valeur == "P352" || valeur == "NP352" );

                FSalariePeriodeActivite spa = rubrique.Dadsu.FindSalariePeriodeActivite( rubrique );
                bool pcs352a = ( spa != null && spa.CodePCS_ESE == "352a" );

                if ( codeP352NP352 != pcs352a )
                {
                    rubriqueErreur = CreateRubriqueErreur( rubrique );
                    return false;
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
            /// The accepted set depends on the declaration version: below V2 only 06 and 07 count,
            /// from V2 on 08 joins them. The value must be in that set exactly when the PCS matches
            /// 463a to 463e. Example: a V1 declaration with "08" and PCS 463a fails, since 08 is
            /// not counted there but the PCS is.
            /// </summary>
            protected override bool Validation( string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement )
            {
                bool cas06_07;
                // "08" est apparu en V2
                if ( rubrique.Dadsu.Version < DADSUVersion.V2 )
                    cas06_07 = ( valeur == "06" || valeur == "07" );
                else
                    cas06_07 = ( valeur == "06" || valeur == "07" || valeur == "08" );

                FSalariePeriodeActivite spa = rubrique.Dadsu.FindSalariePeriodeActivite( rubrique );
                string pcs = ( spa != null ? spa.CodePCS_ESE : null );
                bool pcs463 = false;
                if ( !string.IsNullOrEmpty( pcs ) )
                {
                    // The pattern is anchored at both ends, so 463 followed by one letter from a
                    // to e matches, while 463f or 463ab does not.
                    Regex regex = new Regex( "^463[abcde]$" );
                    pcs463 = regex.IsMatch( pcs );
                }

                if ( cas06_07 != pcs463 )
                {
                    rubriqueErreur = CreateRubriqueErreur( rubrique );
                    return false;
                }

                return true;
            }
        }

        #endregion

        #region CCH15

        [Serializable()]
        private class CCH15
            : SxxControleDonnee
        {
            internal CCH15( SxxDonnee rubrique )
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
                    return 5;
                }
            }

            /// <summary>
            /// Skipped entirely below V2. From V2 on, the value "38" is allowed only in
            /// AttestationEmployeur messages, and every other value passes whatever the message.
            /// </summary>
            protected override bool Validation( string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement )
            {
                if ( ( rubrique.Dadsu.Version < DADSUVersion.V2 ) )
                    return true;

                if ( ( valeur == "38" ) && ( message != MessageDADSU_Cahier.AttestationEmployeur ) )
                {
                    rubriqueErreur = CreateRubriqueErreur( rubrique );
                    return false;
                }

                return true;
            }
        }

        #endregion

        #region CCH16

        [Serializable()]
        private class CCH16
            : SxxControleDonnee
        {
            internal CCH16( SxxDonnee rubrique )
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
                    return 6;
                }
            }

            /// <summary>
            /// Skipped below V2. From V2 on, the value must be C643 or L643 exactly when the PCS is
            /// 643a; a missing activity period counts as a PCS other than 643a.
            /// </summary>
            protected override bool Validation( string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement )
            {
                if ( ( rubrique.Dadsu.Version < DADSUVersion.V2 ) )
                    return true;

                bool codeC643L643 = ( valeur == "C643" || valeur == "L643" );

                FSalariePeriodeActivite spa = rubrique.Dadsu.FindSalariePeriodeActivite( rubrique );
                bool pcs643a = ( spa != null && spa.CodePCS_ESE == "643a" );

                if ( codeC643L643 != pcs643a )
                {
                    rubriqueErreur = CreateRubriqueErreur( rubrique );
                    return false;
                }

                return true;
            }
        }

        #endregion

        #endregion
    }
}
