/*
 * Checks a code of group S21.G00.40 against two other pieces of the same contract: the sibling
 * insured-quality code S21.G00.40.007, and the contract's nature found through the DSN. CCH11 and
 * CCH12 tie specific codes to a required quality code, while CCH13 and CCH14 limit sets of codes
 * to contracts of certain natures. All four are skipped when the DSN version is 0, and CCH13
 * further requires it to be at least 1. The nature checks pass when no contract is found, but the
 * quality checks fail for any quality code other than the exact expected one, an empty one
 * included.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches.DSN;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    [System.Serializable]
    public class S21_G00_40_008 : SxxDonnee
    {
        #region Constructeurs
        public S21_G00_40_008(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
         
        }
        #endregion

        #region OnValeurChanged

        /// <summary>
        /// Reports each edit to the nearest S21.G00.40 ancestor so it can memorise the value;
        /// without that ancestor nothing is stored.
        /// </summary>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            RubriqueGroupe rubriqueGroupe = rubrique.FindAncetre("S21.G00.40");
            {
                if (rubriqueGroupe != null)
                    rubriqueGroupe.MemoriseValeur(rubrique);
            }
        }
        #endregion

        #region Controles

        #region Controle CCH-11
        /// <summary>
        ///  il faut, verifier que la cohérence avec le Code Qualité de l'assuré (S21.G00.40.007) de l'activité secondaire est respectée :
        ///Le code « 80 » ou « 82 » doit être lié à un Code Qualité de l'assuré « 01 » 
        /// </summary>
        [System.Serializable]
        private class CCH11 : SxxControleDonnee
        {
            internal CCH11(SxxDonnee rubrique)
                : base(rubrique)
            { }

            /// <summary>
            /// Each of these controls is a CCH check of severity 1, and Indice 1 to 4 follows the
            /// region numbering.
            /// </summary>
            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.CCH; }
            }

            internal override int Gravite
            {
                get { return 1; }
            }

            protected override int Indice { get { return 1; } }

            /// <summary>
            /// Only values 80 and 82 are constrained, and they need quality code exactly 01: for
            /// example 80 with 02 fails, 80 with 01 passes, and 81 passes whatever the quality
            /// code.
            /// </summary>
            protected override bool Validation(string valeur,
                ref RubriqueErreur rubriqueErreur,
                RubriqueBase rubrique,
                MessageDADSU_Cahier message,
                Action action,
                Boolean pourEclatement)
            {

                // Version 0 skips the whole check.
                if (rubrique.Dsn.VersionDSN != 0)
                {
                    // Reads the sibling S21.G00.40.007 of the same group, passing the rubriques
                    // from InitRubriquesFiltrees and the current action to the lookup.
                    string codeQualiteAssure = rubrique.FindValeurDonneeSoeur_AsString("S21.G00.40.007", message, InitRubriquesFiltrees(rubrique), action);
                    if ((String.Compare(valeur, "80") == 0
                        || String.Compare(valeur, "82") == 0))
                    {
                        if ((String.Compare(codeQualiteAssure, "01") != 0))
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }
                return true;
            }
        }
        #endregion

        #region Controle CCH-12
        /// <summary>
        ///  il faut, verifier que la cohérence avec le Code Qualité de l'assuré (S21.G00.40.007) de l'activité secondaire est respectée :
        ///Le code « 70 » ou « 71 » doit être lié à un Code Qualité de l'assuré « 02 » 
        /// </summary>
        [System.Serializable]
        private class CCH12 : SxxControleDonnee
        {
            internal CCH12(SxxDonnee rubrique)
                : base(rubrique)
            { }

            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.CCH; }
            }

            internal override int Gravite
            {
                get { return 1; }
            }

            protected override int Indice { get { return 2; } }

            protected override bool Validation(string valeur,
                ref RubriqueErreur rubriqueErreur,
                RubriqueBase rubrique,
                MessageDADSU_Cahier message,
                Action action,
                Boolean pourEclatement)
            {

                if (rubrique.Dsn.VersionDSN != 0)
                {
                    string codeQualiteAssure = rubrique.FindValeurDonneeSoeur_AsString("S21.G00.40.007", message, InitRubriquesFiltrees(rubrique), action);
                    // Mirror of CCH11 for codes 70 and 71, which need quality code 02, so 71 with
                    // 01 fails.
                    if ((String.Compare(valeur, "70") == 0 || String.Compare(valeur, "71") == 0))
                    {
                        if ((String.Compare(codeQualiteAssure, "02") != 0))
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }
                return true;
            }
        }
        #endregion

        #region Controle CCH-13

        /// <summary>
        /// il faut, verifier que la cohérence entre type de contrat et type de dispositif est respectée :
        ///Les niveaux 64 et 65 doivent être liés à un contrat de niveau 01 ou 04 dans la DSN.
        /// </summary>
        [System.Serializable]
        private class CCH13 : SxxControleDonnee
        {
            /// <summary>
            /// Static read-only lists shared by every instance: codes 64 and 65 are allowed only on
            /// contracts of nature 01 or 04.
            /// </summary>
            private static readonly List<String> _TypeDispositifs = new List<String>(new String[] { "64", "65" });
            private static readonly List<String> _ContratsAutorises = new List<String>(new String[] { "01", "04" });
            internal CCH13(SxxDonnee rubrique)
                : base(rubrique)
            { }

            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.CCH; }
            }

            internal override int Gravite
            {
                get { return 1; }
            }

            protected override int Indice { get { return 3; } }

            protected override bool Validation(string valeur,
                ref RubriqueErreur rubriqueErreur,
                RubriqueBase rubrique,
                MessageDADSU_Cahier message,
                Action action,
                Boolean pourEclatement)
            {
                // The version is cast to Int16 and must be at least 1, whereas the other controls
                // here only require it to differ from 0.
                if ((Int16)rubrique.Dsn.VersionDSN >= 1)
                {
                    FDSNContrat contrat = rubrique.Dsn.FindContrat(rubrique);
                    // A missing contract means no check. For example, 65 on a nature-02 contract
                    // fails, while 65 on nature 04, or 21 on any nature, passes this control.
                    if (contrat != null
                        && _TypeDispositifs.Contains(valeur)
                        && !_ContratsAutorises.Contains(contrat.Nature))
                    {
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }
                return true;
            }
        }
        #endregion

        #region Controle CCH-14
        /// <summary>
        /// il faut , verifier que la cohérence entre type de contrat et type de dispositif est respectée :
        ///Les niveaux cités ci-dessous doivent être liés à un contrat de niveau 01 ou 02 dans la DSN.
        ///Les niveaux 21,41,42, 50, 51, 61 
        /// </summary>
        [System.Serializable]
        private class CCH14 : SxxControleDonnee
        {
            /// <summary>
            /// Six codes are restricted to contracts of nature 01 or 02, and a code outside this
            /// list is never rejected here.
            /// </summary>
            private static readonly List<String> _TypeDispositifs = new List<String>(new String[] { "21", "41", "42", "50", "51", "61" });

            private static readonly List<String> _contratsAutorises = new List<String>(new String[] { "01", "02" });

            internal CCH14(SxxDonnee rubrique)
                : base(rubrique)
            { }

            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.CCH; }
            }

            internal override int Gravite
            {
                get { return 1; }
            }

            protected override int Indice { get { return 4; } }

            protected override bool Validation(string valeur,
                ref RubriqueErreur rubriqueErreur,
                RubriqueBase rubrique,
                MessageDADSU_Cahier message,
                Action action,
                Boolean pourEclatement)
            {
                if (rubrique.Dsn.VersionDSN != 0)
                {

                    FDSNContrat contrat = rubrique.Dsn.FindContrat(rubrique);
                    // For example, 50 on a nature-04 contract fails and on nature 01 passes; a
                    // null Nature is not in the allowed list, so a listed code on such a contract
                    // fails.
                    if (contrat != null
                        && _TypeDispositifs.Contains(valeur)
                        && !_contratsAutorises.Contains(contrat.Nature))
                    {
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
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
