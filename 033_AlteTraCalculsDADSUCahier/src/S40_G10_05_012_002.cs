using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;
using System;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable()]
    public class S40_G10_05_012_002
        :SxxDonnee
    {
        #region Constructeurs

        ///
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="element"></param>
        ///
        public S40_G10_05_012_002( SxxGroupe parent, XmlElement element )
            : base( parent, element )
        {
            this.Controles.Add( new CCH11( this ) );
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
            /// Any value other than "02", null or empty included, fails when the activity period
            /// has MotifDebut 095 or 143, or MotifFin 096 or 144. Example: MotifDebut "095" with
            /// value "01" fails, and with "02" passes. No activity period found means no error.
            /// </summary>
            protected override bool Validation( string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement )
            {
                if ( valeur != "02" )
                {
                    FSalariePeriodeActivite spa = rubrique.Dadsu.FindSalariePeriodeActivite( rubrique );
                    if ( spa != null )
                    {
                        if ( ( spa.MotifDebut == "095" ) || ( spa.MotifDebut == "143" ) || ( spa.MotifFin == "096" ) || ( spa.MotifFin == "144" ) )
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
