/*
 * Validates the rubric S60.G05.00.001, whose value CCH11 and CCH12 treat as the motif code of an
 * employee's inactivity period, and records its changes in the enclosing S60.G05.00 group. The
 * constructor registers three nested controls. Each control overrides Validation, which returns
 * false and fills rubriqueErreur when its rule fails. CCH11 checks the motif against the pension
 * schemes of the activities that cover the inactivity, using the static allow-lists at the end of
 * the class. CCH12 rejects a motif repeated on an overlapping inactivity. CCH13 counts the
 * inactivities found for the period's dates once certain groups exist for the employee.
 */
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;
using System;
using System.Xml;
using L = AlteTra.CalculsDADSU.Donnees;
using S = AlteTra.CalculsDADSU.Cahier;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S60_G05_00_001 : SxxDonnee
    {
        /// <summary>
        /// Each control is built around this rubric. The order of registration is CCH11, CCH12,
        /// CCH13, and each Indice (1 to 3) matches the number in the control's name.
        /// </summary>
        public S60_G05_00_001(S.SxxGroupe parent, XmlElement element) : base(parent, element)
        {
            Controles.Add(new CCH11(this));
            Controles.Add(new CCH12(this));
            Controles.Add(new CCH13(this));
        }

        #region CCH11
        /// <summary>
        /// CCH11 runs only for the Complete message and only when the rubric belongs to a found
        /// inactivity period. It passes when the period has no covering activity. Otherwise the
        /// motif must be accepted by the scheme list of at least one examined covering activity,
        /// and the loop stops at the first acceptance.
        /// </summary>
        [Serializable]
        class CCH11 : S.SxxControleDonnee
        {
            internal CCH11(S.SxxDonnee rubrique) : base(rubrique) { }

            internal override ControleGenerique TypeControle => ControleGenerique.CCH;
            /// <summary>
            /// All controls in these classes use Gravite 1 and TypeControle CCH; only Indice
            /// differs.
            /// </summary>
            internal override int Gravite => 1;
            protected override int Indice => 1;
            protected override bool Validation(
                    string valeur,
                    ref L.RubriqueErreur rubriqueErreur,
                    L.RubriqueBase rubrique,
                    MessageDADSU_Cahier message,
                    S.SxxBase.Action action,
                    bool pourEclatement)
            {
                if (message == MessageDADSU_Cahier.Complete)
                {
                    // A rubric that cannot be tied to an inactivity period skips the whole check
                    // and passes.
                    FSalariePeriodeInactivite fSalariePeriodeInactivite = rubrique.Dadsu.FindSalariePeriodeInactivite(rubrique);
                    if (fSalariePeriodeInactivite != null)
                    {
                        System.Collections.Generic.List<FSalariePeriodeActivite> fSalariePeriodesActiviteCouvrant = fSalariePeriodeInactivite.FindActivitesCouvrant();

                        // The flag starts true only for an empty list. When covering activities
                        // exist it starts false, so the control fails if none of them is examined
                        // as AGIRC-ARRCO, IRCANTEC or CNRACL.
                        bool estValable = fSalariePeriodesActiviteCouvrant.Count <= 0;
                        foreach (FSalariePeriodeActivite fSalariePeriodeActivite in fSalariePeriodesActiviteCouvrant)
                        {
                            // From V01X07 on, covering activities that are isolated sums or
                            // prevoyance maintenance are skipped. Before V01X07 every covering
                            // activity is examined.
                            if (!(rubrique.Dadsu.Version >= VersionDADSU_Cahier.V01X07 && fSalariePeriodeActivite.EstSommeIsolee()) && !(rubrique.Dadsu.Version >= VersionDADSU_Cahier.V01X07 && fSalariePeriodeActivite.EstMaintienPrevoyance()))
                            {
                                // A single activity can match several schemes. Each scheme is
                                // tried in turn: AGIRC-ARRCO, then IRCANTEC, then CNRACL.
                                if (fSalariePeriodeActivite.EstAgircArrco(message, InitRubriquesFiltrees(rubrique), action))
                                {
                                    // Because the assignment sits inside the condition, each
                                    // scheme match overwrites estValable, and only an accepted
                                    // motif breaks out. Trace for V01X06 and motif "101" on an
                                    // activity that is both AGIRC-ARRCO and IRCANTEC: the
                                    // AGIRC-ARRCO list rejects it and sets false, the IRCANTEC
                                    // list accepts it and sets true, the loop breaks and the
                                    // control passes.
                                    if (estValable = EstMotifAutoriseAgircArrco(valeur, rubrique.Dadsu.Version))
                                    {
                                        break;
                                    }
                                }
                                if (fSalariePeriodeActivite.EstIrcantec(message, InitRubriquesFiltrees(rubrique), action))
                                {
                                    if (estValable = EstMotifAutoriseIrcantec(valeur, rubrique.Dadsu.Version))
                                    {
                                        break;
                                    }
                                }
                                if (fSalariePeriodeActivite.EstCNRACL(message, InitRubriquesFiltrees(rubrique), action))
                                {
                                    if (estValable = EstMotifAutoriseCnracl(valeur, rubrique.Dadsu.Version))
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                        // A rejection by one scheme is not final, because a later scheme or a
                        // later activity can still set the flag true. The flag ends false only
                        // when every examined scheme rejects the motif, or when no covering
                        // activity matched any scheme.
                        if (!estValable)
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

        #region CCH12
        /// <summary>
        /// CCH12 fails when another inactivity period of the same employee overlaps this one and
        /// carries the same motif. An empty value skips the check, and so does the
        /// CaissesCongesIntemperiesBTP message.
        /// </summary>
        [Serializable]
        class CCH12 : S.SxxControleDonnee
        {
            internal CCH12(S.SxxDonnee rubrique) : base(rubrique) { }
            internal override ControleGenerique TypeControle => ControleGenerique.CCH;
            internal override int Gravite => 1;
            protected override int Indice => 2;
            protected override bool Validation(
                    string valeur,
                    ref L.RubriqueErreur rubriqueErreur,
                    L.RubriqueBase rubrique,
                    MessageDADSU_Cahier message,
                    S.SxxBase.Action action,
                    bool pourEclatement)
            {
                if (!string.IsNullOrEmpty(valeur) && (message != MessageDADSU_Cahier.CaissesCongesIntemperiesBTP))
                {
                    FSalariePeriodeInactivite fSalariePeriodeInactivite = rubrique.Dadsu.FindSalariePeriodeInactivite(rubrique);
                    if (fSalariePeriodeInactivite != null)
                    {
                        // Without an employee attached to the period there is nothing to compare
                        // with, and the control passes.
                        FSalarie fSalarie = fSalariePeriodeInactivite.Salarie;
                        if (fSalarie != null)
                        {
                            foreach (FSalariePeriodeInactivite fSalariePeriodeInactivite_tested in fSalarie.PeriodesInactivite)
                            {
                                // The reference test keeps the period from being compared with
                                // itself. Motifs are compared as exact strings, and the first
                                // overlapping duplicate ends the loop with an error.
                                if ((fSalariePeriodeInactivite_tested != fSalariePeriodeInactivite) &&
                                        (fSalariePeriodeInactivite.EstChevauchee(fSalariePeriodeInactivite_tested)) &&
                                        (fSalariePeriodeInactivite_tested.Motif == valeur))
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
        #endregion

        #region CCH13
        [Serializable]
        class CCH13 : S.SxxControleDonnee
        {
            internal CCH13(S.SxxDonnee rubrique) : base(rubrique) { }
            internal override ControleGenerique TypeControle => ControleGenerique.CCH;
            internal override int Gravite => 1;
            protected override int Indice => 3;
            protected override bool Validation(
                    string valeur,
                    ref L.RubriqueErreur rubriqueErreur,
                    L.RubriqueBase rubrique,
                    MessageDADSU_Cahier message,
                    S.SxxBase.Action action,
                    bool pourEclatement)
            {
                bool existeGroupeS42 = false;
                bool existeGroupeS43 = false;
                bool existeGroupeS47 = false; //existe aussi S44.G05.05 mais non assujetti à CI-BTP

                L.RubriqueGroupe rubriqueGroupeS30 = null;
                // Before V01X07 the search covers the whole S30.G01.00 ancestor. From V01X07 on it
                // covers only the groups of activity periods that are neither isolated sums nor
                // prevoyance maintenance, and a match in any one of them sets the flag.
                if (rubrique.Dadsu.Version < VersionDADSU_Cahier.V01X07)
                {
                    rubriqueGroupeS30 = rubrique.FindAncetre("S30.G01.00");
                    existeGroupeS42 = rubriqueGroupeS30.ExistsGroupeDescendant("S42.G05.05", message, InitRubriquesFiltrees(rubrique), action);
                    existeGroupeS43 = rubriqueGroupeS30.ExistsGroupeDescendantContenantValeur("S43.G05.05", "S43.G05.05.001.001", "01", message, InitRubriquesFiltrees(rubrique), action);
                    existeGroupeS47 = rubriqueGroupeS30.ExistsGroupeDescendant("S47.G05.05", message, InitRubriquesFiltrees(rubrique), action);
                }
                else
                {
                    // When no employee is found, rubriqueGroupeS30 stays null, but all three flags
                    // also stay false, so the counting block below is never entered.
                    FSalarie fSalarie = rubrique.Dadsu.FindSalarie(rubrique);
                    if (fSalarie != null)
                    {
                        rubriqueGroupeS30 = fSalarie.Groupe;
                        foreach (FSalariePeriodeActivite fSalariePeriodeActivite in fSalarie.PeriodesActivite)
                        {
                            if (!fSalariePeriodeActivite.EstSommeIsolee() && !fSalariePeriodeActivite.EstMaintienPrevoyance())
                            {
                                if (fSalariePeriodeActivite.Groupe.ExistsGroupeDescendant("S42.G05.05", message, InitRubriquesFiltrees(rubrique), action)) { existeGroupeS42 = true; }
                                if (fSalariePeriodeActivite.Groupe.ExistsGroupeDescendantContenantValeur("S43.G05.05", "S43.G05.05.001.001", "01", message, InitRubriquesFiltrees(rubrique), action)) { existeGroupeS43 = true; }
                                if (fSalariePeriodeActivite.Groupe.ExistsGroupeDescendant("S47.G05.05", message, InitRubriquesFiltrees(rubrique), action)) { existeGroupeS47 = true; }
                            }
                        }
                    }
                }
                if (existeGroupeS42 || existeGroupeS43 || existeGroupeS47)
                {
                    // The parent of this rubric is the S60.G05.00 group, and both dates are read
                    // from its descendants 002 and 003.
                    L.RubriqueGroupe rubriqueGroupeS60 = rubrique.Parent;
                    DateTime? dateDebut = rubriqueGroupeS60.FindValeurDonneeDescendant_AsDateTime("S60.G05.00.002", message, InitRubriquesFiltrees(rubrique), action);
                    DateTime? dateFin = rubriqueGroupeS60.FindValeurDonneeDescendant_AsDateTime("S60.G05.00.003", message, InitRubriquesFiltrees(rubrique), action);

                    // Start and end dates are read with .Value, so the count only runs when both
                    // dates of the inactivity are filled.
                    if (!dateDebut.HasValue || !dateFin.HasValue) { return true; }
                    // The search runs through the technical rubric of the employee group, cast to
                    // S30_G01_00, over the employee group and the two dates. A count of 0 or 1
                    // passes; a count of 2 or more fails.
                    int nbInactivites = ((S30_G01_00)rubriqueGroupeS30.RubriqueCahierTechnique).FindInactivitesPourPeriode(
                            rubriqueGroupeS30,
                            dateDebut.Value,
                            dateFin.Value,
                            message,
                            InitRubriquesFiltrees(rubrique),
                            action).Count;
                    if (nbInactivites > 1)
                    {
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }
                return true;
            }
        }
        #endregion

        #region Helper

        /// <summary>
        /// Détermine si le motif est autorisé pour une activité AGIRC-ARRCO
        /// </summary>
        internal static bool EstMotifAutoriseAgircArrco(string motif, VersionDADSU_Cahier version)
        {
            // V01X06 has its own list. Every other version, older or newer, uses the second list,
            // which adds 105, 508 and 605. Comparisons are exact string equality, so a null motif,
            // or one with surrounding spaces, returns false.
            if (version == VersionDADSU_Cahier.V01X06)
            {
                return ((motif == "100") || (motif == "108") || (motif == "110") || (motif == "112") || (motif == "114") || (motif == "116") ||
                        (motif == "200") || (motif == "203") || (motif == "301") || (motif == "501") || (motif == "507"));
            }
            return ((motif == "100") || (motif == "105") || (motif == "108") || (motif == "110") || (motif == "112") || (motif == "114") || (motif == "116") ||
                    (motif == "200") || (motif == "203") || (motif == "301") || (motif == "501") || (motif == "507") || (motif == "508") || (motif == "605"));
        }

        /// <summary>
        /// Détermine si le motif est autorisé pour une activité IRCANTEC
        /// </summary>
        internal static bool EstMotifAutoriseIrcantec(string motif, VersionDADSU_Cahier version)
        {
            // Same split as the AGIRC-ARRCO list. Only V01X06 accepts 101, and only the other
            // versions accept 203.
            if (version == VersionDADSU_Cahier.V01X06)
            {
                return ((motif == "100") || (motif == "101") || (motif == "102") || (motif == "105") || (motif == "106") || (motif == "107") || (motif == "108") || (motif == "110") || (motif == "113") || (motif == "115") ||
                        (motif == "200") || (motif == "201") || (motif == "202"));
            }
            return ((motif == "100") || (motif == "102") || (motif == "105") || (motif == "106") || (motif == "107") || (motif == "108") || (motif == "110") || (motif == "113") || (motif == "115") ||
                    (motif == "200") || (motif == "201") || (motif == "202") || (motif == "203"));
        }

        /// <summary>
        /// Détermine si le motif est autorisé pour une activité CNRACL
        /// </summary>
        internal static bool EstMotifAutoriseCnracl(string motif, VersionDADSU_Cahier version)
        {
            // The CNRACL list has three tiers. V01X06 is tested first, so the branch for versions
            // below V01X07 serves only the other older versions; that list drops 101 and adds 108,
            // 110 and 118. From V01X07 on, 210, 523 and 524 are accepted as well.
            if (version == VersionDADSU_Cahier.V01X06)
            {
                return ((motif == "100") || (motif == "101") || (motif == "102") || (motif == "105") || (motif == "107") || (motif == "109") || (motif == "111") || (motif == "113") || (motif == "115") ||
                        (motif == "201") || (motif == "202") || (motif == "203") || (motif == "204") || (motif == "205") || (motif == "206") || (motif == "207") || (motif == "209") ||
                        (motif == "301") || (motif == "302") || (motif == "303") || (motif == "304") || (motif == "308") || (motif == "309") || (motif == "401") || (motif == "413") ||
                        (motif == "511") || (motif == "512") || (motif == "513") || (motif == "514") || (motif == "515") || (motif == "516") || (motif == "517") || (motif == "518") || (motif == "519") ||
                        (motif == "520") || (motif == "521") || (motif == "601") || (motif == "602") || (motif == "603") || (motif == "604") || (motif == "700") || (motif == "701"));
            }
            if (version < VersionDADSU_Cahier.V01X07)
            {
                return ((motif == "100") || (motif == "102") || (motif == "105") || (motif == "107") || (motif == "108") || (motif == "109") || (motif == "110") || (motif == "111") || (motif == "113") || (motif == "115") || (motif == "118") ||
                        (motif == "201") || (motif == "202") || (motif == "203") || (motif == "204") || (motif == "205") || (motif == "206") || (motif == "207") || (motif == "209") ||
                        (motif == "301") || (motif == "302") || (motif == "303") || (motif == "304") || (motif == "308") || (motif == "309") || (motif == "401") || (motif == "413") ||
                        (motif == "511") || (motif == "512") || (motif == "513") || (motif == "514") || (motif == "515") || (motif == "516") || (motif == "517") || (motif == "518") || (motif == "519") ||
                        (motif == "520") || (motif == "521") || (motif == "601") || (motif == "602") || (motif == "603") || (motif == "604") || (motif == "700") || (motif == "701"));
            }
            return ((motif == "100") || (motif == "102") || (motif == "105") || (motif == "107") || (motif == "108") || (motif == "109") || (motif == "110") || (motif == "111") || (motif == "113") || (motif == "115") || (motif == "118") ||
                    (motif == "201") || (motif == "202") || (motif == "203") || (motif == "204") || (motif == "205") || (motif == "206") || (motif == "207") || (motif == "209") || (motif == "210") ||
                    (motif == "301") || (motif == "302") || (motif == "303") || (motif == "304") || (motif == "308") || (motif == "309") || (motif == "401") || (motif == "413") ||
                    (motif == "511") || (motif == "512") || (motif == "513") || (motif == "514") || (motif == "515") || (motif == "516") || (motif == "517") || (motif == "518") || (motif == "519") ||
                    (motif == "520") || (motif == "521") || (motif == "523") || (motif == "524") || (motif == "601") || (motif == "602") || (motif == "603") || (motif == "604") || (motif == "700") || (motif == "701"));
        }
        #endregion

        #region GetValeurPrecedente

        /// <summary>
        /// Hands the changed rubric to MemoriseValeur of its enclosing S60.G05.00 group. The
        /// null-conditional call does nothing when the rubric has no such ancestor. The rubrics 002
        /// and 003 carry the same handler.
        /// </summary>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            RubriqueGroupe rubriqueGroupePeriodeInactivite = rubrique.FindAncetre("S60.G05.00");
            rubriqueGroupePeriodeInactivite?.MemoriseValeur(rubrique);
        }
        #endregion
    }
}
