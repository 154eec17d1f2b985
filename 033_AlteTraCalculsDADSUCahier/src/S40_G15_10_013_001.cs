/*
 * Holds the checks for the S40.G15.10 items: the 013.001 code, the 013.002 code, and the 025.002
 * and 025.004 hour counts. Each item registers its controls in its constructor, and each control's
 * Validation either returns true or sets rubriqueErreur with CreateRubriqueErreur and returns
 * false. Most checks fetch the salaried activity period through Dadsu.FindSalariePeriodeActivite
 * and test its status codes or its CNRACL, IRCANTEC or FSPOEIE membership. The others read the
 * sibling 013.001 code with FindValeurDonneeSoeur_AsString, and items 025.002 and 025.004 also
 * override EstObligatoireConditionnel so that their presence depends on that same sibling code.
 */
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using SxxBase = AlteTra.CalculsDADSU.Cahier.SxxBase;
using RubriqueErreur = AlteTra.CalculsDADSU.Donnees.RubriqueErreur;
using AlteTra.CalculsDADSU.Fiches;

namespace AlteTra.CalculsDADSU.Cahier
{
    [System.Serializable]
    public class S40_G15_10_013_001 : SxxDonnee
    {
        /// <summary>
        /// Four CCH controls with Gravite 1 are registered, numbered 1 to 4 by Indice in the order
        /// they are added.
        /// </summary>
        public S40_G15_10_013_001(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element) {
            Controles.Add(new CCH11(this));
            Controles.Add(new CCH12(this));
            Controles.Add(new CCH13(this));
            Controles.Add(new CCH14(this));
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
                // For example, code 10 enters the checks, while code 50 or an empty value skips
                // them and passes.
                if (!string.IsNullOrEmpty(valeur) && valeur != "23" && valeur != "25" && valeur != "27" && valeur != "29" && valeur != "31" && valeur != "33" && valeur != "50")
                {
                    // Uniquement si Information "Nature de l'emploi" = 2 or "Statut de l'établissement (Information hors dadsu)" (S40.G64.25.021.002) = 91 : Hôpitaux relevant du titre VI de la fonction publique hospitalière, soumis à la nomenclature M21 et relevant du livre IX du code de la SS
                    FSalariePeriodeActivite salariePeriodes = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                    // With no period or no period group there is nothing to compare, so the value
                    // is accepted.
                    if (salariePeriodes != null && salariePeriodes.Groupe != null)
                    {
                        string natureEmploi = salariePeriodes.Groupe.FindValeurDonneeDescendant_AsString("S40.G10.00.008.001", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
                        if (natureEmploi == "02")
                        {
                            // The CNRACL test runs only after the 02 match, so its lookup is
                            // skipped for every other nature.
                            if (salariePeriodes.EstCNRACL(message, SxxBase.InitRubriquesFiltrees(rubrique), action))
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
            /// <summary>
            /// Codes 23, 25, 27, 29, 31 and 33 fail when the period's public-service status code is
            /// 21. With no period found they pass, and 50 is not part of this list.
            /// </summary>
            protected override bool Validation(
                string valeur,
                ref RubriqueErreur rubriqueErreur,
                RubriqueBase rubrique,
                MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                // 23/25/27/29/31/33 : Uniquement si Statut juridique/Grade = 21 Stagiaire
                if (valeur == "23" || valeur == "25" || valeur == "27" || valeur == "29" || valeur == "31" || valeur == "33")
                {
                    FSalariePeriodeActivite salariePeriodes = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                    // The null check comes first, so a missing period short-circuits to
                    // acceptance.
                    if (salariePeriodes != null && salariePeriodes.CodeStatutFonctionPublique == "21")
                    {
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }
                return true;
            }
        }

        [System.Serializable]
        private class CCH13 : SxxControleDonnee
        {
            internal CCH13(SxxDonnee rubrique) : base(rubrique) { }
            internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }
            internal override int Gravite { get { return 1; } }
            protected override int Indice { get { return 3; } }
            /// <summary>
            /// Uses the same code list as CCH12 plus 50 and 90, but failure needs status code 23
            /// and CNRACL membership together. For example, code 90 with status 23 and CNRACL
            /// fails, whereas status 23 without CNRACL passes.
            /// </summary>
            protected override bool Validation(
                string valeur,
                ref RubriqueErreur rubriqueErreur,
                RubriqueBase rubrique,
                MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                // 23/25/27/29/31/33/50/90 : Uniquement si Statut juridique/Grade = 23
                if (valeur == "23" || valeur == "25" || valeur == "27" || valeur == "29" || valeur == "31" || valeur == "33" || valeur == "50" || valeur == "90")
                {
                    FSalariePeriodeActivite salariePeriodes = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                    if (salariePeriodes != null && salariePeriodes.CodeStatutFonctionPublique == "23")
                    {
                        // Uniquement si CNRACL
                        if (salariePeriodes.EstCNRACL(message, SxxBase.InitRubriquesFiltrees(rubrique), action))
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }
                return true;
            }
        }

        [System.Serializable]
        private class CCH14 : SxxControleDonnee
        {
            internal CCH14(SxxDonnee rubrique) : base(rubrique) { }
            internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }
            internal override int Gravite { get { return 1; } }
            protected override int Indice { get { return 4; } }
            /// <summary>
            /// Only code 90 is checked: it fails when a period exists and EstCNRACL_Ou_FSPOEIE
            /// returns true for it.
            /// </summary>
            protected override bool Validation(
                string valeur,
                ref RubriqueErreur rubriqueErreur,
                RubriqueBase rubrique,
                MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                // 90 Chef d'établissement 
                if (valeur == "90")
                {
                    FSalariePeriodeActivite salariePeriodes = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                    if (salariePeriodes != null)
                    {
                        // The combined CNRACL-or-FSPOEIE test means either membership alone is
                        // enough to reject code 90.
                        if (salariePeriodes.EstCNRACL_Ou_FSPOEIE(message, SxxBase.InitRubriquesFiltrees(rubrique), action))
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
    }


    [System.Serializable]
    public class S40_G15_10_013_002 : SxxDonnee
    {
        /// <summary>
        /// Two CCH controls, Indice 1 and 2, both check this code against the sibling 013.001 code.
        /// </summary>
        public S40_G15_10_013_002(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element) {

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
            /// <summary>
            /// Any code other than 01 fails when the sibling 013.001 code is 10, 50, 22, 30 or 32;
            /// code 01 passes in every case.
            /// </summary>
            protected override bool Validation(
                string valeur,
                ref RubriqueErreur rubriqueErreur,
                RubriqueBase rubrique,
                MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                // Différent de emplois à temps partiel pour raisons personnelles : rejet sauf si All
                if (valeur != "01")
                {
                    // Uniquement si rubrique "Nature de l'emploi" = 10 or 50 or 22 or 30 or 32 : Dumoins fonctionnaire CNRACL, congé ou sécurité social
                    // (population = 14 si 10 ou 0501 != 35)
                    // Si 0921 = 30,22,32 --> population 14 --> TPRP non autorisé, mais Péri différé authorisé
                    // Si 0921 = 50 --> IRCANTEC --> TPRP non autorisé, mais Péri différé authorisé
                    string natureEmploi = rubrique.FindValeurDonneeSoeur_AsString("S40.G15.10.013.001", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
                    // For example, code 02 with sibling 30 fails, while code 02 with sibling 23,
                    // or with no sibling value, passes.
                    if (natureEmploi == "10" || natureEmploi == "50" || natureEmploi == "22" || natureEmploi == "30" || natureEmploi == "32")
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
            /// <summary>
            /// Accepts 01 and 02 in every case; any other code fails when the sibling 013.001 code
            /// is 41 or 42.
            /// </summary>
            protected override bool Validation(
                string valeur,
                ref RubriqueErreur rubriqueErreur,
                RubriqueBase rubrique,
                MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                // Différent de emplois à temps partiel pour raisons personnelles : rejet sauf si All
                if (valeur != "01" && valeur != "02")
                {
                    // Uniquement si rubrique "Nature de l'emploi" = 41(agent soumis au RGCP temps partiel), 42(agent soumis au RGCP temps pr)
                    string natureEmploi = rubrique.FindValeurDonneeSoeur_AsString("S40.G15.10.013.001", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
                    // For example, code 03 with sibling 41 fails, and code 03 with sibling 10
                    // passes.
                    if (natureEmploi == "41" || natureEmploi == "42")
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
    public class S40_G15_10_025_002 : SxxDonnee
    {
        /// <summary>
        /// Only one control is registered, of type CSL with Indice 1.
        /// </summary>
        public S40_G15_10_025_002(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element) {
            Controles.Add(new CSL11(this));
        }

        /// <summary>
        /// Required only when the sibling 013.001 code is 23, 25, 27, 29, 31, 33 or 50 and a period
        /// exists that is CNRACL. Without a period, or for any other code, the item is optional.
        /// The filtered list received here is passed on unchanged rather than rebuilt with
        /// InitRubriquesFiltrees.
        /// </summary>
        protected override bool EstObligatoireConditionnel(
            RubriqueBase rubrique,
            MessageDADSU_Cahier message,
            List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
        {
            // Uniquement si rubrique "Nature de l'emploi" = 23 Stagiaires, 25xx ou 27xx ou 29xx ou 31xx ou 33xx Agents non permanents de la fonction publique, 50 : IRCANTEC
            string natureEmploi = rubrique.FindValeurDonneeSoeur_AsString("S40.G15.10.013.001", message, rubriquesFiltrees, action);
            if (natureEmploi == "23" || natureEmploi == "25" || natureEmploi == "27" || natureEmploi == "29" || natureEmploi == "31" || natureEmploi == "33" || natureEmploi == "50")
            {
                // Uniquement si CNRACL
                FSalariePeriodeActivite salariePeriodes = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                if (salariePeriodes != null)
                {
                    // The CNRACL result decides the obligation directly. For example, sibling 50
                    // with a non-CNRACL period makes the item optional.
                    return salariePeriodes.EstCNRACL(message, rubriquesFiltrees, action);
                }
            }

            return false;
        }

        #region Classes privees
        [System.Serializable]
        private class CSL11 : SxxControleDonnee
        {
            internal CSL11(SxxDonnee rubrique) : base(rubrique) { }
            internal override ControleGenerique TypeControle { get { return ControleGenerique.CSL; } }
            internal override int Gravite { get { return 1; } }
            protected override int Indice { get { return 1; } }
            /// <summary>
            /// Upper-bound check on the hour count; a missing or unparsed value passes.
            /// </summary>
            protected override bool Validation(
                string valeur,
                ref RubriqueErreur rubriqueErreur,
                RubriqueBase rubrique,
                MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                // Supérieur à 11x400h soit 4400H
                int nbHMax = 4400;
                decimal? nb = DADSUDecimalHelper.StringToNullableDecimal(valeur);
                // The int bound is promoted to decimal for the comparison, so 4400 passes and
                // 4400.5 fails.
                if (nb.HasValue && nb > nbHMax)
                {
                    rubriqueErreur = CreateRubriqueErreur(rubrique);
                    return false;
                }
                return true;
            }
        }
        #endregion
    }

    [System.Serializable]
    public class S40_G15_10_025_004 : SxxDonnee
    {
        /// <summary>
        /// Registers three CCH controls whose Indice runs 2, 3, 4; no control with Indice 1 is
        /// added to this item.
        /// </summary>
        public S40_G15_10_025_004(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element) {
            Controles.Add(new CCH12(this));
            Controles.Add(new CCH13(this));
            Controles.Add(new CCH14(this));
        }

        /// <summary>
        /// Uses the same sibling code list as S40_G15_10_025_002 but without the CNRACL condition.
        /// For example, sibling 27 makes the item required whatever the period.
        /// </summary>
        protected override bool EstObligatoireConditionnel(
            RubriqueBase rubrique,
            MessageDADSU_Cahier message,
            List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
        {
            // Uniquement si rubrique "Nature de l'emploi" = 23 Stagiaires, 25xx ou 27xx ou 29xx ou 31xx ou 33xx Agents non permanents de la fonction publique, 50 : IRCANTEC
            string natureEmploi = rubrique.FindValeurDonneeSoeur_AsString("S40.G15.10.013.001", message, rubriquesFiltrees, action);
            if (natureEmploi == "23" || natureEmploi == "25" || natureEmploi == "27" || natureEmploi == "29" || natureEmploi == "31" || natureEmploi == "33" || natureEmploi == "50")
            {
                return true;
            }
            return false;
        }

        #region Classes privees
        [System.Serializable]
        private class CCH12 : SxxControleDonnee
        {
            internal CCH12(SxxDonnee rubrique) : base(rubrique) { }
            internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }
            internal override int Gravite { get { return 1; } }
            protected override int Indice { get { return 2; } }
            /// <summary>
            /// Fails when the hours are at least 28 and the period has legal status 011 or 012,
            /// public-service status 22 and IRCANTEC membership. If any step does not hold, the
            /// value passes.
            /// </summary>
            protected override bool Validation(
                string valeur,
                ref RubriqueErreur rubriqueErreur,
                RubriqueBase rubrique,
                MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                // Nombre d'heures normales de travail hebdomadaire supérieur ou égal à 28h 30 rubrique 040.15.25.004 (selon contrôle à la date de mutation)
                int nbHRef = 28;
                decimal? nb = DADSUDecimalHelper.StringToNullableDecimal(valeur);
                // For example, 28 or 35 goes on to the period checks, while 27.5 passes at once.
                if (nb.HasValue && nb >= nbHRef)
                {
                    FSalariePeriodeActivite salariePeriodes = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                    // Here only the period must exist; CCH13 additionally requires its group.
                    if (salariePeriodes != null)
                    {
                        string statutJuridique = salariePeriodes.StatutJuridique;
                        // Uniquement si Statut juridique = 011 Fonctionnaire ou 012 Agent non titulaire :
                        if (statutJuridique == "011" || statutJuridique == "012")
                        {
                            // Uniquement si : Statut juridique/Grade = 22 Temporaire (collectivités territoriales ou EP)
                            if (salariePeriodes.CodeStatutFonctionPublique == "22")
                            {
                                // Uniquement si IRCANTEC
                                if (salariePeriodes.EstIrcantec(message, SxxBase.InitRubriquesFiltrees(rubrique), action))
                                {
                                    rubriqueErreur = CreateRubriqueErreur(rubrique);
                                    return false;
                                }
                            }
                        }
                    }
                }
                return true;
            }
        }

        [System.Serializable]
        private class CCH13 : SxxControleDonnee
        {
            internal CCH13(SxxDonnee rubrique) : base(rubrique) { }
            internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }
            internal override int Gravite { get { return 1; } }
            protected override int Indice { get { return 3; } }
            /// <summary>
            /// Uses the same hour threshold and status filters as CCH12, but only for the Complete
            /// and TDS messages and keyed on CNRACL rather than IRCANTEC. Before V02A02 a
            /// non-CNRACL period fails; from V02A02 on, the outcome also depends on
            /// PositionStatutaire.
            /// </summary>
            protected override bool Validation(
                string valeur,
                ref RubriqueErreur rubriqueErreur,
                RubriqueBase rubrique,
                MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                int nbHRef = 28;

                // The two branches differ only in the PositionStatutaire test applied from V02A02
                // onward.
                if (rubrique.Dadsu.Version < Version.V02A02)
                {
                    // Nombre d'heures normales de travail hebdomadaire supérieur ou égal à 28h 30 rubrique 040.15.25.004 (selon contrôle à la date de mutation)
                    if (message == MessageDADSU_Cahier.Complete || message == MessageDADSU_Cahier.TDS)
                    {
                        decimal? nb = DADSUDecimalHelper.StringToNullableDecimal(valeur);
                        if (nb.HasValue && nb >= nbHRef)
                        {
                            FSalariePeriodeActivite salariePeriodes = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                            // Both branches require the period and its group to exist before
                            // reading its status codes.
                            if (salariePeriodes != null && salariePeriodes.Groupe != null)
                            {
                                string statutJuridique = salariePeriodes.StatutJuridique;
                                // Uniquement si Statut juridique = 011 Fonctionnaire ou 012 Agent non titulaire :
                                if ((statutJuridique == "011" || statutJuridique == "012"))
                                {
                                    // Uniquement si : Statut juridique/Grade = 22 Temporaire (collectivités territoriales ou EP)
                                    if (salariePeriodes.CodeStatutFonctionPublique == "22")
                                    {
                                        // Uniquement si pas CNRACL
                                        if (!salariePeriodes.EstCNRACL(message, SxxBase.InitRubriquesFiltrees(rubrique), action))
                                        {
                                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                                            return false;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Nombre d'heures normales de travail hebdomadaire supérieur ou égal à 28h 30 rubrique 040.15.25.004 (selon contrôle à la date de mutation)
                    if (message == MessageDADSU_Cahier.Complete || message == MessageDADSU_Cahier.TDS)
                    {
                        decimal? nb = DADSUDecimalHelper.StringToNullableDecimal(valeur);
                        if (nb.HasValue && nb >= nbHRef)
                        {
                            FSalariePeriodeActivite salariePeriodes = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                            if (salariePeriodes != null && salariePeriodes.Groupe != null)
                            {
                                string statutJuridique = salariePeriodes.StatutJuridique;
                                // Uniquement si Statut juridique = 011 Fonctionnaire ou 012 Agent non titulaire :
                                if ((statutJuridique == "011" || statutJuridique == "012"))
                                {
                                    // Uniquement si : Statut juridique/Grade = 22 Temporaire (collectivités territoriales ou EP)
                                    if (salariePeriodes.CodeStatutFonctionPublique == "22")
                                    {
                                        // Uniquement si : Position statutaire (besoin d’un déséquilibre <> "Inconnu" pour être détecté)
                                        if (salariePeriodes.PositionStatutaire != "104")
                                        {
                                            // Uniquement si pas CNRACL
                                            if (!salariePeriodes.EstCNRACL(message, SxxBase.InitRubriquesFiltrees(rubrique), action))
                                            {
                                                // A position other than 104 with no CNRACL
                                                // membership gives the same outcome as the
                                                // pre-V02A02 branch.
                                                rubriqueErreur = CreateRubriqueErreur(rubrique);
                                                return false;
                                            }
                                        }
                                        else
                                        {
                                            // Uniquement si ni Fonctionnaire, ni CNRACL
                                            if (!salariePeriodes.EstFonctionnaire(message, SxxBase.InitRubriquesFiltrees(rubrique), action) && !salariePeriodes.EstCNRACL(message, SxxBase.InitRubriquesFiltrees(rubrique), action))
                                            {
                                                // With position 104, a period that is CNRACL or
                                                // Fonctionnaire is accepted; only one that is
                                                // neither fails.
                                                rubriqueErreur = CreateRubriqueErreur(rubrique);
                                                return false;
                                            }
                                        }

                                    }
                                }
                            }
                        }
                    }
                }
                // Reached for other messages, fewer than 28 hours, a missing period or group, or
                // any status mismatch.
                return true;
            }
        }

        [System.Serializable]
        private class CCH14 : SxxControleDonnee
        {
            internal CCH14(SxxDonnee rubrique) : base(rubrique) { }
            internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }
            internal override int Gravite { get { return 1; } }
            protected override int Indice { get { return 4; } }
            protected override bool Validation(
                string valeur,
                ref RubriqueErreur rubriqueErreur,
                RubriqueBase rubrique,
                MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                // Nombre d'heures normales de travail hebdomadaire supérieur au nombre d'heures soumises à retenues rubrique 040.15.25.002
                decimal? nb = DADSUDecimalHelper.StringToNullableDecimal(valeur);
                if (nb.HasValue)
                {
                    decimal? nbRef = rubrique.FindValeurDonneeSoeur_AsDecimal("S40.G15.10.025.002", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
                    // For example, 35 against a sibling 30 fails and 30 against 30 passes. Any
                    // value passes when the sibling is absent.
                    if (nbRef.HasValue && nb > nbRef)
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
