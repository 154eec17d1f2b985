/*
 * Defines group S40.G25.00 and its items 025 and 026, each with consistency controls. One static
 * condition, _estPresentEtObligatoire, decides both whether the group is conditionally mandatory
 * and whether it belongs in the message. It reads the period's CodeRegimeAT, its
 * NatureContratTravailDroitPrive and its S40.G10.05 descendants, and the group control CCH10
 * reports an error whenever the condition is false. Items 025 and 026 check each other: "99" in
 * one requires "99999" in the other, together with a version-dependent value in sibling 028. Item
 * 026 also ties certain codes to contract nature, CodeRegimeAT or population, with V08R10 and
 * V01X07 selecting which rule set applies.
 */
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;
using System.Collections.Generic;

namespace AlteTra.CalculsDADSU.Cahier
{
    /// <summary>
    /// Group S40.G25.00 registers the single group control CCH10. The same static condition drives
    /// both obligation and presence.
    /// </summary>
    [System.Serializable]
    public class S40_G25_00 : SxxGroupe
    {
        #region Public

        public S40_G25_00(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
        {
            this.Controles.Add(new CCH10(this));
        }

        #endregion

        #region Protected

        /// <summary>
        /// Returns true only when all of these hold: the message is Complete or TDS, a period and
        /// its group are found, CodeRegimeAT is "147", "200" or "402", the nature code is not "30",
        /// "31", "32", "88" or "89", and no excluding S40.G10.05 descendant exists. Every other
        /// path returns false. A missing period or another message type therefore makes the group
        /// neither conditionally mandatory nor conditionally in the message.
        /// </summary>
        static bool _estPresentEtObligatoire(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action)
        {
            if (message == MessageDADSU_Cahier.Complete || message == MessageDADSU_Cahier.TDS)
            {
                FSalariePeriodeActivite spa = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                if (spa != null)
                {
                    RubriqueGroupe spaGR = spa.Groupe;
                    if (spaGR != null)
                    {
                        string codeRegime = spa.CodeRegimeAT;
                        if (codeRegime == "147" || codeRegime == "200" || codeRegime == "402")
                        {
                            string codeNPD = spa.NatureContratTravailDroitPrive;
                            // These nature codes end the check with false before any descendant
                            // search is made.
                            switch (codeNPD)
                            {
                                case "30":
                                case "31":
                                case "32":
                                case "88":
                                case "89":
                                    return false;
                            }

                            if (DADSUVersion.GetAnneeDADSUByCahierVersion(rubrique.Dadsu.Version) < 2010)
                            {
                                if (spaGR.ExistsGroupeDescendantContenantValeurs(
                                   "S40.G10.05",
                                   "S40.G10.05.011.002",
                                   new string[] { "07", "37" },
                                   message, rubriquesFiltrees, action))
                                {
                                    return false;
                                }
                            }
                            else if (DADSUVersion.GetAnneeDADSUByCahierVersion(rubrique.Dadsu.Version) >= 2010 &&
                                spaGR.ExistsGroupeDescendantContenantValeurs(
                               "S40.G10.05",
                               "S40.G10.05.011.002",
                               new string[] { "07" },
                               message, rubriquesFiltrees, action))
                            {
                                return false;
                            }
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Obligation and presence use one rule, so any change to _estPresentEtObligatoire moves
        /// both together. The pourEclatement flag is not forwarded to it.
        /// </summary>
        override protected bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
        {
            return _estPresentEtObligatoire(rubrique, message, rubriquesFiltrees, action);
        }
        override protected bool EstDansMessageConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
        {
            return _estPresentEtObligatoire(rubrique, message, rubriquesFiltrees, action);
        }


        #endregion

        #region ControlesUniversels

        [System.Serializable]
        class CCH10 : SxxControleGroupe
        {
            #region Public

            internal CCH10(SxxGroupe rubrique) : base(rubrique)
            {
            }

            #endregion

            #region Redefinition

            internal override ControleGenerique TypeControle => ControleGenerique.CCH;
            internal override int Gravite => 1;
            protected override int Indice => 0;
            /// <summary>
            /// Flags the group whenever the shared condition is false. The filtered rubrique list
            /// is built here from the group itself rather than received from the caller.
            /// </summary>
            protected override bool Validation(ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                if (S40_G25_00._estPresentEtObligatoire(rubrique, message, SxxBase.InitRubriquesFiltrees(rubrique), action) == false)
                {
                    rubriqueErreur = CreateRubriqueErreur(rubrique);
                    return false;
                }
                return true;
            }

            #endregion

        }

        #endregion
    }
    /// <summary>
    /// Item S40.G25.00.025 registers one control, which pairs it with siblings 026 and 028.
    /// </summary>
    [System.Serializable]
    public class S40_G25_00_025 : SxxDonnee
    {
        #region Public

        public S40_G25_00_025(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
        {
            this.Controles.Add(new CCH11(this));
        }
        #endregion

        #region ControlesUniversels

        /// <summary>
        /// The value "99" must be paired with "99999" in sibling S40.G25.00.026. Sibling
        /// S40.G25.00.028, read as a decimal, must then be 999.99 for versions after V08R10, or
        /// 99.99 otherwise. An absent 028 passes, and any other value of this item passes.
        /// </summary>
        [System.Serializable]
        class CCH11 : SxxControleDonnee
        {
            #region Public

            internal CCH11(SxxDonnee rubrique) : base(rubrique)
            {
            }

            #endregion

            #region Redefinition

            internal override ControleGenerique TypeControle => ControleGenerique.CCH;
            internal override int Gravite => 1;
            protected override int Indice => 1;
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                if (valeur == "99")
                {
                    // The sibling code is checked first, so a wrong 026 is reported without
                    // reading 028.
                    if (rubrique.FindValeurDonneeSoeur_AsString(
                        "S40.G25.00.026",
                        message, SxxBase.InitRubriquesFiltrees(rubrique),
                        action) != "99999")
                    {
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }
                    decimal? taux = rubrique.FindValeurDonneeSoeur_AsDecimal(
                        "S40.G25.00.028",
                        message,
                        SxxBase.InitRubriquesFiltrees(rubrique),
                        action);
                    // For example, with a version after V08R10, a 028 of 99.99 fails here, while
                    // the same 99.99 passes at V08R10 or earlier.
                    if (rubrique.Dadsu.Version > VersionDADSU_Cahier.V08R10)
                    {
                        if (taux != null && taux != (decimal)(999.99))
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                    else
                    {
                        if (taux != null && taux != (decimal)(99.99))
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }
                return true;
            }

            #endregion
        }

        #endregion
    }


    /// <summary>
    /// Item S40.G25.00.026 registers four controls, with Indice 1, 2, 5 and 6.
    /// </summary>
    [System.Serializable]
    public class S40_G25_00_026 : SxxDonnee
    {
        #region Public

        public S40_G25_00_026(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
        {
            this.Controles.Add(new CCH11(this));
            this.Controles.Add(new CCH12(this));
            this.Controles.Add(new CCH15(this));
            this.Controles.Add(new CCH16(this));
        }
        #endregion

        #region ControlesUniversels

        /// <summary>
        /// Mirror of the 025 rule from the other side: "99999" here requires "99" in sibling 025
        /// and the same version-dependent 028 value. A mismatched pair is therefore flagged on both
        /// items.
        /// </summary>
        [System.Serializable]
        class CCH11 : SxxControleDonnee
        {
            #region Public

            internal CCH11(SxxDonnee rubrique) : base(rubrique)
            {
            }

            #endregion

            #region Redefinition

            internal override ControleGenerique TypeControle => ControleGenerique.CCH;
            internal override int Gravite => 1;
            protected override int Indice => 1;
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                if (valeur == "99999")
                {
                    if (rubrique.FindValeurDonneeSoeur_AsString(
                        "S40.G25.00.025",
                        message, SxxBase.InitRubriquesFiltrees(rubrique),
                        action) != "99")
                    {
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }
                    decimal? taux = rubrique.FindValeurDonneeSoeur_AsDecimal(
                        "S40.G25.00.028",
                        message,
                        SxxBase.InitRubriquesFiltrees(rubrique),
                        action);
                    if (rubrique.Dadsu.Version > VersionDADSU_Cahier.V08R10)
                    {
                        if (taux != null && taux != (decimal)(999.99))
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                    else
                    {
                        if (taux != null && taux != (decimal)(99.99))
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }
                return true;
            }

            #endregion
        }

        /// <summary>
        /// Some codes are restricted to particular contract types, and the codes concerned and the
        /// accepted contracts differ by cahier version.
        /// </summary>
        [System.Serializable]
        class CCH12 : SxxControleDonnee
        {
            #region Public

            internal CCH12(SxxDonnee rubrique) : base(rubrique)
            {
            }

            #endregion

            #region Redefinition

            internal override ControleGenerique TypeControle => ControleGenerique.CCH;
            internal override int Gravite => 1;
            protected override int Indice => 2;
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                // A null or empty value passes before any lookup.
                if (string.IsNullOrEmpty(valeur)) return true;

                // From V01X07 on, "745BE" and "745BD" pass only when
                // CodeIntituleContratTravailDroitPrive is "30" or the nature code is "03", "04" or
                // "05". In the other branch, "745BA", "745BB" and "745BD" need nature "03".
                if (rubrique.Dadsu.Version >= VersionDADSU_Cahier.V01X07)
                {
                    if (valeur == "745BE" || valeur == "745BD")
                    {
                        FSalariePeriodeActivite spa = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                        if (spa != null &&
                            spa.CodeIntituleContratTravailDroitPrive != "30" &&
                            spa.NatureContratTravailDroitPrive != "03" &&
                            spa.NatureContratTravailDroitPrive != "04" &&
                            spa.NatureContratTravailDroitPrive != "05")
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }
                else
                {
                    if (valeur == "745BA" || valeur == "745BB" || valeur == "745BD")
                    {
                        // In this branch the check is skipped when the item has no S40.G01.00
                        // ancestor. The group found is only tested for null and is not otherwise
                        // used.
                        RubriqueGroupe ctGR = rubrique.FindAncetre("S40.G01.00");
                        if (ctGR != null)
                        {
                            FSalariePeriodeActivite spa = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                            if (spa != null &&
                                spa.NatureContratTravailDroitPrive != "03")
                            {
                                rubriqueErreur = CreateRubriqueErreur(rubrique);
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
        /// Ties the value to a period whose CodeRegimeAT is "147"; for any other regime code, or
        /// when no period is found, any value passes.
        /// </summary>
        [System.Serializable]
        class CCH15 : SxxControleDonnee
        {
            #region Public

            internal CCH15(SxxDonnee rubrique) : base(rubrique)
            {
            }

            #endregion

            #region Redefinition

            internal override ControleGenerique TypeControle => ControleGenerique.CCH;
            internal override int Gravite => 1;
            protected override int Indice => 5;
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                // After V08R10 such a period needs "401ZE"; up to and including V08R10 it needs
                // "401ZA" or "401ZB".
                if (rubrique.Dadsu.Version > VersionDADSU_Cahier.V08R10)
                {
                    // The test is that the value differs from the expected code, so an empty value
                    // also fails when the regime code is "147".
                    if (valeur != "401ZE")
                    {
                        FSalariePeriodeActivite spa = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                        if (spa != null && spa.CodeRegimeAT == "147")
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }
                else
                {
                    if (valeur != "401ZA" &&
                       valeur != "401ZB")
                    {
                        FSalariePeriodeActivite spa = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                        if (spa != null && spa.CodeRegimeAT == "147")
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }
                return true;
            }

            #endregion
        }

        /// <summary>
        /// Certain codes are rejected for populations "40", "42" and "43", and only from V08R10 on.
        /// </summary>
        [System.Serializable]
        class CCH16 : SxxControleDonnee
        {
            #region Public

            internal CCH16(SxxDonnee rubrique) : base(rubrique)
            {
            }

            #endregion

            #region Redefinition

            internal override ControleGenerique TypeControle => ControleGenerique.CCH;
            internal override int Gravite => 1;
            protected override int Indice => 6;
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                // Versions before V08R10 skip the control.
                if (rubrique.Dadsu.Version < VersionDADSU_Cahier.V08R10) return true;
                // The set of values to check starts as 745BA, 745BB and 745BD and is replaced by
                // 745BE and 745BD when the version is V01X07 or later. In that case "745BA" is
                // never checked.
                bool bControler = valeur == "745BA" || valeur == "745BB" || valeur == "745BD";
                if (rubrique.Dadsu.Version >= VersionDADSU_Cahier.V01X07)
                {
                    bControler = valeur == "745BE" || valeur == "745BD";
                }

                if (bControler)
                {
                    FSalariePeriodeActivite spa = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);

                    if (spa != null)
                    {
                        string codePopulation = spa.CodePopulation;
                        // Populations "40", "42" and "43" reject a checked value; any other
                        // population, or no period at all, passes.
                        switch (codePopulation)
                        {
                            case "40":
                            case "42":
                            case "43":
                                rubriqueErreur = CreateRubriqueErreur(rubrique);
                                return false;
                            default:
                                break;
                        }
                    }
                }
                return true;
            }

            #endregion
        }

        #endregion
    }
}
