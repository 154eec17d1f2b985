/*
 * Accumulates the amounts of one pay item (rubrique), for one employee or for a whole
 * establishment, into a grid of 36 monthly slots counted from PremierMois. One of the two filling
 * constructors records the identity fields and a first date. UpdateLigneMontant is then called
 * once per amount: it adds the value into its month slot, adds the initial value beside it, stores
 * that month's codes and refreshes the running totals. Read-only properties expose each slot, sums
 * over 3, 6 and 12 consecutive slots, and flags set when any month in such a window differs
 * between current and initial amounts.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using AlteTra.Model.Main;
using AlteTra.CalculsDADSU.Cahier;
using Valdera.Kernel.DateTime;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    public class EditionAnalyseMontants
    {
        /// <summary>
        /// End of the period, copied from dateFin by both filling constructors.
        /// </summary>
        readonly DateTime _dernierMois;

        /// <summary>
        /// Dates for which this line has data: the date parsed in the constructor plus each date
        /// passed to UpdateLigneMontant, with exact duplicates skipped.
        /// </summary>
        readonly List<DateTime> _listeDates; // Liste des dates du tableau
        #region Proprietes

        public string NomRubriqueAvecEnumere { get; set; }
        public string CodeEtablissement { get; set; }
        public string RaisonSociale { get; set; }
        public string CodeSalarie { get; set; }

        public string NumeroRubriqueParent { get; set; }
        public string NumeroRubrique { get; set; }

        public string NomSalarie { get; set; }
        public string PrenomSalarie { get; set; }
        public string NomRubrique { get; set; }

        public string NomRubSalarie { get; set; }
        public string Enumere { get; set; }

        public decimal Montant { get; set; }
        public decimal Total { get; set; }
        #endregion

        /// <summary>
        /// Missing values count as zero, and a sum of exactly zero comes back as null. For example,
        /// 5 and -5 give null. Every caller turns null back into 0 with ?? 0, so the public getters
        /// return the plain sum.
        /// </summary>
        private decimal? SommeMontants(decimal? montant1, decimal? montant2, decimal? montant3, decimal? montant4,
            decimal? montant5, decimal? montant6, decimal? montant7, decimal? montant8,
            decimal? montant9, decimal? montant10, decimal? montant11, decimal? montant12)
        {
            decimal? retour = (montant1 ?? 0) + (montant2 ?? 0) + (montant3 ?? 0) + (montant4 ?? 0) +
                              (montant5 ?? 0) + (montant6 ?? 0) + (montant7 ?? 0) + (montant8 ?? 0) +
                              (montant9 ?? 0) + (montant10 ?? 0) + (montant11 ?? 0) + (montant12 ?? 0);
            return retour == 0 ? null : retour;
        }

        #region tableau de montants par mois

        private DateTime _premierMois;
        /// <summary>
        /// Reference month; UpdateLigneMontant passes it to PaieCalendrierHelper.NbMois with each
        /// date to find the slot.
        /// </summary>
        public DateTime PremierMois
        {
            get { return _premierMois; }
            set { _premierMois = value; }
        }

        /// <summary>
        /// Current amount per month slot, filled by adding in UpdateLigneMontant. It starts at 36
        /// zeros, and the public setter can replace the whole array.
        /// </summary>
        public decimal[] MontantMois { get; set; } = new decimal[36];

        /// <summary>
        /// Indices at or past the end of the array read as 0. This lets the 3, 6 and 12 month
        /// windows read past the last slot without failing.
        /// </summary>
        public decimal GetMontantMois(int indice)
        {
            if (indice < MontantMois.Length)
            {
                return MontantMois[indice];
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Sum of the initial amounts per slot, kept beside MontantMois so the Modifiee flags can
        /// compare the two arrays.
        /// </summary>
        public decimal[] MontantInitialeMois { get; set; } = new decimal[36];

        public decimal GetMontantInitialeMois(int indice)
        {
            if (indice < MontantInitialeMois.Length)
            {
                return MontantInitialeMois[indice];
            }
            else
            {
                return 0;
            }
        }

        public bool[] IsCumulMontants { get; set; } = new bool[36]; // Pour savoir si une ligne montant à été cumulée.
        #endregion
        #region Tableaux de montants par Trimestre, Semestre et Annee, permettant le calcul des totaux par lignes
        private readonly decimal[] _montantTrimestre = new decimal[16];
        private readonly decimal[] _montantSemestriel = new decimal[8];
        private readonly decimal[] _montantAnnuel = new decimal[4];

        /// <summary>
        /// Sums slots indice, indice+1 and indice+2. For example, indice 33 adds slots 33, 34 and
        /// 35. Slots beyond the array add 0.
        /// </summary>
        public decimal GetMontantTrimestre(int indice)
        {
            decimal? retour = SommeMontants(GetMontantMois(indice), GetMontantMois(indice + 1), GetMontantMois(indice + 2),
                 null, null, null, null, null, null, null, null, null);
            return retour ?? 0;
        }

        /// <summary>
        /// Same as GetMontantTrimestre over six consecutive slots starting at indice.
        /// </summary>
        public decimal GetMontantSemestre(int indice)
        {
            decimal? retour = SommeMontants(GetMontantMois(indice), GetMontantMois(indice + 1), GetMontantMois(indice + 2),
                GetMontantMois(indice + 3), GetMontantMois(indice + 4), GetMontantMois(indice + 5),
                null, null, null, null, null, null);
            return retour ?? 0;
        }

        /// <summary>
        /// Twelve consecutive slots starting at indice. For example, indice 24 covers slots 24 to
        /// 35.
        /// </summary>
        public decimal GetMontantAnnuel(int indice)
        {
            decimal? retour = SommeMontants(
                GetMontantMois(indice), GetMontantMois(indice + 1), GetMontantMois(indice + 2),
                GetMontantMois(indice + 3), GetMontantMois(indice + 4), GetMontantMois(indice + 5),
                GetMontantMois(indice + 6), GetMontantMois(indice + 7), GetMontantMois(indice + 8),
                GetMontantMois(indice + 9), GetMontantMois(indice + 10), GetMontantMois(indice + 11));
            return retour ?? 0;
        }
        #endregion


        #region Montants Mensuels

        /// <summary>
        /// One fixed property per slot from 0 to 35, each a bounded read through GetMontantMois.
        /// </summary>
        public decimal Montant0 => GetMontantMois(0);
        public decimal Montant1 => GetMontantMois(1);
        public decimal Montant2 => GetMontantMois(2);
        public decimal Montant3 => GetMontantMois(3);
        public decimal Montant4 => GetMontantMois(4);
        public decimal Montant5 => GetMontantMois(5);
        public decimal Montant6 => GetMontantMois(6);
        public decimal Montant7 => GetMontantMois(7);
        public decimal Montant8 => GetMontantMois(8);
        public decimal Montant9 => GetMontantMois(9);
        public decimal Montant10 => GetMontantMois(10);
        public decimal Montant11 => GetMontantMois(11);
        public decimal Montant12 => GetMontantMois(12);
        public decimal Montant13 => GetMontantMois(13);
        public decimal Montant14 => GetMontantMois(14);
        public decimal Montant15 => GetMontantMois(15);
        public decimal Montant16 => GetMontantMois(16);
        public decimal Montant17 => GetMontantMois(17);
        public decimal Montant18 => GetMontantMois(18);
        public decimal Montant19 => GetMontantMois(19);
        public decimal Montant20 => GetMontantMois(20);
        public decimal Montant21 => GetMontantMois(21);
        public decimal Montant22 => GetMontantMois(22);
        public decimal Montant23 => GetMontantMois(23);
        public decimal Montant24 => GetMontantMois(24);
        public decimal Montant25 => GetMontantMois(25);
        public decimal Montant26 => GetMontantMois(26);
        public decimal Montant27 => GetMontantMois(27);
        public decimal Montant28 => GetMontantMois(28);
        public decimal Montant29 => GetMontantMois(29);
        public decimal Montant30 => GetMontantMois(30);
        public decimal Montant31 => GetMontantMois(31);
        public decimal Montant32 => GetMontantMois(32);
        public decimal Montant33 => GetMontantMois(33);
        public decimal Montant34 => GetMontantMois(34);
        public decimal Montant35 => GetMontantMois(35);

        #endregion

        #region Montants Trimestriels

        /// <summary>
        /// Quarter N starts at slot 3×N. For example, MontantTrimestre4 sums slots 12 to 14.
        /// </summary>
        public decimal MontantTrimestre0 => GetMontantTrimestre(0);
        public decimal MontantTrimestre1 => GetMontantTrimestre(3);
        public decimal MontantTrimestre2 => GetMontantTrimestre(6);
        public decimal MontantTrimestre3 => GetMontantTrimestre(9);
        public decimal MontantTrimestre4 => GetMontantTrimestre(12);
        public decimal MontantTrimestre5 => GetMontantTrimestre(15);
        public decimal MontantTrimestre6 => GetMontantTrimestre(18);
        public decimal MontantTrimestre7 => GetMontantTrimestre(21);
        public decimal MontantTrimestre8 => GetMontantTrimestre(24);
        public decimal MontantTrimestre9 => GetMontantTrimestre(27);
        public decimal MontantTrimestre10 => GetMontantTrimestre(30);
        public decimal MontantTrimestre11 => GetMontantTrimestre(33);

        #endregion

        #region Montants Semestriels

        public decimal MontantSemestriel0
        {
            get => GetMontantSemestre(0);
            set => _montantSemestriel[0] = value;
        }

        /// <summary>
        /// Half-year N starts at slot 6×N.
        /// </summary>
        public decimal MontantSemestriel1 => GetMontantSemestre(6);
        public decimal MontantSemestriel2 => GetMontantSemestre(12);
        public decimal MontantSemestriel3 => GetMontantSemestre(18);
        public decimal MontantSemestriel4 => GetMontantSemestre(24);
        public decimal MontantSemestriel5 => GetMontantSemestre(30);

        #endregion

        #region Montants Annuels

        /// <summary>
        /// Year N starts at slot 12×N.
        /// </summary>
        public decimal MontantAnnuel0 => GetMontantAnnuel(0);
        public decimal MontantAnnuel1 => GetMontantAnnuel(12);
        public decimal MontantAnnuel2 => GetMontantAnnuel(24);

        #endregion

        #region Montants par Trimestre, Semestre, Annee Modifiee
        /// <summary>
        /// Each flag uses the same start slots as the quarterly amounts above.
        /// </summary>
        public bool MontantTrimestreModifiee0 => IsMontantAssietteByTrimestreModifiee(0);
        public bool MontantTrimestreModifiee1 => IsMontantAssietteByTrimestreModifiee(3);
        public bool MontantTrimestreModifiee2 => IsMontantAssietteByTrimestreModifiee(6);
        public bool MontantTrimestreModifiee3 => IsMontantAssietteByTrimestreModifiee(9);
        public bool MontantTrimestreModifiee4 => IsMontantAssietteByTrimestreModifiee(12);
        public bool MontantTrimestreModifiee5 => IsMontantAssietteByTrimestreModifiee(15);
        public bool MontantTrimestreModifiee6 => IsMontantAssietteByTrimestreModifiee(18);
        public bool MontantTrimestreModifiee7 => IsMontantAssietteByTrimestreModifiee(21);
        public bool MontantTrimestreModifiee8 => IsMontantAssietteByTrimestreModifiee(24);
        public bool MontantTrimestreModifiee9 => IsMontantAssietteByTrimestreModifiee(27);
        public bool MontantTrimestreModifiee10 => IsMontantAssietteByTrimestreModifiee(30);
        public bool MontantTrimestreModifiee11 => IsMontantAssietteByTrimestreModifiee(33);

        /// <summary>
        /// True when any of the three slots from index holds a current amount different from its
        /// initial amount. The arrays are read directly, without the GetMontantMois guard. With
        /// 36-slot arrays, every caller stays in range, since 33+2 is 35.
        /// </summary>
        private bool IsMontantAssietteByTrimestreModifiee(int index)
        {
            bool retour = false;
            for (int i = index; i <= index + 2; i++)
            {
                if (MontantMois[i] != MontantInitialeMois[i])
                {
                    retour = true;
                }
            }
            return retour;
        }
        /// <summary>
        /// Six-slot version. The highest caller start, 30, ends at slot 35.
        /// </summary>
        private bool IsMontantAssietteBySemestreModifiee(int index)
        {
            bool retour = false;
            for (int i = index; i <= index + 5; i++)
            {
                if (MontantMois[i] != MontantInitialeMois[i])
                {
                    retour = true;
                }
            }
            return retour;
        }

        public bool MontantSemestreModifiee0 => IsMontantAssietteBySemestreModifiee(0);
        public bool MontantSemestreModifiee1 => IsMontantAssietteBySemestreModifiee(6);
        public bool MontantSemestreModifiee2 => IsMontantAssietteBySemestreModifiee(12);
        public bool MontantSemestreModifiee3 => IsMontantAssietteBySemestreModifiee(18);
        public bool MontantSemestreModifiee4 => IsMontantAssietteBySemestreModifiee(24);
        public bool MontantSemestreModifiee5 => IsMontantAssietteBySemestreModifiee(30);

        /// <summary>
        /// Twelve-slot version. The highest caller start, 24, ends at slot 35.
        /// </summary>
        private bool IsMontantByAnneeModifiee(int index)
        {
            bool retour = false;
            for (int i = index; i <= index + 11; i++)
            {
                if (MontantMois[i] != MontantInitialeMois[i])
                {
                    retour = true;
                }
            }
            return retour;

        }
        public bool MontantAnneeModifiee0 => IsMontantByAnneeModifiee(0);
        public bool MontantAnneeModifiee1 => IsMontantByAnneeModifiee(12);
        public bool MontantAnneeModifiee2 => IsMontantByAnneeModifiee(24);

        /// <summary>
        /// Scans from index to the end of MontantMois, indexing MontantInitialeMois with the same
        /// positions.
        /// </summary>
        private bool IsMontantTotalModifiee(int index)
        {
            bool retour = false;
            for (int i = index; i < MontantMois.Length; i++)
            {
                if (MontantMois[i] != MontantInitialeMois[i])
                {
                    retour = true;
                }
            }
            return retour;

        }
        public bool MontantTotalModifiee => IsMontantTotalModifiee(0);
        #endregion

        /// <summary>
        /// Matches on month and year only, so any day within the requested month counts. It returns
        /// false when no stored date falls in that month.
        /// </summary>
        public bool RubriqueDuMois(DateTime dateDemandee)
        {
            bool elementRetour = false;
            foreach (DateTime dt in _listeDates)
            {
                if (dt.Month == dateDemandee.Month && dt.Year == dateDemandee.Year)
                {
                    elementRetour = true;
                    break;
                }
            }
            return elementRetour;
        } //permet savoir si une valeur devra etre stockee pour un mois donné

        #region Totaux
        /// <summary>
        /// Written only by UpdateLigneMontant, which recomputes it over all slots after each
        /// update.
        /// </summary>
        public decimal MontantTotal { get; set; }
        public decimal SousMontantTotal0 { get; set; }
        public decimal SousMontantTotal1 { get; set; }
        public string TypeRubrique { get; set; }
        #endregion

        private int GetYear(DateTime date)
        {
            int i = 0;
            return Math.DivRem(date.Month - 1, 12, out i) + 1;
        }

        #region Calculs Nom, Trimestre, Semestre, Annee

        /// <summary>
        /// Per-slot codes written by UpdateLigneMontant. For each slot, the last call wins. The
        /// array references are readonly, but their contents can change.
        /// </summary>
        public readonly string[] CodeNatureRubriques = new string[36];
        public readonly string[] CodeRubriquePaies = new string[36];
        public readonly bool[] EstSomme = new bool[36];

        /// <summary>
        /// State shared by the CalculIndex methods: the anchor date and the current index for each
        /// period length.
        /// </summary>
        DateTime _madateTrim;
        DateTime _madateSem;
        DateTime _madateAn;
        decimal _indexTrim;
        decimal _indexSem;
        decimal _indexAn;
        /// <summary>
        /// Returns 1 for months 1 to 6 and 2 for months 7 to 12. For example, August gives (8-1)/6
        /// = 1, then +1 = 2.
        /// </summary>
        private int GetSemester(DateTime date)
        {
            int i = 0;
            return Math.DivRem(date.Month - 1, 6, out i) + 1;
        }

        /// <summary>
        /// Returns 1 to 4. For example, August gives (8-1)/3 = 2, then +1 = 3.
        /// </summary>
        private int GetTrimester(DateTime date)
        {
            int i = 0;
            return Math.DivRem(date.Month - 1, 3, out i) + 1;
        }

        /// <summary>
        /// i%4 gives 1, 2 or 3 for the first three quarters. Only 4, 8, 12 and 16 map to Oct.-Déc.;
        /// any other multiple of 4, such as 20, returns an empty string.
        /// </summary>
        private string GetNomTrimestre(int i, int annee)
        {
            string retour = "";
            if (i % 4 == 1) retour = $"Jan.-Mars {annee}";
            else if (i % 4 == 2) retour = $"Avril-Juin {annee}";
            else if (i % 4 == 3) retour = $"Juil.-Sept. {annee}";
            else if ((i == 12) || (i == 4) || (i == 16) || (i == 8)) retour = $"Oct.-Déc. {annee}";
            return retour;
        }

        /// <summary>
        /// An odd i gives Jan.-Juin. Only 2, 4, 6 and 8 give Juil.-Déc.; any other even value
        /// returns an empty string.
        /// </summary>
        private string GetNomSemestre(int i, int annee)
        {
            string retour = "";
            if (i % 2 == 1) retour = $"Jan.-Juin {annee}";
            else if ((i == 6) || (i == 2) || (i == 8) || (i == 4)) retour = $"Juil.-Déc. {annee}";
            return retour;
        }

        private string GetNomAnnee(int annee)
        {
            string retour = "";
            retour = $"Année {annee}";
            return retour;
        }

        bool _firstTrim = true;
        /// <summary>
        /// The first call anchors on dt and returns 0. Each later call advances the index only when
        /// dt equals the anchor plus exactly three months, and that date becomes the new anchor.
        /// Calls must therefore come month by month in ascending order. For example, anchor D
        /// returns 0, D+1 and D+2 months return 0, and D+3 months returns 1. A date that skips past
        /// the anchor plus three months never advances the index.
        /// </summary>
        private decimal CalculIndexTrim(DateTime dt)
        {
            if (_firstTrim) { _indexTrim = 0; _madateTrim = dt; }
            if (dt == _madateTrim.AddMonths(3))
            {
                _madateTrim = _madateTrim.AddMonths(3);
                _indexTrim = _indexTrim + 1;
            }
            _firstTrim = false;
            return _indexTrim;
        }


        bool _firstSem = true;
        /// <summary>
        /// Same stateful scheme with a six-month step.
        /// </summary>
        private decimal CalculIndexSem(DateTime dt)
        {
            if (_firstSem) { _indexSem = 0; _madateSem = dt; }
            if (dt == _madateSem.AddMonths(6))
            {
                _madateSem = _madateSem.AddMonths(6);
                _indexSem++;
            }
            _firstSem = false;
            return _indexSem;
        }

        bool _firstAn = true;
        /// <summary>
        /// Same stateful scheme with a twelve-month step.
        /// </summary>
        private decimal CalculIndexAnnee(DateTime dt)
        {
            if (_firstAn) { _indexAn = 0; _madateAn = dt; };
            if (dt == _madateAn.AddMonths(12))
            {
                _madateAn = _madateAn.AddMonths(12);
                _indexAn = _indexAn + 1;
            }
            _firstAn = false;
            return _indexAn;
        }
        #endregion

        /// <summary>
        /// _listeDates and the period fields stay unassigned here; the two constructors below set
        /// them.
        /// </summary>
        public EditionAnalyseMontants() { }

        // CONSTRUCTEUR POUR LE SALARIE
        public EditionAnalyseMontants(string codeEtablissement, string raisonSocial, string codeSalarie, string noRubriqueParent, string nomRubriqueParent, string date, string montant, string noRubrique, string enumere, string nomRubrique, string nomSalarie, string prenomSalarie, DateTime dateDebut, DateTime dateFin, int nbMois)
        {
            // When the helper returns null for the date string, the list starts empty. Montant is
            // set only by this constructor.
            _listeDates = new List<DateTime>();
            DateTime? date1 = DADSUDateHelper.StringToNullableDateTime(date);
            if (date1 != null)
                _listeDates.Add((DateTime)date1);
            Montant = DADSUDecimalHelper.StringToDecimal(montant);
            _dernierMois = dateFin;
            PremierMois = dateDebut;
            NumeroRubriqueParent = noRubriqueParent;
            NumeroRubrique = noRubrique;
            NomSalarie = nomSalarie;
            PrenomSalarie = prenomSalarie;
            NomRubrique = nomRubrique;
            Enumere = enumere;
            CodeEtablissement = codeEtablissement;
            RaisonSociale = raisonSocial;
            CodeSalarie = codeSalarie;
            // Built from the number, then " - " and the name if present, then a space and the
            // enumerated value if present. For example, number 10, name X and value Y give "10 - X
            // Y".
            NomRubriqueAvecEnumere = NumeroRubrique + (!string.IsNullOrEmpty(NomRubrique) ? " - " + NomRubrique : string.Empty) + (!string.IsNullOrEmpty(enumere) ? " " + enumere : string.Empty);
            TypeRubrique = "Salarie";
        }

        // CONSTRUCTEUR POUR L'ETABLISSEMENT
        public EditionAnalyseMontants(string codeEtablissement, string raisonSocial, string codeSalarie, string rubrique, string nomRubrique, string enumere, string date, string montant, DateTime dateDebut, DateTime dateFin, int nbMois)
        {
            // The single rubrique argument fills both the parent and the own number.
            _dernierMois = dateFin;
            PremierMois = dateDebut;
            NumeroRubriqueParent = rubrique;
            NumeroRubrique = rubrique;
            NomRubrique = nomRubrique;
            Enumere = enumere;
            CodeEtablissement = codeEtablissement;
            RaisonSociale = raisonSocial;
            // Establishment lines carry no employee, whatever codeSalarie holds.
            CodeSalarie = null;
            // NomRubrique is trimmed before the test, so a null or blank name is left out. The employee
            // constructor does not trim.
            NomRubriqueAvecEnumere = NumeroRubrique + (!string.IsNullOrEmpty(NomRubrique?.Trim()) ? " - " + NomRubrique : string.Empty) + (!string.IsNullOrEmpty(enumere) ? " " + enumere : string.Empty);
            _listeDates = new List<DateTime>();
            DateTime? date1 = DADSUDateHelper.StringToNullableDateTime(date);
            if (date1 != null)
                _listeDates.Add((DateTime)date1);
            TypeRubrique = "Etablissement";
        }

        // MAJ DES CUMULS
        public void UpdateLigneMontant(string date, string montant, string montantInitiale, string codeNatureRubrique, string codeRubriquePaie, bool estSomme, bool isNotNouveauSalarie)
        {
            // Both strings go through the same decimal helper. The current and initial amounts are
            // accumulated separately.
            decimal montantCalcul = DADSUDecimalHelper.StringToDecimal(montant);
            decimal montantInitial = DADSUDecimalHelper.StringToDecimal(montantInitiale);

            DateTime dateOulah = DADSUDateHelper.StringToDateTime(date);

            decimal montantT = 0;
            decimal montantSemiT = 0;
            decimal montantAnnuelT = 0;

            // Slot is the NbMois result minus one, so a result of 1 maps to slot 0. A slot outside
            // the array bounds throws IndexOutOfRangeException at the first array access.
            int position = PaieCalendrierHelper.NbMois(UbiDate.FromNullableDateTime(PremierMois), UbiDate.FromNullableDateTime(dateOulah)) - 1;
            int offset = PaieCalendrierHelper.NbMois(UbiDate.FromNullableDateTime(PremierMois), UbiDate.FromNullableDateTime(_dernierMois));
            int yearIncrement = dateOulah.Year - PremierMois.Year;

            // The flag is set only when the employee is not new, the slot already held a non-zero
            // amount before this addition, and the new amount is non-zero. Otherwise it is reset,
            // so it reflects the latest update only.
            if (isNotNouveauSalarie && MontantMois[position] != 0 && montantCalcul != 0)
            {
                IsCumulMontants[position] = true;
            }
            else
            {
                IsCumulMontants[position] = false;
            }

            // Amounts add up across calls for the same month. The codes and EstSomme are
            // overwritten instead.
            MontantMois[position] = MontantMois[position] + montantCalcul;
            MontantInitialeMois[position] += montantInitial;
            CodeNatureRubriques[position] = codeNatureRubrique;
            CodeRubriquePaies[position] = codeRubriquePaie;
            EstSomme[position] = estSomme;
            // Uses exact DateTime equality, so two different days in the same month are both kept.
            if (!_listeDates.Contains(dateOulah))
            {
                _listeDates.Add(dateOulah);
            }

            // The three totals are recomputed from scratch on every call, so they always match the
            // array. SousMontantTotal0 covers slots 0 to 11, SousMontantTotal1 covers slots 0 to
            // 23, and MontantTotal covers all slots.
            for (var i = 0; i < 12; i++)
            {
                montantSemiT = montantSemiT + MontantMois[i];
            }
            SousMontantTotal0 = montantSemiT;

            for (var i = 0; i < 24; i++)
            {
                montantAnnuelT = montantAnnuelT + MontantMois[i];
            }
            SousMontantTotal1 = montantAnnuelT;

            for (var i = 0; i < MontantMois.Length; i++)
            {
                montantT = montantT + MontantMois[i];
            }

            MontantTotal = montantT;
        }
    }
}
