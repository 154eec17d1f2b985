using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    /// <summary>
    /// S10.G00.07 Date de naissance (C3931 + (C3932|C3933))
    /// </summary>
    public class SxxDonneeDateNaissanceDSN : SxxDonnee
    {
        /// <summary>
        /// Name of the sibling field holding the NIR, passed by the caller; when empty, CCH11 skips
        /// the NIR comparison entirely.
        /// </summary>
        private readonly string _rubriqueNIRAssocie;

        /// <summary>
        /// rubriqueNIR may be null or empty, which disables the year-versus-NIR check rather than
        /// failing it.
        /// </summary>
        public SxxDonneeDateNaissanceDSN(SxxGroupe parent, System.Xml.XmlElement element, string rubriqueNIR) : base(parent, element)
        {
            _rubriqueNIRAssocie = rubriqueNIR;
            Controles.Add(new CCH11(this));
            Controles.Add(new CCH12(this));
        }

        protected override bool ValideNumeriqueSpecifique(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message)
        {
            // Numeric validation is delegated to CSL11, so a value failing its format check is
            // reported under the CLS-11 code.
            return new CSL11(this).Valide(valeur, ref rubriqueErreur, rubrique, message);
        }

        /// <summary>
        /// au format "JJMMAAAA" ou à défaut "MMAAAA",
        /// le paramètre "avecSiecle" : 
        /// - true => on retourne l'année au format "AAAA" ou "AA" sous forme d'entier positif
        /// - false => on retourne l'année au format "AA" sous forme d'entier positif
        /// si la date est hors format AAAAMMJJ, on retourne -1
        /// </summary>
        public static int GetAnneeNaissance(string valeur, bool avecSiecle)
        {
            if (string.IsNullOrEmpty(valeur))
                return -1;

            // A value the helper can parse as a real date takes priority; the substring fallback
            // below only runs when parsing fails.
            System.DateTime? date = DADSUDateHelper.StringToNullableDateTime(valeur);
            if (date.HasValue)
            {
                // Without the century, the year is reduced to two digits so it can be compared
                // with the two-digit year in the NIR, e.g. 1987 gives 87.
                if (!avecSiecle)
                    return date.Value.Year % 100;
                else
                    return date.Value.Year;
            }

            int year;
            // Fallback for unparseable 8-character values: characters 5 to 8 are read as the year,
            // so "99991987" yields 1987 (or 87) even though day and month are placeholders.
            if (valeur.Length == 8 && int.TryParse(valeur.Substring(4, 4), out year))
            {
                if (!avecSiecle)
                    return year % 100;
                else
                    return year;
            }

            // Any other length or a non-numeric year gives -1, which callers treat as "no usable
            // year" and not as an error.
            return -1;
        }

        [System.Serializable]
        private class CSL11 : SxxControleDonnee
        {
            internal CSL11(SxxDonnee rubrique) : base(rubrique) { }
            internal override ControleGenerique TypeControle { get { return ControleGenerique.CSL; } }
            internal override int Gravite { get { return 1; } }
            protected override int Indice { get { return 1; } }

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                // Champ optionnel : c'est le code après ("C" ou "O") qui fait foi

                bool erreurTrouvee = false;

                if (!string.IsNullOrEmpty(valeur)) // Vaut 8 ou 2 octets
                {
                    // décomposer la date en JJMMAAAA ou au format MMAAAA ou AAAAMMJJ (année 9999 en paramètre) 

                    // cas 1 : AAAAMMJJ présence de "99" (année)
                    System.Text.RegularExpressions.Regex regexAnnee = new System.Text.RegularExpressions.Regex(@"^(9{2}\d{2}|\d{2}9{2})\d{4}$");
                    // Only values with "99" in the first or second pair of the leading four digits
                    // take the placeholder path; everything else must be a real date.
                    if (regexAnnee.IsMatch(valeur))
                    {
                        // isdate regex (java.util.Regex) : ^((0[1-9]|[1-2][0-9]|3[0-1])|99)((0[1-9]|1[0-2])|99)\d{4}$

                        System.Text.RegularExpressions.Regex regexDate = new System.Text.RegularExpressions.Regex(@"^((0[1-9]|[1-2][0-9]|3[0-1])|99)((0[1-9]|1[0-2])|99)\d{4}$");
                        // On the placeholder path, day must be 01-31 or 99 and month 01-12 or 99,
                        // with any four digits as the year; "99991987" passes, "32011987" fails.
                        if (!regexDate.IsMatch(valeur))
                            erreurTrouvee = true;
                    }
                    else // cas 2 
                            if (!DADSUDateHelper.IsDateStringValid(valeur))
                        erreurTrouvee = true;

                    // The error record is built only once, after both paths, so the two branches
                    // share a single CLS-11 report.
                    if (erreurTrouvee)
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                }

                // Empty values always pass here; presence is governed by the field's optional or
                // conditional rules elsewhere.
                return !erreurTrouvee;
            }

            internal override string CodeErreur { get { return "DateNaissance.CLS-11"; } }
        }

        [System.Serializable]
        private class CCH11 : SxxControleDonnee
        {
            internal CCH11(SxxDonnee rubrique) : base(rubrique) { }
            internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }
            internal override int Gravite { get { return 1; } }
            protected override int Indice { get { return 1; } }

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                // cas a) S10.G00.07 est non vide 
                // et S21.G00.30.019 (Code NIR) est non vide
                // alors cale 4 chiffres de la donnée "AAAA" de S10.G00.07 doit être identique à “AA” du champ "AA" de S21.G00.30.019,
                // si S10.G00.07 n’a pas le bon format, on sort sans ko
                // Hotfix 11563
                if (rubrique.Numero == "S21.G00.31.011" && rubrique.Dsn.VersionDSN >= VersionDSN.V04S01)
                    return true;

                // si NIR manquant dans la fiche salarié ON ARRETE   (cf. cas de non test de NIR au-dessus du salarié pour une DUE péniche)
                if (!string.IsNullOrEmpty((Rubrique as SxxDonneeDateNaissanceDSN)._rubriqueNIRAssocie))
                {
                    // The two-digit form is used because the NIR only carries two digits of the
                    // year; a result of 0 (year 2000) or -1 skips the check.
                    int year = GetAnneeNaissance(valeur, false);
                    if (year > 0)
                    {
                        SxxDonneeDateNaissanceDSN itemDonnee = (Rubrique as SxxDonneeDateNaissanceDSN);
                        // The NIR is read from a sibling field of the same record, so a birth date
                        // and a NIR in different blocks are never compared.
                        string valeurNIR = rubrique.FindValeurDonneeSoeur_AsString(itemDonnee._rubriqueNIRAssocie, message, SxxBase.InitRubriquesFiltrees(rubrique), SxxBase.Action.Controle);
                        if (!string.IsNullOrEmpty(valeurNIR))
                        {
                            // A NIR without a readable year gives null, which never equals year
                            // and so raises an error in the non-V01S00 branch.
                            int? yearNIR = DADSUChaineHelper.GetYearFromNir(valeurNIR);

                            // V01S00 tolerates 99 in the NIR year (unknown year); later versions
                            // require an exact match.
                            if (rubrique.Dsn.VersionDSN == VersionDSN_Cahier.PHASE1V1)
                            {
                                // S2.v01.02.05
                                if (yearNIR != 99 && yearNIR != year)
                                {
                                    rubriqueErreur = CreateRubriqueErreur(rubrique);
                                    return false;
                                }
                            }
                            else
                                // S2.v04.01 ="C3931.5" = [S21.G01.30.011 = NIR(7/8 :9)]
                                if (yearNIR != year)
                            {
                                rubriqueErreur = CreateRubriqueErreur(rubrique);
                                return false;
                            }
                        }
                    }
                }

                return true;
            }

            internal override string CodeErreur { get { return "DateNaissance.CCH-11"; } }
        }

        [System.Serializable]
        private class CCH12 : SxxControleDonnee
        {
            internal CCH12(SxxDonnee rubrique) : base(rubrique) { }
            internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }
            internal override int Gravite { get { return 1; } }
            protected override int Indice { get { return 2; } }

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                // L'année de naissance ("C3931") doit être comprise dans les bornes suivantes :
                // - strictement après l'année en cours - 120 ans ;
                // - au plus l'année en cours. 

                int year = GetAnneeNaissance(valeur, true);
                // Values with no usable year are not range-checked here; CSL11 reports the format
                // problem instead.
                if (year ==-1) // hors champ AAAAMMJJ
                    return true;

                // The bounds move with the system clock, so the same value can become invalid as
                // years pass.
                int curyear = System.DateTime.Now.Year;
                int minYear = curyear - 120;

                // Lower bound is exclusive: in 2024, 1904 is rejected and 1905 accepted; births in
                // the current year are accepted.
                if (year > minYear && year <= curyear)
                    return true; ;

                rubriqueErreur = CreateRubriqueErreur(rubrique);
                return false;
            }

            internal override string CodeErreur { get { return "DateNaissance.CCH-12"; } }
        }
    }
}
