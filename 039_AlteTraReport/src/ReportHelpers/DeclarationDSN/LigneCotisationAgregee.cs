/*
 * Accumulates, for one establishment, fraction, bordereau and aggregated contribution, the
 * assiette and cotisation amounts of up to 36 month slots, in both current and initial form, and
 * exposes them as flat numbered properties for a report. Callers construct the line, then call
 * SetMontants for each month index and setNbrSalarie for each employee seen in a month. Quarter,
 * half-year and year figures are not stored: each read sums the monthly store again. Current
 * monthly amounts live in two dictionaries keyed by month index, initial ones in two 36-slot
 * arrays, and employee counts in lazily created per-period lists that skip repeated employee
 * codes. The "Modifiee" flags compare current period sums with initial ones, and the regul arrays
 * mark periods that got a call with isBordereauRegul set.
 */
using System.Collections.Generic;
using AlteTra.Model;
using Valdera.Kernel.DateTime;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    /// <summary>
    /// One instance holds one aggregated contribution line. Its period buckets are indexed from 0:
    /// months 0..35, quarters as month/3, half-years as month/6, and years by the index the caller
    /// passes. Instances start empty apart from the identity data given to the constructor, and
    /// only grow through SetMontants and setNbrSalarie.
    /// </summary>
    public class LigneCotisationAgregee
    {
        /// <summary>
        /// Public and mutable; CodeEtablissement, RaisonSociale and CodeNomEtablissement read
        /// through this reference on every access, so reassigning it changes what those properties
        /// return, and a null here makes them throw NullReferenceException.
        /// </summary>
        public Etablissement _fEtablissement;

        public decimal? TotalMontantDeclaration;

        /// <summary>
        /// Not copied at construction: the value comes from the establishment object each time the
        /// property is read.
        /// </summary>
        public string CodeEtablissement { get { return _fEtablissement.Code; } }

        public string RaisonSociale { get { return _fEtablissement.RaisonSociale; } }

        public string CodeNomEtablissement { get { return _fEtablissement.CodeNomEtablissement; } }

        private readonly string _numeroFraction;
        /// <summary>
        /// Concatenating with the empty literal turns a null fraction into an empty string, so
        /// report bindings never receive null from this property.
        /// </summary>
        public string NumeroFraction { get { return "" +_numeroFraction; } }

        /// <summary>
        /// Set once by the constructor from dateDeclaration; the per-month dates written by
        /// SetMontants are kept separately in DatesDeclarations and do not change this value.
        /// </summary>
        public UbiDate Date { get; }

        /// <summary>
        /// The bordereau given at construction; the four properties below read it live. The
        /// per-month bordereau dates passed to SetMontants go to DatesDebutBordereaux and
        /// DatesFinBordereaux and never replace this reference.
        /// </summary>
        private readonly Bordereau _fBordereau;
        public string SiretAffectation { get { return _fBordereau.SiretAffectation; } }
        public UbiDate DateDebutBordereau { get { return _fBordereau.DateDebut; } }
        public UbiDate DateFinBordereau { get { return _fBordereau.DateFin; } }
        public string LibelleOPS { get { return _fBordereau.LibelleOPS;} }

        /// <summary>
        /// Settable after construction; the CTP grouping properties below all read through it, so
        /// replacing it changes every one of them, and a null value makes them throw on access.
        /// </summary>
        public CotisationAgregee FCotisationAgregee { get; set; }

        //regroupements CTP
        public string CodeCtp { get { return FCotisationAgregee.CodeCtp; } }
        public string CodeLibelleCtp { get { return FCotisationAgregee.CodeLibelleCtp; } }
        public string QualifiantAssiette { get { return FCotisationAgregee.QualifiantAssiette; } }
        public decimal? TauxAT { get { return FCotisationAgregee.TauxAT; }}
        public decimal? TauxATPourCle { get { return FCotisationAgregee.TauxATPourcle;} }
        public string CodeInsee { get { return FCotisationAgregee.CodeInseeDeclaration;} }

        /// <summary>
        /// Returns the amount stored under indice, or null when the key is absent. A stored 0 comes
        /// back as 0, not null, so callers can tell "present but zero" from "never set". Any int is
        /// accepted; no range check applies here.
        /// </summary>
        public static decimal? GetMontant(int indice, Dictionary<int, decimal> montants)
        {
            // TryGetValue does a single lookup and leaves value at 0 when the key is missing,
            // which is why the bool result, not value, decides between returning the amount and
            // returning null.
            if (montants.TryGetValue(indice, out decimal value))
            {
                return value;
            }

            return null;
        }

        /// <summary>
        /// Adds value into the running total for indice. A null value is ignored entirely, so it
        /// neither creates a key nor changes an existing one. Example: adding 100 then -30 to key 4
        /// leaves 70; adding null afterwards still leaves 70.
        /// </summary>
        private static void AddMontant(int indice, Dictionary<int, decimal> montants, decimal? value)
        {
            if (value == null)
            {
                return;
            }

            // GetMontant is used instead of a direct indexer so that a missing key yields null
            // rather than KeyNotFoundException; that null picks the insert branch below.
            var montant = GetMontant(indice, montants);

            if (montant == null)
            {
                // First amount for this index: Add is safe here because the null result above
                // proved the key is absent.
                montants.Add(indice, value.Value);
            }
            else
            {
                // Existing key: the new amount is summed into it, so several calls for the same
                // month accumulate rather than overwrite.
                montants[indice] = montant.Value + value.Value;
            }
        }
             
        /// <summary>
        /// Both properties return the live dictionaries themselves, so anything a caller adds or
        /// removes through them changes every monthly, quarterly, half-yearly and yearly figure
        /// read afterwards.
        /// </summary>
        public Dictionary<int, decimal> MontantsAssiettes { get { return _montantsAssiettes; } }
        public Dictionary<int, decimal> MontantsCotisations { get { return _montantsCotisations; } }

        // Montant Assiettes (36 mois = 3 années)
        #region 36 mois
        public Dictionary<int, decimal> _montantsAssiettes = new Dictionary<int, decimal>();

        /// <summary>
        /// Current assiette for month index mois. Missing months give null, and a month holding
        /// exactly 0 gives 0, unlike the period sums, which turn a zero total into null.
        /// </summary>
        public decimal? GetMontantAssietteMois(int mois)
        {
            return GetMontant(mois, _montantsAssiettes);
        }

        /// <summary>
        /// Private: the only path that fills the assiette dictionary from inside this class is
        /// SetMontants.
        /// </summary>
        private void AddMontantAssietteMois(int mois, decimal? value)
        {
            AddMontant(mois, _montantsAssiettes, value);
        }
        #endregion

        #region 36 mois
        /// <summary>
        /// One slot per month index 0..35; every slot is null until SetMontants writes it. Indexes
        /// outside 0..35 throw IndexOutOfRangeException. The property has no setter, but callers
        /// can still overwrite individual elements.
        /// </summary>
        public decimal?[] MontantsAssiettesInitiales { get; } = new decimal?[36];

        #endregion

        // Montant Cotisations (36 mois = 3 années)
        #region 36 mois

               
        public Dictionary<int, decimal> _montantsCotisations = new Dictionary<int, decimal>();

        /// <summary>
        /// Per-month employee lists, created only when setNbrSalarie first sees that month; a slot
        /// left null makes the matching NbrSalaieByMonth property return null rather than 0.
        /// </summary>
        private readonly ListeSalaries[] _nbrSalaiesByMonth = new ListeSalaries[36];
        
        /// <summary>
        /// Same lookup rule as GetMontantAssietteMois, applied to the cotisation dictionary.
        /// </summary>
        public decimal? GetMontantCotisationMois(int mois)
        {
            return GetMontant(mois, _montantsCotisations);
        }
        
        /// <summary>
        /// Private counterpart for cotisations, reached only from SetMontants.
        /// </summary>
        private void AddMontantCotisationMois(int mois, decimal? value)
        {
            AddMontant(mois, _montantsCotisations, value);
        }
        #endregion

        #region 36 mois
        /// <summary>
        /// Initial cotisation per month index 0..35, filled with the same null-then-add rule as
        /// MontantsAssiettesInitiales.
        /// </summary>
        public decimal?[] MontantsCotisationsInitiales { get; } = new decimal?[36];

        #endregion

        //Calcul montant trimestre
        #region 16 Trimestre
               
        private decimal? SommeMontants(decimal? montant1, decimal? montant2, decimal? montant3, decimal? montant4, decimal? montant5, decimal? montant6, decimal? montant7, decimal? montant8, decimal? montant9, decimal? montant10, decimal? montant11, decimal? montant12 )
        {
            // Treats each null argument as 0 and adds all twelve. Quarter and half-year callers
            // pad the unused trailing arguments with null, which adds nothing. Example: 100, null
            // and 50 give 150.
            var somme = montant1.GetValueOrDefault() + montant2.GetValueOrDefault() + montant3.GetValueOrDefault() + montant4.GetValueOrDefault() + montant5.GetValueOrDefault()
                + montant6.GetValueOrDefault() + montant7.GetValueOrDefault() + montant8.GetValueOrDefault() + montant9.GetValueOrDefault() + montant10.GetValueOrDefault()
                + montant11.GetValueOrDefault() + montant12.GetValueOrDefault();
            // A total of exactly 0 becomes null, so a period with no data and a period whose
            // amounts cancel out (100 and -100) look the same to the report and to the Modifiee
            // comparisons.
            return somme == 0 ? null : somme;
        }
        #region Mois
        /// <summary>
        /// Flat per-month accessors for month indexes 0..35, one assiette and one cotisation pair
        /// per index, each delegating to the dictionary lookup. A month with no entry reads as
        /// null.
        /// </summary>
        public decimal? MontantAssiette0 { get { return GetMontantAssietteMois(0); }}
        public decimal? MontantCotisation0 { get { return GetMontantCotisationMois(0); } }
        public decimal? MontantAssiette1 { get { return GetMontantAssietteMois(1); } }
        public decimal? MontantCotisation1 { get { return GetMontantCotisationMois(1); } }
        public decimal? MontantAssiette2 { get { return GetMontantAssietteMois(2); } }
        public decimal? MontantCotisation2 { get { return GetMontantCotisationMois(2); } }
        public decimal? MontantAssiette3 { get { return GetMontantAssietteMois(3); } }
        public decimal? MontantCotisation3 { get { return GetMontantCotisationMois(3); } }
        public decimal? MontantAssiette4 { get { return GetMontantAssietteMois(4); } }
        public decimal? MontantCotisation4 { get { return GetMontantCotisationMois(4); } }
        public decimal? MontantAssiette5 { get { return GetMontantAssietteMois(5); } }
        public decimal? MontantCotisation5 { get { return GetMontantCotisationMois(5); } }
        public decimal? MontantAssiette6 { get { return GetMontantAssietteMois(6); } }
        public decimal? MontantCotisation6 { get { return GetMontantCotisationMois(6); } }
        public decimal? MontantAssiette7 { get { return GetMontantAssietteMois(7); } }
        public decimal? MontantCotisation7 { get { return GetMontantCotisationMois(7); } }
        public decimal? MontantAssiette8 { get { return GetMontantAssietteMois(8); } }
        public decimal? MontantCotisation8 { get { return GetMontantCotisationMois(8); } }
        public decimal? MontantAssiette9 { get { return GetMontantAssietteMois(9); } }
        public decimal? MontantCotisation9 { get { return GetMontantCotisationMois(9); } }
        public decimal? MontantAssiette10 { get { return GetMontantAssietteMois(10); } }
        public decimal? MontantCotisation10 { get { return GetMontantCotisationMois(10); } }
        public decimal? MontantAssiette11 { get { return GetMontantAssietteMois(11); } }
        public decimal? MontantCotisation11 { get { return GetMontantCotisationMois(11); } }
        public decimal? MontantAssiette12 { get { return GetMontantAssietteMois(12); } }
        public decimal? MontantCotisation12 { get { return GetMontantCotisationMois(12); } }
        public decimal? MontantAssiette13 { get { return GetMontantAssietteMois(13); } }
        public decimal? MontantCotisation13 { get { return GetMontantCotisationMois(13); } }
        public decimal? MontantAssiette14 { get { return GetMontantAssietteMois(14); } }
        public decimal? MontantCotisation14 { get { return GetMontantCotisationMois(14); } }
        public decimal? MontantAssiette15 { get { return GetMontantAssietteMois(15); } }
        public decimal? MontantCotisation15 { get { return GetMontantCotisationMois(15); } }
        public decimal? MontantAssiette16 { get { return GetMontantAssietteMois(16); } }
        public decimal? MontantCotisation16 { get { return GetMontantCotisationMois(16); } }
        public decimal? MontantAssiette17 { get { return GetMontantAssietteMois(17); } }
        public decimal? MontantCotisation17 { get { return GetMontantCotisationMois(17); } }
        public decimal? MontantAssiette18 { get { return GetMontantAssietteMois(18); } }
        public decimal? MontantCotisation18 { get { return GetMontantCotisationMois(18); } }
        public decimal? MontantAssiette19 { get { return GetMontantAssietteMois(19); } }
        public decimal? MontantCotisation19 { get { return GetMontantCotisationMois(19); } }
        public decimal? MontantAssiette20 { get { return GetMontantAssietteMois(20); } }
        public decimal? MontantCotisation20 { get { return GetMontantCotisationMois(20); } }
        public decimal? MontantAssiette21 { get { return GetMontantAssietteMois(21); } }
        public decimal? MontantCotisation21 { get { return GetMontantCotisationMois(21); } }
        public decimal? MontantAssiette22 { get { return GetMontantAssietteMois(22); } }
        public decimal? MontantCotisation22 { get { return GetMontantCotisationMois(22); } }
        public decimal? MontantAssiette23 { get { return GetMontantAssietteMois(23); } }
        public decimal? MontantCotisation23 { get { return GetMontantCotisationMois(23); } }
        public decimal? MontantAssiette24 { get { return GetMontantAssietteMois(24); } }
        public decimal? MontantCotisation24 { get { return GetMontantCotisationMois(24); } }
        public decimal? MontantAssiette25 { get { return GetMontantAssietteMois(25); } }
        public decimal? MontantCotisation25 { get { return GetMontantCotisationMois(25); } }
        public decimal? MontantAssiette26 { get { return GetMontantAssietteMois(26); } }
        public decimal? MontantCotisation26 { get { return GetMontantCotisationMois(26); } }
        public decimal? MontantAssiette27 { get { return GetMontantAssietteMois(27); } }
        public decimal? MontantCotisation27 { get { return GetMontantCotisationMois(27); } }
        public decimal? MontantAssiette28 { get { return GetMontantAssietteMois(28); } }
        public decimal? MontantCotisation28 { get { return GetMontantCotisationMois(28); } }
        public decimal? MontantAssiette29 { get { return GetMontantAssietteMois(29); } }
        public decimal? MontantCotisation29 { get { return GetMontantCotisationMois(29); } }
        public decimal? MontantAssiette30 { get { return GetMontantAssietteMois(30); } }
        public decimal? MontantCotisation30 { get { return GetMontantCotisationMois(30); } }
        public decimal? MontantAssiette31 { get { return GetMontantAssietteMois(31); } }
        public decimal? MontantCotisation31 { get { return GetMontantCotisationMois(31); } }
        public decimal? MontantAssiette32 { get { return GetMontantAssietteMois(32); } }
        public decimal? MontantCotisation32 { get { return GetMontantCotisationMois(32); } }
        public decimal? MontantAssiette33 { get { return GetMontantAssietteMois(33); } }
        public decimal? MontantCotisation33 { get { return GetMontantCotisationMois(33); } }
        public decimal? MontantAssiette34 { get { return GetMontantAssietteMois(34); } }
        public decimal? MontantCotisation34 { get { return GetMontantCotisationMois(34); } }
        public decimal? MontantAssiette35 { get { return GetMontantAssietteMois(35); } }
        public decimal? MontantCotisation35 { get { return GetMontantCotisationMois(35); } }
        /// <summary>
        /// Number of distinct employee codes recorded for each month index; null when setNbrSalarie
        /// never ran for that month, so an empty month shows nothing rather than 0.
        /// </summary>
        public int? NbrSalaieByMonth0 { get { return _nbrSalaiesByMonth[0]?.Count; } }
        public int? NbrSalaieByMonth1 { get { return _nbrSalaiesByMonth[1]?.Count; } }
        public int? NbrSalaieByMonth2 { get { return _nbrSalaiesByMonth[2]?.Count; } }
        public int? NbrSalaieByMonth3 { get { return _nbrSalaiesByMonth[3]?.Count; } }
        public int? NbrSalaieByMonth4 { get { return _nbrSalaiesByMonth[4]?.Count; } }
        public int? NbrSalaieByMonth5 { get { return _nbrSalaiesByMonth[5]?.Count; } }
        public int? NbrSalaieByMonth6 { get { return _nbrSalaiesByMonth[6]?.Count; } }
        public int? NbrSalaieByMonth7 { get { return _nbrSalaiesByMonth[7]?.Count; } }
        public int? NbrSalaieByMonth8 { get { return _nbrSalaiesByMonth[8]?.Count; } }
        public int? NbrSalaieByMonth9 { get { return _nbrSalaiesByMonth[9]?.Count; } }
        public int? NbrSalaieByMonth10 { get { return _nbrSalaiesByMonth[10]?.Count; } }
        public int? NbrSalaieByMonth11 { get { return _nbrSalaiesByMonth[11]?.Count; } }
        public int? NbrSalaieByMonth12 { get { return _nbrSalaiesByMonth[12]?.Count; } }
        public int? NbrSalaieByMonth13 { get { return _nbrSalaiesByMonth[13]?.Count; } }
        public int? NbrSalaieByMonth14 { get { return _nbrSalaiesByMonth[14]?.Count; } }
        public int? NbrSalaieByMonth15 { get { return _nbrSalaiesByMonth[15]?.Count; } }
        public int? NbrSalaieByMonth16 { get { return _nbrSalaiesByMonth[16]?.Count; } }
        public int? NbrSalaieByMonth17 { get { return _nbrSalaiesByMonth[17]?.Count; } }
        public int? NbrSalaieByMonth18 { get { return _nbrSalaiesByMonth[18]?.Count; } }
        public int? NbrSalaieByMonth19 { get { return _nbrSalaiesByMonth[19]?.Count; } }
        public int? NbrSalaieByMonth20 { get { return _nbrSalaiesByMonth[20]?.Count; } }
        public int? NbrSalaieByMonth21 { get { return _nbrSalaiesByMonth[21]?.Count; } }
        public int? NbrSalaieByMonth22 { get { return _nbrSalaiesByMonth[22]?.Count; } }
        public int? NbrSalaieByMonth23 { get { return _nbrSalaiesByMonth[23]?.Count; } }
        public int? NbrSalaieByMonth24 { get { return _nbrSalaiesByMonth[24]?.Count; } }
        public int? NbrSalaieByMonth25 { get { return _nbrSalaiesByMonth[25]?.Count; } }
        public int? NbrSalaieByMonth26 { get { return _nbrSalaiesByMonth[26]?.Count; } }
        public int? NbrSalaieByMonth27 { get { return _nbrSalaiesByMonth[27]?.Count; } }
        public int? NbrSalaieByMonth28 { get { return _nbrSalaiesByMonth[28]?.Count; } }
        public int? NbrSalaieByMonth29 { get { return _nbrSalaiesByMonth[29]?.Count; } }
        public int? NbrSalaieByMonth30 { get { return _nbrSalaiesByMonth[30]?.Count; } }
        public int? NbrSalaieByMonth31 { get { return _nbrSalaiesByMonth[31]?.Count; } }
        public int? NbrSalaieByMonth32 { get { return _nbrSalaiesByMonth[32]?.Count; } }
        public int? NbrSalaieByMonth33 { get { return _nbrSalaiesByMonth[33]?.Count; } }
        public int? NbrSalaieByMonth34 { get { return _nbrSalaiesByMonth[34]?.Count; } }
        public int? NbrSalaieByMonth35 { get { return _nbrSalaiesByMonth[35]?.Count; } }
        #endregion
        #region 36 mois La version initiale
        /// <summary>
        /// Raw initial values straight from the arrays, without the zero-to-null rule of the period
        /// sums; a month whose initial amount summed to 0 shows 0 here.
        /// </summary>
        public decimal? MontantAssietteInitiale0 { get { return  MontantsAssiettesInitiales[0]; } }
        public decimal? MontantCotisationInitiale0 { get { return MontantsCotisationsInitiales[0]; } }
        public decimal? MontantAssietteInitiale1 { get { return MontantsAssiettesInitiales[1]; } }
        public decimal? MontantCotisationInitiale1 { get { return MontantsCotisationsInitiales[1]; } }
        public decimal? MontantAssietteInitiale2 { get { return MontantsAssiettesInitiales[2]; } }
        public decimal? MontantCotisationInitiale2 { get { return MontantsCotisationsInitiales[2]; } }
        public decimal? MontantAssietteInitiale3 { get { return MontantsAssiettesInitiales[3]; } }
        public decimal? MontantCotisationInitiale3 { get { return MontantsCotisationsInitiales[3]; } }
        public decimal? MontantAssietteInitiale4 { get { return MontantsAssiettesInitiales[4]; } }
        public decimal? MontantCotisationInitiale4 { get { return MontantsCotisationsInitiales[4]; } }
        public decimal? MontantAssietteInitiale5 { get { return MontantsAssiettesInitiales[5]; } }
        public decimal? MontantCotisationInitiale5 { get { return MontantsCotisationsInitiales[5]; } }
        public decimal? MontantAssietteInitiale6 { get { return MontantsAssiettesInitiales[6]; } }
        public decimal? MontantCotisationInitiale6 { get { return MontantsCotisationsInitiales[6]; } }
        public decimal? MontantAssietteInitiale7 { get { return MontantsAssiettesInitiales[7]; } }
        public decimal? MontantCotisationInitiale7 { get { return MontantsCotisationsInitiales[7]; } }
        public decimal? MontantAssietteInitiale8 { get { return MontantsAssiettesInitiales[8]; } }
        public decimal? MontantCotisationInitiale8 { get { return MontantsCotisationsInitiales[8]; } }
        public decimal? MontantAssietteInitiale9 { get { return MontantsAssiettesInitiales[9]; } }
        public decimal? MontantCotisationInitiale9 { get { return MontantsCotisationsInitiales[9]; } }
        public decimal? MontantAssietteInitiale10 { get { return MontantsAssiettesInitiales[10]; } }
        public decimal? MontantCotisationInitiale10 { get { return MontantsCotisationsInitiales[10]; } }
        public decimal? MontantAssietteInitiale11 { get { return MontantsAssiettesInitiales[11]; } }
        public decimal? MontantCotisationInitiale11 { get { return MontantsCotisationsInitiales[11]; } }
        public decimal? MontantAssietteInitiale12 { get { return MontantsAssiettesInitiales[12]; } }
        public decimal? MontantCotisationInitiale12 { get { return MontantsCotisationsInitiales[12]; } }
        public decimal? MontantAssietteInitiale13 { get { return MontantsAssiettesInitiales[13]; } }
        public decimal? MontantCotisationInitiale13 { get { return MontantsCotisationsInitiales[13]; } }
        public decimal? MontantAssietteInitiale14 { get { return MontantsAssiettesInitiales[14]; } }
        public decimal? MontantCotisationInitiale14 { get { return MontantsCotisationsInitiales[14]; } }
        public decimal? MontantAssietteInitiale15 { get { return MontantsAssiettesInitiales[15]; } }
        public decimal? MontantCotisationInitiale15 { get { return MontantsCotisationsInitiales[15]; } }
        public decimal? MontantAssietteInitiale16 { get { return MontantsAssiettesInitiales[16]; } }
        public decimal? MontantCotisationInitiale16 { get { return MontantsCotisationsInitiales[16]; } }
        public decimal? MontantAssietteInitiale17 { get { return MontantsAssiettesInitiales[17]; } }
        public decimal? MontantCotisationInitiale17 { get { return MontantsCotisationsInitiales[17]; } }
        public decimal? MontantAssietteInitiale18 { get { return MontantsAssiettesInitiales[18]; } }
        public decimal? MontantCotisationInitiale18 { get { return MontantsCotisationsInitiales[18]; } }
        public decimal? MontantAssietteInitiale19 { get { return MontantsAssiettesInitiales[19]; } }
        public decimal? MontantCotisationInitiale19 { get { return MontantsCotisationsInitiales[19]; } }
        public decimal? MontantAssietteInitiale20 { get { return MontantsAssiettesInitiales[20]; } }
        public decimal? MontantCotisationInitiale20 { get { return MontantsCotisationsInitiales[20]; } }
        public decimal? MontantAssietteInitiale21 { get { return MontantsAssiettesInitiales[21]; } }
        public decimal? MontantCotisationInitiale21 { get { return MontantsCotisationsInitiales[21]; } }
        public decimal? MontantAssietteInitiale22 { get { return MontantsAssiettesInitiales[22]; } }
        public decimal? MontantCotisationInitiale22 { get { return MontantsCotisationsInitiales[22]; } }
        public decimal? MontantAssietteInitiale23 { get { return MontantsAssiettesInitiales[23]; } }
        public decimal? MontantCotisationInitiale23 { get { return MontantsCotisationsInitiales[23]; } }
        public decimal? MontantAssietteInitiale24 { get { return MontantsAssiettesInitiales[24]; } }
        public decimal? MontantCotisationInitiale24 { get { return MontantsCotisationsInitiales[24]; } }
        public decimal? MontantAssietteInitiale25 { get { return MontantsAssiettesInitiales[25]; } }
        public decimal? MontantCotisationInitiale25 { get { return MontantsCotisationsInitiales[25]; } }
        public decimal? MontantAssietteInitiale26 { get { return MontantsAssiettesInitiales[26]; } }
        public decimal? MontantCotisationInitiale26 { get { return MontantsCotisationsInitiales[26]; } }
        public decimal? MontantAssietteInitiale27 { get { return MontantsAssiettesInitiales[27]; } }
        public decimal? MontantCotisationInitiale27 { get { return MontantsCotisationsInitiales[27]; } }
        public decimal? MontantAssietteInitiale28 { get { return MontantsAssiettesInitiales[28]; } }
        public decimal? MontantCotisationInitiale28 { get { return MontantsCotisationsInitiales[28]; } }
        public decimal? MontantAssietteInitiale29 { get { return MontantsAssiettesInitiales[29]; } }
        public decimal? MontantCotisationInitiale29 { get { return MontantsCotisationsInitiales[29]; } }
        public decimal? MontantAssietteInitiale30 { get { return MontantsAssiettesInitiales[30]; } }
        public decimal? MontantCotisationInitiale30 { get { return MontantsCotisationsInitiales[30]; } }
        public decimal? MontantAssietteInitiale31 { get { return MontantsAssiettesInitiales[31]; } }
        public decimal? MontantCotisationInitiale31 { get { return MontantsCotisationsInitiales[31]; } }
        public decimal? MontantAssietteInitiale32 { get { return MontantsAssiettesInitiales[32]; } }
        public decimal? MontantCotisationInitiale32 { get { return MontantsCotisationsInitiales[32]; } }
        public decimal? MontantAssietteInitiale33 { get { return MontantsAssiettesInitiales[33]; } }
        public decimal? MontantCotisationInitiale33 { get { return MontantsCotisationsInitiales[33]; } }
        public decimal? MontantAssietteInitiale34 { get { return MontantsAssiettesInitiales[34]; } }
        public decimal? MontantCotisationInitiale34 { get { return MontantsCotisationsInitiales[34]; } }
        public decimal? MontantAssietteInitiale35 { get { return MontantsAssiettesInitiales[35]; } }
        public decimal? MontantCotisationInitiale35 { get { return MontantsCotisationsInitiales[35]; } }
        #endregion

        /// <summary>
        /// Sums the three current months starting at indiceMoisDebut. Because lookups go through
        /// the dictionary, any start index is accepted: months past the last stored key read as
        /// null and add nothing. Example: start 3 with months 3, 4, 5 at 10, null, 20 gives 30.
        /// </summary>
        public decimal? GetMontantAssietteByTrimestre(int indiceMoisDebut)
        {
            var result = SommeMontants(GetMontantAssietteMois(indiceMoisDebut), GetMontantAssietteMois(indiceMoisDebut + 1), GetMontantAssietteMois(indiceMoisDebut + 2), null, 
                null, null, null, null, null, null, null, null);
            return result;
        }

        /// <summary>
        /// Cotisation counterpart of the quarter sum, with the same null padding and zero-to-null
        /// result.
        /// </summary>
        public decimal? GetMontantCotisationByTrimestre(int indiceMoisDebut)
        {
            var result = SommeMontants(GetMontantCotisationMois(indiceMoisDebut), GetMontantCotisationMois(indiceMoisDebut + 1), GetMontantCotisationMois(indiceMoisDebut + 2), null,
                null, null, null, null, null, null, null, null);
            return result;
        }

        /// <summary>
        /// Quarter k starts at month 3k: k = 0 reads months 0..2, and k = 11 reads months 33..35,
        /// the last quarter of the 36-month span.
        /// </summary>
        public decimal? MontantAssietteTrimestre0 { get { return GetMontantAssietteByTrimestre(0);} }
        public decimal? MontantCotisationTrimestre0 { get { return GetMontantCotisationByTrimestre(0); }  }
        public decimal? MontantAssietteTrimestre1 { get { return GetMontantAssietteByTrimestre(3); } }
        public decimal? MontantCotisationTrimestre1 { get { return GetMontantCotisationByTrimestre(3); } }
        public decimal? MontantAssietteTrimestre2 { get { return GetMontantAssietteByTrimestre(6); } }
        public decimal? MontantCotisationTrimestre2 { get { return GetMontantCotisationByTrimestre(6); } }
        public decimal? MontantAssietteTrimestre3 { get { return GetMontantAssietteByTrimestre(9); } }
        public decimal? MontantCotisationTrimestre3 { get { return GetMontantCotisationByTrimestre(9); } }
        public decimal? MontantAssietteTrimestre4 { get { return GetMontantAssietteByTrimestre(12); } }
        public decimal? MontantCotisationTrimestre4 { get { return GetMontantCotisationByTrimestre(12); } }
        public decimal? MontantAssietteTrimestre5 { get { return GetMontantAssietteByTrimestre(15); } }
        public decimal? MontantCotisationTrimestre5 { get { return GetMontantCotisationByTrimestre(15); } }
        public decimal? MontantAssietteTrimestre6 { get { return GetMontantAssietteByTrimestre(18); } }
        public decimal? MontantCotisationTrimestre6 { get { return GetMontantCotisationByTrimestre(18); } }
        public decimal? MontantAssietteTrimestre7 { get { return GetMontantAssietteByTrimestre(21); } }
        public decimal? MontantCotisationTrimestre7 { get { return GetMontantCotisationByTrimestre(21); } }
        public decimal? MontantAssietteTrimestre8 { get { return GetMontantAssietteByTrimestre(24); } }
        public decimal? MontantCotisationTrimestre8 { get { return GetMontantCotisationByTrimestre(24); } }
        public decimal? MontantAssietteTrimestre9 { get { return GetMontantAssietteByTrimestre(27); } }
        public decimal? MontantCotisationTrimestre9 { get { return GetMontantCotisationByTrimestre(27); } }
        public decimal? MontantAssietteTrimestre10 { get { return GetMontantAssietteByTrimestre(30); } }
        public decimal? MontantCotisationTrimestre10 { get { return GetMontantCotisationByTrimestre(30); } }
        public decimal? MontantAssietteTrimestre11 { get { return GetMontantAssietteByTrimestre(33); } }
        public decimal? MontantCotisationTrimestre11 { get { return GetMontantCotisationByTrimestre(33); } }

        /// <summary>
        /// Distinct employees per quarter, indexed by month index divided by 3 in setNbrSalarie;
        /// null when nobody was recorded for that quarter.
        /// </summary>
        public decimal? NbrSalaieByTrimester0 { get { return _nbrSalaiesByTrimester[0]?.Count; } }
        public int? NbrSalaieByTrimester1 { get { return _nbrSalaiesByTrimester[1]?.Count; } }
        public int? NbrSalaieByTrimester2 { get { return _nbrSalaiesByTrimester[2]?.Count; } }
        public int? NbrSalaieByTrimester3 { get { return _nbrSalaiesByTrimester[3]?.Count; } }
        public int? NbrSalaieByTrimester4 { get { return _nbrSalaiesByTrimester[4]?.Count; } }
        public int? NbrSalaieByTrimester5 { get { return _nbrSalaiesByTrimester[5]?.Count; } }
        public int? NbrSalaieByTrimester6 { get { return _nbrSalaiesByTrimester[6]?.Count; } }
        public int? NbrSalaieByTrimester7 { get { return _nbrSalaiesByTrimester[7]?.Count; } }
        public int? NbrSalaieByTrimester8 { get { return _nbrSalaiesByTrimester[8]?.Count; } }
        public int? NbrSalaieByTrimester9 { get { return _nbrSalaiesByTrimester[9]?.Count; } }
        public int? NbrSalaieByTrimester10 { get { return _nbrSalaiesByTrimester[10]?.Count; } }
        public int? NbrSalaieByTrimester11 { get { return _nbrSalaiesByTrimester[11]?.Count; } }
        public int? NbrSalaieByTrimester12 { get { return _nbrSalaiesByTrimester[12]?.Count; } }
        public int? NbrSalaieByTrimester13 { get { return _nbrSalaiesByTrimester[13]?.Count; } }
        public int? NbrSalaieByTrimester14 { get { return _nbrSalaiesByTrimester[14]?.Count; } }
        public int? NbrSalaieByTrimester15 { get { return _nbrSalaiesByTrimester[15]?.Count; } }
        /// <summary>
        /// Sixteen quarter slots; setNbrSalarie writes slot indice / 3, so month indexes 0..35 use
        /// slots 0..11.
        /// </summary>
        private readonly ListeSalaries[] _nbrSalaiesByTrimester = new ListeSalaries[16];

        
        /// <summary>
        /// Despite the name, returns a sum: the three initial amounts from the start month, with
        /// the same zero-to-null rule as the current sums so the two can be compared. It indexes
        /// the array directly, so the start must be at most 33.
        /// </summary>
        private decimal? IsMontantAssietteByTrimestreModifiee(int indiceMoisDebut)
        {
            var result = SommeMontants(MontantsAssiettesInitiales[indiceMoisDebut], MontantsAssiettesInitiales[indiceMoisDebut + 1], MontantsAssiettesInitiales[indiceMoisDebut + 2], null, null,
                null, null, null, null, null, null, null);
            return result;
        }

        /// <summary>
        /// Cotisation counterpart; reads MontantsCotisationsInitiales directly, so the same start
        /// range applies.
        /// </summary>
        private decimal? IsMontantCotisationByTrimestreModifiee(int indiceMoisDebut)
        {
            var result = SommeMontants(MontantsCotisationsInitiales[indiceMoisDebut], MontantsCotisationsInitiales[indiceMoisDebut + 1], MontantsCotisationsInitiales[indiceMoisDebut + 2], null, null,
                null, null, null, null, null, null, null);
            return result;
        }

        /// <summary>
        /// True when the current quarter sum differs from the initial one. Lifted != on decimal?
        /// treats two nulls as equal and null against a value as different. Example: current months
        /// 0..2 summing to 100 against initial 80 gives true; both empty gives false.
        /// </summary>
        public bool MontantAssietteTrimestreModifiee0 { get { return MontantAssietteTrimestre0 != IsMontantAssietteByTrimestreModifiee(0); } }
        public bool MontantCotisationTrimestreModifiee0 { get { return MontantCotisationTrimestre0 != IsMontantCotisationByTrimestreModifiee(0); } }
        public bool MontantAssietteTrimestreModifiee1 { get { return MontantAssietteTrimestre1 != IsMontantAssietteByTrimestreModifiee(3); } }
        public bool MontantCotisationTrimestreModifiee1 { get { return MontantCotisationTrimestre1 != IsMontantCotisationByTrimestreModifiee(3); } }
        public bool MontantAssietteTrimestreModifiee2 { get { return MontantAssietteTrimestre2 != IsMontantAssietteByTrimestreModifiee(6); } }
        public bool MontantCotisationTrimestreModifiee2 { get { return MontantCotisationTrimestre2 != IsMontantCotisationByTrimestreModifiee(6); } }
        public bool MontantAssietteTrimestreModifiee3 { get { return MontantAssietteTrimestre3 != IsMontantAssietteByTrimestreModifiee(9); } }
        public bool MontantCotisationTrimestreModifiee3 { get { return MontantCotisationTrimestre3 != IsMontantCotisationByTrimestreModifiee(9); } }
        public bool MontantAssietteTrimestreModifiee4 { get { return MontantAssietteTrimestre4 != IsMontantAssietteByTrimestreModifiee(12); } }
        public bool MontantCotisationTrimestreModifiee4 { get { return MontantCotisationTrimestre4 != IsMontantCotisationByTrimestreModifiee(12); } }
        public bool MontantAssietteTrimestreModifiee5 { get { return MontantAssietteTrimestre5 != IsMontantAssietteByTrimestreModifiee(15); } }
        public bool MontantCotisationTrimestreModifiee5 { get { return MontantCotisationTrimestre5 != IsMontantCotisationByTrimestreModifiee(15); } }
        public bool MontantAssietteTrimestreModifiee6 { get { return MontantAssietteTrimestre6 != IsMontantAssietteByTrimestreModifiee(18); } }
        public bool MontantCotisationTrimestreModifiee6 { get { return MontantCotisationTrimestre6 != IsMontantCotisationByTrimestreModifiee(18); } }
        public bool MontantAssietteTrimestreModifiee7 { get { return MontantAssietteTrimestre7 != IsMontantAssietteByTrimestreModifiee(21); } }
        public bool MontantCotisationTrimestreModifiee7 { get { return MontantCotisationTrimestre7 != IsMontantCotisationByTrimestreModifiee(21); } }
        public bool MontantAssietteTrimestreModifiee8 { get { return MontantAssietteTrimestre8 != IsMontantAssietteByTrimestreModifiee(24); } }
        public bool MontantCotisationTrimestreModifiee8 { get { return MontantCotisationTrimestre8 != IsMontantCotisationByTrimestreModifiee(24); } }
        public bool MontantAssietteTrimestreModifiee9 { get { return MontantAssietteTrimestre9 != IsMontantAssietteByTrimestreModifiee(27); } }
        public bool MontantCotisationTrimestreModifiee9 { get { return MontantCotisationTrimestre9 != IsMontantCotisationByTrimestreModifiee(27); } }
        public bool MontantAssietteTrimestreModifiee10 { get { return MontantAssietteTrimestre10 != IsMontantAssietteByTrimestreModifiee(30); } }
        public bool MontantCotisationTrimestreModifiee10 { get { return MontantCotisationTrimestre10 != IsMontantCotisationByTrimestreModifiee(30); } }
        public bool MontantAssietteTrimestreModifiee11 { get { return MontantAssietteTrimestre11 != IsMontantAssietteByTrimestreModifiee(33); } }
        public bool MontantCotisationTrimestreModifiee11 { get { return MontantCotisationTrimestre11 != IsMontantCotisationByTrimestreModifiee(33); } }
        /// <summary>
        /// Regul markers per month, quarter, half-year and year. SetMontants only ever writes true,
        /// so a slot is null until a regul call lands in that period and then stays true for the
        /// life of the object.
        /// </summary>
        public bool?[] IsBordereauxRegulByMois { get; } = new bool?[36];
        public bool?[] IsBordereauxRegulByTrimstre { get; } = new bool?[16];
        public bool?[] IsBordereauxRegulBySemestre { get; } = new bool?[8];
        public bool?[] IsBordereauxRegulByAnnee { get; } = new bool?[4];

        #endregion

        #region 6 Semestre
        
        // Calcul montants semestre
        public decimal? GetMontantAssietteBySemestre(int indiceMoisDebutSemestre)
        {
            // Six consecutive current months from indiceMoisDebutSemestre, the rest padded with
            // null. Example: start 6 sums months 6..11; a zero total becomes null.
            var result = SommeMontants(GetMontantAssietteMois(indiceMoisDebutSemestre), GetMontantAssietteMois(indiceMoisDebutSemestre + 1), GetMontantAssietteMois(indiceMoisDebutSemestre + 2), 
                GetMontantAssietteMois(indiceMoisDebutSemestre + 3), GetMontantAssietteMois(indiceMoisDebutSemestre + 4), GetMontantAssietteMois(indiceMoisDebutSemestre + 5), null, 
                null, null, null, null, null);
            return result;
        }

        public decimal? GetMontantCotisationBySemestre(int indiceMoisDebutSemestre)
        {
            // Cotisation counterpart of the half-year sum, with the same padding and zero-to-null
            // rule.
            var result = SommeMontants(GetMontantCotisationMois(indiceMoisDebutSemestre), GetMontantCotisationMois(indiceMoisDebutSemestre + 1), GetMontantCotisationMois(indiceMoisDebutSemestre + 2), 
                GetMontantCotisationMois(indiceMoisDebutSemestre + 3), GetMontantCotisationMois(indiceMoisDebutSemestre + 4), GetMontantCotisationMois(indiceMoisDebutSemestre + 5), null, 
                null, null, null, null, null);
            return result;
        }

        /// <summary>
        /// Half-year k starts at month 6k, from k = 0 (months 0..5) to k = 5 (months 30..35).
        /// </summary>
        public decimal? MontantAssietteSemestre0 { get { return GetMontantAssietteBySemestre(0); } }
        public decimal? MontantCotisationSemestre0 { get { return GetMontantCotisationBySemestre(0); } }
        public decimal? MontantAssietteSemestre1 { get { return GetMontantAssietteBySemestre(6); } }
        public decimal? MontantCotisationSemestre1 { get { return GetMontantCotisationBySemestre(6); } }
        public decimal? MontantAssietteSemestre2 { get { return GetMontantAssietteBySemestre(12); } }
        public decimal? MontantCotisationSemestre2 { get { return GetMontantCotisationBySemestre(12); } }
        public decimal? MontantAssietteSemestre3 { get { return GetMontantAssietteBySemestre(18); } }
        public decimal? MontantCotisationSemestre3 { get { return GetMontantCotisationBySemestre(18); } }
        public decimal? MontantAssietteSemestre4 { get { return GetMontantAssietteBySemestre(24); } }
        public decimal? MontantCotisationSemestre4 { get { return GetMontantCotisationBySemestre(24); } }
        public decimal? MontantAssietteSemestre5 { get { return GetMontantAssietteBySemestre(30); } }
        public decimal? MontantCotisationSemestre5 { get { return GetMontantCotisationBySemestre(30); } }

        /// <summary>
        /// Distinct employees per half-year, indexed by month index divided by 6; null when nobody
        /// was recorded for that half-year.
        /// </summary>
        public int? NbrSalaieBySemester0 { get { return _nbrSalaiesBySemester[0]?.Count; } }
        public int? NbrSalaieBySemester1 { get { return _nbrSalaiesBySemester[1]?.Count; } }
        public int? NbrSalaieBySemester2 { get { return _nbrSalaiesBySemester[2]?.Count; } }
        public int? NbrSalaieBySemester3 { get { return _nbrSalaiesBySemester[3]?.Count; } }
        public int? NbrSalaieBySemester4 { get { return _nbrSalaiesBySemester[4]?.Count; } }
        public int? NbrSalaieBySemester5 { get { return _nbrSalaiesBySemester[5]?.Count; } }
        public int? NbrSalaieBySemester6 { get { return _nbrSalaiesBySemester[6]?.Count; } }
        public int? NbrSalaieBySemester7 { get { return _nbrSalaiesBySemester[7]?.Count; } }
        public int? NbrSalaieBySemester8 { get { return _nbrSalaiesBySemester[8]?.Count; } }
        
        /// <summary>
        /// Initial-value half-year sum for the comparisons below; direct array access means the
        /// start must be at most 30.
        /// </summary>
        private decimal? GetMontantAssietteBySemestreInitiale(int indiceMoisDebut)
        {
            var result = SommeMontants(MontantsAssiettesInitiales[indiceMoisDebut], MontantsAssiettesInitiales[indiceMoisDebut + 1], MontantsAssiettesInitiales[indiceMoisDebut + 2], MontantsAssiettesInitiales[indiceMoisDebut + 3], MontantsAssiettesInitiales[indiceMoisDebut + 4],
                MontantsAssiettesInitiales[indiceMoisDebut + 5], null, null, null, null, null, null);
            return result;
        }

        /// <summary>
        /// Cotisation counterpart, under the same start-index limit.
        /// </summary>
        private decimal? GetMontantCotisationBySemestreInitiale(int indiceMoisDebut)
        {
            var result = SommeMontants(MontantsCotisationsInitiales[indiceMoisDebut], MontantsCotisationsInitiales[indiceMoisDebut + 1], MontantsCotisationsInitiales[indiceMoisDebut + 2], MontantsCotisationsInitiales[indiceMoisDebut + 3], MontantsCotisationsInitiales[indiceMoisDebut + 4],
                MontantsCotisationsInitiales[indiceMoisDebut + 5], null, null, null, null, null, null);
            return result;
        }
        /// <summary>
        /// True when the current half-year sum differs from its initial-value sum, compared with
        /// the same null rules as the quarter flags.
        /// </summary>
        public bool MontantAssietteSemestreModifiee0 { get { return MontantAssietteSemestre0 != GetMontantAssietteBySemestreInitiale(0); } }

        public bool MontantCotisationSemestreModifiee0 { get { return MontantCotisationSemestre0 != GetMontantCotisationBySemestreInitiale(0); } }
        public bool MontantAssietteSemestreModifiee1 { get { return MontantAssietteSemestre1 != GetMontantAssietteBySemestreInitiale(6); } }

        public bool MontantCotisationSemestreModifiee1 { get { return MontantCotisationSemestre1 != GetMontantCotisationBySemestreInitiale(6); } }
        public bool MontantAssietteSemestreModifiee2 { get { return MontantAssietteSemestre2 != GetMontantAssietteBySemestreInitiale(12); } }

        public bool MontantCotisationSemestreModifiee2 { get { return MontantCotisationSemestre2 != GetMontantCotisationBySemestreInitiale(12); } }
        public bool MontantAssietteSemestreModifiee3 { get { return MontantAssietteSemestre3 != GetMontantAssietteBySemestreInitiale(18); } }

        public bool MontantCotisationSemestreModifiee3 { get { return MontantCotisationSemestre3 != GetMontantCotisationBySemestreInitiale(18); } }
        public bool MontantAssietteSemestreModifiee4 { get { return MontantAssietteSemestre4 != GetMontantAssietteBySemestreInitiale(24); } }

        public bool MontantCotisationSemestreModifiee4 { get { return MontantCotisationSemestre4 != GetMontantCotisationBySemestreInitiale(24); } }
        public bool MontantAssietteSemestreModifiee5 { get { return MontantAssietteSemestre5 != GetMontantAssietteBySemestreInitiale(30); } }

        public bool MontantCotisationSemestreModifiee5 { get { return MontantCotisationSemestre5 != GetMontantCotisationBySemestreInitiale(30); } }
        /// <summary>
        /// Half-year employee lists; setNbrSalarie fills slot indice / 6, so month indexes 0..35
        /// use slots 0..5.
        /// </summary>
        private readonly ListeSalaries[] _nbrSalaiesBySemester = new ListeSalaries[36];

        #endregion

        #region 3 Années
       
        // Calcul montants annee
        public decimal? GetMontantAssietteByAnnee(int indiceMoisDebut)
        {
            // Twelve consecutive current months from indiceMoisDebut. Example: start 12 sums
            // months 12..23, and a zero total returns null.
            var result = SommeMontants(GetMontantAssietteMois(indiceMoisDebut), GetMontantAssietteMois(indiceMoisDebut + 1), GetMontantAssietteMois(indiceMoisDebut + 2), GetMontantAssietteMois(indiceMoisDebut + 3), 
                GetMontantAssietteMois(indiceMoisDebut + 4), GetMontantAssietteMois(indiceMoisDebut + 5), GetMontantAssietteMois(indiceMoisDebut + 6), GetMontantAssietteMois(indiceMoisDebut + 7), 
                GetMontantAssietteMois(indiceMoisDebut + 8), GetMontantAssietteMois(indiceMoisDebut + 9), GetMontantAssietteMois(indiceMoisDebut + 10), GetMontantAssietteMois(indiceMoisDebut + 11));
            return result;
        }

        public decimal? GetMontantCotisationByAnnee(int indiceMoisDebut)
        {
            // Cotisation counterpart of the year sum.
            var result = SommeMontants(GetMontantCotisationMois(indiceMoisDebut), GetMontantCotisationMois(indiceMoisDebut + 1), GetMontantCotisationMois(indiceMoisDebut + 2), GetMontantCotisationMois(indiceMoisDebut + 3),
                GetMontantCotisationMois(indiceMoisDebut + 4), GetMontantCotisationMois(indiceMoisDebut + 5), GetMontantCotisationMois(indiceMoisDebut + 6), GetMontantCotisationMois(indiceMoisDebut + 7),
                GetMontantCotisationMois(indiceMoisDebut + 8), GetMontantCotisationMois(indiceMoisDebut + 9), GetMontantCotisationMois(indiceMoisDebut + 10), GetMontantCotisationMois(indiceMoisDebut + 11));
            return result;
        }

        /// <summary>
        /// Year k starts at month 12k: 0, 12 and 24 cover the three years of the 36 months.
        /// </summary>
        public decimal? MontantAssietteAnnee0 { get { return GetMontantAssietteByAnnee(0); } }

        public decimal? MontantCotisationAnnee0 { get { return GetMontantCotisationByAnnee(0); } }
        public decimal? MontantAssietteAnnee1 { get { return GetMontantAssietteByAnnee(12); } }
        
        public decimal? MontantCotisationAnnee1 { get { return GetMontantCotisationByAnnee(12); } }
        public decimal? MontantAssietteAnnee2 { get { return GetMontantAssietteByAnnee(24); } }
        public decimal? MontantCotisationAnnee2 { get { return GetMontantCotisationByAnnee(24); } }

        /// <summary>
        /// Distinct employees per year. Unlike the other periods, the slot is the
        /// indiceAnneeEncours given by the caller, not derived from the month index, so these
        /// counts match the 12-month sums only when the caller passes indice / 12.
        /// </summary>
        public int? NbrSalaieByYear0 { get { return _nbrSalaiesByYear[0]?.Count; } }
        public int? NbrSalaieByYear1 { get { return _nbrSalaiesByYear[1]?.Count; } }
        public int? NbrSalaieByYear2 { get { return _nbrSalaiesByYear[2]?.Count; } }
        public int? NbrSalaieByYear3 { get { return _nbrSalaiesByYear[3]?.Count; } }
       
        /// <summary>
        /// Initial-value year sum; direct array access means the start must be at most 24.
        /// </summary>
        private decimal? GetMontantAssietteByAnneeInitiale(int indiceMoisDebut)
        {
            var result = SommeMontants(MontantsAssiettesInitiales[indiceMoisDebut], MontantsAssiettesInitiales[indiceMoisDebut + 1], MontantsAssiettesInitiales[indiceMoisDebut + 2], MontantsAssiettesInitiales[indiceMoisDebut + 3],
               MontantsAssiettesInitiales[indiceMoisDebut + 4], MontantsAssiettesInitiales[indiceMoisDebut + 5], MontantsAssiettesInitiales[indiceMoisDebut + 6], MontantsAssiettesInitiales[indiceMoisDebut + 7],
                MontantsAssiettesInitiales[indiceMoisDebut + 8], MontantsAssiettesInitiales[indiceMoisDebut + 9], MontantsAssiettesInitiales[indiceMoisDebut + 10], MontantsAssiettesInitiales[indiceMoisDebut + 11]);
            return result;
        }

        /// <summary>
        /// Cotisation counterpart, under the same limit.
        /// </summary>
        private decimal? GetMontantCotisationByAnneeInitiale(int indiceMoisDebut)
        {
            var result = SommeMontants(MontantsCotisationsInitiales[indiceMoisDebut], MontantsCotisationsInitiales[indiceMoisDebut + 1], MontantsCotisationsInitiales[indiceMoisDebut + 2], MontantsCotisationsInitiales[indiceMoisDebut + 3],
               MontantsCotisationsInitiales[indiceMoisDebut + 4], MontantsCotisationsInitiales[indiceMoisDebut + 5], MontantsCotisationsInitiales[indiceMoisDebut + 6], MontantsCotisationsInitiales[indiceMoisDebut + 7],
                MontantsCotisationsInitiales[indiceMoisDebut + 8], MontantsCotisationsInitiales[indiceMoisDebut + 9], MontantsCotisationsInitiales[indiceMoisDebut + 10], MontantsCotisationsInitiales[indiceMoisDebut + 11]);
            return result;
        }

        /// <summary>
        /// True when the current year sum differs from the initial one, with two nulls counting as
        /// equal.
        /// </summary>
        public bool MontantAssietteAnneeModifiee0 { get { return MontantAssietteAnnee0 != GetMontantAssietteByAnneeInitiale(0); } }
        public bool MontantCotisationAnneeModifiee0 { get { return MontantCotisationAnnee0 != GetMontantCotisationByAnneeInitiale(0); } }
        public bool MontantAssietteAnneeModifiee1 { get { return MontantAssietteAnnee1 != GetMontantAssietteByAnneeInitiale(12); } }
        public bool MontantCotisationAnneeModifiee1 { get { return MontantCotisationAnnee1 != GetMontantCotisationByAnneeInitiale(12); } }
        public bool MontantAssietteAnneeModifiee2 { get { return MontantAssietteAnnee2 != GetMontantAssietteByAnneeInitiale(24); } }
        public bool MontantCotisationAnneeModifiee2 { get { return MontantCotisationAnnee2 != GetMontantCotisationByAnneeInitiale(24); } }
        /// <summary>
        /// Year employee lists, filled at the caller-given indiceAnneeEncours.
        /// </summary>
        private readonly ListeSalaries[] _nbrSalaiesByYear = new ListeSalaries[36];
        #endregion

        //Calcul montants de la ligne déclarée

        public decimal? MontantsAssietteTotal { get; private set; }
        /// <summary>
        /// Whole-line totals accumulated by SetMontants independently of the monthly dictionaries.
        /// A total stays null until a non-null amount arrives, and it keeps a sum of 0 as 0, unlike
        /// the period sums.
        /// </summary>
        public decimal? MontantscotisationTotal { get; private set; }
        public decimal? MontantsAssietteTotalInitial { get; private set; }
        public decimal? MontantscotisationTotalInitial { get; private set; }
         
        /// <summary>
        /// Distinct employee codes over every setNbrSalarie call, whatever the period.
        /// </summary>
        public int? NbrSalaieTotal { get { return _nbrSalaiesTotal?.Count; } }
        /// <summary>
        /// Created up front, so the total count reads 0 rather than null when no employee was ever
        /// added.
        /// </summary>
        private ListeSalaries _nbrSalaiesTotal = new ListeSalaries();

        /// <summary>
        /// Get-only: the reference created by the constructor never changes, though callers can
        /// change what the list holds.
        /// </summary>
        public ListLigneDetailBulletin Detail { get; }

        /// <summary>
        /// Per-month dates from SetMontants; each call overwrites its slot, so the last call for a
        /// month wins. Unwritten slots keep the default UbiDate value.
        /// </summary>
        public UbiDate[] DatesDeclarations { get; } = new UbiDate[36];
        public UbiDate[] DatesDebutBordereaux { get; } = new UbiDate[36];
        public UbiDate[] DatesFinBordereaux { get; } = new UbiDate[36];

        /// <summary>
        /// Only stores the identity data and creates an empty Detail list; no amounts, counts or
        /// flags are set until SetMontants and setNbrSalarie run.
        /// </summary>
        public LigneCotisationAgregee(Etablissement etablissement, string fraction, Bordereau bordereau, CotisationAgregee cotisation, UbiDate dateDeclaration)
        {
            _fEtablissement = etablissement;
            _numeroFraction = fraction;
            Date = dateDeclaration;
            _fBordereau = bordereau;
            FCotisationAgregee = cotisation;
            Detail = new ListLigneDetailBulletin();
        }

        /// <summary>
        /// Records one month's amounts at month index indice (0..35, because of the 36-slot
        /// arrays). It marks the regul flags, adds the current amounts into the dictionaries,
        /// merges the initial amounts into the arrays, stores the month's dates, and updates the
        /// four running totals. Calling it twice for the same index adds the amounts together but
        /// keeps only the second set of dates.
        /// </summary>
        public void SetMontants(decimal? montantAssiette, decimal? montantCotisation, decimal? montantAssietteInitiale, decimal? montantCotisationInitiale, int indice, int indiceAnneeEncours, UbiDate dateDeclarationEncours, Bordereau bordereauEncours, string ctp, bool isBordereauRegul)
        {
            // Integer division places the month in its period: indice 7 gives quarter 2 (7/3) and
            // half-year 1 (7/6).
            var indiceTrimestre = indice / 3;
            var indiceSemestre = indice / 6;
            // Only a true flag is written; a later non-regul call for the same period does not
            // clear an earlier true.
            if (isBordereauRegul)
            {
                IsBordereauxRegulByMois[indice] = isBordereauRegul;
                IsBordereauxRegulByTrimstre[indiceTrimestre] = isBordereauRegul;
                IsBordereauxRegulBySemestre[indiceSemestre] = isBordereauRegul;
                // The year slot uses the caller's index, so indiceAnneeEncours must be 0..3 for
                // this array.
                IsBordereauxRegulByAnnee[indiceAnneeEncours] = isBordereauRegul;
            }
            
            // Null amounts are skipped inside AddMontant, so a month that only ever gets null
            // keeps no dictionary key and reads as null.
            AddMontantAssietteMois(indice, montantAssiette);
            AddMontantCotisationMois(indice, montantCotisation);

            // On met à jour la colonne "initiale"
            MontantsAssiettesInitiales[indice] = MontantsAssiettesInitiales[indice] !=null? MontantsAssiettesInitiales[indice] + (montantAssietteInitiale ?? 0):montantAssietteInitiale;
            // Like the assiette line above: an empty slot takes the new value as given (even
            // null), and a filled slot adds it with null counted as 0. Example: existing 50 plus
            // null stays 50; empty plus 20 becomes 20.
            MontantsCotisationsInitiales[indice] = MontantsCotisationsInitiales[indice] != null ? MontantsCotisationsInitiales[indice] + (montantCotisationInitiale ?? 0) : montantCotisationInitiale;
            // Dates are overwritten rather than merged, so they describe the most recent call for
            // this month; bordereauEncours must not be null here.
            DatesDeclarations[indice] = dateDeclarationEncours;
            DatesDebutBordereaux[indice] = bordereauEncours.DateDebut;
            DatesFinBordereaux[indice] = bordereauEncours.DateFin;

            // Like the current totals below, a null initial amount adds nothing once a total exists.
            MontantsAssietteTotalInitial = MontantsAssietteTotalInitial != null ? MontantsAssietteTotalInitial + (montantAssietteInitiale ?? 0) : montantAssietteInitiale;
            // Same accumulation as the initial assiette total on the line above, for initial
            // cotisations.
            MontantscotisationTotalInitial = MontantscotisationTotalInitial != null ? MontantscotisationTotalInitial + (montantCotisationInitiale ?? 0) : montantCotisationInitiale;
            
            // Running current totals. Example: calls with 100, null and -100 give 100, then 100,
            // then 0, and the 0 stays 0 instead of becoming null.
            MontantsAssietteTotal = MontantsAssietteTotal != null ? MontantsAssietteTotal + (montantAssiette??0): montantAssiette ;
            MontantscotisationTotal = MontantscotisationTotal !=null ? MontantscotisationTotal + (montantCotisation??0): montantCotisation;
        }

        /// <summary>
        /// Returns the half-year of a calendar date, 1 or 2, unlike the 0-based period indexes used
        /// elsewhere here.
        /// </summary>
        public static int Semester(UbiDate date)
        {
            // DivRem gives the quotient of (Month - 1) / 6 and drops the remainder: month 6 gives
            // 0 + 1 = 1, month 7 gives 1 + 1 = 2, month 12 gives 1 + 1 = 2.
            return System.Math.DivRem(date.Month - 1, 6, out int resultat) + 1;
        }

        /// <summary>
        /// Counts an employee in every period that contains month index indice: month, quarter,
        /// half-year, year and whole line. Each bucket skips an employee whose code it already
        /// holds, so repeated calls for the same person and month do not raise any count.
        /// </summary>
        internal void setNbrSalarie(int indice, int indiceAnneeEncours, UbiDate dateDeclarationEncours, Salarie salarie)
        {
            // Same period mapping as SetMontants: indice 14 gives quarter 4 and half-year 2.
            var indiceTrimestre = indice / 3;
            var indiceSemestre = indice / 6;
            // The first employee for a month creates the list, so the month's count goes from null
            // straight to 1.
            if (_nbrSalaiesByMonth[indice] == null)
            {
                _nbrSalaiesByMonth[indice] = new ListeSalaries();
                _nbrSalaiesByMonth[indice].Add(salarie);
            }
            else
            {
                // Deduplication is by employee code: the employee is added only when Find with
                // that code returns null.
                if (_nbrSalaiesByMonth[indice].Find(salarie.Code) == null)
                {
                    _nbrSalaiesByMonth[indice].Add(salarie);
                }
            }
            // Quarter bucket, at indice / 3, filled by the same create-or-add-if-absent steps as
            // the month bucket.
            if (_nbrSalaiesByTrimester[indiceTrimestre] == null)
            {
                _nbrSalaiesByTrimester[indiceTrimestre] = new ListeSalaries();
                _nbrSalaiesByTrimester[indiceTrimestre].Add(salarie);
            }
            else
            {
                if (_nbrSalaiesByTrimester[indiceTrimestre].Find(salarie.Code) == null)
                {
                    _nbrSalaiesByTrimester[indiceTrimestre].Add(salarie);
                }
            }
            // Half-year bucket, at indice / 6, under the same rules.
            if (_nbrSalaiesBySemester[indiceSemestre] == null)
            {
                _nbrSalaiesBySemester[indiceSemestre] = new ListeSalaries();
                _nbrSalaiesBySemester[indiceSemestre].Add(salarie);
            }
            else
            {
                if (_nbrSalaiesBySemester[indiceSemestre].Find(salarie.Code) == null)
                {
                    _nbrSalaiesBySemester[indiceSemestre].Add(salarie);
                }
            }
            // Year bucket uses the caller's indiceAnneeEncours; it must fit the 36-slot array, and
            // it matches the month only if the caller derives it consistently.
            if (_nbrSalaiesByYear[indiceAnneeEncours] == null)
            {
                _nbrSalaiesByYear[indiceAnneeEncours] = new ListeSalaries();
                _nbrSalaiesByYear[indiceAnneeEncours].Add(salarie);
            }
            else
            {
                if (_nbrSalaiesByYear[indiceAnneeEncours].Find(salarie.Code) == null)
                {
                    _nbrSalaiesByYear[indiceAnneeEncours].Add(salarie);
                }
            }
            // Whole-line bucket: one employee appearing in many months is still counted once here.
            if (_nbrSalaiesTotal == null)
            {
                _nbrSalaiesTotal = new ListeSalaries();
                _nbrSalaiesTotal.Add(salarie);
            }
            else
            {
                if (_nbrSalaiesTotal.Find(salarie.Code) == null)
                {
                    _nbrSalaiesTotal.Add(salarie);
                }
            }
        }
    }
}
