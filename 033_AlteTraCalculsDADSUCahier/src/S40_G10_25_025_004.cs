using System;
using System.Xml;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    /// Base Monégasque - Revenus bruts - Catégorie relative à la déclaration fiscale (PAS) (*)
    [Serializable]
    public class S40_G10_25_025_004 : SxxDonnee
    {
        public S40_G10_25_025_004(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
            // CCH12 is added before CCH11, so the registration order here is the reverse of their
            // Indice values.
            this.Controles.Add(new CCH12(this));
            this.Controles.Add(new CCH11(this));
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
                // An empty value, and any value when 002.001 is not "21", reaches the final return
                // true without any range test.
                if (!String.IsNullOrEmpty(valeur))
                {
                    // Each sibling lookup builds its own filtered list with
                    // SxxBase.InitRubriquesFiltrees because Validation is given none.
                    if (rubrique.FindValeurDonneeSoeur_AsString("S40.G10.25.002.001", message, SxxBase.InitRubriquesFiltrees(rubrique), action) == "21")
                    {
                        string codeStatutJuridique = rubrique.FindValeurDonneeSoeur_AsString("S40.G10.25.002.002", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
                        // Statuses 401, 403, 404 and 405 get the wider lists; any other status, an
                        // empty one included, takes the else-if branch.
                        if (codeStatutJuridique == "401" || codeStatutJuridique == "403" || codeStatutJuridique == "404" || codeStatutJuridique == "405")
                        {
                            if (DADSUVersion.GetAnneeDADSUByCahierVersion(rubrique.Dadsu.Version) >= 2024)
                            {
                                // An error arises only when the value lies outside all four ranges
                                // 101–109, 114–116, 201–223 and 230–233. These are string
                                // comparisons, which follow numeric order for three-digit codes.
                                // Example: "115" passes; "110" is above "109" and below "114", so
                                // it is reported.
                                if ((valeur.CompareTo("101") < 0 || valeur.CompareTo("109") > 0) && 
                                    (valeur.CompareTo("114") < 0 || valeur.CompareTo("116") > 0) && 
                                    (valeur.CompareTo("201") < 0 || valeur.CompareTo("223") > 0) && 
                                    (valeur.CompareTo("230") < 0 || valeur.CompareTo("233") > 0))
                                {
                                    rubriqueErreur = this.CreateRubriqueErreur(rubrique);
                                    return false;
                                }
                            }
                            else
                            {
                                // Before 2024 the 114–116 and 230–233 ranges are not accepted, so
                                // "115" passes for 2024 on but is reported for an earlier year.
                                if ((valeur.CompareTo("101") < 0 || valeur.CompareTo("109") > 0) && 
                                    (valeur.CompareTo("201") < 0 || valeur.CompareTo("223") > 0))
                                {
                                    rubriqueErreur = this.CreateRubriqueErreur(rubrique);
                                    return false;
                                }
                            }
                        }
                        else if (DADSUVersion.GetAnneeDADSUByCahierVersion(rubrique.Dadsu.Version) >= 2024)
                        {
                            // For other statuses from 2024, the allowed codes are 101–107, 114,
                            // 201–204, 206–210, 212–216, 222, 223 and 230. Example: "205" is above
                            // "204" and below "206", so it is reported; "230" passes.
                            if ((valeur.CompareTo("101") < 0 || valeur.CompareTo("107") > 0) && valeur != "114" &&
                                (valeur.CompareTo("201") < 0 || valeur.CompareTo("204") > 0) && (valeur.CompareTo("206") < 0 || valeur.CompareTo("210") > 0) &&
                                (valeur.CompareTo("212") < 0 || valeur.CompareTo("216") > 0) && valeur != "222" && valeur != "223" && valeur != "230")
                            {
                                rubriqueErreur = this.CreateRubriqueErreur(rubrique);
                                return false;
                            }
                        }
                        else
                        {
                            // Before 2024 the same lists apply without 114 and 230, with 222 and
                            // 223 written as one range.
                            if ((valeur.CompareTo("101") < 0 || valeur.CompareTo("107") > 0) &&
                                (valeur.CompareTo("201") < 0 || valeur.CompareTo("204") > 0) && (valeur.CompareTo("206") < 0 || valeur.CompareTo("210") > 0) &&
                                (valeur.CompareTo("212") < 0 || valeur.CompareTo("216") > 0) && (valeur.CompareTo("222") < 0 || valeur.CompareTo("223") > 0))
                            {
                                rubriqueErreur = this.CreateRubriqueErreur(rubrique);
                                return false;
                            }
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
                // The period is looked up before the version test but is only read in the pre-2024
                // branch.
                FSalariePeriodeActivite periodeActivite = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);

                if (DADSUVersion.GetAnneeDADSUByCahierVersion(rubrique.Dadsu.Version) >= 2024)
                {
                    string codeEmployeur = rubrique.FindValeurDonneeSoeur_AsString("S40.G10.25.002.001", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
                    if (!String.IsNullOrEmpty(codeEmployeur))
                    {
                        // From 2024 on, any other employer code, or an empty one, skips the check
                        // and the value passes.
                        if (codeEmployeur == "22" || codeEmployeur == "23")
                        {
                            // The first test already rejects anything outside 101–107, so only
                            // those seven codes pass. An empty value compares below "101" and is
                            // reported. Example: "112" is above "107" and is reported.
                            if (valeur.CompareTo("101") < 0 || valeur.CompareTo("107") > 0 ||
                                (valeur.CompareTo("109") >= 0 && valeur.CompareTo("116") <= 0) ||
                                (valeur.CompareTo("201") >= 0 && valeur.CompareTo("204") <= 0) ||
                                (valeur.CompareTo("206") >= 0 && valeur.CompareTo("210") <= 0) ||
                                (valeur.CompareTo("212") >= 0 && valeur.CompareTo("233") <= 0))
                            {
                                rubriqueErreur = this.CreateRubriqueErreur(rubrique);
                                return false;
                            }
                        }
                    }
                }
                else
                {
                    // Before 2024 the employer code is not read. The list applies only when a
                    // period is found and EstCNRACL returns true; otherwise the value passes.
                    if (periodeActivite != null && periodeActivite.EstCNRACL(message, SxxBase.InitRubriquesFiltrees(rubrique), action))
                    {
                        //"101" "102" "103" "104" "105" "106" "107"
                        //"109" "110" "111" "112" "113"
                        //"201" "202" "203" "204" "206" "207" "208" "209" "210" "212" "213" "215" "216" "217" "218" "219" "220" "221" "222" "223" "229"

                        if (valeur.CompareTo("101") < 0 || valeur.CompareTo("107") > 0)
                        {
                            // With the enclosing test, each nested if narrows to values outside
                            // one more range. Reaching the innermost means the value is outside
                            // 101–107, 109–113, 201–204, 206–210 and 212–229. Example: "108" fails
                            // every range and is reported; "220" stops at the last test and
                            // passes.
                            if (valeur.CompareTo("109") < 0 || valeur.CompareTo("113") > 0)
                            {
                                if (valeur.CompareTo("201") < 0 || valeur.CompareTo("204") > 0)
                                {
                                    if (valeur.CompareTo("206") < 0 || valeur.CompareTo("210") > 0)
                                    {
                                        if (valeur.CompareTo("212") < 0 || valeur.CompareTo("229") > 0)
                                        {
                                            rubriqueErreur = this.CreateRubriqueErreur(rubrique);
                                            return false;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                return true;
            }
        }
    }
}
