/*
 * Defines the end-date item of a payment group S21.G00.63 and the controls run on its value.
 * EstObligatoireConditionnel uses the DSN version and the sibling 63.001 type code to decide
 * whether the item must be filled. Each nested CCH class tests one rule. It returns true to
 * accept, or returns false after setting rubriqueErreur through CreateRubriqueErreur. The rules
 * compare the value with the enclosing S21.G00.62 group's dates, the sibling 63.001 code, the
 * other S21.G00.63 groups under that 62 group, and the contract found through rubrique.Dsn.
 * Several controls behave differently in NEH than in other versions, so the version test comes
 * before the lookups.
 */
namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    using System;
    using System.Collections.Generic;
    using System.Xml;

    using AlteTra.CalculsDADSU.Donnees;
    using AlteTra.CalculsDADSU.Fiches.DSN;
    using AlteTra.CalculsDADSU.Main;
    using AlteTra.CalculsDADSU.Main.DSN;
    using AlteTra.Outils;

    /// <summary>
    /// Donnée DSN : Date de la fin du versement (S21.G00.63.002.001)
    /// </summary>

    [Serializable]
    public class S21_G00_63_002 : SxxDonnee
    {
        #region methodes

        public S21_G00_63_002(SxxGroupe parent, XmlElement element) : base(parent, element) { }

        /// <summary>
        /// Returns true only when the sibling 63.001 code is in the current version's list. For
        /// example, code "10" makes the item mandatory outside NEH but not in NEH, and code "90"
        /// makes it mandatory in neither. A missing type code is null, which List.Contains does not
        /// find in either list, so the item then stays optional.
        /// </summary>
        protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action, bool pourEclatement)
        {
            List<string> codesDSN;

            if (rubrique.Dsn.VersionDSN == VersionDSN.Version_NEH)
            {
                // codes NEH encore valides en 2023
                codesDSN = new List<string> { "01", "02", "03" };   
            }
            else
            {
                // codes valides en 2024
                codesDSN = new List<string> { "01", "02", "03", "10", "50", "51", "60" };   // cf Wiki Securigit #33110
            }

            // Reads the 63.001 value of the same 63 group, using the rubriquesFiltrees list
            // supplied by the caller.
            string typeVersement = rubrique.FindValeurDonneeSoeur_AsString(RubriqueId.S21_G00_63_001, message, rubriquesFiltrees, action);
            return codesDSN.Contains(typeVersement);
        }

        /// <summary>
        /// Returned as the control number for the mandatory-item error. It carries the same label
        /// as the nested class CCH11, which flags the reverse case.
        /// </summary>
        internal override string NumeroControlePourErreur_RubriqueObligatoire => "CCH-11";

        #endregion methodes

        #region controles

        /// <summary>
        /// Fails when a value is present while EstObligatoireMessageEnCoursEvaluation reports the
        /// item as not mandatory for the message being evaluated. An empty value always passes, so
        /// this control never asks for a value to be filled.
        /// </summary>
        [Serializable]
        private class CCH11 : SxxControleDonnee
        {
            #region proprietes internes

            internal override ControleGenerique TypeControle => ControleGenerique.CCH;

            internal override int Gravite => 1;

            /// <summary>
            /// Indice matches the class suffix throughout this class: CCH11 is 1, up to CCH16,
            /// which is 6. Gravite is 1 for all six controls.
            /// </summary>
            protected override int Indice => 1;

            #endregion proprietes internes

            #region methodes internes

            internal CCH11(SxxDonnee rubrique) : base(rubrique) { }

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                if (!string.IsNullOrEmpty(valeur) && !rubrique.EstObligatoireMessageEnCoursEvaluation())
                {
                    // The error is passed back through the ref parameter. Every control here
                    // returns false only after CreateRubriqueErreur has filled it, and returns
                    // true otherwise.
                    rubriqueErreur = CreateRubriqueErreur(rubrique);
                    return false;
                }
                return true;
            }

            #endregion methodes internes
        }

        /// <summary>
        /// Contrôle de la sémantique de la DSN au sens large.
        /// </summary>

        [Serializable]
        private class CCH12 : SxxControleDonnee
        {
            #region proprietes internes

            internal override ControleGenerique TypeControle => ControleGenerique.CCH;

            internal override int Gravite => 1;

            protected override int Indice => 2;

            #endregion proprietes internes

            #region methodes internes

            internal CCH12(SxxDonnee rubrique) : base(rubrique) { }

            /// <summary>
            /// Runs only in NEH and only for type codes "02" and "03"; every other case passes.
            /// When it runs, the end date must be strictly after the 62.006 date of the enclosing
            /// 62 group. If both dates fall on the same day, CompareStringDateTime returns 0 and
            /// the control fails.
            /// </summary>
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                // Vérification de :
                //   - Si S21.G00.63.001 ∈ {02, 03}
                //   - Si S21.G00.63.002 est valorisé
                //   - Vérifier S21.G00.63.002 > S21.G00.62.006
                if (!string.IsNullOrEmpty(valeur))
                {
                    // Il faut d'abord regarder la version de la DSN car le contrôle n'a lieu qu'en NEH
                    if (rubrique.Dsn.VersionDSN == VersionDSN.Version_NEH)
                    {
                        // Validation is not given a filtered list, so one is built from the item
                        // before any sibling or descendant lookup.
                        List<RubriqueBase> rubriquesFiltrees = InitRubriquesFiltrees(rubrique);

                        // Type du versement
                        string typeVersement = rubrique.FindValeurDonneeSoeur_AsString(RubriqueId.S21_G00_63_001, message, rubriquesFiltrees, action);

                        // Si c'est 02 ou 03
                        if ((string.Compare(typeVersement, "02") == 0) ||
                            (string.Compare(typeVersement, "03") == 0))
                        {
                            // Date de fin de période
                            RubriqueGroupe S21_G00_62 = rubrique.FindAncetre(XmlElements.S21_G00_62);
                            // Without an enclosing 62 group there is no date to compare, and the
                            // value is accepted.
                            if (S21_G00_62 != null)
                            {
                                string dateFinPeriode = S21_G00_62.FindValeurDonneeDescendant_AsString(RubriqueId.S21_G00_62_006, message, rubriquesFiltrees, action);

                                if (DADSUDateHelper.CompareStringDateTime(valeur, dateFinPeriode) <= 0)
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
            #endregion methodes internes
        }

        /// <summary>
        /// Contrôle de la sémantique de la DSN au sens large.
        /// </summary>

        [Serializable]
        private class CCH13 : SxxControleDonnee
        {
            #region proprietes internes

            internal override ControleGenerique TypeControle => ControleGenerique.CCH;

            internal override int Gravite => 1;

            protected override int Indice => 3;

            #endregion proprietes internes

            #region methodes internes

            internal CCH13(SxxDonnee rubrique) : base(rubrique) { }

            /// <summary>
            /// The end date must not be earlier than the 62.003 date of the enclosing 62 group. A
            /// value on the same day passes because the test is &lt; 0. An empty value is accepted
            /// before any lookup.
            /// </summary>
            protected override bool Validation(string sValeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action sheetAction, bool pourEclatement)
            {
                if (string.IsNullOrEmpty(sValeur))
                {
                    return true;
                }
                bool bControle = true;
                List<RubriqueBase> lstRubriquesFiltrees = InitRubriquesFiltrees(rubrique);

                // Pas de contrôle hors NEH si S21.G00.63.001 = 90 
                if (rubrique.Dsn.VersionDSN != VersionDSN.Version_NEH)
                {
                    // string.Compare returns non-zero for a null type code, so a missing 63.001
                    // keeps the control active outside NEH. In NEH the code is not read at all.
                    if (string.Compare(rubrique.FindValeurDonneeSoeur_AsString(RubriqueId.S21_G00_63_001, message, lstRubriquesFiltrees, sheetAction), "90") == 0)
                    {
                        bControle = false;
                    }
                }
                if (bControle)
                {
                    RubriqueGroupe S21_G00_62 = rubrique.FindAncetre(XmlElements.S21_G00_62);
                    if (S21_G00_62 != null)
                    {
                        string sDate = S21_G00_62.FindValeurDonneeDescendant_AsString(RubriqueId.S21_G00_62_003, message, lstRubriquesFiltrees, sheetAction);

                        if (DADSUDateHelper.CompareStringDateTime(sValeur, sDate) < 0)
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }

                return true;
            }
            #endregion methodes internes
        }

        /// <summary>
        /// Vérifier S21.G00.63.002 > S21.G00.62.005 ou si S21.G00.63.001 = 90
        /// </summary>

        [Serializable]
        private class CCH14 : SxxControleDonnee
        {
            #region proprietes internes

            internal override ControleGenerique TypeControle => ControleGenerique.CCH;

            internal override int Gravite => 1;

            protected override int Indice => 4;

            #endregion proprietes internes

            #region methodes internes

            internal CCH14(SxxDonnee rubrique) : base(rubrique) { }

            /// <summary>
            /// Follows the same steps as CCH13 but compares with the 62.005 date, using a strict
            /// test. The end date must be after 62.005, so a value on the same day fails. An empty
            /// 62.005 is not compared and passes.
            /// </summary>
            protected override bool Validation(string sValeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action sheetAction, bool pourEclatement)
          {
                if (string.IsNullOrEmpty(sValeur))
                {
                    return true;
                }
                bool bControle = true;
                List<RubriqueBase> lstRubriquesFiltrees = InitRubriquesFiltrees(rubrique);

                // Pas de contrôle hors NEH si S21.G00.63.001 = 90 
                if (rubrique.Dsn.VersionDSN != VersionDSN.Version_NEH)
                {
                    if (string.Compare(rubrique.FindValeurDonneeSoeur_AsString(RubriqueId.S21_G00_63_001, message, lstRubriquesFiltrees, sheetAction), "90") == 0)
                    {
                        bControle = false;
                    }
                }
                if (bControle)
                {
                    RubriqueGroupe S21_G00_62 = rubrique.FindAncetre(XmlElements.S21_G00_62);
                    if (S21_G00_62 != null)
                    {
                        string sDate = S21_G00_62.FindValeurDonneeDescendant_AsString(RubriqueId.S21_G00_62_005, message, lstRubriquesFiltrees, sheetAction);

                        if (!string.IsNullOrEmpty(sDate) &&
                            (DADSUDateHelper.CompareStringDateTime(sValeur, sDate) <= 0))
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }

                return true;
            }
            #endregion methodes internes
        }

        [Serializable]
        private class CCH15 : SxxControleDonnee
        {
            #region proprietes internes

            internal override ControleGenerique TypeControle => ControleGenerique.CCH;

            internal override int Gravite => 1;

            protected override int Indice => 5;

            #endregion proprietes internes

            #region methodes internes

            internal CCH15(SxxDonnee rubrique) : base(rubrique) { }

            /// <summary>
            /// Checks this payment against the other 63 groups of the enclosing 62 group. Despite
            /// its name, the first parameter holds this item's value, which is the end of this
            /// payment. With no enclosing 62 group, or with at most one 63 group under it, the
            /// value passes.
            /// </summary>
            protected override bool Validation(string valeurDateDebutPeriodeAffectationSSI, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                if (string.IsNullOrEmpty(valeurDateDebutPeriodeAffectationSSI))
                    return true;

                List<RubriqueBase> lstRubriquesFiltrees = InitRubriquesFiltrees(rubrique);
                // Despite its name, this holds the sibling 63.003 value. It is passed as the last
                // argument of every DateX_CompriseEntre_DatesYZ call below.
                string natureVersement = rubrique.FindValeurDonneeSoeur_AsString(RubriqueId.S21_G00_63_003, message, lstRubriquesFiltrees, action);
                RubriqueGroupe S21_G00_62 = rubrique.FindAncetre(XmlElements.S21_G00_62);
                if (S21_G00_62 == null)
                {
                    return true;
                }

                // DSN : on prédécesseur/successeur des groupes S21.G00.63
                List<RubriqueGroupe> listeVersements = S21_G00_62.FindGroupesDescendants(XmlElements.S21_G00_63, message, lstRubriquesFiltrees, action);

                // S'il n'y a qu'1 versement inutile d'aller plus loin
                if (listeVersements == null || listeVersements.Count <= 1)
                {
                    return true;
                }

                // Pour gérer du préd/succ on range les versements par date de début
                listeVersements.Sort((item1, item2) =>
                {
                    // Orders the groups by their 63.003 date, parsed as a nullable DateTime and
                    // compared with PaieOutils.CompareNullableProperty. List.Sort is not stable,
                    // so groups with the same start date may come in any order. The predecessor
                    // tracking in the loop relies on this order.
                    string d1 = item1.FindValeurDonneeDescendant_AsString(RubriqueId.S21_G00_63_003, message, lstRubriquesFiltrees, action);
                    string d2 = item2.FindValeurDonneeDescendant_AsString(RubriqueId.S21_G00_63_003, message, lstRubriquesFiltrees, action);
                    return PaieOutils.CompareNullableProperty(
                        DADSUDateHelper.StringToNullableDateTime(d1), 
                        DADSUDateHelper.StringToNullableDateTime(d2));
                });

                // Holds the end date of the latest other group kept as a predecessor. It stays
                // null until such a group is seen.
                DateTime? datePredFinVersement = null;
                // Despite its name, this is parsed from this item's value, the end of the current
                // payment.
                DateTime? dateDebutVersement = DADSUDateHelper.StringToNullableDateTime(valeurDateDebutPeriodeAffectationSSI);

                // Groups sorted after the current one are still tested for overlap. Their end
                // dates are recorded, but they are no longer compared with anything.
                foreach (RubriqueGroupe versement in listeVersements)
                {
                    string dateFinVersement = versement.FindValeurDonneeDescendant_AsString(RubriqueId.S21_G00_63_002, message, lstRubriquesFiltrees, action);
                    string dateDebutVersementX = versement.FindValeurDonneeDescendant_AsString(RubriqueId.S21_G00_63_003, message, lstRubriquesFiltrees, action);
                    // rubrique.Parent is the 63 group that holds this item, so reference equality
                    // separates the current payment from the others.
                    if (!ReferenceEquals(versement, rubrique.Parent))
                    {
                        // For another group, a null end or start counts as a failure before any
                        // date is compared. Otherwise the control fails when either of that
                        // group's dates passes DateX_CompriseEntre_DatesYZ with this end date and
                        // natureVersement.
                        if (dateFinVersement == null || dateDebutVersementX == null || DADSUDateHelper.DateX_CompriseEntre_DatesYZ(dateDebutVersementX, valeurDateDebutPeriodeAffectationSSI, natureVersement) ||
                            DADSUDateHelper.DateX_CompriseEntre_DatesYZ(dateFinVersement, valeurDateDebutPeriodeAffectationSSI, natureVersement))
                        {       // on controle un chevauchement sur la période 
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }

                        // préd utile si NTT
                        datePredFinVersement = DADSUDateHelper.StringToNullableDateTime(dateFinVersement);
                        // The other group's end is kept only when it is not after this item's
                        // value. A group ending after this value leaves no predecessor.
                        if (PaieOutils.CompareNullableProperty(dateDebutVersement, datePredFinVersement) < 0)
                        {
                            datePredFinVersement = null;
                        }
                    }
                    else  // nous sommes sur la période courante
                    {
                        // voir contrôle 044
                        if (datePredFinVersement != null)
                        {
                            // On teste donc q'il n'y a pas de trou
                            datePredFinVersement = datePredFinVersement.Value.AddDays(1);
                            // If the kept predecessor ends on day D, this item's value must be
                            // exactly D+1; any other day fails. With no kept predecessor, the
                            // current group passes this step.
                            if ((datePredFinVersement != null) &&
                                (PaieOutils.CompareNullableProperty(dateDebutVersement, datePredFinVersement) != 0))
                            {       // on controle un chevauchement sur la période 
                                rubriqueErreur = CreateRubriqueErreur(rubrique);
                                return false;
                            }
                        }
                    }
                }

                return true;
            }
            #endregion methodes internes
        }

        /// <summary>
        /// Vérifier S21.G00.63.002 en DSN <= S21.G00.22.002 / Date de fin de contrat
        /// </summary>

        [Serializable]
        private class CCH16 : SxxControleDonnee
        {
            #region proprietes internes

            internal override ControleGenerique TypeControle => ControleGenerique.CCH;

            internal override int Gravite => 1;

            protected override int Indice => 6;

            #endregion proprietes internes

            #region methodes internes

            internal CCH16(SxxDonnee rubrique) : base(rubrique) { }

            /// <summary>
            /// In NEH the end date must not be after the contract end. Otherwise it must not
            /// precede the contract start. Without a matching contract the value is accepted.
            /// </summary>
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                if (string.IsNullOrEmpty(valeur))
                {
                    return true;
                }

                if (rubrique.Dsn.VersionDSN == VersionDSN.Version_NEH)
                {
                    // The end-of-contract record comes from rubrique.Dsn.FindFinContrat. When none
                    // is found, the value passes.
                    FDSNFinContrat contrat = rubrique.Dsn.FindFinContrat(rubrique);
                    // An end date equal to DateFinContrat is allowed, because the test is > 0.
                    if ((contrat != null) &&
                        (DADSUDateHelper.CompareStringDateTime(valeur, contrat.DateFinContrat) > 0))
                    {
                        // rubrique en erreur
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }
                else
                {
                    // Outside NEH the contract itself is used, and the end date must not precede
                    // its start date. A value on the same day passes because the test is < 0.
                    FDSNContrat contrat = rubrique.Dsn.FindContrat(rubrique);
                    if ((contrat != null) &&
                        (DADSUDateHelper.CompareStringDateTime(valeur, contrat.DateDebut) < 0))
                    {
                        // rubrique en erreur
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }
                return true;
            }
            #endregion methodes internes
        }
        #endregion controles
    }
}
