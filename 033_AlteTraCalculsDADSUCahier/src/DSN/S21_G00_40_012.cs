/*
 * Checks S21.G00.40.012 in a contract block and stores its value on the enclosing S21.G00.40 group
 * when it changes. The constructor registers SIM_11 and SIM_12, which share a gate: only Complete,
 * MSA and AttestationEmployeur messages, only outside PASRAU, and only for a non-empty value. For
 * attestations, both controls also pass when S20.G00.05.011 is '07'. SIM_11 compares this value
 * with S21.G00.40.013 and requires S21.G00.40.014 to be '10' when S21.G00.40.013 is not below it.
 * SIM_12 warns when S21.G00.40.013 does not exceed S21.G00.40.012 and a matching activity group
 * has nature code '018'.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Fiches.DSN;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    #region Controles
    /// <summary>
    /// Data item; its two SIM controls both return Avertissement errors.
    /// </summary>
    [Serializable]
    public class S21_G00_40_012 : SxxDonnee
    {
        #region Constructeurs

        public S21_G00_40_012(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
            // SIM_11 (index 1) and SIM_12 (index 2) are added in this order to Controles.
            Controles.Add(new SIM_11(this));
            Controles.Add(new SIM_12(this));
        }

        #endregion

        #region Implémentations des méthodes d'interface

        /// <summary>
        /// Same handling as for the other S21.G00.40 items: the nearest S21.G00.40 ancestor records
        /// the value, and nothing happens without one.
        /// </summary>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            //Recherche et mémorisation du groupe S21.G00.40
            RubriqueGroupe groupePere = rubrique.FindAncetre("S21.G00.40");
            if (groupePere != null)
                groupePere.MemoriseValeur(rubrique);
        }
        #endregion

        #region Contrôles de l'élément

        /// <summary>
        /// Coherence control (CCH, severity 1, index 1) on a zero value of this item.
        /// </summary>
        [Serializable]
        class CCH11 : SxxControleDonnee
        {
            #region Constructeurs
            internal CCH11(SxxDonnee rubrique)
                : base(rubrique)
            {
            }
            #endregion

            #region Implémentations des méthodes d'interface SxxControle

            internal override ControleGenerique TypeControle
            {
                get
                {
                    return ControleGenerique.CCH;
                }
            }

            internal override int Gravite
            {
                get { return 1; }
            }

            protected override int Indice
            {
                get { return 1; }
            }

            /// <summary>
            /// Returns false with the default error built by CreateRubriqueErreur, with no custom
            /// nature or text.
            /// </summary>
            protected override bool Validation(
                string valeur,
                ref RubriqueErreur rubriqueErreur,
                RubriqueBase rubrique,
                MessageDADSU_Cahier message,
                SxxBase.Action action,
                bool pourEclatement)
            {
                // A value that converts to null skips the check; only a numeric zero goes on to
                // the S21.G00.40.011 test.
                decimal? QuotiteTravailValue = DADSUDecimalHelper.StringToNullableDecimal(valeur);

                if (QuotiteTravailValue != null
                    && QuotiteTravailValue == 0)
                {
                    // Récupération de la valeur de la rubrique S21.G00.40.011 : Unité de mesure de la quotité de travail.
                    int? CategorieSalarieEncours = rubrique.FindValeurDonneeSoeur_AsInt32("S21.G00.40.011", message, InitRubriquesFiltrees(rubrique), action);
                    // A zero passes only when S21.G00.40.011 is present and above 21. For example,
                    // "0" with unit 10 fails, "0" with unit 31 passes, and "0" with no unit fails.
                    if (CategorieSalarieEncours == null || CategorieSalarieEncours <= 21)
                    {
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }
                return true;
            }
            #endregion
        }
        #endregion

        #region Contrôles de l'élément

        /// <summary>
        /// SIM control (severity 1, index 1) linking this value, S21.G00.40.013 and the
        /// time-modality code S21.G00.40.014.
        /// </summary>
        [Serializable]
        class SIM_11 : SxxControleDonnee
        {
            #region Constructeurs
            internal SIM_11(SxxDonnee rubrique)
                : base(rubrique)
            {
            }
            #endregion

            #region Implémentations des méthodes d'interface SxxControleDonnee

            internal override ControleGenerique TypeControle =>
                ControleGenerique.SIM;

            internal override int Gravite =>
                1;

            protected override int Indice =>
                1;

            /// <summary>
            /// The message, PASRAU and empty-value gate comes first, so other message kinds always
            /// pass.
            /// </summary>
            protected override bool Validation(
                string valeur,
                ref RubriqueErreur rubriqueErreur,
                RubriqueBase rubrique,
                MessageDADSU_Cahier message,
                SxxBase.Action action,
                bool pourEclatement)
            {
                //Si PASRAU,Cas particuliers DSN.1.66.4
                if ((message == MessageDADSU_Cahier.Complete
                    || message == MessageDADSU_Cahier.MSA
                    || message == MessageDADSU_Cahier.AttestationEmployeur)
                    && !rubrique.Dsn.EstPASRAU && !string.IsNullOrEmpty(valeur))
                {
                    // One filtered list serves every lookup of this control.
                    List<RubriqueBase> rubriquesFiltrees = InitRubriquesFiltrees(rubrique);
                    //Cas particulier : Attestation employeur, à ne pas tenir comptes si S20.G00.05.011 = '07' (reprise antérieure non attestée)
                    if (message == MessageDADSU_Cahier.AttestationEmployeur)
                    {
                        // Attestations whose S20.G00.05.011 is '07' pass before any quota is read.
                        RubriqueGroupe groupeDonneesGenerales = rubrique.FindAncetre("S20.G00.05");
                        if (groupeDonneesGenerales != null &&
                            groupeDonneesGenerales.FindValeurDonneeDescendant_AsString("S20.G00.05.011", message, rubriquesFiltrees, action) == "07")
                            return true;
                    }

                    //S21.G00.40.016 - Cas particulier
                    // Dans la surnorme, les champs : Quotité de référence pour l'entreprise et Quotité de travail prevu au contrat
                    // peuvent être vides. Il faut les renseigner pour pouvoir utiliser le formulaire.
                    RubriqueGroupe groupePere = rubrique.Parent;
                    // Both siblings are read through rubrique.Parent with null propagation, so a
                    // missing parent gives nulls and the check is skipped.
                    string QuotiteRefEntreprise = groupePere?.FindValeurDonneeDescendant_AsString("S21.G00.40.013", message, rubriquesFiltrees, action);
                    string ModaliteExerciceTemps = groupePere?.FindValeurDonneeDescendant_AsString("S21.G00.40.014", message, rubriquesFiltrees, action);
                    // The check runs only when both S21.G00.40.013 and S21.G00.40.014 are filled.
                    if (!string.IsNullOrEmpty(QuotiteRefEntreprise) && !string.IsNullOrEmpty(ModaliteExerciceTemps))
                    {
                        // Despite its name, QuotiteTravailValue holds this item's value,
                        // S21.G00.40.012, and QuotiteRefEntreprisevalue holds S21.G00.40.013.
                        decimal? QuotiteTravailValue = DADSUDecimalHelper.StringToNullableDecimal(valeur);
                        decimal? QuotiteRefEntreprisevalue = DADSUDecimalHelper.StringToNullableDecimal(QuotiteRefEntreprise);
                        // A zero, negative or non-numeric value of this item, or a non-numeric
                        // S21.G00.40.013, passes.
                        if (QuotiteTravailValue != null && QuotiteTravailValue > 0 && QuotiteRefEntreprisevalue !=null)
                        {
                            // Example: this value 151.67, S21.G00.40.013 151.67 and S21.G00.40.014
                            // "20" give the warning. With S21.G00.40.014 "10", or with
                            // S21.G00.40.013 at 120, the control passes.
                            if (QuotiteRefEntreprisevalue >= QuotiteTravailValue && ModaliteExerciceTemps != "10")
                            {
                                var messageEmpecheur = "La modalité d’exercice du temps de travail doit être égale à « 10 – temps plein ».";
                                rubriqueErreur = CreateRubriqueErreur(
                                    rubrique,
                                    NatureErreur.Avertissement,
                                    "Avertissement métier : " + messageEmpecheur);
                                return false;
                            }
                        }
                    }
                }
                return true;
            }
            #endregion

        }

        /// <summary>
        /// SIM control (severity 1, index 2) that is triggered by structural overtime declared in
        /// activity groups.
        /// </summary>
        [Serializable]
        class SIM_12 : SxxControleDonnee
        {
            #region Constructeurs
            internal SIM_12(SxxDonnee rubrique)
                : base(rubrique)
            {
            }
            #endregion

            #region Implémentations des méthodes d'interface SxxControleDonnee

            internal override ControleGenerique TypeControle =>
                ControleGenerique.SIM;

            internal override int Gravite =>
                1;

            protected override int Indice =>
                2;

            /// <summary>
            /// Uses the same message, PASRAU, empty-value and '07' gate as SIM_11.
            /// </summary>
            protected override bool Validation(
                string valeur,
                ref RubriqueErreur rubriqueErreur,
                RubriqueBase rubrique,
                MessageDADSU_Cahier message,
                SxxBase.Action action,
                bool pourEclatement)
            {
                //Si PASRAU,Cas particuliers DSN.1.66.4
                if ((message == MessageDADSU_Cahier.Complete
                    || message == MessageDADSU_Cahier.MSA
                    || message == MessageDADSU_Cahier.AttestationEmployeur)
                    && !rubrique.Dsn.EstPASRAU && !string.IsNullOrEmpty(valeur))
                {
                    List<RubriqueBase> rubriquesFiltrees = InitRubriquesFiltrees(rubrique);
                    //Cas particulier : Attestation employeur, à ne pas tenir comptes si S20.G00.05.011 = '07' (reprise antérieure non attestée)
                    if (message == MessageDADSU_Cahier.AttestationEmployeur)
                    {
                        RubriqueGroupe groupeDonneesGenerales = rubrique.FindAncetre("S20.G00.05");
                        if (groupeDonneesGenerales != null &&
                            groupeDonneesGenerales.FindValeurDonneeDescendant_AsString("S20.G00.05.011", message, rubriquesFiltrees, action) == "07")
                            return true;
                    }
                    // Activity groups are searched under the S21.G00.30 ancestor; without it the
                    // control passes.
                    RubriqueGroupe groupeRemuneration = rubrique.FindAncetre("S21.G00.30");
                    if (groupeRemuneration != null)
                    {
                        // Contract number S21.G00.40.009 read from the parent contract block; it
                        // selects which S21.G00.51 groups are examined.
                        string NumeroContrat = rubrique.Parent?.FindValeurDonneeDescendant_AsString("S21.G00.40.009", message, rubriquesFiltrees, action);
                        // S21.G00.51.010 : numero contrat
                        List<RubriqueGroupe> listeGroupeActivite = groupeRemuneration.FindGroupesDescendantsContenantValeur("S21.G00.51", "S21.G00.51.010", NumeroContrat, message, rubriquesFiltrees, action);
                        // Each matching group is examined, and only one whose CodeNature is "018"
                        // leads to the quota comparison.
                        if (listeGroupeActivite != null)
                        {
                            // S21.G00.51.010
                            foreach (RubriqueGroupe rgActivitesBrutes in listeGroupeActivite)
                            {
                                // S21.G00.51.006
                                if (rgActivitesBrutes.CodeNature == "018")
                                {
                                    // Both quotas are read again from the parent group, so the
                                    // comparison uses the stored S21.G00.40.012 rather than
                                    // valeur; s holds S21.G00.40.013.
                                    var s = rubrique.Parent?.FindValeurDonneeDescendant_AsString("S21.G00.40.013", message, rubriquesFiltrees, action);
                                    // S21.G00.40.012
                                    decimal? QuotiteTravailValue = DADSUDecimalHelper.StringToNullableDecimal(rubrique.Parent?.FindValeurDonneeDescendant_AsString("S21.G00.40.012", message, rubriquesFiltrees, action));
                                    decimal? QuotiteRefEntreprisevalue = DADSUDecimalHelper.StringToNullableDecimal(s);
                                    // Example: S21.G00.40.013 151.67 and S21.G00.40.012 151.67
                                    // give the warning; S21.G00.40.013 at 160 passes. A missing or
                                    // non-numeric quota skips the test.
                                    if (QuotiteTravailValue != null && QuotiteRefEntreprisevalue != null)
                                        if (QuotiteRefEntreprisevalue <= QuotiteTravailValue)
                                        {
                                            var messageEmpecheur = "Vous avez déclaré des heures supplémentaires structurelles, la valeur déclarée dans la rubrique 'Quotité de travail du contrat - S21.G00.40.013' inclut les heures supplémentaires structurelles. Si tous les salariés de la même catégorie font aussi des heures supplémentaires structurelles, la valeur déclarée dans la rubrique 'Quotité de travail de référence de l'entreprise pour la catégorie de salarié - S21.G00.40.012' doit aussi la contenir. Si seul le salarié est concerné, seule la quotité du salarié la comportera et elle sera alors supérieure à la quotité de référence.";

                                            // Returns at the first "018" group that fails, so
                                            // later groups are not examined.
                                            rubriqueErreur = CreateRubriqueErreur(
                                             rubrique,
                                             NatureErreur.Avertissement,
                                             "Avertissement métier : " + messageEmpecheur);
                                            return false;
                                        }
                                }
                            }
                        }
                    }
                }
                return true;
            }
            #endregion
        }
        #endregion

    }
    #endregion
}
