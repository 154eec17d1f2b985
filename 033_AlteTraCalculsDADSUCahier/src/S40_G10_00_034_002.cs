using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using System;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable()]
    public class S40_G10_00_034_002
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
        public S40_G10_00_034_002( SxxGroupe parent, XmlElement element )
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

            protected override bool Validation( string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement )
            {
                if ( !string.IsNullOrEmpty( valeur ) )
                {
                    string dateSortieCaisse = rubrique.FindValeurDonneeSoeur_AsString( "S40.G10.00.034.001", message, InitRubriquesFiltrees( rubrique ), action );
                    if ( string.IsNullOrEmpty( dateSortieCaisse ) )
                    {
                        rubriqueErreur = CreateRubriqueErreur( rubrique );
                        return false;
                    }
                }
                return true;
            }
        }

        #endregion

        #endregion
    }
}
