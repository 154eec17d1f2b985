using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;
using System;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable()]
    public class S40_G10_05_012_001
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
        public S40_G10_05_012_001( SxxGroupe parent, XmlElement element )
            : base( parent, element )
        {
            this.Controles.Add( new CCH11( this ) );
            this.Controles.Add( new CCH12( this ) );
            this.Controles.Add( new CCH13( this ) );
        }

        #endregion


        #region Events

        /// <summary>
        /// Only the rubrique is passed to MemoriseValeur on the S40.G01.00 ancestor; without that
        /// ancestor nothing happens.
        /// </summary>
        public override void OnValeurChanged( RubriqueDonnee rubrique, string oldValeur, string newValeur )
        {
            RubriqueGroupe groupe = rubrique.FindAncetre( "S40.G01.00" ); // règle de période
            if ( groupe != null )
                groupe.MemoriseValeur( rubrique );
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
            /// Applies only to "30" in Complete or TDS messages. The S40.G01.00 ancestor must
            /// contain a descendant S40.G30.20 group whose S40.G30.20.001 equals "03", with
            /// filtering for this message and action. Without the ancestor the check passes.
            /// </summary>
            protected override bool Validation( string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement )
            {
                if ( valeur == "30" )
                {
                    if ( ( message == MessageDADSU_Cahier.Complete ) || ( message == MessageDADSU_Cahier.TDS ) )
                    {
                        RubriqueGroupe groupe = rubrique.FindAncetre( "S40.G01.00" );
                        if ( groupe != null )
                        {
                            if ( !groupe.ExistsGroupeDescendantContenantValeur( "S40.G30.20", "S40.G30.20.001", "03", message, InitRubriquesFiltrees( rubrique ), action ) )
                            {
                                rubriqueErreur = CreateRubriqueErreur( rubrique );
                                return false;
                            }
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
            /// "30" is accepted only in Complete, TDS, IRC and IP messages; any other message with
            /// "30" fails, while other values pass everywhere.
            /// </summary>
            protected override bool Validation( string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement )
            {
                if ( valeur == "30" )
                {
                    if ( ( message != MessageDADSU_Cahier.Complete ) && ( message != MessageDADSU_Cahier.TDS ) &&
                        ( message != MessageDADSU_Cahier.IRC ) && ( message != MessageDADSU_Cahier.IP ) )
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
            /// Either of the two codes is accepted only in Complete, TDS and IP messages, so unlike
            /// CCH12 an IRC message rejects them.
            /// </summary>
            protected override bool Validation( string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement )
            {
                // Code service national
                if ( valeur == "88" || valeur == "89" )
                {
                    if ( ( message != MessageDADSU_Cahier.Complete ) && ( message != MessageDADSU_Cahier.TDS ) && ( message != MessageDADSU_Cahier.IP ) )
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
