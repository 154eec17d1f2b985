/*
 * Declares the data items of one employee section of the declaration: identity, address and birth
 * details, plus one item outside that section, each with the validation controls that apply to it.
 * Each item class is built from a parent group and an XML element, and its constructor adds
 * control objects to Controles. Most items also override OnValeurChanged to find the ancestor
 * group S30.G01.00 and call MemoriseValeur on it. Controls are nested private classes whose
 * Validation returns true to accept, or sets rubriqueErreur through CreateRubriqueErreur and
 * returns false. Many of them look up the employee with Dadsu.FindSalarie and compare the value
 * against that employee's NoSS, DateNaissance, DepartementNaissance or activity periods.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.Outils;


// Rubriques pour la déclaration unifiée de rémunération et phase de constitution d'un salarié
namespace AlteTra.CalculsDADSU.Cahier
{
    #region Rubrique

    [Serializable]
    public class S30_G01_00_001 : SxxDonnee
    {
        /// <summary>
        /// Registers two controls on this item: the version-gated NIR control and the control that
        /// counts how common the value's pattern is across all employees.
        /// </summary>
        public S30_G01_00_001(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
            Controles.Add(new CSL_01(this));
            Controles.Add(new CCH_12(this));
        }

        /// <summary>
        /// Passes the changed item to the nearest ancestor group named S30.G01.00 through
        /// MemoriseValeur. If the item has no such ancestor, the change is ignored. The other
        /// identity and birth items below repeat this same body.
        /// </summary>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            RubriqueGroupe groupe = rubrique.FindAncetre("S30.G01.00");
            if (groupe != null)
                groupe.MemoriseValeur(rubrique);
        }


        [Serializable]
        private class CSL_01 : SxxControleNir
        {
            internal CSL_01(SxxDonnee rubrique) : base(rubrique) { }
            /// <summary>
            /// TypeControle, Gravite and Indice are the fixed values each control hands to its base
            /// class. Every nested control below follows this pattern. Gravite is 0 here and for
            /// the character-set control of item 010, and 1 for all the others.
            /// </summary>
            internal override ControleGenerique TypeControle => ControleGenerique.CSL;
            internal override int Gravite => 0;
            protected override int Indice => 1;

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                // Declarations older than Version2 use the inherited SxxControleNir validation,
                // which may fill rubriqueErreur. From Version2 on, every value passes.
                if (rubrique.Dadsu.Version < DADSUVERSION.Version2)
                    return base.Validation(valeur, ref rubriqueErreur, rubrique, message, action, pourEclatement);

                // Les contrôles sur les NIR ne s'appliquent plus à partir de la version 2 de la DADS-U
                return true;
            }
        }

        [Serializable]
        private class CCH_12 : SxxControleDonnee
        {
            internal CCH_12(SxxDonnee rubrique) : base(rubrique) { }
            internal override ControleGenerique TypeControle => ControleGenerique.CCH;
            internal override int Gravite => 1;
            protected override int Indice => 2;

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                // An empty value passes without the employee list being loaded.
                if (!String.IsNullOrEmpty(valeur))
                {
                    // Matches a 1 or a 2 followed by exactly twelve 9s. The same pattern is tested
                    // against this value and then against every employee's NoSS.
                    Regex regexBeneficiaire = new Regex("^[12]9{12}$");
                    if (regexBeneficiaire.IsMatch(valeur))
                    {
                        List<FSalarie> salaries = rubrique.Dadsu.GetAllSalaries();
                        // The ratio test applies only when the declaration holds more than 20
                        // employees. With 20 or fewer, even a matching value is accepted.
                        if (salaries.Count > 20)
                        {
                            int iBenef = 0;
                            // An employee counts when their NoSS is empty or null, or when it
                            // matches the same pattern.
                            foreach (FSalarie sal in salaries)
                                if (String.IsNullOrEmpty(sal.NoSS) || regexBeneficiaire.IsMatch(sal.NoSS))
                                    ++iBenef;

                            // Fails when more than a fifth of the employees are counted. With 25
                            // employees the limit is 25 * 0.2 = 5, so 6 counted employees raise
                            // the error and 5 do not. The comparison is done in double, so with 23
                            // employees the limit is 4.6 and 5 already fails.
                            if (iBenef > salaries.Count * 0.2)
                            {
                                rubriqueErreur = CreateRubriqueErreur(rubrique);
                                return false;

                            }
                        }
                    }
                }
                return true;
            }
        }
    }

    [Serializable]
    public class S30_G01_00_002 : SxxDonneeIdentiteNom
    {
        public S30_G01_00_002(SxxGroupe parent, XmlElement element) : base(parent, element, true, true) { }

        /// <summary>
        /// Same change reporting to the S30.G01.00 ancestor as the other identity items.
        /// </summary>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            RubriqueGroupe groupe = rubrique.FindAncetre("S30.G01.00");
            if (groupe != null)
                groupe.MemoriseValeur(rubrique);
        }
    }

    [Serializable]
    public class S30_G01_00_003 : SxxDonneeIdentitePrenom
    {
        public S30_G01_00_003(SxxGroupe parent, XmlElement element) : base(parent, element) { }

        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            RubriqueGroupe groupe = rubrique.FindAncetre("S30.G01.00");
            if (groupe != null)
                groupe.MemoriseValeur(rubrique);
        }
    }

    [Serializable]
    public class S30_G01_00_004 : SxxDonneeIdentiteNom
    {
        public S30_G01_00_004(SxxGroupe parent, XmlElement element) : base(parent, element, true, true) { }

        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            RubriqueGroupe groupe = rubrique.FindAncetre("S30.G01.00");
            if (groupe != null)
                groupe.MemoriseValeur(rubrique);
        }
    }

    [Serializable]
    public class S30_G01_00_005 : SxxDonneeIdentitePrenom
    {
        public S30_G01_00_005(SxxGroupe parent, XmlElement element) : base(parent, element) { }

        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            RubriqueGroupe groupe = rubrique.FindAncetre("S30.G01.00");
            if (groupe != null)
                groupe.MemoriseValeur(rubrique);
        }
    }

    [Serializable]
    public class S30_G01_00_006 : SxxDonneeIdentiteNom
    {
        public S30_G01_00_006(SxxGroupe parent, XmlElement element) : base(parent, element, true, true) { }

        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            RubriqueGroupe groupe = rubrique.FindAncetre("S30.G01.00");
            if (groupe != null)
                groupe.MemoriseValeur(rubrique);
        }
    }

    [Serializable]
    public class S30_G01_00_007 : SxxDonnee
    {
        public S30_G01_00_007(SxxGroupe parent, XmlElement element) : base(parent, element) { }

        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            RubriqueGroupe groupe = rubrique.FindAncetre("S30.G01.00");
            if (groupe != null)
                groupe.MemoriseValeur(rubrique);
        }
    }

    /// <summary>
    /// Each address item only binds its element to a dedicated address base class. None of them
    /// adds controls or change reporting in this file.
    /// </summary>
    [Serializable]
    public class S30_G01_00_008_001 : SxxDonneeAdresseComplement
    {
        public S30_G01_00_008_001(SxxGroupe parent, XmlElement element) : base(parent, element) { }
    }

    [Serializable]
    public class S30_G01_00_008_006 : SxxDonneeAdresseVoie
    {
        public S30_G01_00_008_006(SxxGroupe parent, XmlElement element) : base(parent, element) { }
    }

    [Serializable]
    public class S30_G01_00_008_007 : SxxDonneeAdresseInseeCommune
    {
        public S30_G01_00_008_007(SxxGroupe parent, XmlElement element) : base(parent, element) { }
    }

    [Serializable]
    public class S30_G01_00_008_009 : SxxDonneeAdresseServiceDistribution
    {
        public S30_G01_00_008_009(SxxGroupe parent, XmlElement element) : base(parent, element) { }
    }

    [Serializable]
    public class S30_G01_00_008_010 : SxxDonneeAdresseCodePostal
    {
        public S30_G01_00_008_010(SxxGroupe parent, XmlElement element) : base(parent, element) { }
    }

    [Serializable]
    public class S30_G01_00_008_012 : SxxDonneeAdresseLocalite
    {
        public S30_G01_00_008_012(SxxGroupe parent, XmlElement element) : base(parent, element) { }
    }

    [Serializable]
    public class S30_G01_00_008_013 : SxxDonneeAdresseCodePays
    {
        public S30_G01_00_008_013(SxxGroupe parent, XmlElement element) : base(parent, element) { }
    }

    [Serializable]
    public class S30_G01_00_008_016 : SxxDonneeAdresseCodeDistributionEtranger
    {
        public S30_G01_00_008_016(SxxGroupe parent, XmlElement element) : base(parent, element) { }
    }

    [Serializable]
    public class S30_G01_00_008_017 : SxxDonneeAdresseIdentiteDestinataire
    {
        public S30_G01_00_008_017(SxxGroupe parent, XmlElement element) : base(parent, element) { }
    }

    [Serializable]
    public class S30_G01_00_009 : SxxDonnee
    {
        public S30_G01_00_009(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
            // Only CCH11 and CCH12 go into Controles. The format control CSL11 is run separately,
            // from ValideNumeriqueSpecifique.
            Controles.Add(new CCH11(this));
            Controles.Add(new CCH12(this));
        }

        /// <summary>
        /// Retourne l'année de naissance à partir d'une date, ou -1 si invalide
        /// </summary>
        /// <param name="valeur"></param>
        /// <param name="avecSiecle"></param>
        /// <returns></returns>
        private int _getAnneeNaissance(string valeur, bool avecSiecle)
        {
            // Null or empty input gives -1, which both callers treat as no year to check.
            if (String.IsNullOrEmpty(valeur))
                return -1;

            // The date helper is tried first. Only when it yields no date does the fallback read
            // characters 5 to 8 as the year. A value such as 99991985, with unknown day and month,
            // still gives 1985.
            DateTime? dt = DADSUDateHelper.StringToNullableDateTime(valeur);
            if (dt.HasValue)
                return avecSiecle ? dt.Value.Year : (dt.Value.Year % 100);

            // The fallback needs exactly eight characters. Any other length, or a non-numeric year
            // part, returns -1.
            if (valeur.Length == 8)
            {
                int an;
                if (Int32.TryParse(valeur.Substring(4, 4), out an))
                    return avecSiecle ? an : (an % 100);
            }
            return -1;
        }

        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            RubriqueGroupe groupe = rubrique.FindAncetre("S30.G01.00");
            if (groupe != null)
                groupe.MemoriseValeur(rubrique);
        }

        /// <summary>
        /// Builds a new CSL11 on each call and returns its verdict; the control fills
        /// rubriqueErreur when the value is rejected.
        /// </summary>
        protected override bool ValideNumeriqueSpecifique(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message)
        {
            CSL11 controle = new CSL11(this);
            return controle.Valide(valeur, ref rubriqueErreur, rubrique, message);
        }

        [Serializable]
        private class CSL11 : SxxControleDonnee
        {
            internal CSL11(SxxDonnee rubrique) : base(rubrique) { }
            internal override ControleGenerique TypeControle => ControleGenerique.CSL;
            internal override int Gravite => 1;
            protected override int Indice => 1;

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                bool erreur = false;
                // An empty value passes and creates no error.
                if (!String.IsNullOrEmpty(valeur))
                {
                    // Recognises eight-digit values where the day part (first two digits) or the
                    // month part (digits 3 and 4) is 99.
                    Regex regexPartielle = new Regex(@"^(9{2}\d{2}|\d{2}9{2})\d{4}$");
                    if (regexPartielle.IsMatch(valeur) == false) 
                    {
                        // Values not in that partial form must be real dates according to
                        // DADSUDateHelper.IsDateStringValid.
                        if (DADSUDateHelper.IsDateStringValid(valeur) == false)
                            erreur = true;
                    }
                    else
                    {
                        // Partial values are then checked field by field: day 01 to 31 or 99,
                        // month 01 to 12 or 99, and any four-digit year. For example, 99121985
                        // passes, while 99131985 (month 13) and 32991985 (day 32) fail.
                        Regex regexComplete = new Regex(@"^((0[1-9]|[1-2][0-9]|3[0-1])|99)((0[1-9]|1[0-2])|99)\d{4}$");
                        if (regexComplete.IsMatch(valeur) == false)
                            erreur = true;
                    }

                    // Either branch produces the same single error, so the caller cannot tell
                    // which test failed.
                    if (erreur == true)
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                }
                return !erreur;
            }
        }

        [Serializable]
        private class CCH11 : SxxControleDonnee
        {
            internal CCH11(SxxDonnee rubrique) : base(rubrique) { }
            internal override ControleGenerique TypeControle => ControleGenerique.CCH;
            internal override int Gravite => 1;
            protected override int Indice => 1;

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                // Contrôle annee de naissance avec les deux premiers chiffres du NIR
                int anneeNaissance = ((S30_G01_00_009)Rubrique)._getAnneeNaissance(valeur, false);
                // A value with no readable year (-1) skips the check. So do a missing employee and
                // an employee with an empty NoSS.
                if (anneeNaissance >= 0)
                {
                    FSalarie salarie = rubrique.Dadsu.FindSalarie(rubrique);
                    if (salarie != null && !String.IsNullOrEmpty(salarie.NoSS))
                    {
                        // The item's two-digit year is compared with the year GetYearFromNir
                        // extracts from the employee's NoSS. A NIR year of 99 is accepted with any
                        // birth date. For example, a birth date ending in 1985 gives 85 and fails
                        // against any NIR year other than 85 or 99.
                        int? anneeDepuisNir = DADSUChaineHelper.GetYearFromNir(salarie.NoSS);
                        if (anneeDepuisNir != 99 && anneeDepuisNir != anneeNaissance)
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }
                return true;
            }
        }

        [Serializable]
        private class CCH12 : SxxControleDonnee
        {
            internal CCH12(SxxDonnee rubrique) : base(rubrique) { }
            internal override ControleGenerique TypeControle => ControleGenerique.CCH;
            internal override int Gravite => 1;
            protected override int Indice => 2;

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                // Contrôle annee de naissance pas inférieure à l'année actuelle -120 ans ni supérieure à l'année actuelle
                int anneeNaissance = ((S30_G01_00_009)Rubrique)._getAnneeNaissance(valeur, true);
                // An unreadable value passes this range check.
                if (anneeNaissance == -1)
                    return true;

                // The window depends on the machine clock. A year 120 years before the current one
                // passes, 121 years before fails, and any year after the current one fails.
                int anneeActuelle = DateTime.Now.Year;
                int anneeMin = anneeActuelle - 120;

                if (anneeNaissance < anneeMin || anneeNaissance > anneeActuelle)
                {
                    rubriqueErreur = CreateRubriqueErreur(rubrique);
                    return false;
                }
                return true;
            }
        }

    }

    [Serializable]
    public class S30_G01_00_010 : SxxDonnee
    {
        public S30_G01_00_010(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
            Controles.Add(new CCH11(this));
        }

        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            RubriqueGroupe groupe = rubrique.FindAncetre("S30.G01.00");
            if (groupe != null)
                groupe.MemoriseValeur(rubrique);
        }

        protected override string ValeurPourFichierSpecifique(string valeur, RubriqueDonnee rubrique, MessageDADSU_Cahier message)
        {
            // A null value stays null. Any other value goes through
            // PaieOutils.MajusculesSansAccents before it is written to the file.
            if (valeur == null)
                return null;
            return PaieOutils.MajusculesSansAccents(valeur);
        }

        protected override bool ValideChaineSpecifique(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message)
        {
            // As with the birth-date item, the character-set control is built on each call and run
            // from ValideChaineSpecifique instead of being registered in Controles.
            CSL01 controle = new CSL01(this);
            return controle.Valide(valeur, ref rubriqueErreur, rubrique, message);
        }

        [Serializable]
        private class CSL01 : SxxControleDonnee
        {
            internal CSL01(SxxDonnee rubrique) : base(rubrique) { }
            internal override ControleGenerique TypeControle => ControleGenerique.CSL;
            internal override int Gravite => 0;
            protected override int Indice => 1;

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                if (!String.IsNullOrEmpty(valeur))
                {
                    // Only uppercase A to Z, digits, space, apostrophe and hyphen are allowed. A
                    // lowercase or accented letter, such as é, fails here.
                    Regex regex01 = new Regex(@"^[A-Z0-9 '-]*$");
                    if (!regex01.IsMatch(valeur))
                    {
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }

                    // A value made only of separators, such as -- or a lone apostrophe, is also
                    // rejected, so at least one letter or digit is required. O'NEIL passes both
                    // tests.
                    Regex regex02 = new Regex(@"^[ '-]*$");
                    if (regex02.IsMatch(valeur))
                    {
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }
                return true;
            }
        }

        [Serializable]
        private class CCH11 : SxxControleDonnee
        {
            internal CCH11(SxxDonnee rubrique) : base(rubrique) { }
            internal override ControleGenerique TypeControle => ControleGenerique.CCH;
            internal override int Gravite => 1;
            protected override int Indice => 1;

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                // An empty value is an error unless no employee is found or the employee's
                // DepartementNaissance is exactly 99. A null or empty department therefore also
                // makes this item mandatory.
                if (String.IsNullOrEmpty(valeur))
                {
                    FSalarie salarie = rubrique.Dadsu.FindSalarie(rubrique);
                    if (salarie != null)
                    {
                        string dep = salarie.DepartementNaissance;
                        if (dep != "99")
                        {
                            // This error uses the mandatory-value code and message from
                            // DADSUMessages instead of the control's default error.
                            rubriqueErreur = CreateRubriqueErreur(rubrique, DADSUMessages.CodeErreurValeurObligatoire, DADSUMessages.ValeurObligatoire);
                            return false;
                        }
                    }
                }
                return true;
            }
        }

    }

    [Serializable]
    public class S30_G01_00_011 : SxxDonnee
    {
        public S30_G01_00_011(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
            Controles.Add(new CCH11(this));
            Controles.Add(new CCH12(this));
            Controles.Add(new CCH13(this));
        }

        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            RubriqueGroupe groupe = rubrique.FindAncetre("S30.G01.00");
            if (groupe != null)
                groupe.MemoriseValeur(rubrique);
        }

        [Serializable]
        private class CCH11 : SxxControleDonnee
        {
            internal CCH11(SxxDonnee rubrique) : base(rubrique) { }
            internal override ControleGenerique TypeControle => ControleGenerique.CCH;
            internal override int Gravite => 1;
            protected override int Indice => 1;

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                // Applies only to the values 2A and 2B. The birth date comes from the employee
                // record (DateNaissance), not from the birth-date item. An unparseable date or a
                // missing employee lets the value pass.
                if (valeur == "2A" || valeur == "2B")
                {
                    FSalarie salarie = rubrique.Dadsu.FindSalarie(rubrique);
                    if (salarie != null)
                    {
                        DateTime? dtNaissance = DADSUDateHelper.StringToNullableDateTime(salarie.DateNaissance);
                        if (dtNaissance.HasValue)
                        {
                            // Birth years before 1976 fail: 1975 is rejected and 1976 is accepted.
                            if (dtNaissance.Value.Year < 1976)
                            {
                                rubriqueErreur = CreateRubriqueErreur(rubrique);
                                return false;
                            }
                        }
                    }
                }
                return true;
            }
        }

        [Serializable]
        private class CCH12 : SxxControleDonnee
        {
            internal CCH12(SxxDonnee rubrique) : base(rubrique) { }
            internal override ControleGenerique TypeControle => ControleGenerique.CCH;
            internal override int Gravite => 1;
            protected override int Indice => 2;

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                // The reverse rule for the value 20: birth years from 1976 on fail, so 1975 passes
                // and 1976 is rejected. Any other value passes this control.
                if (valeur == "20")
                {
                    FSalarie salarie = rubrique.Dadsu.FindSalarie(rubrique);
                    if (salarie != null)
                    {
                        DateTime? dtNaissance = DADSUDateHelper.StringToNullableDateTime(salarie.DateNaissance);
                        if (dtNaissance.HasValue)
                        {
                            if (dtNaissance.Value.Year >= 1976)
                            {
                                rubriqueErreur = CreateRubriqueErreur(rubrique);
                                return false;
                            }
                        }
                    }
                }
                return true;
            }
        }

        [Serializable]
        private class CCH13 : SxxControleDonnee
        {
            internal CCH13(SxxDonnee rubrique) : base(rubrique) { }
            internal override ControleGenerique TypeControle => ControleGenerique.CCH;
            internal override int Gravite => 1;
            protected override int Indice => 3;

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                // For the value 96 the cut-off is 1968: a birth year of 1967 passes, and 1968 or
                // later fails. Any other value passes this control.
                if (valeur == "96")
                {
                    FSalarie salarie = rubrique.Dadsu.FindSalarie(rubrique);
                    if (salarie != null)
                    {
                        DateTime? dtNaissance = DADSUDateHelper.StringToNullableDateTime(salarie.DateNaissance);
                        if (dtNaissance.HasValue)
                        {
                            if (dtNaissance.Value.Year >= 1968)
                            {
                                rubriqueErreur = CreateRubriqueErreur(rubrique);
                                return false;
                            }
                        }
                    }
                }
                return true;
            }
        }

    }

    [Serializable]
    public class S30_G01_00_012 : SxxDonnee
    {
        public S30_G01_00_012(SxxGroupe parent, XmlElement element) : base(parent, element) { }

        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            RubriqueGroupe groupe = rubrique.FindAncetre("S30.G01.00");
            if (groupe != null)
                groupe.MemoriseValeur(rubrique);
        }
    }

    [Serializable]
    public class S30_G01_00_013 : SxxDonnee
    {
        public S30_G01_00_013(SxxGroupe parent, XmlElement element) : base(parent, element) { }

        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            RubriqueGroupe groupe = rubrique.FindAncetre("S30.G01.00");
            if (groupe != null)
                groupe.MemoriseValeur(rubrique);
        }
    }

    [Serializable]
    public class S30_G01_00_019 : SxxDonnee
    {
        public S30_G01_00_019(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
            Controles.Add(new CCH11(this));
            Controles.Add(new CCH12(this));
        }

        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            RubriqueGroupe groupe = rubrique.FindAncetre("S30.G01.00");
            if (groupe != null)
                groupe.MemoriseValeur(rubrique);
        }

        [Serializable]
        private class CCH11 : SxxControleDonnee
        {
            internal CCH11(SxxDonnee rubrique) : base(rubrique) { }
            internal override ControleGenerique TypeControle => ControleGenerique.CCH;
            internal override int Gravite => 1;
            protected override int Indice => 1;

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                #region Version Provisoire 2018-01-28
                // First case: an empty value fails as soon as any of the employee's activity
                // periods has 134 in CodeRegimeMaladie, CodeRegimeAT or CodeRegimeViellesse. The
                // scan stops at the first such period.
                if (String.IsNullOrEmpty(valeur))
                {
                    FSalarie salarie = rubrique.Dadsu.FindSalarie(rubrique);
                    if (salarie != null)
                    {
                        foreach (FSalariePeriodeActivite fpa in salarie.PeriodesActivite)
                        {
                            //Il manque un code régime sanctionné par une erreur
                            if (fpa.CodeRegimeMaladie == "134"
                               || fpa.CodeRegimeAT == "134"
                               || fpa.CodeRegimeViellesse == "134")
                            {
                                rubriqueErreur = CreateRubriqueErreur(rubrique);
                                return false;
                            }
                        }
                    }
                }

                //Il y a une valeur dedans
                if (
                    rubrique.Dadsu.Version >= DADSUVERSION.Version3
                    &&
                    !String.IsNullOrEmpty(valeur)
                    &&
                    (new Regex(@"^[0-9]{7}[A-Z]$").IsMatch(valeur) == false)
                    )
                {
                    // Second case, from Version3 on: the value is filled but is not seven digits
                    // followed by one uppercase letter. 1234567A passes; 123456A or 1234567a
                    // fails, but only when some activity period carries code 134 as above.
                    FSalarie salarie = rubrique.Dadsu.FindSalarie(rubrique);
                    if (salarie != null)
                    {
                        foreach (FSalariePeriodeActivite fpa in salarie.PeriodesActivite)
                        {
                            if (fpa.CodeRegimeMaladie == "134"
                               || fpa.CodeRegimeAT == "134"
                               || fpa.CodeRegimeViellesse == "134")
                            {
                                rubriqueErreur = CreateRubriqueErreur(rubrique);
                                return false;
                            }
                        }
                    }
                }
                // An empty value with no period coded 134 passes, and so does a well-formed value.
                // With no employee found, every value passes.
                return true;

                #endregion
            }
        }

        [Serializable]
        private class CCH12 : SxxControleDonnee
        {
            internal CCH12(SxxDonnee rubrique) : base(rubrique) { }
            internal override ControleGenerique TypeControle => ControleGenerique.CCH;
            internal override int Gravite => 1;
            protected override int Indice => 2;

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                // From Version3 on, this control accepts everything and the format test is done in
                // CCH11. Below Version3, CCH11 handles only the empty case and this control
                // applies the format and code-134 test.
                if (rubrique.Dadsu.Version >= DADSUVERSION.Version3)
                {
                    return true;
                }

                #region Version Provisoire 2018-01-28
                //Il y a une valeur dedans
                if (
                    !String.IsNullOrEmpty(valeur)
                    &&
                    (new Regex(@"^[0-9]{7}[A-Z]$").IsMatch(valeur) == false)
                    )
                {
                    // Same period scan as CCH11: the first period with code 134 in any of the
                    // three regime fields raises the error.
                    FSalarie salarie = rubrique.Dadsu.FindSalarie(rubrique);
                    if (salarie != null)
                    {
                        foreach (FSalariePeriodeActivite fpa in salarie.PeriodesActivite)
                        {
                            if (fpa.CodeRegimeMaladie == "134"
                               || fpa.CodeRegimeAT == "134"
                               || fpa.CodeRegimeViellesse == "134")
                            {
                                rubriqueErreur = CreateRubriqueErreur(rubrique);
                                return false;
                            }
                        }
                    }
                }
                return true;

                #endregion
            }
        }

    }

    [Serializable]
    public class S30_G10_05_001 : SxxDonnee
    {
        public S30_G10_05_001(SxxGroupe parent, XmlElement element) : base(parent, element) { }

        /// <summary>
        /// Reports its changes to the same S30.G01.00 ancestor as the items above. Without that
        /// ancestor, nothing is recorded.
        /// </summary>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            RubriqueGroupe groupe = rubrique.FindAncetre("S30.G01.00");
            if (groupe != null)
                groupe.MemoriseValeur(rubrique);
        }
    }

    #endregion
}
