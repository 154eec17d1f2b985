/*
 * Root of the edition model: a header, slips, payments and employees, each in its own list created
 * with the object. The two totals add up the slips' MontantTotalAsDecimal and the payments'
 * MontantAsDecimal. Each formats its sum with two decimals and caches the string on first read, so
 * the lists must be filled before either total is read.
 */
using AlteTra.Model.Main;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Cahier;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    internal class Edition_Declaration
    {
        #region Private properties

        private string _montantTotalBordereaux;
        private string _montantTotalVersements;

        #endregion

        #region Public properties

        public string MontantTotalBordereaux
        {
            get
            {
                if (_montantTotalBordereaux == null)
                {
                    var total = default(decimal);

                    // An empty slip list still produces the formatted zero, not null, so the cache
                    // is set and the sum is not recomputed.
                    foreach (var bordereau in Bordereaux)
                    {
                        total += bordereau.MontantTotalAsDecimal;
                    }
                    _montantTotalBordereaux = total.DecimalToString(2);
                }
                return _montantTotalBordereaux;
            }
        }

        public string MontantTotalVersements
        {
            get
            {
                if (_montantTotalVersements == null)
                {
                    var total = default(decimal);

                    foreach (var versement in Versements)
                    {
                        // Uses the decimal kept in step by SetMontant and AddMontant, not the
                        // displayed text.
                        total += versement.MontantAsDecimal;
                    }
                    _montantTotalVersements = total.DecimalToString(2);
                }
                return _montantTotalVersements;
            }
        }

        public Edition_Entete Entete { get; } = new Edition_Entete();

        public List<Edition_Bordereau> Bordereaux { get; } = new List<Edition_Bordereau>();

        public List<Edition_Versement> Versements { get; } = new List<Edition_Versement>();

        public List<Edition_Salarie> Salaries { get; } = new List<Edition_Salarie>();
        #endregion
    }
}
