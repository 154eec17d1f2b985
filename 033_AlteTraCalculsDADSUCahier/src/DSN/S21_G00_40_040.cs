/*
 * Declares the data item S21.G00.40.040 and three nested checks on its value, each a
 * SxxControleDonnee that reads other items of the declaration tree. CCH11 and CCH12 look at a
 * sibling item, S21.G00.40.039 or S21.G00.40.007, and demand one of a few fixed codes when that
 * sibling holds a given code. CCH13 rejects the value if it equals any S21.G00.41.024 found in
 * S21.G00.41 groups under the parent group. Each check acts only on a Complete message with a
 * non-empty value; on failure it sets rubriqueErreur through CreateRubriqueErreur and returns
 * false, otherwise it returns true.
 */
using AlteTra.CalculsDADSU.Main;
using System;
using System.Collections.Generic;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    [Serializable]
    public class S21_G00_40_040 : SxxDonnee
    {
        public S21_G00_40_040(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }
        /// <summary>
        /// Rule: when the sibling S21.G00.40.039 reads 147, this value must be 401ZE. For example,
        /// 147 with 401ZE passes, 147 with any other code fails, and any other or missing sibling
        /// value passes.
        /// </summary>
        [Serializable]
        class CCH11 : SxxControleDonnee
        {
            const String _codeRegimeIndustries = "147";
            const String _codeRisqueForce = "401ZE";

            internal CCH11(SxxDonnee rubrique)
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
            /// The sibling lookup receives the same message and action as the call, plus the
            /// filtered list that InitRubriquesFiltrees builds for this item.
            /// </summary>
            protected override bool Validation(String valeur, ref Donnees.RubriqueErreur rubriqueErreur, Donnees.RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, Boolean pourEclatement)
            {
                if ((message == MessageDADSU_Cahier.Complete) && (!String.IsNullOrEmpty(valeur)))
                {
                    String codeRegimeAT = rubrique.FindValeurDonneeSoeur_AsString("S21.G00.40.039", message, InitRubriquesFiltrees(rubrique), action);
                    if ((codeRegimeAT == _codeRegimeIndustries) && (valeur != _codeRisqueForce))
                    {
                        // rubriqueErreur is written only on failure; a passing call leaves the
                        // caller's reference as it was.
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Rule: when the sibling S21.G00.40.007 reads 03, this value must be 745BD or 745BE. For
        /// example, 03 with 745BE passes, 03 with a third code fails, and any other sibling value
        /// passes.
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
                    // Failing needs both inequalities to hold, so matching either accepted code is
                    // enough to pass.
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

            protected override bool Validation(String valeur, ref Donnees.RubriqueErreur rubriqueErreur, Donnees.RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, Boolean pourEclatement)
            {
                if ((message == MessageDADSU_Cahier.Complete) && (!String.IsNullOrEmpty(valeur)))
                {
                    // The search starts from rubrique.Parent, so S21.G00.41 groups anywhere below
                    // the enclosing group are scanned, not just those under this item.
                    List<Donnees.RubriqueGroupe> rubsGroup = rubrique.Parent.FindGroupesDescendants("S21.G00.41", message, InitRubriquesFiltrees(rubrique), action);

                    foreach (Donnees.RubriqueGroupe group in rubsGroup)
                    {
                        Donnees.RubriqueDonnee rubNSIRETRAT = group.FindDonneeDescendant("S21.G00.41.024", message, InitRubriquesFiltrees(rubrique), action);
                        // Groups without S21.G00.41.024 are skipped by the null test; == on
                        // strings is case-sensitive ordinal equality, and the loop returns at the
                        // first match.
                        if ((rubNSIRETRAT != null) && (rubNSIRETRAT.Valeur == valeur))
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
