/*
 * Validates a contract's PCS-ESE complement code against the contract's own PCS-ESE code. Each of
 * the four nested controls supplies a list of principal PCS-ESE codes and a list of complement
 * codes, then calls the shared static _codesAutorises. That method finds the contract through the
 * DSN and applies a two-way rule: a contract whose code is in the principal list must use one of
 * the listed complements, and any other contract must not use them. OnValeurChanged reports every
 * value change to the enclosing S21.G00.40 group.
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
	public class S21_G00_40_005 : SxxDonnee
	{
        #region Constructeurs

        public S21_G00_40_005(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {

        }

        #endregion

        #region OnValeurChanged

        /// <summary>
        /// Passes each edit to the nearest S21.G00.40 ancestor so that group can memorise the new
        /// value; when the rubrique has no such ancestor, nothing is recorded.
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
        /// il faut, verifier que les compléments 'T389' et 'C389' ne sont utilisés que si le Code Pcs-Ese du contrat = '389b', et qu'ils le sont dans ce cas
        /// </summary>
        [System.Serializable]
        private class CCH11 : SxxControleDonnee
        {
            internal CCH11(SxxDonnee rubrique)
                : base(rubrique)
            { }

            /// <summary>
            /// All four controls report as CCH consistency checks with severity 1, and Indice 1 to
            /// 4 follows the CCH-11 to CCH-14 numbering of the regions.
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
            /// Fails and fills rubriqueErreur when the complement breaks the 389b rule: on a 389b
            /// contract only T389 or C389 pass, and on any other contract T389 and C389 are
            /// rejected while other complements pass.
            /// </summary>
            protected override bool Validation(string valeur,
                ref RubriqueErreur rubriqueErreur,
                RubriqueBase rubrique,
                MessageDADSU_Cahier message,
                Action action,
                Boolean pourEclatement)
            {
                List<String> codesPcsEse = new List<String>(new String[] { "389b" });

                List<String> codesComplementsPcsEse = new List<String>(new String[] { "T389", "C389" });
                if (!_codesAutorises(valeur, rubrique, codesPcsEse, codesComplementsPcsEse))
                {
                    // rubriqueErreur is assigned only on failure, so on success it keeps whatever
                    // the caller passed in.
                    rubriqueErreur = CreateRubriqueErreur(rubrique);
                    return false;
                }

                return true;
            }

        }
        #endregion

        #region Controle CCH-12

        /// <summary>
        /// il faut, verifier que les compléments 'P352' et 'NP352' ne sont utilisés que si le Code Pcs-Ese du contrat = '352a', et qu'ils le sont dans ce cas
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
                // Same two-way rule with principal code 352a and complements P352 and NP352; for
                // example a 352a contract with P352 passes, while a 352b contract with NP352
                // fails.
                List<String> codesPcsEse = new List<String>(new String[] { "352a" });

                List<String> codesComplementsPcsEse = new List<String>(new String[] { "P352", "NP352" });
                if (!_codesAutorises(valeur, rubrique, codesPcsEse, codesComplementsPcsEse))
                {
                    rubriqueErreur = CreateRubriqueErreur(rubrique);
                    return false;
                }
                return true;
            }
        }
        #endregion

        #region Controle CCH-13

        /// <summary>
        ///  il faut, verifier que les compléments '06', '07' et '08' ne sont utilisés que si le Code Pcs-Ese du contrat = '463a','463b','463c','463d' ou '463e', et qu'ils le sont dans ce cas
        /// </summary>
        [System.Serializable]
        private class CCH13 : SxxControleDonnee
        {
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
                // Five principal codes share the three complements, so a 463c contract with
                // complement 07 passes, and a 463c contract with an empty or unlisted complement
                // fails.
                List<String> codesPcsEse = new List<String>(new String[] { "463a", "463b", "463c", "463d", "463e" });

                List<String> codesComplementsPcsEse = new List<String>(new String[] { "06", "07", "08" });
                if (!_codesAutorises(valeur, rubrique, codesPcsEse, codesComplementsPcsEse))
                {
                    rubriqueErreur = CreateRubriqueErreur(rubrique);
                    return false;
                }
                return true;
            }
        }
        #endregion

        #region Controle CCH-14

        /// <summary>
        ///  il faut, verifier que les compléments 'C643' et 'L643' ne sont utilisés que si le Code Pcs-Ese du contrat = '643a', et qu'ils le sont dans ce cas
        /// </summary>
        [System.Serializable]
        private class CCH14 : SxxControleDonnee
        {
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
                // On a 643a contract C643 or L643 is required, and a 643b contract using L643
                // fails.
                List<String> codesPcsEse = new List<String>(new String[] { "643a" });

                List<String> codesComplementsPcsEse = new List<String>(new String[] { "C643", "L643" });
                if (!_codesAutorises(valeur, rubrique, codesPcsEse, codesComplementsPcsEse))
                {
                    rubriqueErreur = CreateRubriqueErreur(rubrique);
                    return false;
                }
                return true;
            }
        }
        #endregion

        #endregion


        #region Partie statique
        /// <summary>
        /// Returns true when the complement valeur agrees with the contract's PCS-ESE code, and
        /// also whenever no contract is found for the rubrique.
        /// </summary>
        private static bool _codesAutorises(String valeur, RubriqueBase rubrique,
            List<String> codesPcsEse, List<String> codesComplementsPcsEse)
        {
            FDSNContrat fDSNContrat = rubrique.Dsn.FindContrat(rubrique);
            //en cas d'eclatement, le contrat n'existe plus.
            if (fDSNContrat != null)
            {
                Boolean estActivitePrincipale;

                Boolean estConforme;

                // A null CodePcsEse matches no principal code, so the contract is treated as
                // outside the list and the complement only has to avoid the listed ones.
                String valeurPcsEse = fDSNContrat.CodePcsEse;

                // The principal code is matched ignoring case, so 389B counts as 389b, whereas the
                // complement test below uses List.Contains, which is case-sensitive, so t389 is
                // not accepted as T389.
                estActivitePrincipale = codesPcsEse.Exists(delegate (String item)
                {
                    return String.Compare(valeurPcsEse, item, true) == 0;
                });
                // Traced with 389b and T389/C389: PCS 389b with complement C389 gives true; PCS
                // 389b with an empty complement gives false; PCS 381a with T389 gives false; PCS
                // 381a with 01 gives true.
                if (estActivitePrincipale)
                    estConforme = codesComplementsPcsEse.Contains(valeur);  //complement
                else
                    estConforme = !codesComplementsPcsEse.Contains(valeur);  //principale

                return estConforme;
            }
            else
                return true;
        }
        #endregion
    }
}
