/*
 * Represents one contribution slip of the declaration, with its SIRET, its period, its total and
 * the aggregated contributions that make it up. The slip total is set as text and parsed at the
 * same time into a decimal, which Edition_Declaration sums across slips. The manual-entry flag,
 * the recomputed contribution total and the negative-amount flag are computed from
 * CotisationsAgregees on first read and then cached. The list must therefore be complete before
 * any of them is read.
 */
using AlteTra.CalculsDADSU.Cahier;
using System.Collections.Generic;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    internal class Edition_Bordereau
    {
        #region Private properties

        private readonly Edition_Declaration _declaration;

        /// <summary>
        /// Stays null until it is set by the first read of ExisteSaisieManuelleCotisations, or set
        /// to true by MontantTotalCotisations.
        /// </summary>
        private bool? _existeSaisieManuelleCotisations;
        private string _montantTotalCotisations;

        private bool? _existeMontantsNegatifsCotisations;

        #endregion

        public string Siret { get; set; }

        public string DateDebutPeriode { get; set; }

        public string DateFinPeriode { get; set; }

        public decimal MontantTotalAsDecimal { get; private set; }

        public string MontantTotal { get; private set; }

        /// <summary>
        /// Affecte la valeur du montant total, ainsi que son équivalent décimal.
        /// </summary>
        /// <param name="value"></param>
        public void SetMontantTotal(string value)
        {
            MontantTotal = value;
            // Both forms are set together, so the decimal matches the displayed text.
            MontantTotalAsDecimal = value.StringToDecimal();
        }

        public bool MontantTotalModifie { get; set; }

        public bool ExisteSaisieManuelleCotisations
        {
            get
            {
                if (!_existeSaisieManuelleCotisations.HasValue)
                {
                    _existeSaisieManuelleCotisations = CotisationsAgregees.Find(item => item.SaisieManuelle) != null;
                }
                return _existeSaisieManuelleCotisations.Value;
            }
        }

        public string MontantTotalCotisations
        {
            get
            {
                if (_montantTotalCotisations == null)
                {
                    var total = default(decimal);

                    foreach (var cotisation in CotisationsAgregees)
                    {
                        total += cotisation.MontantAsDecimal;
                        if (cotisation.SaisieManuelle)
                        {
                            // Side effect: fills the manual-entry cache, but only with true; when
                            // no manual entry is found, the flag stays unset and its own getter
                            // computes it later.
                            _existeSaisieManuelleCotisations = true;
                        }
                    }
                    // The null check above makes this run once; contributions added afterwards do
                    // not change the cached text.
                    _montantTotalCotisations = total.DecimalToString(2);
                }
                return _montantTotalCotisations;
            }
        }

        public bool ExisteMontantsNegatifsCotisations
        {
            get
            {
                if (!_existeMontantsNegatifsCotisations.HasValue)
                {
                    // True when at least one contribution has non-empty MontantsNegatifs text.
                    _existeMontantsNegatifsCotisations = CotisationsAgregees.Find(item => !string.IsNullOrEmpty(item.MontantsNegatifs)) != null;
                }
                return _existeMontantsNegatifsCotisations.Value;
            }
        }

        public string MontantTotalDeclaration
        {
            // Declaration-wide total of all slips, the same value on every slip.
            get { return _declaration.MontantTotalBordereaux; }
        }

        #region Internal interface.

        public List<Edition_CotisationAgregeeBordereau> CotisationsAgregees { get; } = new List<Edition_CotisationAgregeeBordereau>();

        public Edition_Bordereau(Edition_Declaration declaration)
        {
            _declaration = declaration;
        }
        #endregion
    }
}
