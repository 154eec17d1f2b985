/*
 * Governs the rubrique S40.G10.00.035, whose rules apply only to AttestationEmployeur messages.
 * EstObligatoireConditionnel makes it required in that message from V2 on. One CCH control
 * compares the value, read as a date, with the start date of the employee's activity period.
 */
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;
using System;
using System.Collections.Generic;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable()]
    public class S40_G10_00_035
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
        public S40_G10_00_035( SxxGroupe parent, XmlElement element )
            : base( parent, element )
        {
            this.Controles.Add( new CCH11( this ) );
        }

        #endregion


        #region Functions

        /// <summary>
        /// Both conditions must hold, so a declaration below V2, or any other message, never makes
        /// this rubrique mandatory through this rule.
        /// </summary>
        protected override bool EstObligatoireConditionnel( RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement )
        {
            return ( rubrique.Dadsu.Version >= DADSUVersion.V2 ) && ( message == MessageDADSU_Cahier.AttestationEmployeur );
        }

        #endregion


        #region Control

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
            /// Empty values, messages other than AttestationEmployeur and a missing activity period
            /// all pass. Otherwise CompareStringDateTime(valeur, spa.DateDebut) decides: a negative
            /// result fails, while zero, a value equal to the start date, passes.
            /// </summary>
            protected override bool Validation( string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement )
            {
                if ( !string.IsNullOrEmpty( valeur ) && ( message == MessageDADSU_Cahier.AttestationEmployeur ) )
                {
                    FSalariePeriodeActivite spa = rubrique.Dadsu.FindSalariePeriodeActivite( rubrique );
                    if ( spa != null )
                    {
                        if ( DADSUDateHelper.CompareStringDateTime( valeur, spa.DateDebut ) < 0 )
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
