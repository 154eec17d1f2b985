/*
 * Defines three data items of the S40.G15.05.025 group. Each item is built from its parent group
 * and XML element, and its constructor registers its cross-field controls in Indice order. Every
 * control's Validation either returns true to accept the value, or sets rubriqueErreur through
 * CreateRubriqueErreur and returns false. The .001 code is checked against the salaried activity
 * period found through Dadsu.FindSalariePeriodeActivite. The .002 and .003 hour values are checked
 * against the sibling .001 code, and .003 also against the sibling .002 value, while .002 is made
 * conditionally mandatory on the employer attestation only.
 */
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;
using SxxBase = AlteTra.CalculsDADSU.Cahier.SxxBase;

namespace AlteTra.CalculsDADSU.Cahier
{
    [System.Serializable]
    public class S40_G15_05_025_001 : SxxDonnee
    {
        /// <summary>
        /// Controls are added in the order of their Indice, 1 then 2. Both are of type CCH with
        /// Gravite 1.
        /// </summary>
        public S40_G15_05_025_001(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element) {
            Controles.Add(new CCH11(this));
            Controles.Add(new CCH12(this));
        }

        #region Classes privees
        [System.Serializable]
        private class CCH11 : SxxControleDonnee
        {
            internal CCH11(SxxDonnee rubrique) : base(rubrique) { }
            internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }
            internal override int Gravite { get { return 1; } }
            protected override int Indice { get { return 1; } }
            protected override bool Validation(
                string valeur,
                ref RubriqueErreur rubriqueErreur,
                RubriqueBase rubrique,
                MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                // Passage hors zone 32
                if (valeur == "90" && message == MessageDADSU_Cahier.AttestationEmployeur)
                {
                    FSalariePeriodeActivite salariePeriodeActivite = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                    // population stays null when no period or no period group is found. The test
                    // below then fails, so the dereference of Groupe inside it is reached only
                    // when both exist.
                    string population = (salariePeriodeActivite != null && salariePeriodeActivite.Groupe != null) ? salariePeriodeActivite.CodePopulation : null;
                    if (population == "10" || population == "13" || population == "14")
                    {
                        // Situation sans expression de temps de travail (S40.G10.05.013.004)
                        if (salariePeriodeActivite.Groupe.FindValeurDonneeDescendant_AsString("S40.G10.05.013.004", message, SxxBase.InitRubriquesFiltrees(rubrique), action) != "05")
                        {
                            // Périodes assimilée SANS EXP. TPS TRAVAIL (Absence, congé (sauf maternité), accident de travail)
                            string codeUniteExpressionTempsTravail = salariePeriodeActivite.CodeUniteExpressionTempsTravail;
                            // Unit 12 counts only before V02A00. For example, unit 12 on a V02A00
                            // declaration passes, while unit 20 fails whatever the version.
                            if (codeUniteExpressionTempsTravail == "10" || (rubrique.Dadsu.Version < Version.V02A00 && codeUniteExpressionTempsTravail == "12") || codeUniteExpressionTempsTravail == "20" || codeUniteExpressionTempsTravail == "21")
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

        [System.Serializable]
        private class CCH12 : SxxControleDonnee
        {
            internal CCH12(SxxDonnee rubrique) : base(rubrique) { }
            internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }
            internal override int Gravite { get { return 1; } }
            protected override int Indice { get { return 2; } }
            protected override bool Validation(
                string valeur,
                ref RubriqueErreur rubriqueErreur,
                RubriqueBase rubrique,
                MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                // Zone 32
                if (valeur == "12" && message == MessageDADSU_Cahier.AttestationEmployeur)
                {
                    // Only value 12 on the employer attestation fails; the same value on any other
                    // message passes.
                    rubriqueErreur = CreateRubriqueErreur(rubrique);
                    return false;
                }
                return true;
            }
        }
        #endregion
    }

    [System.Serializable]
    public class S40_G15_05_025_002 : SxxDonnee
    {
        /// <summary>
        /// Only one control is registered, with Indice 1.
        /// </summary>
        public S40_G15_05_025_002(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element) {
            Controles.Add(new CCH11(this));
        }

        /// <summary>
        /// The item is required for the employer attestation and optional for every other message,
        /// whatever the sibling values.
        /// </summary>
        protected override bool EstObligatoireConditionnel(
            RubriqueBase rubrique,
            MessageDADSU_Cahier message,
            List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
        {
            // Rubrique obligatoire sur l'attestation employeur
            return (message == MessageDADSU_Cahier.AttestationEmployeur);
        }

        #region Classes privees
        [System.Serializable]
        private class CCH11 : SxxControleDonnee
        {
            internal CCH11(SxxDonnee rubrique) : base(rubrique) { }
            internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }
            internal override int Gravite { get { return 1; } }
            protected override int Indice { get { return 1; } }
            protected override bool Validation(
                string valeur,
                ref RubriqueErreur rubriqueErreur,
                RubriqueBase rubrique,
                MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                // Nombre d'heures normales de travail hebdomadaire.
                decimal? val = DADSUDecimalHelper.StringToNullableDecimal(valeur);
                // A missing or unparsed value, or any non-zero amount, passes without looking at
                // the sibling code.
                if (val.HasValue && val == 0)
                {
                    // Uniquement si {code zone 32} compris entre 10 et 21. Car si le {code zone 32} est différent de 10,20 ou 21 alors ne seront pas présent
                    string zone32 = rubrique.FindValeurDonneeSoeur_AsString("S40.G15.05.025.001", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
                    // The sibling code is compared as a string. So 10, 12, 20 and 21 sort at or
                    // below 21 and raise the error for zero hours, whereas 90 sorts above and
                    // passes. An absent or empty sibling code also passes.
                    if (!string.IsNullOrEmpty(zone32) && zone32.CompareTo("21") <= 0)
                    {
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }
                return true;
            }
        }
        #endregion
    }


    [System.Serializable]
    public class S40_G15_05_025_003 : SxxDonnee
    {
        /// <summary>
        /// Registers the zero-hours control (Indice 1) and the ceiling against the sibling .002
        /// value (Indice 2).
        /// </summary>
        public S40_G15_05_025_003(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element) {
            Controles.Add(new CCH11(this));
            Controles.Add(new CCH12(this));
        }

        #region Classes privees
        [System.Serializable]
        private class CCH11 : SxxControleDonnee
        {
            internal CCH11(SxxDonnee rubrique) : base(rubrique) { }
            internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }
            internal override int Gravite { get { return 1; } }
            protected override int Indice { get { return 1; } }
            protected override bool Validation(
                string valeur,
                ref RubriqueErreur rubriqueErreur,
                RubriqueBase rubrique,
                MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                // Nombre d'heures normales de travail hebdomadaire.
                decimal? val = DADSUDecimalHelper.StringToNullableDecimal(valeur);
                // Same rule as in the .002 item: only an exact zero goes on to read the sibling
                // .001 code.
                if (val.HasValue && val == 0)
                {
                    // Uniquement si {code zone 32} compris entre 10 et 21. Car si le {code zone 32} est différent de 10,20 ou 21 alors ne seront pas présent
                    string zone32 = rubrique.FindValeurDonneeSoeur_AsString("S40.G15.05.025.001", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
                    if (!string.IsNullOrEmpty(zone32) && zone32.CompareTo("21") <= 0)
                    {
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }
                return true;
            }
        }

        [System.Serializable]
        private class CCH12 : SxxControleDonnee
        {
            internal CCH12(SxxDonnee rubrique) : base(rubrique) { }
            internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }
            internal override int Gravite { get { return 1; } }
            protected override int Indice { get { return 2; } }
            protected override bool Validation(
                string valeur,
                ref RubriqueErreur rubriqueErreur,
                RubriqueBase rubrique,
                MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                // From V03B06 on, this control is switched off and every value passes.
                if (rubrique.Dadsu.Version >= Version.V03B06)
                {
                    return true;
                }

                // Nombre d'heures normales de travail hebdomadaire.
                decimal? hhnn = DADSUDecimalHelper.StringToNullableDecimal(valeur);
                if (hhnn.HasValue)
                {
                    // "Nombre d’heures fixées par le directeur d’école en fonction des besoins du service.(Rubrique 040-S25.G40.05.007)"
                    decimal? nbHFixeesParDirecteur = rubrique.FindValeurDonneeSoeur_AsDecimal("S40.G15.05.025.002", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
                    // For example, 30 hours against a sibling .002 value of 24 fails, while 24
                    // against 24 passes. Any value also passes when the sibling .002 item is
                    // absent or empty.
                    if (nbHFixeesParDirecteur.HasValue && hhnn > nbHFixeesParDirecteur)
                    {
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }
                return true;
            }
        }
        #endregion
    }
}
