/*
 * Defines a data item holding a code, checked by two controls added in the constructor. The first
 * control rejects code "02" unless the message is IP and every organisation code found in three
 * kinds of groups under the S20.G01.00 ancestor passes a format test. The second control applies
 * to versions after V01X07. It accepts code "03" only when the first declaration's SIREN is
 * shorter than nine characters and the postal code under it begins with 986, 987 or 988. All other
 * codes pass both checks.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Fiches;

namespace AlteTra.CalculsDADSU.Cahier
{
	[Serializable]
	public class S20_G01_00_007 : SxxDonnee
	{
        public S20_G01_00_007(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
            Controles.Add(new CCH11(this));
            Controles.Add(new CCH12(this));
        }

        #region private classes

        /// <summary>
        /// Contrôle de cohérence
        /// </summary>
        [Serializable]
        private class CCH11 : SxxControleDonnee
        {
            internal CCH11(SxxDonnee rubrique)
                : base(rubrique)
            { }

            #region SxxControleDonnee Membres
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
            /// The test looks only at the format: the code must be non-empty, exactly six
            /// characters long and start with a capital A. Example: "A12345" passes, while
            /// "a12345", "A1234" and "B12345" fail.
            /// </summary>
            private bool organismeEstSocieteAssurance(string organisme)
            {
                return !string.IsNullOrEmpty(organisme) && organisme.Length == 6 && organisme[0] == 'A';
            }

            /// <summary>
            /// Scans every descendant group with the given number below root and reads the given
            /// rubric in each one. A group without that rubric is skipped, and a single value that
            /// fails the format test makes the result false. When there are no such groups, the
            /// result is true.
            /// </summary>
            private bool organismesSontSocieteAssurance(RubriqueGroupe root, string numeroGroupe, string numeroRubrique,
                                                        MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action)
            {
                foreach (RubriqueGroupe grp in root.FindGroupesDescendants(numeroGroupe, message, rubriquesFiltrees, action))
                {
                    RubriqueDonnee rbq = grp.FindDonneeDescendant(numeroRubrique, message, rubriquesFiltrees, action);
                    if (rbq != null && !organismeEstSocieteAssurance(rbq.Valeur))
                        return false;
                }

                return true;
            }

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur,
                                               RubriqueBase rubrique, MessageDADSU_Cahier message,
                                               Action action, bool pourEclatement)
            {
                // Any value other than "02", including an empty or null one, passes at once.
                if (valeur == "02")
                {
                    if (message == MessageDADSU_Cahier.IP)
                    {
                        RubriqueGroupe root = rubrique.FindAncetre("S20.G01.00");
                        // Without an S20.G01.00 ancestor, or when any scan fails, control falls
                        // through to the error below, so "02" is accepted only in the IP case with
                        // every organisation code matching.
                        if (root != null)
                        {
                            // En IP, on peut déclarer des indemnités complémentaires si les rupctrices
                            // sont des sociétés d'assurance
                            bool ok = organismesSontSocieteAssurance(root, "S45.G05.00", "S45.G05.00.005", message, InitRubriquesFiltrees(rubrique), action);
                            // Each later scan runs only if the earlier scans matched, and each
                            // call gets its own list from InitRubriquesFiltrees.
                            if (ok)
                                ok = organismesSontSocieteAssurance(root, "S80.G01.01", "S80.G01.01.001", message, InitRubriquesFiltrees(rubrique), action);
                            if (ok)
                                ok = organismesSontSocieteAssurance(root, "S80.G45.05", "S80.G45.05.001", message, InitRubriquesFiltrees(rubrique), action);

                            if (ok)
                                return true;
                        }
                    }

                    rubriqueErreur = CreateRubriqueErreur(rubrique);
                    return false;
                }

                return true;
            }
            #endregion
        }

        [Serializable]
        private class CCH12 : SxxControleDonnee
        {
            internal CCH12(SxxDonnee rubrique)
                : base(rubrique)
            { }

            #region SxxControleDonnee Membres
            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.CCH; }
            }
            internal override int Gravite
            {
                get { return 1; }
            }
            protected override int Indice { get { return 2; } }

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur,
                                               RubriqueBase rubrique, MessageDADSU_Cahier message,
                                               Action action, bool pourEclatement)
            {
                // V01X07 and earlier versions skip this check.
                if (rubrique.Dadsu.Version <= VersionDADSU_Cahier.V01X07)
                    return true;
                // Si le cas 3 est sélectionné, alors le SIREN de l’entreprise ne doit pas comporter 9 caractères
                // et le code postal doit commencer par les caractères 986, 987 ou 988
                if (valeur == "03")
                {
                    FDeclaration firstDeclaration = rubrique.Dadsu.GetFirstDeclaration();
                    // With no first declaration, or no group on it, code "03" is accepted without
                    // further checks.
                    if (firstDeclaration != null && firstDeclaration.Groupe != null)
                    {
                        bool ok = true;
                        // A null SIREN is allowed and moves on to the postal code test; only a
                        // SIREN of nine or more characters fails outright. Example: an
                        // eight-character SIREN goes on to the postal code test, while a
                        // nine-character one fails at once.
                        if (firstDeclaration.Siren != null && firstDeclaration.Siren.Length >= 9)
                        {
                            ok = false;
                        }
                        if (ok)
                        {
                            string nicette = firstDeclaration.Groupe.FindValeurDonneeDescendant_AsString("S20.G01.00.009.010", message, InitRubriquesFiltrees(rubrique), action);
                            // A missing postal code value fails. Example: "98714" passes and
                            // "97400" fails.
                            ok = nicette != null && (nicette.StartsWith("986") || nicette.StartsWith("987") || nicette.StartsWith("988"));
                        }
                        if (!ok)
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }
                return true;
            }
            #endregion
        }

#endregion
    }
}
