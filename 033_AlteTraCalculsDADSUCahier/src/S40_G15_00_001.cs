/*
 * Validates the employee category code and records each change of it on the employee group.
 * OnValeurChanged hands the changed field to the nearest S40.G01.00 ancestor through
 * MemoriseValeur. Four CCH controls tie particular codes to other data. Codes "32" and "36" each
 * require a given PCS-ESE code on the activity period. A period for which EstCNRACL is true
 * requires "10", and "12" is refused in the AttestationEmployeur message. The controls that
 * consult the activity period accept the value when no period is found.
 */
using System;
using System.Xml;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;

namespace AlteTra.CalculsDADSU.Cahier
{
    /// Code catégorie du salarié (*)
    [Serializable]
    public class S40_G15_00_001 : SxxDonnee
    {
        public S40_G15_00_001(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
            // Controls are registered in Indice order 1 to 4, all of type CCH with gravity 1.
            this.Controles.Add(new CCH11(this));
            this.Controles.Add(new CCH12(this));
            this.Controles.Add(new CCH13(this));
            this.Controles.Add(new CCH14(this));
        }

        /// <summary>
        /// oldValeur and newValeur are not read, since the group is given the field itself; without
        /// an S40.G01.00 ancestor the change is not recorded anywhere.
        /// </summary>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            RubriqueGroupe groupeRubriqueSalarie = rubrique.FindAncetre("S40.G01.00");
            if (groupeRubriqueSalarie != null)
            {
                groupeRubriqueSalarie.MemoriseValeur(rubrique);
            }
        }

        [Serializable()]
        private class CCH11 : SxxControleDonnee
        {
            internal CCH11(SxxDonnee rubrique)
                : base(rubrique)
            {
                //Nop
            }

            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.CCH; }
            }

            internal override int Gravite
            {
                get { return 1; }
            }

            protected override int Indice
            {
                get { return 1; }
            }

            protected override bool Validation(String valeur,
                                               ref RubriqueErreur rubriqueErreur,
                                               RubriqueBase rubrique,
                                               MessageDADSU_Cahier message,
                                               SxxBase.Action action,
                                               bool pourEclatement)
            {
                // Only "32" is checked and every other code passes. Example: "32" with PCS code
                // "652b" passes; with any other PCS code, or an empty one, it is reported.
                if (valeur == "32")
                {
                    FSalariePeriodeActivite periodeActivite = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                    // When no period is found there is nothing to compare against, so "32" passes.
                    if (periodeActivite != null)
                    {
                        // The comparison is exact, case-sensitive string equality, so "652B" does
                        // not match.
                        if (periodeActivite.CodePCS_ESE != "652b")
                        {
                            rubriqueErreur = this.CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }

                return true;
            }
        }

        [Serializable()]
        private class CCH12 : SxxControleDonnee
        {
            internal CCH12(SxxDonnee rubrique)
                : base(rubrique)
            {
                //Nop
            }

            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.CCH; }
            }

            internal override int Gravite
            {
                get { return 1; }
            }

            protected override int Indice
            {
                get { return 2; }
            }

            protected override bool Validation(String valeur,
                                               ref RubriqueErreur rubriqueErreur,
                                               RubriqueBase rubrique,
                                               MessageDADSU_Cahier message,
                                               SxxBase.Action action,
                                               bool pourEclatement)
            {
                // Same pattern as CCH11, for code "36" and PCS code "692a": other codes pass, and
                // a missing period lets "36" pass.
                if (valeur == "36")
                {
                    FSalariePeriodeActivite periodeActivite = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                    if (periodeActivite != null)
                    {
                        if (periodeActivite.CodePCS_ESE != "692a")
                        {
                            rubriqueErreur = this.CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }

                return true;
            }
        }

        [Serializable()]
        private class CCH13 : SxxControleDonnee
        {
            internal CCH13(SxxDonnee rubrique)
                : base(rubrique)
            {
                //Nop
            }

            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.CCH; }
            }

            internal override int Gravite
            {
                get { return 1; }
            }

            protected override int Indice
            {
                get { return 3; }
            }

            protected override bool Validation(String valeur,
                                               ref RubriqueErreur rubriqueErreur,
                                               RubriqueBase rubrique,
                                               MessageDADSU_Cahier message,
                                               SxxBase.Action action,
                                               bool pourEclatement)
            {
                // Any value other than "10", an empty one included, is reported for a CNRACL
                // period. For a missing or non-CNRACL period every value passes. Example: "01" on
                // a CNRACL period is reported.
                if (valeur != "10")
                {
                    FSalariePeriodeActivite periodeActivite = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                    // EstCNRACL receives a filtered list built from the field because Validation
                    // is given none.
                    if (periodeActivite != null && periodeActivite.EstCNRACL(message, SxxBase.InitRubriquesFiltrees(rubrique), action))
                    {
                        rubriqueErreur = this.CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }

                return true;
            }
        }

        [Serializable()]
        private class CCH14 : SxxControleDonnee
        {
            internal CCH14(SxxDonnee rubrique)
                : base(rubrique)
            {
                //Nop
            }

            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.CCH; }
            }

            internal override int Gravite
            {
                get { return 1; }
            }

            protected override int Indice
            {
                get { return 4; }
            }

            protected override bool Validation(String valeur,
                                               ref RubriqueErreur rubriqueErreur,
                                               RubriqueBase rubrique,
                                               MessageDADSU_Cahier message,
                                               SxxBase.Action action,
                                               bool pourEclatement)
            {
                // The message kind is compared with MessageDADSU_Cahier.AttestationEmployeur. "12"
                // is accepted in every other message, and no period is consulted.
                if (valeur == "12" && message == MessageDADSU_Cahier.AttestationEmployeur)
                {
                    rubriqueErreur = this.CreateRubriqueErreur(rubrique);
                    return false;
                }

                return true;
            }
        }
    }
}
