/*
 * Handles S21.G00.40.013 in a contract block: each value change is stored on the nearest
 * S21.G00.40 ancestor, and CCH11 defines a zero-quota check tied to the unit S21.G00.40.011. The
 * check applies only when the DSN version is NoVersion.
 */
using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    #region Controles
    [Serializable]
    public class S21_G00_40_013 : SxxDonnee
    {
        #region Constructeurs

        public S21_G00_40_013(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        #endregion

        #region Implémentations des méthodes d'interface

        /// <summary>
        /// Records the value on the nearest S21.G00.40 ancestor; nothing happens when the item has
        /// none.
        /// </summary>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            //Recherche et mémorisation du groupe S21.G00.40
            RubriqueGroupe groupePere = rubrique.FindAncetre("S21.G00.40");
            if (groupePere != null)
                groupePere.MemoriseValeur(rubrique);
        }
        #endregion

        #region Contrôles de l'élément

        [Serializable]
        class CCH11 : SxxControleDonnee
        {
            #region Constructeurs
            internal CCH11(SxxDonnee rubrique)
                : base(rubrique)
            {
            }
            #endregion

            #region Implémentations des méthodes d'interface SxxControle

            internal override ControleGenerique TypeControle

            {
                get
                {
                    return ControleGenerique.CCH;
                }
            }

            internal override int Gravite
            {
                get { return 1; }
            }

            protected override int Indice
            {
                get { return 1; }
            }

            /// <summary>
            /// Returns false with the default error built by CreateRubriqueErreur.
            /// </summary>
            protected override bool Validation(
                string valeur,
                ref RubriqueErreur rubriqueErreur,
                RubriqueBase rubrique,
                MessageDADSU_Cahier message,
                SxxBase.Action action,
                bool pourEclatement)
            {
                #region[Pour estimée-DSN 1.6.1 seulement la DSN version 0 doit être traité S21.G00.40.013 ]
                // Every other version passes without any check.
                if (rubrique.Dsn.VersionDSN == TypeVersionDSN.NoVersion)
                {
                    // A value that converts to null passes; only a numeric zero reaches the unit
                    // test.
                    decimal? QuotiteTravailValue = DADSUDecimalHelper.StringToNullableDecimal(valeur);

                    if (QuotiteTravailValue != null
                    && QuotiteTravailValue == 0)
                    {
                        // Récupération de la valeur de la rubrique S21.G00.40.011 : Unité de mesure de la quotité de travail.
                        int? CategorieSalarieEncours = rubrique.FindValeurDonneeSoeur_AsInt32("S21.G00.40.011", message, InitRubriquesFiltrees(rubrique), action);
                        // Unlike the S21.G00.40.012 check, a missing unit lets a zero pass. For
                        // example, "0" with unit 21 fails, while unit 22 or no unit passes.
                        if (CategorieSalarieEncours != null && CategorieSalarieEncours < 22)
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }
                #endregion

                return true;
            }
            #endregion
        }
        #endregion

    }
    #endregion
}
