/*
 * Holds, for one Salarie and one Rubrique, two series of amounts (assiette and cotisation) spread
 * over 36 monthly slots numbered 0 to 35, plus a start date and an end date per slot. Callers fill
 * it only through SetMontants, which adds each amount into its slot, keeps a running grand total
 * per series and overwrites that slot's dates. The numbered month properties read single slots.
 * The quarter, half-year and year properties add consecutive slots through SommeMontants, which
 * counts a missing month as zero and turns a zero sum into null. The Salarie and Rubrique are
 * fixed by the constructor and are read again on every property access.
 */
using System.Collections.Generic;

using Valdera.Kernel.DateTime;

using AlteTra.Model;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    public class LigneDetailBulletin
    {
        #region Champs de masquage

        /// <summary>
        /// The values of these string constants equal the name prefixes of the
        /// DateDebutBulletinDetailN and DateFinBulletinDetailN properties further down.
        /// </summary>
        public const string ColDateDebutBulletin = "DateDebutBulletin";
        public const string ColDateFinBulletin = "DateFinBulletin";

        #endregion Champs de masquage

        public decimal? TotalMontantBulletin;

        #region Propriétés

        /// <summary>
        /// Set only by the constructor, which does no null check. CodeSalarie, NomSalarie and
        /// PrenomSalarie dereference it on every read, so a null Salarie throws a
        /// NullReferenceException when one of those properties is read, not when the object is
        /// built.
        /// </summary>
        internal Salarie FSalarie { get; private set; }
        public string CodeSalarie
        {
            // Reads straight through to the Salarie on each access, so a change to that object
            // shows up here.
            get { return FSalarie.Code; }
        }

        public string NomSalarie
        {
            get { return FSalarie.Nom; }
        }

        public string PrenomSalarie
        {
            get { return FSalarie.Prenom; }
        }

        /// <summary>
        /// Set only by the constructor, with the same rule as FSalarie: a null Rubrique fails when
        /// CodeRubrique is read, not earlier.
        /// </summary>
        internal Rubrique FRubrique { get; private set; }
        public string CodeRubrique
        {
            // Returns the Rubrique's Libelle member, not a Code member, so this property yields
            // the label text despite its name.
            get { return FRubrique.Libelle; }
        }

        #endregion Propriétés

        #region Methodes statiques
        /// <summary>
        /// Looks up one slot in either amount dictionary. It returns the stored amount, or null
        /// when the index has no key. Any int is accepted, so an index outside 0..35 just yields
        /// null. A null dictionary throws a NullReferenceException.
        /// </summary>
        public static decimal? GetMontant(int indice, Dictionary<int, decimal> montants)
        {
            decimal montant;
            // TryGetValue keeps an absent slot apart from a stored zero: a slot that received 0
            // returns 0, while a slot that never received a non-null amount returns null.
            if (montants.TryGetValue(indice, out montant))
                return montant;

            return null;
        }

        /// <summary>
        /// Accumulates into a slot instead of replacing it, so several SetMontants calls for the
        /// same index add up in that slot.
        /// </summary>
        private static void AddMontant(int indice, Dictionary<int, decimal> montants, decimal? value)
        {
            // A null value leaves the dictionary untouched, so a slot gets a key only once a real
            // amount is added, even if that amount is 0.
            if (!value.HasValue) return;

            decimal? val = GetMontant(indice, montants);

            // The first amount for a slot inserts the key, and later amounts add to it. For
            // example, adding 100 and then 50 at index 3 leaves 150. Add cannot hit a duplicate
            // key here because GetMontant has just found none for this index in the same
            // dictionary.
            if (!val.HasValue)
                montants.Add(indice, value.Value);
            else
                montants[indice] = val.Value + value.Value;
        }

        /// <summary>
        /// Adds up to twelve optional amounts. The quarter, half-year and year readers pad their
        /// unused parameters with null, which counts as 0. It is an instance method but reads no
        /// instance state.
        /// </summary>
        private decimal? SommeMontants(decimal? montant1, decimal? montant2, decimal? montant3, decimal? montant4, decimal? montant5, decimal? montant6, decimal? montant7, decimal? montant8, decimal? montant9, decimal? montant10, decimal? montant11, decimal? montant12)
        {
            // Each null operand becomes 0 before the addition, so the running sum is never null at
            // this point. Decimal addition throws an OverflowException if the total leaves the
            // decimal range.
            decimal? @somme = (montant1.HasValue ? montant1 : 0) + (montant2.HasValue ? montant2 : 0) + (montant3.HasValue ? montant3 : 0) + (montant4.HasValue ? montant4 : 0) + (montant5.HasValue ? montant5 : 0) + (montant6.HasValue ? montant6 : 0) + (montant7.HasValue ? montant7 : 0) + (montant8.HasValue ? montant8 : 0) + (montant9.HasValue ? montant9 : 0) + (montant10.HasValue ? montant10 : 0) + (montant11.HasValue ? montant11 : 0) + (montant12.HasValue ? montant12 : 0);

            // A zero total becomes null. That covers both the all-null case and amounts that
            // cancel out, for example 100, then null, then -100. A caller therefore cannot tell
            // "no data" from "sums to zero".
            return @somme == 0 ? null : @somme;
        }
        #endregion Methodes statiques

        #region Collections des montants (Map Indice de colonne => montant)

        /// <summary>
        /// Assiette amounts keyed by month slot. A key exists only for slots that received at least
        /// one non-null amount through SetMontants, and the stored value is the sum of all those
        /// amounts.
        /// </summary>
        public Dictionary<int, decimal> _montantsAssiettes = new Dictionary<int, decimal>();

        /// <summary>
        /// Cotisation amounts, kept the same way as _montantsAssiettes but filled independently, so
        /// a slot can hold an amount in one series and not in the other.
        /// </summary>
        public Dictionary<int, decimal> _montantsCotisations = new Dictionary<int, decimal>();

        /// <summary>
        /// One start date per slot, indexed like the dictionaries. Its fixed length of 36 is what
        /// limits SetMontants to indices 0..35. Entries never written keep the array's default
        /// element value.
        /// </summary>
        public UbiDate[] _DatesDebuts = new UbiDate[36];
        
        /// <summary>
        /// End dates, parallel to _DatesDebuts, written at the same index in the same SetMontants
        /// call.
        /// </summary>
        public UbiDate[] _DatesFins = new UbiDate[36];

        #endregion Collections des montants (Map Indice de colonne => montant)

        #region Accès aux montants (Par indexateur de colonne)

        /// <summary>
        /// Récupére la valeur de l'assiette du mois indiqué (mois de 0 à 35).
        /// </summary>
        private decimal? GetMontantAssietteMois(int mois)
        {
            // No range check: an index outside 0..35 finds no key and returns null instead of
            // throwing, unlike the date arrays.
            return GetMontant(mois, _montantsAssiettes);
        }

        private void AddMontantAssietteMois(int mois, decimal? value)
        {
            // Called only from SetMontants. A null value is dropped by AddMontant, so it neither
            // creates the slot nor changes it.
            AddMontant(mois, _montantsAssiettes, value);
        }

        /// <summary>
        /// Récupére la valeur de la cotisation du mois indiqué (mois de 0 à 35).
        /// </summary>
        private decimal? GetMontantCotisationMois(int mois)
        {
            // Same lookup against _montantsCotisations, so reading one series never touches the
            // other.
            return GetMontant(mois, _montantsCotisations);
        }

        private void AddMontantCotisationMois(int mois, decimal? value)
        {
            // Called only from SetMontants, either with the caller's cotisation amount or, when
            // isAssiette is false, with the fallback amount chosen there.
            AddMontant(mois, _montantsCotisations, value);
        }

        #endregion Accès aux montants (Par indexateur de colonne)

        #region Accès aux montants (Par propriétés)

        /// <summary>
        /// One read-only property per series and per slot, 0 through 35, each a fixed-index call to
        /// the lookups above. A slot that never received a non-null amount reads as null here,
        /// while a slot that received 0 reads as 0.
        /// </summary>
        public decimal? MontantAssietteDetail0
        {
            get { return GetMontantAssietteMois(0); }
        }

        public decimal? MontantCotisationDetail0
        {
            get { return GetMontantCotisationMois(0); }
        }

        public decimal? MontantAssietteDetail1
        {
            get { return GetMontantAssietteMois(1); }
        }

        public decimal? MontantCotisationDetail1
        {
            get { return GetMontantCotisationMois(1); }
        }

        public decimal? MontantAssietteDetail2
        {
            get { return GetMontantAssietteMois(2); }
        }

        public decimal? MontantCotisationDetail2
        {
            get { return GetMontantCotisationMois(2); }
        }

        public decimal? MontantAssietteDetail3
        {
            get { return GetMontantAssietteMois(3); }
        }

        public decimal? MontantCotisationDetail3
        {
            get { return GetMontantCotisationMois(3); }
        }

        public decimal? MontantAssietteDetail4
        {
            get { return GetMontantAssietteMois(4); }
        }

        public decimal? MontantCotisationDetail4
        {
            get { return GetMontantCotisationMois(4); }
        }

        public decimal? MontantAssietteDetail5
        {
            get { return GetMontantAssietteMois(5); }
        }

        public decimal? MontantCotisationDetail5
        {
            get { return GetMontantCotisationMois(5); }
        }

        public decimal? MontantAssietteDetail6
        {
            get { return GetMontantAssietteMois(6); }
        }

        public decimal? MontantCotisationDetail6
        {
            get { return GetMontantCotisationMois(6); }
        }

        public decimal? MontantAssietteDetail7
        {
            get { return GetMontantAssietteMois(7); }
        }

        public decimal? MontantCotisationDetail7
        {
            get { return GetMontantCotisationMois(7); }
        }

        /// <summary>
        /// Like every month property, this re-reads the dictionary on each access, so values added
        /// later by SetMontants are visible at once.
        /// </summary>
        public decimal? MontantAssietteDetail8
        {
            get { return GetMontantAssietteMois(8); }
        }

        public decimal? MontantCotisationDetail8
        {
            get { return GetMontantCotisationMois(8); }
        }

        public decimal? MontantAssietteDetail9
        {
            get { return GetMontantAssietteMois(9); }
        }

        public decimal? MontantCotisationDetail9
        {
            get { return GetMontantCotisationMois(9); }
        }

        public decimal? MontantAssietteDetail10
        {
            get { return GetMontantAssietteMois(10); }
        }

        public decimal? MontantCotisationDetail10
        {
            get { return GetMontantCotisationMois(10); }
        }

        public decimal? MontantAssietteDetail11
        {
            get { return GetMontantAssietteMois(11); }
        }

        public decimal? MontantCotisationDetail11
        {
            get { return GetMontantCotisationMois(11); }
        }

        public decimal? MontantAssietteDetail12
        {
            get { return GetMontantAssietteMois(12); }
        }

        public decimal? MontantCotisationDetail12
        {
            get { return GetMontantCotisationMois(12); }
        }

        public decimal? MontantAssietteDetail13
        {
            get { return GetMontantAssietteMois(13); }
        }

        public decimal? MontantCotisationDetail13
        {
            get { return GetMontantCotisationMois(13); }
        }

        public decimal? MontantAssietteDetail14
        {
            get { return GetMontantAssietteMois(14); }
        }

        public decimal? MontantCotisationDetail14
        {
            get { return GetMontantCotisationMois(14); }
        }

        public decimal? MontantAssietteDetail15
        {
            get { return GetMontantAssietteMois(15); }
        }

        public decimal? MontantCotisationDetail15
        {
            get { return GetMontantCotisationMois(15); }
        }

        public decimal? MontantAssietteDetail16
        {
            get { return GetMontantAssietteMois(16); }
        }

        public decimal? MontantCotisationDetail16
        {
            get { return GetMontantCotisationMois(16); }
        }

        public decimal? MontantAssietteDetail17
        {
            get { return GetMontantAssietteMois(17); }
        }

        public decimal? MontantCotisationDetail17
        {
            get { return GetMontantCotisationMois(17); }
        }

        public decimal? MontantAssietteDetail18
        {
            get { return GetMontantAssietteMois(18); }
        }

        public decimal? MontantCotisationDetail18
        {
            get { return GetMontantCotisationMois(18); }
        }

        public decimal? MontantAssietteDetail19
        {
            get { return GetMontantAssietteMois(19); }
        }

        public decimal? MontantCotisationDetail19
        {
            get { return GetMontantCotisationMois(19); }
        }

        public decimal? MontantAssietteDetail20
        {
            get { return GetMontantAssietteMois(20); }
        }

        public decimal? MontantCotisationDetail20
        {
            get { return GetMontantCotisationMois(20); }
        }

        public decimal? MontantAssietteDetail21
        {
            get { return GetMontantAssietteMois(21); }
        }

        public decimal? MontantCotisationDetail21
        {
            get { return GetMontantCotisationMois(21); }
        }

        public decimal? MontantAssietteDetail22
        {
            get { return GetMontantAssietteMois(22); }
        }

        public decimal? MontantCotisationDetail22
        {
            get { return GetMontantCotisationMois(22); }
        }

        /// <summary>
        /// Slot 23 is the last month of the second twelve-slot group, which MontantAssietteAnnee1
        /// sums.
        /// </summary>
        public decimal? MontantAssietteDetail23
        {
            get { return GetMontantAssietteMois(23); }
        }

        public decimal? MontantCotisationDetail23
        {
            get { return GetMontantCotisationMois(23); }
        }

        public decimal? MontantAssietteDetail24
        {
            get { return GetMontantAssietteMois(24); }
        }

        public decimal? MontantCotisationDetail24
        {
            get { return GetMontantCotisationMois(24); }
        }

        public decimal? MontantAssietteDetail25
        {
            get { return GetMontantAssietteMois(25); }
        }

        public decimal? MontantCotisationDetail25
        {
            get { return GetMontantCotisationMois(25); }
        }

        public decimal? MontantAssietteDetail26
        {
            get { return GetMontantAssietteMois(26); }
        }

        public decimal? MontantCotisationDetail26
        {
            get { return GetMontantCotisationMois(26); }
        }

        public decimal? MontantAssietteDetail27
        {
            get { return GetMontantAssietteMois(27); }
        }

        public decimal? MontantCotisationDetail27
        {
            get { return GetMontantCotisationMois(27); }
        }

        public decimal? MontantAssietteDetail28
        {
            get { return GetMontantAssietteMois(28); }
        }

        public decimal? MontantCotisationDetail28
        {
            get { return GetMontantCotisationMois(28); }
        }

        public decimal? MontantAssietteDetail29
        {
            get { return GetMontantAssietteMois(29); }
        }

        public decimal? MontantCotisationDetail29
        {
            get { return GetMontantCotisationMois(29); }
        }

        public decimal? MontantAssietteDetail30
        {
            get { return GetMontantAssietteMois(30); }
        }

        public decimal? MontantCotisationDetail30
        {
            get { return GetMontantCotisationMois(30); }
        }

        public decimal? MontantAssietteDetail31
        {
            get { return GetMontantAssietteMois(31); }
        }

        public decimal? MontantCotisationDetail31
        {
            get { return GetMontantCotisationMois(31); }
        }

        public decimal? MontantAssietteDetail32
        {
            get { return GetMontantAssietteMois(32); }
        }

        public decimal? MontantCotisationDetail32
        {
            get { return GetMontantCotisationMois(32); }
        }

        public decimal? MontantAssietteDetail33
        {
            get { return GetMontantAssietteMois(33); }
        }

        public decimal? MontantCotisationDetail33
        {
            get { return GetMontantCotisationMois(33); }
        }

        public decimal? MontantAssietteDetail34
        {
            get { return GetMontantAssietteMois(34); }
        }

        public decimal? MontantCotisationDetail34
        {
            get { return GetMontantCotisationMois(34); }
        }

        public decimal? MontantAssietteDetail35
        {
            get { return GetMontantAssietteMois(35); }
        }

        /// <summary>
        /// The highest slot. Index 35 is the last valid position in the 36-entry date arrays and
        /// the end of the last quarter, half-year and year groups.
        /// </summary>
        public decimal? MontantCotisationDetail35
        {
            get { return GetMontantCotisationMois(35); }
        }

        #region Montants par trimeste

        /// <summary>
        /// Adds three consecutive assiette slots starting at the given index. Nothing checks that
        /// the start is a multiple of 3; any start works, and slots past 35 just contribute 0.
        /// </summary>
        public decimal? GetMontantAssietteByTrimestre(int indiceMoisDebutTrimestre)
        {
            // Only three real operands are passed. The nine trailing nulls fill SommeMontants'
            // fixed twelve-parameter signature and add 0. For example, slots 3, 4 and 5 holding
            // 100, nothing and 20 give 120, and slots holding 40 and -40 give null.
            decimal? montant = SommeMontants(GetMontantAssietteMois(indiceMoisDebutTrimestre), GetMontantAssietteMois(indiceMoisDebutTrimestre + 1), GetMontantAssietteMois(indiceMoisDebutTrimestre + 2), null, null, null, null, null, null, null, null, null);

            return montant;
        }

        /// <summary>
        /// Same three-slot sum as the assiette version, applied to the cotisation dictionary.
        /// </summary>
        public decimal? GetMontantCotisationByTrimestre(int indiceMoisDebutTrimestre)
        {
            decimal? montant = SommeMontants(GetMontantCotisationMois(indiceMoisDebutTrimestre), GetMontantCotisationMois(indiceMoisDebutTrimestre + 1), GetMontantCotisationMois(indiceMoisDebutTrimestre + 2), null, null, null, null, null, null, null, null, null);

            return montant;
        }

        /// <summary>
        /// The quarter properties pass start indices 0, 3, 6 and so on up to 33, that is three
        /// times the quarter number. Trimestre0 covers slots 0..2.
        /// </summary>
        public decimal? MontantAssietteTrimestre0
        {
            get { return GetMontantAssietteByTrimestre(0); }
        }

        public decimal? MontantCotisationTrimestre0
        {
            get { return GetMontantCotisationByTrimestre(0); }
        }

        public decimal? MontantAssietteTrimestre1
        {
            get { return GetMontantAssietteByTrimestre(3); }
        }

        public decimal? MontantCotisationTrimestre1
        {
            get { return GetMontantCotisationByTrimestre(3); }
        }

        public decimal? MontantAssietteTrimestre2
        {
            get { return GetMontantAssietteByTrimestre(6); }
        }

        public decimal? MontantCotisationTrimestre2
        {
            get { return GetMontantCotisationByTrimestre(6); }
        }

        public decimal? MontantAssietteTrimestre3
        {
            get { return GetMontantAssietteByTrimestre(9); }
        }

        public decimal? MontantCotisationTrimestre3
        {
            get { return GetMontantCotisationByTrimestre(9); }
        }

        /// <summary>
        /// Trimestre4 starts at 12, so it is the first quarter of the second twelve-slot group.
        /// </summary>
        public decimal? MontantAssietteTrimestre4
        {
            get { return GetMontantAssietteByTrimestre(12); }
        }

        public decimal? MontantCotisationTrimestre4
        {
            get { return GetMontantCotisationByTrimestre(12); }
        }

        public decimal? MontantAssietteTrimestre5
        {
            get { return GetMontantAssietteByTrimestre(15); }
        }

        public decimal? MontantCotisationTrimestre5
        {
            get { return GetMontantCotisationByTrimestre(15); }
        }

        public decimal? MontantAssietteTrimestre6
        {
            get { return GetMontantAssietteByTrimestre(18); }
        }

        public decimal? MontantCotisationTrimestre6
        {
            get { return GetMontantCotisationByTrimestre(18); }
        }

        public decimal? MontantAssietteTrimestre7
        {
            get { return GetMontantAssietteByTrimestre(21); }
        }

        public decimal? MontantCotisationTrimestre7
        {
            get { return GetMontantCotisationByTrimestre(21); }
        }

        public decimal? MontantAssietteTrimestre8
        {
            get { return GetMontantAssietteByTrimestre(24); }
        }

        public decimal? MontantCotisationTrimestre8
        {
            get { return GetMontantCotisationByTrimestre(24); }
        }

        public decimal? MontantAssietteTrimestre9
        {
            get { return GetMontantAssietteByTrimestre(27); }
        }

        public decimal? MontantCotisationTrimestre9
        {
            get { return GetMontantCotisationByTrimestre(27); }
        }

        public decimal? MontantAssietteTrimestre10
        {
            get { return GetMontantAssietteByTrimestre(30); }
        }

        public decimal? MontantCotisationTrimestre10
        {
            get { return GetMontantCotisationByTrimestre(30); }
        }

        /// <summary>
        /// Trimestre11 starts at 33 and covers slots 33, 34 and 35, the last full group of three
        /// inside the 36 slots.
        /// </summary>
        public decimal? MontantAssietteTrimestre11
        {
            get { return GetMontantAssietteByTrimestre(33); }
        }

        public decimal? MontantCotisationTrimestre11
        {
            get { return GetMontantCotisationByTrimestre(33); }
        }
        #endregion Montants par trimeste

        #region Montants par semestre

        /// <summary>
        /// Adds six consecutive assiette slots starting at the given index. The six trailing nulls
        /// in the call below only pad the twelve-parameter signature.
        /// </summary>
        public decimal? GetMontantAssietteBySemestre(int indiceMoisDebutSemestre)
        {
            // Example for start 6: if only slot 8 holds -5 and slot 10 holds 5, the sum is 0 and
            // comes back as null. If slot 8 alone holds 30, the result is 30.
            decimal? montant = SommeMontants(GetMontantAssietteMois(indiceMoisDebutSemestre), GetMontantAssietteMois(indiceMoisDebutSemestre + 1), GetMontantAssietteMois(indiceMoisDebutSemestre + 2), GetMontantAssietteMois(indiceMoisDebutSemestre + 3), GetMontantAssietteMois(indiceMoisDebutSemestre + 4), GetMontantAssietteMois(indiceMoisDebutSemestre + 5), null, null, null, null, null, null);

            return montant;
        }

        /// <summary>
        /// Same six-slot sum over the cotisation dictionary.
        /// </summary>
        public decimal? GetMontantCotisationBySemestre(int indiceMoisDebutSemestre)
        {
            decimal? montant = SommeMontants(GetMontantCotisationMois(indiceMoisDebutSemestre), GetMontantCotisationMois(indiceMoisDebutSemestre + 1), GetMontantCotisationMois(indiceMoisDebutSemestre + 2), GetMontantCotisationMois(indiceMoisDebutSemestre + 3), GetMontantCotisationMois(indiceMoisDebutSemestre + 4), GetMontantCotisationMois(indiceMoisDebutSemestre + 5), null, null, null, null, null, null);

            return montant;
        }

        /// <summary>
        /// Start indices step by 6: 0, 6, 12, 18, 24 and 30. Semestre0 covers slots 0..5.
        /// </summary>
        public decimal? MontantAssietteSemestre0
        {
            get { return GetMontantAssietteBySemestre(0); }
        }

        public decimal? MontantCotisationSemestre0
        {
            get { return GetMontantCotisationBySemestre(0); }
        }

        public decimal? MontantAssietteSemestre1
        {
            get { return GetMontantAssietteBySemestre(6); }
        }

        public decimal? MontantCotisationSemestre1
        {
            get { return GetMontantCotisationBySemestre(6); }
        }

        public decimal? MontantAssietteSemestre2
        {
            get { return GetMontantAssietteBySemestre(12); }
        }

        public decimal? MontantCotisationSemestre2
        {
            get { return GetMontantCotisationBySemestre(12); }
        }

        public decimal? MontantAssietteSemestre3
        {
            get { return GetMontantAssietteBySemestre(18); }
        }

        public decimal? MontantCotisationSemestre3
        {
            get { return GetMontantCotisationBySemestre(18); }
        }

        public decimal? MontantAssietteSemestre4
        {
            get { return GetMontantAssietteBySemestre(24); }
        }

        public decimal? MontantCotisationSemestre4
        {
            get { return GetMontantCotisationBySemestre(24); }
        }

        /// <summary>
        /// Semestre5 starts at 30 and covers slots 30..35, ending exactly at the last slot.
        /// </summary>
        public decimal? MontantAssietteSemestre5
        {
            get { return GetMontantAssietteBySemestre(30); }
        }

        public decimal? MontantCotisationSemestre5
        {
            get { return GetMontantCotisationBySemestre(30); }
        }
        #endregion Montants par semestre

        #region Montants par annee

        /// <summary>
        /// Uses all twelve SommeMontants parameters for twelve consecutive assiette slots. A start
        /// above 24 would read slots past 35, which simply count as 0.
        /// </summary>
        public decimal? GetMontantAssietteByAnnee(int indiceMoisDebut)
        {
            decimal? montant = SommeMontants(GetMontantAssietteMois(indiceMoisDebut), GetMontantAssietteMois(indiceMoisDebut + 1), GetMontantAssietteMois(indiceMoisDebut + 2), GetMontantAssietteMois(indiceMoisDebut + 3), GetMontantAssietteMois(indiceMoisDebut + 4), GetMontantAssietteMois(indiceMoisDebut + 5), GetMontantAssietteMois(indiceMoisDebut + 6), GetMontantAssietteMois(indiceMoisDebut + 7), GetMontantAssietteMois(indiceMoisDebut + 8), GetMontantAssietteMois(indiceMoisDebut + 9), GetMontantAssietteMois(indiceMoisDebut + 10), GetMontantAssietteMois(indiceMoisDebut + 11));

            return montant;
        }

        /// <summary>
        /// Twelve-slot sum over the cotisation dictionary, with the same zero-to-null rule as the
        /// shorter groups.
        /// </summary>
        public decimal? GetMontantCotisationByAnnee(int indiceMoisDebut)
        {
            decimal? montant = SommeMontants(GetMontantCotisationMois(indiceMoisDebut), GetMontantCotisationMois(indiceMoisDebut + 1), GetMontantCotisationMois(indiceMoisDebut + 2), GetMontantCotisationMois(indiceMoisDebut + 3), GetMontantCotisationMois(indiceMoisDebut + 4), GetMontantCotisationMois(indiceMoisDebut + 5), GetMontantCotisationMois(indiceMoisDebut + 6), GetMontantCotisationMois(indiceMoisDebut + 7), GetMontantCotisationMois(indiceMoisDebut + 8), GetMontantCotisationMois(indiceMoisDebut + 9), GetMontantCotisationMois(indiceMoisDebut + 10), GetMontantCotisationMois(indiceMoisDebut + 11));

            return montant;
        }

        /// <summary>
        /// The year properties start at 0, 12 and 24, covering slots 0..11, 12..23 and 24..35.
        /// Together they span all 36 slots.
        /// </summary>
        public decimal? MontantAssietteAnnee0
        {
            get { return GetMontantAssietteByAnnee(0); }
        }

        public decimal? MontantCotisationAnnee0
        {
            get { return GetMontantCotisationByAnnee(0); }
        }

        public decimal? MontantAssietteAnnee1
        {
            get { return GetMontantAssietteByAnnee(12); }
        }

        public decimal? MontantCotisationAnnee1
        {
            get { return GetMontantCotisationByAnnee(12); }
        }

        public decimal? MontantAssietteAnnee2
        {
            get { return GetMontantAssietteByAnnee(24); }
        }

        public decimal? MontantCotisationAnnee2
        {
            get { return GetMontantCotisationByAnnee(24); }
        }
        #endregion Montants par annee

        #region Dates du document

        /// <summary>
        /// The date properties return the raw array entries. A slot never written by SetMontants
        /// returns the array's default element value, not a computed date.
        /// </summary>
        public UbiDate DateDebutBulletinDetail0
        {
            // Reads the array directly, with no fallback between start and end dates.
            get { return _DatesDebuts[0]; }
        }

        public UbiDate DateFinBulletinDetail0
        {
            get { return _DatesFins[0]; }
        }

        public UbiDate DateDebutBulletinDetail1
        {
            get { return _DatesDebuts[1]; }
        }

        public UbiDate DateFinBulletinDetail1
        {
            get { return _DatesFins[1]; }
        }

        public UbiDate DateDebutBulletinDetail2
        {
            get { return _DatesDebuts[2]; }
        }

        public UbiDate DateFinBulletinDetail2
        {
            get { return _DatesFins[2]; }
        }

        public UbiDate DateDebutBulletinDetail3
        {
            get { return _DatesDebuts[3]; }
        }

        public UbiDate DateFinBulletinDetail3
        {
            get { return _DatesFins[3]; }
        }

        public UbiDate DateDebutBulletinDetail4
        {
            get { return _DatesDebuts[4]; }
        }

        public UbiDate DateFinBulletinDetails4
        {
            get { return _DatesFins[4]; }
        }

        public UbiDate DateDebutBulletinDetail5
        {
            get { return _DatesDebuts[5]; }
        }

        public UbiDate DateFinBulletinDetail5
        {
            get { return _DatesFins[5]; }
        }

        public UbiDate DateDebutBulletinDetail6
        {
            get { return _DatesDebuts[6]; }
        }

        public UbiDate DateFinBulletinDetail6
        {
            get { return _DatesFins[6]; }
        }

        public UbiDate DateDebutBulletinDetail7
        {
            get { return _DatesDebuts[7]; }
        }

        public UbiDate DateFinBulletinDetail7
        {
            get { return _DatesFins[7]; }
        }

        public UbiDate DateDebutBulletinDetail8
        {
            get { return _DatesDebuts[8]; }
        }

        public UbiDate DateFinBulletinDetail8
        {
            get { return _DatesFins[8]; }
        }

        public UbiDate DateDebutBulletinDetail9
        {
            get { return _DatesDebuts[9]; }
        }

        public UbiDate DateFinBulletinDetail9
        {
            get { return _DatesFins[9]; }
        }

        public UbiDate DateDebutBulletinDetail10
        {
            get { return _DatesDebuts[10]; }
        }

        /// <summary>
        /// Start and end dates for a slot are written together, so a slot normally has either both
        /// dates set or neither.
        /// </summary>
        public UbiDate DateFinBulletinDetail10
        {
            get { return _DatesFins[10]; }
        }

        public UbiDate DateDebutBulletinDetail11
        {
            get { return _DatesDebuts[11]; }
        }

        public UbiDate DateFinBulletinDetail11
        {
            get { return _DatesFins[11]; }
        }

        public UbiDate DateDebutBulletinDetail12
        {
            get { return _DatesDebuts[12]; }
        }

        public UbiDate DateFinBulletinDetail12
        {
            get { return _DatesFins[12]; }
        }

        public UbiDate DateDebutBulletinDetail13
        {
            get { return _DatesDebuts[13]; }
        }

        public UbiDate DateFinBulletinDetail13
        {
            get { return _DatesFins[13]; }
        }

        public UbiDate DateDebutBulletinDetail14
        {
            get { return _DatesDebuts[14]; }
        }

        public UbiDate DateFinBulletinDetail14
        {
            get { return _DatesFins[14]; }
        }

        public UbiDate DateDebutBulletinDetail15
        {
            get { return _DatesDebuts[15]; }
        }

        public UbiDate DateFinBulletinDetail15
        {
            get { return _DatesFins[15]; }
        }

        public UbiDate DateDebutBulletinDetail16
        {
            get { return _DatesDebuts[16]; }
        }

        public UbiDate DateFinBulletinDetail16
        {
            get { return _DatesFins[16]; }
        }

        public UbiDate DateDebutBulletinDetail17
        {
            get { return _DatesDebuts[17]; }
        }

        public UbiDate DateFinBulletinDetail17
        {
            get { return _DatesFins[17]; }
        }

        public UbiDate DateDebutBulletinDetail18
        {
            get { return _DatesDebuts[18]; }
        }

        public UbiDate DateFinBulletinDetail18
        {
            get { return _DatesFins[18]; }
        }

        public UbiDate DateDebutBulletinDetail19
        {
            get { return _DatesDebuts[19]; }
        }

        public UbiDate DateFinBulletinDetail19
        {
            get { return _DatesFins[19]; }
        }

        public UbiDate DateDebutBulletinDetail20
        {
            get { return _DatesDebuts[20]; }
        }

        public UbiDate DateFinBulletinDetail20
        {
            get { return _DatesFins[20]; }
        }

        /// <summary>
        /// The same index is used for the amount dictionaries, so slot 21's dates belong with
        /// MontantAssietteDetail21 and MontantCotisationDetail21.
        /// </summary>
        public UbiDate DateDebutBulletinDetail21
        {
            get { return _DatesDebuts[21]; }
        }

        public UbiDate DateFinBulletinDetail21
        {
            get { return _DatesFins[21]; }
        }

        public UbiDate DateDebutBulletinDetail22
        {
            get { return _DatesDebuts[22]; }
        }

        public UbiDate DateFinBulletinDetail22
        {
            get { return _DatesFins[22]; }
        }

        public UbiDate DateDebutBulletinDetail23
        {
            get { return _DatesDebuts[23]; }
        }

        public UbiDate DateFinBulletinDetail23
        {
            get { return _DatesFins[23]; }
        }

        public UbiDate DateDebutBulletinDetail24
        {
            get { return _DatesDebuts[24]; }
        }

        public UbiDate DateFinBulletinDetail24
        {
            get { return _DatesFins[24]; }
        }

        public UbiDate DateDebutBulletinDetail25
        {
            get { return _DatesDebuts[25]; }
        }

        public UbiDate DateFinBulletinDetail25
        {
            get { return _DatesFins[25]; }
        }

        public UbiDate DateDebutBulletinDetail26
        {
            get { return _DatesDebuts[26]; }
        }

        public UbiDate DateFinBulletinDetail26
        {
            get { return _DatesFins[26]; }
        }

        public UbiDate DateDebutBulletinDetail27
        {
            get { return _DatesDebuts[27]; }
        }

        public UbiDate DateFinBulletinDetail27
        {
            get { return _DatesFins[27]; }
        }

        public UbiDate DateDebutBulletinDetail28
        {
            get { return _DatesDebuts[28]; }
        }

        public UbiDate DateFinBulletinDetail28
        {
            get { return _DatesFins[28]; }
        }

        public UbiDate DateDebutBulletinDetail29
        {
            get { return _DatesDebuts[29]; }
        }

        public UbiDate DateFinBulletinDetail29
        {
            get { return _DatesFins[29]; }
        }

        public UbiDate DateDebutBulletinDetail30
        {
            get { return _DatesDebuts[30]; }
        }

        public UbiDate DateFinBulletinDetail30
        {
            get { return _DatesFins[30]; }
        }

        public UbiDate DateDebutBulletinDetail31
        {
            get { return _DatesDebuts[31]; }
        }

        public UbiDate DateFinBulletinDetail31
        {
            get { return _DatesFins[31]; }
        }

        public UbiDate DateDebutBulletinDetail32
        {
            get { return _DatesDebuts[32]; }
        }

        public UbiDate DateFinBulletinDetail32
        {
            get { return _DatesFins[32]; }
        }

        public UbiDate DateDebutBulletinDetail33
        {
            get { return _DatesDebuts[33]; }
        }

        public UbiDate DateFinBulletinDetail33
        {
            get { return _DatesFins[33]; }
        }

        public UbiDate DateDebutBulletinDetail34
        {
            get { return _DatesDebuts[34]; }
        }

        public UbiDate DateFinBulletinDetail34
        {
            get { return _DatesFins[34]; }
        }

        public UbiDate DateDebutBulletinDetail35
        {
            get { return _DatesDebuts[35]; }
        }

        /// <summary>
        /// The last date slot. For any slot, the dates shown are those passed by the most recent
        /// SetMontants call with that indice.
        /// </summary>
        public UbiDate DateFinBulletinDetail35
        {
            get { return _DatesFins[35]; }
        }

        #endregion Dates du document

        #endregion Accès aux montants (Par propriétés)

        /// <summary>
        /// A running total changed only by SetMontants. It stays null until the first non-null
        /// amount for its series. Unlike the grouped sums, a total that reaches 0 stays 0 instead
        /// of turning into null.
        /// </summary>
        public decimal? MontantsAssietteTotal { get; private set; }
        /// <summary>
        /// The cotisation counterpart of MontantsAssietteTotal, with the same
        /// null-until-first-value rule.
        /// </summary>
        public decimal? MontantscotisationTotal { get; private set; }

        /// <summary>
        /// Adds one pair of amounts into slot indice (0..35) and records that slot's dates.
        /// isAssiette selects the target: true sends a single amount to the assiette series, false
        /// sends it to the cotisation series, and null sends each argument to its own series.
        /// Repeated calls for one indice accumulate amounts but replace dates.
        /// </summary>
        public void SetMontants(decimal? montantAssiette, decimal? montantCotisation, UbiDate dateDebut, UbiDate dateFin, int indice, int indiceAnneeEncours, UbiDate dateDeclarationEncours, bool? isAssiette)
        {

            // When isAssiette is true, one amount goes to the assiette series only: the assiette
            // argument if present, otherwise the cotisation argument.
            if (isAssiette.HasValue && isAssiette == true)
            {
                // Example: (null, 80) stores 80 as an assiette amount, while (50, 80) stores 50
                // and drops the 80. If both are null, nothing is added and the total is left as
                // is.
                decimal? montant = montantAssiette ?? montantCotisation;

                AddMontantAssietteMois(indice, montant);

                // Total example: null, then a call with 100 gives 100. A later call with null adds
                // 0, keeping 100, and a later call with 50 gives 150. Zero is a real value here,
                // so a first call with 0 sets the total to 0.
                MontantsAssietteTotal = MontantsAssietteTotal == null ? montant : MontantsAssietteTotal + (montant ?? 0);
                // The dates are overwritten even when the amount was null. An indice outside 0..35
                // throws an IndexOutOfRangeException here, after the dictionary and the total have
                // already been updated.
                _DatesDebuts[indice] = dateDebut;
                _DatesFins[indice] = dateFin;
                // This return keeps the both-series path at the end from also running for the same
                // call.
                return;
            }
            
            // When isAssiette is false, the same fallback as above applies, but the chosen amount
            // lands in the cotisation series. The assiette dictionary and total are not touched.
            if (isAssiette.HasValue && isAssiette == false)
            {
                decimal? montant = montantAssiette ?? montantCotisation;

                AddMontantCotisationMois(indice, montant);
                // Uses the same null-until-first-value accumulation as the assiette total.
                MontantscotisationTotal = MontantscotisationTotal == null ? montant : MontantscotisationTotal + (montant ?? 0);
                _DatesDebuts[indice] = dateDebut;
                _DatesFins[indice] = dateFin;
                // Ends this path before the both-series code, just as the first branch does.
                return;
            }

            // When isAssiette is null, each argument goes to its own series with no fallback
            // between them. A null argument leaves its series unchanged.
            AddMontantAssietteMois(indice, montantAssiette);
            AddMontantCotisationMois(indice, montantCotisation);

            // Both totals follow the same rule as in the branches above. For example, (10, null)
            // after an empty start sets the assiette total to 10 and leaves the cotisation total
            // null.
            MontantsAssietteTotal = MontantsAssietteTotal == null ? montantAssiette : MontantsAssietteTotal + (montantAssiette ?? 0);

            MontantscotisationTotal = MontantscotisationTotal == null ? montantCotisation : MontantscotisationTotal + (montantCotisation ?? 0);
            // The dates are written last, so an out-of-range indice throws only after both
            // dictionaries and both totals have changed.
            _DatesDebuts[indice] = dateDebut;
            _DatesFins[indice] = dateFin;
        }

        /// <summary>
        /// Stores both references as given. The amount dictionaries and date arrays start empty and
        /// are filled only through later SetMontants calls.
        /// </summary>
        public LigneDetailBulletin(Salarie salarie, Rubrique rubrique)
        {
            FSalarie = salarie;
            FRubrique = rubrique;
        }
    }
}
