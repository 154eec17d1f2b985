/*
 * Holds one DUCS contribution line for a CTP code, built from a DSNPaieParametreLigneDUCS or
 * copied from another line, and gives both a calculation view and a declared view of it. When a
 * substitute code is in use and the line's amount is negative, every declared value (code,
 * qualifier, amounts) switches to the substitute, and declared amounts lose their sign. Lines are
 * merged through the Add methods once an EgalePourCumul test decides which lines belong together,
 * and CompareTo orders them for output. Declared values are recomputed on each read, so adding
 * amounts to a line can change its declared code and therefore its grouping key.
 */
using System;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.Model.Declarations;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
    /// <summary>
    /// Ligne de cotisation DUCS d'un code CTP (détail bulletin, cumul salarié ou agrégat établissement).
    /// </summary>
    public class LigneDucs : IComparable<LigneDucs>
    {
        /// <summary>
        /// Main code, used for calculation and detail; the declared code may come from _ctpSubst
        /// instead.
        /// </summary>
        private readonly CodeTypePersonnel _ctp;
        /// <summary>
        /// Substitute code; null when the parameter has none, which turns the switch off and makes
        /// FormatCodeCtpSubst give Aucun.
        /// </summary>
        private readonly CodeTypePersonnel _ctpSubst;
        private readonly string _qualifiantAssiette;
        private readonly string _qualifiantAssietteSubst;
        private readonly bool _afficherTaux;

        internal LigneDucs(DSNPaieParametreLigneDUCS p)
        {
            _ctp = p.Ctp;
            _ctpSubst = p.CtpSubst;
            // The qualifier and rate display are read now, because a transport code's answer
            // depends on the last amount read from it.
            _qualifiantAssiette = p.Ctp.GetQualifiantAssiette(p.Indice);
            // The substitute's qualifier is always read at index 0, while the main one uses
            // p.Indice; it stays null when there is no substitute code.
            _qualifiantAssietteSubst = p.CtpSubst?.GetQualifiantAssiette(0);
            _afficherTaux = p.Ctp.GetAfficherTaux(p.Indice);
            CodeSubstitutionUtilise = p.CodeSubstitutionUtilise;
            CodeEtablissement = p.CodeEtablissement;
            CodeSalarie = p.CodeSalarie;
            NomSalarie = p.NomSalarie;
            PrenomSalarie = p.PrenomSalarie;
            SiretAffectation = p.SiretAffectation;
            TauxSalarial = p.TauxSalarial;
            TauxPatronal = p.TauxPatronal;
            MontantAssiette = p.MontantAssiette;
            MontantCotisation = p.MontantCotisation;
            MontantAssietteSubst = p.MontantAssietteSubst;
            MontantCotisationSubst = p.MontantCotisationSubst;
            CodeInsee = p.CodeInsee;
            CodeRubrique = p.CodeRubrique;
            DateDebutBulletin = p.DateDebutBulletin;
            DateFinBulletin = p.DateFinBulletin;
            DatePaiementBulletin = p.DatePaiementBulletin;
            // The line's own attachment period wins over the bulletin's, which wins over the
            // bulletin's dates.
            PeriodeRattachement = new Periode(p.DateDebutRattachement ?? p.DateDebutRattachementBulletin ?? p.DateDebutBulletin,
                                              p.DateFinRattachement ?? p.DateFinRattachementBulletin ?? p.DateFinBulletin);
            CotisationDansPeriodeDSN = p.CotisationDansPeriodeDSN;
            EcheanceExigibilite = p.EcheanceExigibilite;
            DsnMensuelle = p.DsnMensuelle;
            CumulAssiette = p.CumulAssiette;
            CalculTotalDsnSansTaux = p.CalculTotalDsnSansTaux;
            // Each built line counts as one; merging raises the count through AddEffectif.
            Effectif = 1;
        }

        /// <summary>
        /// Copies every value, including TauxAT and AllProcessComplete, which the other constructor
        /// leaves at their defaults, and the source's current Effectif rather than 1.
        /// </summary>
        public LigneDucs(LigneDucs ligne)
        {
            _ctp = ligne._ctp;
            _ctpSubst = ligne._ctpSubst;
            _qualifiantAssiette = ligne._qualifiantAssiette;
            _qualifiantAssietteSubst = ligne._qualifiantAssietteSubst;
            _afficherTaux = ligne._afficherTaux;
            CodeSubstitutionUtilise = ligne.CodeSubstitutionUtilise;
            CodeEtablissement = ligne.CodeEtablissement;
            CodeSalarie = ligne.CodeSalarie;
            NomSalarie = ligne.NomSalarie;
            PrenomSalarie = ligne.PrenomSalarie;
            SiretAffectation = ligne.SiretAffectation;
            TauxSalarial = ligne.TauxSalarial;
            TauxPatronal = ligne.TauxPatronal;
            TauxAT = ligne.TauxAT;
            MontantAssiette = ligne.MontantAssiette;
            MontantCotisation = ligne.MontantCotisation;
            MontantAssietteSubst = ligne.MontantAssietteSubst;
            MontantCotisationSubst = ligne.MontantCotisationSubst;
            CodeInsee = ligne.CodeInsee;
            CodeRubrique = ligne.CodeRubrique;
            DateDebutBulletin = ligne.DateDebutBulletin;
            DateFinBulletin = ligne.DateFinBulletin;
            DatePaiementBulletin = ligne.DatePaiementBulletin;
            // A new Periode is built so the copy does not hold the same period object as its
            // source.
            PeriodeRattachement = new Periode(ligne.PeriodeRattachement.DebutPeriode, ligne.PeriodeRattachement.FinPeriode);
            CotisationDansPeriodeDSN = ligne.CotisationDansPeriodeDSN;
            EcheanceExigibilite = ligne.EcheanceExigibilite;
            DsnMensuelle = ligne.DsnMensuelle;
            CumulAssiette = ligne.CumulAssiette;
            CalculTotalDsnSansTaux = ligne.CalculTotalDsnSansTaux;
            Effectif = ligne.Effectif;
            AllProcessComplete = ligne.AllProcessComplete;
        }

        public bool CodeSubstitutionUtilise { get; }
        public string CodeEtablissement { get; }
        public string CodeSalarie { get; }
        public string NomSalarie { get; }
        public string PrenomSalarie { get; }
        public string SiretAffectation { get; }
        public decimal? TauxSalarial { get; private set; }
        public decimal? TauxPatronal { get; private set; }
        public decimal? TauxAT { get; private set; }
        public decimal? MontantAssiette { get; private set; }
        public decimal? MontantCotisation { get; private set; }
        public decimal? MontantAssietteSubst { get; private set; }
        public decimal? MontantCotisationSubst { get; private set; }
        public string CodeInsee { get; }
        public string CodeRubrique { get; }
        public UbiDate DateDebutBulletin { get; }
        public UbiDate DateFinBulletin { get; }
        public UbiDate DatePaiementBulletin { get; }
        public Periode PeriodeRattachement { get; }
        public bool CotisationDansPeriodeDSN { get; }
        public EcheanceExigibiliteDSNEnum EcheanceExigibilite { get; }
        public IDSNMensuelle DsnMensuelle { get; }
        public bool CumulAssiette { get; }
        public bool CalculTotalDsnSansTaux { get; }
        /// <summary>
        /// Number of lines merged into this one; it starts at 1 for a built line.
        /// </summary>
        public int Effectif { get; private set; }
        public bool AllProcessComplete { get; set; }

        /// <summary>
        /// A contribution that falls outside the period of the declaration is a regularisation.
        /// </summary>
        public bool IsRegul => !CotisationDansPeriodeDSN;

        /// <summary>
        /// TauxAT is set only here or by copying; the parameter constructor leaves it null, so
        /// TauxPourDSN stays null until this is called.
        /// </summary>
        public void SetTauxAt(decimal? tauxAT)
        {
            TauxAT = tauxAT;
        }

        /// <summary>
        /// The switch applies when a substitute code exists and the line's amount is negative: the
        /// line is then declared under the substitute code.
        /// </summary>
        public bool SwitchCtpMontantNegatif()
        {
            // Cotisation takes precedence over the base. With cotisation 10 and base -100 there is
            // no switch; with cotisation null and base -100 there is. When both are null they
            // count as 0, which does not switch.
            return CodeSubstitutionUtilise && _ctpSubst != null && (MontantCotisation ?? MontantAssiette ?? 0m) < 0m;
        }

        internal FormatEnum FormatCodeCtpSubst => _ctpSubst?.Format ?? FormatEnum.Aucun;

        /// <summary>
        /// Unlike CodeCtpPourDSN, the calculation and detail codes ignore the switch and always
        /// give the main code.
        /// </summary>
        public string CodeCtpPourCalcul => _ctp.Code;

        public string CodeCtpPourDetail => _ctp.Code;

        public string CodeCtpPourDSN => SwitchCtpMontantNegatif() ? _ctpSubst.Code : _ctp.Code;

        public string QualifiantAssiette => SwitchCtpMontantNegatif() ? _qualifiantAssietteSubst : _qualifiantAssiette;

        public string QualifiantAssietteSubst => _qualifiantAssietteSubst;

        /// <summary>
        /// Detail amounts are the raw signed main amounts, whatever the switch says.
        /// </summary>
        public decimal? MontantAssiettePourDetail => MontantAssiette;
        public decimal? MontantCotisationPourDetail => MontantCotisation;
        public decimal? MontantAssietteSubstPourDetail => MontantAssietteSubst;
        public decimal? MontantCotisationSubstPourDetail => MontantCotisationSubst;

        /// <summary>
        /// These are the signed amounts of whichever code is declared. With the switch on and
        /// MontantCotisationSubst at -30, MontantCotisationSigne is -30 and
        /// MontantCotisationPourDSN is 30.
        /// </summary>
        private decimal? MontantAssietteSigne => SwitchCtpMontantNegatif() ? MontantAssietteSubst : MontantAssiette;
        private decimal? MontantCotisationSigne => SwitchCtpMontantNegatif() ? MontantCotisationSubst : MontantCotisation;

        /// <summary>
        /// The declaration carries amounts without sign.
        /// </summary>
        public decimal? MontantAssiettePourDSN => MontantAssietteSigne.HasValue ? Math.Abs(MontantAssietteSigne.Value) : null;
        public decimal? MontantCotisationPourDSN => MontantCotisationSigne.HasValue ? Math.Abs(MontantCotisationSigne.Value) : null;

        /// <summary>
        /// Only codes whose descriptive shows a rate give one (AT or transport rate).
        /// </summary>
        public decimal? TauxPourDSN => _afficherTaux ? TauxAT : null;

        /// <summary>
        /// Rate of calculation: employee plus employer rate, null when neither is known.
        /// </summary>
        private decimal? TauxCalcul
        {
            get
            {
                // Each rate is added into a local because a property cannot be passed by ref.
                decimal? taux = null;
                CodeTypePersonnel.AddNullableValue(ref taux, TauxSalarial);
                CodeTypePersonnel.AddNullableValue(ref taux, TauxPatronal);
                return taux;
            }
        }

        public string GetTauxPourCle()
        {
            // The summed rate enters grouping keys and the CSV as a string, so rates are matched
            // by their text form.
            return DADSUDecimalHelper.NullableDecimalToString(TauxCalcul);
        }

        /// <summary>
        /// Signed amounts that are declared as absolute values, shown next to them; empty when none.
        /// </summary>
        public string MontantsNegatifsAsString
        {
            get
            {
                var montants = new List<string>();
                // The lifted comparison is false for null, so a missing amount is skipped and
                // .Value is read only when a value exists.
                if (MontantAssietteSigne < 0m) montants.Add(DADSUDecimalHelper.DecimalToString(MontantAssietteSigne.Value, 2));
                if (MontantCotisationSigne < 0m) montants.Add(DADSUDecimalHelper.DecimalToString(MontantCotisationSigne.Value, 2));
                return string.Join(" ", montants);
            }
        }

        /// <summary>
        /// When CalculTotalDsnSansTaux is set, 100 is passed in place of the employee plus employer
        /// rate. The amounts passed are the unsigned declared ones, together with the declared
        /// code.
        /// </summary>
        public decimal TotalPourDSN => DSNDucsHelper.CalculeTotal(MontantAssiettePourDSN, CalculTotalDsnSansTaux ? 100m : TauxCalcul, MontantCotisationPourDSN, true, CodeCtpPourDSN, false);

        /// <summary>
        /// Transport codes are told apart by their rate, so their rates are never added.
        /// </summary>
        public bool EstCodeCtpAvecPriseEnCompteTaux(string codeCtp)
        {
            // The given code is checked against the main code first, then the substitute; a code
            // that matches neither gives false.
            var ctp = codeCtp == _ctp.Code ? _ctp : (_ctpSubst != null && codeCtp == _ctpSubst.Code ? _ctpSubst : null);
            return ctp != null && ctp.EstTransport();
        }

        public void AddEffectif(int effectif)
        {
            // The count is added as given, with no bound or sign check.
            Effectif += effectif;
        }

        public void AddMontantAssiette(LigneDucs ligne)
        {
            // Main and substitute bases are summed in parallel, so if the merged total turns
            // negative and the switch applies, the substitute amounts of the same lines are
            // available. Locals are needed because properties cannot be passed by ref.
            decimal? m = MontantAssiette, s = MontantAssietteSubst;
            CodeTypePersonnel.AddNullableValue(ref m, ligne.MontantAssiette);
            CodeTypePersonnel.AddNullableValue(ref s, ligne.MontantAssietteSubst);
            MontantAssiette = m;
            MontantAssietteSubst = s;
        }

        public void AddMontantCotisation(LigneDucs ligne)
        {
            // Cotisation and its substitute are summed in parallel, in the same way as the base.
            decimal? m = MontantCotisation, s = MontantCotisationSubst;
            CodeTypePersonnel.AddNullableValue(ref m, ligne.MontantCotisation);
            CodeTypePersonnel.AddNullableValue(ref s, ligne.MontantCotisationSubst);
            MontantCotisation = m;
            MontantCotisationSubst = s;
        }

        public void AddTauxSalarial(LigneDucs ligne)
        {
            // Rates are summed, not averaged: merging lines at 2 and 3 gives 5, which also changes
            // GetTauxPourCle.
            decimal? t = TauxSalarial;
            CodeTypePersonnel.AddNullableValue(ref t, ligne.TauxSalarial);
            TauxSalarial = t;
        }

        public void AddTauxPatronal(LigneDucs ligne)
        {
            decimal? t = TauxPatronal;
            CodeTypePersonnel.AddNullableValue(ref t, ligne.TauxPatronal);
            TauxPatronal = t;
        }

        /// <summary>
        /// Third level: same declared code, qualifier, commune, rate, assignment and period.
        /// </summary>
        public bool EgalePourCumul3(LigneDucs ligne)
        {
            // The code and qualifier compared are the declared ones, so they depend on each line's
            // current sign. Rates are compared as text through GetTauxPourCle, and a
            // regularisation line only matches another regularisation line.
            return CodeCtpPourDSN == ligne.CodeCtpPourDSN
                && QualifiantAssiette == ligne.QualifiantAssiette
                && CodeInsee == ligne.CodeInsee
                && GetTauxPourCle() == ligne.GetTauxPourCle()
                && SiretAffectation == ligne.SiretAffectation
                && IsRegul == ligne.IsRegul
                && PeriodeRattachement.CompareTo(ligne.PeriodeRattachement) == 0;
        }

        /// <summary>
        /// First level adds the computed code, the AT rate and the no-rate flag to the third level.
        /// </summary>
        public bool EgalePourCumul1(LigneDucs ligne)
        {
            // Adding the main code keeps apart lines declared under the same substitute code but
            // computed under different main codes.
            return EgalePourCumul3(ligne)
                && CodeCtpPourCalcul == ligne.CodeCtpPourCalcul
                && TauxAT == ligne.TauxAT
                && CalculTotalDsnSansTaux == ligne.CalculTotalDsnSansTaux;
        }

        /// <summary>
        /// Second level is the first level for one employee.
        /// </summary>
        public bool EgalePourCumul2(LigneDucs ligne)
        {
            // Every pair equal at this level is also equal at levels 1 and 3.
            return EgalePourCumul1(ligne) && CodeSalarie == ligne.CodeSalarie;
        }

        public int CompareTo(LigneDucs other)
        {
            // Ordering is ordinal on declared code, qualifier and commune, then on period, and
            // null strings sort first. Rate, SIRET and regularisation are not part of the order,
            // so two lines that compare equal may still be kept apart by EgalePourCumul3.
            int r = string.CompareOrdinal(CodeCtpPourDSN, other.CodeCtpPourDSN);
            if (r == 0) r = string.CompareOrdinal(QualifiantAssiette, other.QualifiantAssiette);
            if (r == 0) r = string.CompareOrdinal(CodeInsee, other.CodeInsee);
            if (r == 0) r = PeriodeRattachement.CompareTo(other.PeriodeRattachement);
            return r;
        }

        public static string EnteteCsv(bool detail)
        {
            // The eight detail headers match the eight values ToCsv puts in front when detail is
            // true.
            return (detail ? "Etablissement;Salarie;Nom;Prenom;Siret;Debut bulletin;Fin bulletin;Rubrique;" : "")
                + "CTP;Qualifiant;Insee;Taux AT;Taux;Effectif;Assiette;Cotisation;Regularisation;Total";
        }

        public string ToCsv(bool detail)
        {
            // The "Taux AT" and "Taux" columns take TauxAT and the summed rate directly rather
            // than TauxPourDSN, so a rate shows even for codes whose descriptive hides it.
            return (detail ? string.Join(";", CodeEtablissement, CodeSalarie, NomSalarie, PrenomSalarie, SiretAffectation, DateDebutBulletin, DateFinBulletin, CodeRubrique) + ";" : "")
                + string.Join(";", CodeCtpPourDSN, QualifiantAssiette, CodeInsee,
                              DADSUDecimalHelper.NullableDecimalToString(TauxAT), GetTauxPourCle(), Effectif,
                              DADSUDecimalHelper.NullableDecimalToString(MontantAssiettePourDSN),
                              DADSUDecimalHelper.NullableDecimalToString(MontantCotisationPourDSN),
                              IsRegul ? "1" : "0", DADSUDecimalHelper.DecimalToString(TotalPourDSN, 2));
        }
    }
}
