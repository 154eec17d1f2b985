/*
 * Declares the data item S21.G00.40.043 and the checks on its value. The constructor registers
 * SIG11, which rejects a non-empty value in a Complete message whenever the sibling S21.G00.40.040
 * holds 999ZZ. Two more nested checks are defined. CCH12 requires 745BD or 745BE when the sibling
 * S21.G00.40.007 reads 03, and CCH13 rejects a value equal to the S21.G00.41.024 of any S21.G00.41
 * group found below this item. Each check writes rubriqueErreur and returns false on failure, and
 * returns true otherwise.
 */
using AlteTra.CalculsDADSU.Main;
using System;
using System.Collections.Generic;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    /// <summary>
    /// Risque spécifique
    /// </summary>
    [Serializable]
    public class S21_G00_40_043 : SxxDonnee
    {
        public S21_G00_40_043(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
            // Each instance gets its own SIG11, bound to this item through the constructor
            // argument.
            Controles.Add(new SIG11(this));
        }

        /// <summary>
        /// SIG11 tests the sibling rather than the value itself, which only needs to be non-empty.
        /// For example, a sibling of 999ZZ fails with any value, while a different or missing
        /// sibling passes.
        /// </summary>
        [Serializable]
        class SIG11 : SxxControleDonnee
        {
            const String _codeRisqueInterdit = "999ZZ";

            internal SIG11(SxxDonnee rubrique)
                : base(rubrique)
            {
            }
            internal override ControleGenerique TypeControle
            {
                get
                {
                    // SIG category, unlike the CCH checks in these files, with gravity 1 and index
                    // 1.
                    return ControleGenerique.SIG;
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

            protected override bool Validation(String valeur, ref Donnees.RubriqueErreur rubriqueErreur, Donnees.RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, Boolean pourEclatement)
            {
                if ((message == MessageDADSU_Cahier.Complete) && (!String.IsNullOrEmpty(valeur)))
                {
                    // The lookup shares the call's message and action and the filtered list that
                    // InitRubriquesFiltrees builds for this item.
                    String codeRegimeAT = rubrique.FindValeurDonneeSoeur_AsString("S21.G00.40.040", message, InitRubriquesFiltrees(rubrique), action);
                    if (codeRegimeAT == _codeRisqueInterdit)
                    {
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Same rule as CCH12 of S21.G00.40.040: a sibling S21.G00.40.007 equal to 03 requires
        /// 745BD or 745BE, and any other sibling value passes.
        /// </summary>
        [Serializable]
        class CCH12 : SxxControleDonnee
        {
            const String _natureContrat = "03";
            const String _codeRisqueForce1 = "745BD";
            const String _codeRisqueForce2 = "745BE";

            internal CCH12(SxxDonnee rubrique)
                : base(rubrique)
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

            protected override bool Validation(String valeur, ref Donnees.RubriqueErreur rubriqueErreur, Donnees.RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, Boolean pourEclatement)
            {
                if ((message == MessageDADSU_Cahier.Complete) && (!String.IsNullOrEmpty(valeur)))
                {
                    String natureContrat = rubrique.FindValeurDonneeSoeur_AsString("S21.G00.40.007", message, InitRubriquesFiltrees(rubrique), action);
                    // Both inequalities must hold to fail, so either accepted code passes.
                    if ((natureContrat == _natureContrat) && (valeur != _codeRisqueForce1) && (valeur != _codeRisqueForce2))
                    {
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Rubrique hérité de F_40_035.
        /// </summary>
        [Serializable]
        class CCH13 : SxxControleDonnee
        {
            internal CCH13(SxxDonnee rubrique)
                : base(rubrique)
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
            /// Unlike CCH13 of S21.G00.40.040, the search starts from rubrique itself, so only
            /// S21.G00.41 groups below this item are scanned.
            /// </summary>
            protected override bool Validation(String valeur, ref Donnees.RubriqueErreur rubriqueErreur, Donnees.RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, Boolean pourEclatement)
            {
                if ((message == MessageDADSU_Cahier.Complete) && (!String.IsNullOrEmpty(valeur)))
                {
                    List<Donnees.RubriqueGroupe> rubsGroup = rubrique.FindGroupesDescendants("S21.G00.41", message, InitRubriquesFiltrees(rubrique), action);

                    foreach (Donnees.RubriqueGroupe group in rubsGroup)
                    {
                        Donnees.RubriqueDonnee rubNSIRETRAT = group.FindDonneeDescendant("S21.G00.41.024", message, InitRubriquesFiltrees(rubrique), action);
                        // Uses case-sensitive ordinal string equality; the loop returns at the
                        // first matching group, and an empty group list passes.
                        if (rubNSIRETRAT.Valeur == valeur)
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }
                return true;
            }
        }
    }
}
