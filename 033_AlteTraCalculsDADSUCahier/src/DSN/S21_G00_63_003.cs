/*
 * Defines the start-date item of a payment group S21.G00.63 and its controls.
 * EstObligatoireConditionnel uses the same code lists and the same sibling 63.001 as the end-date
 * item 63.002, so both dates become mandatory for the same codes. In NEH the nested controls
 * compare the value with the 62.003 and 62.005 dates of the enclosing 62 group and with the
 * contract end. In every version they compare it with the sibling end date 63.002. Each control
 * returns false only after setting rubriqueErreur.
 */
namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using AlteTra.CalculsDADSU.Donnees;
    using AlteTra.CalculsDADSU.Fiches.DSN;
    using AlteTra.CalculsDADSU.Main;
    using AlteTra.CalculsDADSU.Main.DSN;

    /// <summary>
    /// Donnée DSN : Début de la période auqul se rapporte le versement (S21.G00.63.003.001)
    /// </summary>

    [Serializable]
    public class S21_G00_63_003 : SxxDonnee
    {

        #region methodes

        public S21_G00_63_003(SxxGroupe parent, XmlElement element) : base(parent, element) { }

        /// <summary>
        /// Returns true only when the sibling 63.001 code is in the current version's list. For
        /// example, code "03" makes the item mandatory in every version, while code "51" makes it
        /// mandatory only outside NEH. A missing code matches neither list.
        /// </summary>
        protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action, bool pourEclatement)
        {
            List<string> codesDSN;

            if (rubrique.Dsn.VersionDSN == VersionDSN.Version_NEH)
            {
                // codes NEH encore valides en 2023
                codesDSN = new List<string> { "01", "02", "03" };   
            }
            else
            {
                // codes valides en 2024
                codesDSN = new List<string> { "01", "02", "03", "10", "50", "51", "60" };   // cf Wiki Securigit #33110
            }

            string typeVersement = rubrique.FindValeurDonneeSoeur_AsString(RubriqueId.S21_G00_63_001, message, rubriquesFiltrees, action);
            return codesDSN.Contains(typeVersement);
        }

        /// <summary>
        /// Carries the same label as the nested class CCH14, which flags a value given while the
        /// item is not mandatory.
        /// </summary>
        internal override string NumeroControlePourErreur_RubriqueObligatoire => "CCH-14";
        #endregion methodes

        #region controles

        [Serializable]
        private class CCH11 : SxxControleDonnee
        {
            #region proprietes internes

            internal override ControleGenerique TypeControle => ControleGenerique.CCH;

            internal override int Gravite => 1;

            /// <summary>
            /// Indice matches the class suffix, so CCH11 is 1. Gravite is 1 for every control of
            /// this class.
            /// </summary>
            protected override int Indice => 1;

            #endregion proprietes internes

            #region methodes internes

            internal CCH11(SxxDonnee rubrique) : base(rubrique) { }

            /// <summary>
            /// Runs only in NEH. The start must be strictly after the 62.003 date of the enclosing
            /// 62 group, so a start on that same day fails. With no enclosing 62 group, the value
            /// passes.
            /// </summary>
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                // Vérification de :
                //   - Si S21.G00.63.003 est valorisé
                //   - Vérifier S21.G00.63.003 > S21.G00.62.003
                if (string.IsNullOrEmpty(valeur))
                {
                    return true;
                }

                if (rubrique.Dsn.VersionDSN == VersionDSN.Version_NEH)
                {
                    // Date de début de période
                    RubriqueGroupe S21_G00_62 = rubrique.FindAncetre(XmlElements.S21_G00_62);
                    if (S21_G00_62 != null)
                    {
                        // The filtered list is built inline because Validation is not given one.
                        string dateDebutPeriode = S21_G00_62.FindValeurDonneeDescendant_AsString(RubriqueId.S21_G00_62_003, message, InitRubriquesFiltrees(rubrique), action);

                        if (DADSUDateHelper.CompareStringDateTime(valeur, dateDebutPeriode) <= 0)
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }
                return true;
            }
            #endregion methodes internes
        }

        /// <summary>
        /// Contrôle de la sémantique de la DSN au sens large.
        /// </summary>

        [Serializable]
        private class CCH12 : SxxControleDonnee
        {
            #region proprietes internes

            internal override ControleGenerique TypeControle => ControleGenerique.CCH;

            internal override int Gravite => 1;

            protected override int Indice => 2;

            #endregion proprietes internes

            #region methodes internes

            internal CCH12(SxxDonnee rubrique) : base(rubrique) { }

            /// <summary>
            /// Same as CCH11 but compared with 62.005: in NEH, a start on or before that date
            /// fails. An empty value, or a missing 62 group, passes.
            /// </summary>
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                // Vérification de :
                //   - Si S21.G00.63.003 est valorisé
                //   - Vérifier S21.G00.63.003 > S21.G00.62.005
                if (string.IsNullOrEmpty(valeur))
                {
                    return true;
                }

                if (rubrique.Dsn.VersionDSN == VersionDSN.Version_NEH)
                {
                    RubriqueGroupe S21_G00_62 = rubrique.FindAncetre(XmlElements.S21_G00_62);
                    if (S21_G00_62 != null)
                    {
                        string dateFinPeriode = S21_G00_62.FindValeurDonneeDescendant_AsString(RubriqueId.S21_G00_62_005, message, InitRubriquesFiltrees(rubrique), action);

                        if (DADSUDateHelper.CompareStringDateTime(valeur, dateFinPeriode) <= 0)
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }
                return true;
            }
            #endregion methodes internes
        }

        /// <summary>
        /// Contrôle de la sémantique de la DSN au sens large.
        /// </summary>

        [Serializable]
        private class CCH13 : SxxControleDonnee
        {
            #region proprietes internes

            internal override ControleGenerique TypeControle => ControleGenerique.CCH;

            internal override int Gravite => 1;

            protected override int Indice => 3;

            #endregion proprietes internes

            #region methodes internes

            internal CCH13(SxxDonnee rubrique) : base(rubrique) { }

            /// <summary>
            /// This check runs in every version. It compares this start date with the sibling end
            /// date 63.002 and flags a start that comes after it, so the start must not be later
            /// than the end. An empty end date passes.
            /// </summary>
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action sheetAction, bool pourEclatement)
            {
                if (string.IsNullOrEmpty(valeur))
                {
                    return true;
                }

                List<RubriqueBase> lstRubriquesFiltrees = InitRubriquesFiltrees(rubrique);
                // Reads the end date from the same 63 group. A start and end on the same day pass,
                // because only a result > 0 fails.
                string dateFinPeriode = rubrique.FindValeurDonneeSoeur_AsString(RubriqueId.S21_G00_63_002, message, lstRubriquesFiltrees, sheetAction);
                if (!string.IsNullOrEmpty(dateFinPeriode) && DADSUDateHelper.CompareStringDateTime(valeur, dateFinPeriode) > 0)
                {
                    rubriqueErreur = CreateRubriqueErreur(rubrique);
                    return false;
                }
                return true;
            }
            #endregion methodes internes
        }

        [Serializable]
        private class CCH14 : SxxControleDonnee
        {
            #region proprietes internes

            internal override ControleGenerique TypeControle => ControleGenerique.CCH;

            internal override int Gravite => 1;

            protected override int Indice => 4;

            #endregion proprietes internes

            #region methodes internes

            internal CCH14(SxxDonnee rubrique) : base(rubrique) { }

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                // Fails only when a value is present and EstObligatoireMessageEnCoursEvaluation
                // reports the item as not mandatory. An empty value always passes.
                if (!string.IsNullOrEmpty(valeur) && !rubrique.EstObligatoireMessageEnCoursEvaluation())
                {
                    rubriqueErreur = CreateRubriqueErreur(rubrique);
                    return false;
                }
                return true;
            }
            #endregion methodes internes
        }

        /// <summary>
        /// Contrôle uniquement en NEH
        /// </summary>

        [Serializable]
        private class CCH16 : SxxControleDonnee
        {
            #region proprietes internes

            internal override ControleGenerique TypeControle => ControleGenerique.CCH;

            internal override int Gravite => 1;

            protected override int Indice => 6;

            #endregion proprietes internes

            #region constructeurs et destructeur

            internal CCH16(SxxDonnee rubrique) : base(rubrique) { }

            #endregion constructeurs et destructeur

            #region methodes internes

            /// <summary>
            /// In NEH the start must not be after the end date of the contract-end record found by
            /// FindFinContrat. The same day passes, and without such a record the value is
            /// accepted. Outside NEH this control always passes.
            /// </summary>
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                if (rubrique.Dsn.VersionDSN == VersionDSN.Version_NEH)
                {   // Vérifier S21.G00.63.003 <= S21.G00.22.002
                    FDSNFinContrat contrat = rubrique.Dsn.FindFinContrat(rubrique);
                    if ((contrat != null) &&
                        (DADSUDateHelper.CompareStringDateTime(valeur, contrat.DateFinContrat) > 0))
                    {
                        // rubrique en erreur
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }
                return true;
            }
            #endregion methodes internes
        }
        #endregion controles

    }
}
