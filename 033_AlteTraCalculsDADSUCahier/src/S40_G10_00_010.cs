/*
 * Checks the rubrique S40.G10.00.010 with a single CSL control that looks only at the characters
 * of the value itself, never at other rubriques of the declaration.
 */
using System.Text.RegularExpressions;
using System;
using AlteTra.CalculsDADSU.Donnees;
using System.Xml;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable()]
    public class S40_G10_00_010 : SxxDonnee
    {
        #region Constructeurs

        ///
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="element"></param>
        ///
        public S40_G10_00_010( SxxGroupe parent, XmlElement element )
            : base( parent, element )
        {
            this.Controles.Add( new CSL11( this ) );
        }

        #endregion


        #region Controles

        #region CSL11

        [Serializable()]
        private class CSL11
            : SxxControleDonnee
        {
            internal CSL11( SxxDonnee rubrique )
                : base( rubrique )
            {
            }

            internal override ControleGenerique TypeControle
            {
                get
                {
                    return ControleGenerique.CSL;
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
            /// An empty or null value is left alone. Otherwise the pattern, anchored only at the
            /// start, requires the first character to be an ASCII letter or digit. No character may
            /// then appear three times in a row, except i and I.
            /// </summary>
            protected override bool Validation( string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement )
            {
                if ( !string.IsNullOrEmpty( valeur ) )
                {
                    Regex regex = new Regex( "^[a-zA-Z0-9]" );
                    if ( !regex.IsMatch( valeur ) )
                    {
                        rubriqueErreur = CreateRubriqueErreur( rubrique );
                        return false;
                    }
                    // The loop stops at Length - 2 so that i + 2 stays inside the string, and a
                    // value of one or two characters skips it. Example: "ABBBC" fails at i = 1,
                    // while "XIII" passes because its run is made of I.
                    for ( int i = 0; i < valeur.Length - 2; i++ )
                    {
                        if ( ( valeur[i] != 'i' ) && ( valeur[i] != 'I' ) &&
                            ( valeur[i] == valeur[i + 1] ) && ( valeur[i] == valeur[i + 2] ) )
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
