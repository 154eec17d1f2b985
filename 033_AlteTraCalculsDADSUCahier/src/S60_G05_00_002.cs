/*
 * Validates the rubric S60.G05.00.002, the date that CCH13 of the 001 rubric reads as the
 * inactivity's start, and records its changes in the enclosing S60.G05.00 group. CCH11 sets a
 * lower bound on the date. CCH12 requires the sibling S60.G05.00.004 when the inactivity lies
 * before the first activity. CCH14, for versions after V02R01, requires a motif "118" period to
 * have equal start and end values.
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
    public class S60_G05_00_002 : SxxDonnee
    {
        public S60_G05_00_002(S.SxxGroupe parent, XmlElement element) : base(parent, element)
        {
            Controles.Add(new CCH11(this));
            Controles.Add(new CCH12(this));
            Controles.Add(new CCH14(this));
        }

        #region CCH11
        [Serializable]
        class CCH11 : S.SxxControleDonnee
        {
            internal CCH11(S.SxxDonnee rubrique) : base(rubrique) { }

            internal override ControleGenerique TypeControle => ControleGenerique.CCH;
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
                // An empty or unparseable date passes here; only a parsed date is compared with
                // the bound.
                if (!string.IsNullOrEmpty(valeur))
                {
                    DateTime? date = DADSUDateHelper.StringToNullableDateTime(valeur);
                    if (!date.HasValue)
                    {
                        return true;
                    }

                    FDeclaration fDeclaration = rubrique.Dadsu.FindDeclaration(rubrique);
                    if (fDeclaration != null)
                    {
                        // The bound is the earlier of the declaration period start and the
                        // declaration's attachment start, moved back one year. Example: with a
                        // period start of 1 January of year N and an attachment start of 1 July of
                        // year N-1, the bound is 1 July of N-2. A date one day earlier fails, and
                        // a date equal to the bound passes.
                        DateTime dateRefAnneeN1 = rubrique.Dadsu.DebutPeriode;
                        DateTime? dateDebutRattachement = DADSUDateHelper.StringToNullableDateTime(fDeclaration.DateDebutRattachement);
                        if (dateDebutRattachement.HasValue)
                        {
                            if (dateRefAnneeN1 > dateDebutRattachement)
                            {
                                dateRefAnneeN1 = dateDebutRattachement.Value;
                            }
                        }
                        // AddYears moves 29 February to 28 February of the previous year.
                        dateRefAnneeN1 = dateRefAnneeN1.AddYears(-1);
                        if (date < dateRefAnneeN1)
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
                // The check runs only when the value parses as a date; an empty or malformed value
                // passes.
                if (DADSUDateHelper.StringToNullableDateTime(valeur).HasValue)
                {
                    FSalariePeriodeInactivite fSalariePeriodeInactivite = rubrique.Dadsu.FindSalariePeriodeInactivite(rubrique);
                    if (fSalariePeriodeInactivite != null)
                    {
                        // The null filter is always passed here, whereas the 004 rubric passes a
                        // filter from V01X07 on. Rubric 004 must be non-empty once the inactivity
                        // is judged to lie before the first activity.
                        if (fSalariePeriodeInactivite.EstAnterieurPremiereActivite(null) &&
                                string.IsNullOrEmpty(rubrique.FindValeurDonneeSoeur_AsString("S60.G05.00.004", message, InitRubriquesFiltrees(rubrique), action)))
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

        #region CCH14
        [Serializable]
        class CCH14 : S.SxxControleDonnee
        {
            internal CCH14(S.SxxDonnee rubrique) : base(rubrique) { }

            internal override ControleGenerique TypeControle => ControleGenerique.CCH;
            internal override int Gravite => 1;
            protected override int Indice => 4;
            protected override bool Validation(
                    string valeur,
                    ref L.RubriqueErreur rubriqueErreur,
                    L.RubriqueBase rubrique,
                    MessageDADSU_Cahier message,
                    S.SxxBase.Action action,
                    bool pourEclatement)
            {
                // Versions up to and including V02R01 skip this control.
                if (rubrique.Dadsu.Version <= VersionDADSU_Cahier.V02R01)
                {
                    return true;
                }

                FSalariePeriodeInactivite fSalariePeriodeInactivite = rubrique.Dadsu.FindSalariePeriodeInactivite(rubrique);
                if (fSalariePeriodeInactivite != null)
                {
                    // The motif and both dates are read from the period object, not from valeur.
                    // The dates are compared as raw strings, so only identical text counts as
                    // equal.
                    if ((fSalariePeriodeInactivite.Motif == "118") && (fSalariePeriodeInactivite.DateDebut != fSalariePeriodeInactivite.DateFin))
                    {
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }
                return true;
            }
        }
        #endregion

        #region GetValeurPrecedente

        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            RubriqueGroupe rubriqueGroupePeriodeInactivite = rubrique.FindAncetre("S60.G05.00");
            rubriqueGroupePeriodeInactivite?.MemoriseValeur(rubrique);
        }
        #endregion
    }
}
