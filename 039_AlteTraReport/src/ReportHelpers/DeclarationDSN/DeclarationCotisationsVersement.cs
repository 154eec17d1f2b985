using System;

using AlteTra.CalculsDADSU.Cahier;
using AlteTra.Model.Main;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    /// <summary>
    /// Report row for one payment of a declaration. It reads through to the shared declaration, so
    /// the totals and header values are the same on every row.
    /// </summary>
    public class DeclarationCotisationsVersement
    {
        #region Private properties

        private readonly Edition_Versement _versement;
        private readonly Edition_Declaration _declaration;

        #endregion

        /// <summary>
        /// Permet d'obtenir le code établissement.
        /// </summary>
        public string CodeEtablissement
        {
            get { return _declaration.Entete.CodeEtablissement; }
        }

        /// <summary>
        /// Permet d'obtenir la date de début.
        /// </summary>
        public string DateDebut
        {
            get { return _versement.DateDebut; }
        }

        /// <summary>
        /// Permet d'obtenir la date de fin.
        /// </summary>
        public string DateFin
        {
            get { return _versement.DateFin; }
        }

        /// <summary>
        /// Permet d'obtenir le Siret.
        /// </summary>
        public string Siret
        {
            get { return _versement.Siret; }
        }

        /// <summary>
        /// Permet d'obtenir le Bic.
        /// </summary>
        public string Bic
        {
            get { return _versement.Bic; }
        }

        /// <summary>
        /// Permet d'obtenir l'Iban.
        /// </summary>
        public string Iban
        {
            get { return _versement.Iban; }
        }

        /// <summary>
        /// Permet d'obtenir le montant.
        /// </summary>
        public string Montant
        {
            get { return _versement.Montant; }
        }

        /// <summary>
        /// Permet d'obtenir le montant dans le version Decimal.
        /// </summary>
        public decimal? MontantAsDecimal
        {
            get
            {
                // An empty or null amount gives null rather than zero, so the report can show a
                // blank cell instead of 0,00.
                if (string.IsNullOrEmpty(Montant))
                {
                    return null;
                }
                return Montant.StringToDecimal();
            }
        }
        /// <summary>
        /// Permet d'obtenir le montant total.
        /// </summary>
        public string MontantTotal
        {
            get { return _declaration.MontantTotalVersements; }
        }

        /// <summary>
        /// True only when every payment field is null. Empty strings do not count as missing here.
        /// </summary>
        private bool _estVide
        {
            get { return DateDebut == null && DateFin == null && Siret == null && Bic == null && Iban == null && Montant == null; }
        }

        /// <summary>
        /// Permet d'obtenir le Siret établissement.
        /// </summary>
        public string SiretEtablissement
        {
            // The SIRET is built by joining SIREN and NIC. If either part is null, string
            // concatenation treats it as empty.
            get { return _declaration.Entete.SirenEtablissement + _declaration.Entete.NicEtablissement; }
        }

        /// <summary>
        /// Permet d'obtenir le Siret URSSAF.
        /// </summary>
        public string SiretUrssaf
        {
            get { return _declaration.Entete.SiretURSSAF; }
        }

        /// <summary>
        /// Permet d'obtenir le commentaire.
        /// </summary>
        public string Commentaire
        {
            get
            {
                // A payment with no data at all means no electronic payment for the establishment.
                // That message takes precedence over the totals check.
                if (!_estVide)
                {
                    // The two totals are compared as formatted strings, not as decimals. Both come
                    // from DecimalToString(2), so equal sums give equal text.
                    if (_declaration.MontantTotalVersements.CompareNullableProperty(_declaration.MontantTotalBordereaux) == 0)
                    {
                        return null;
                    }
                    return "!!! Attention, la somme des montants des bordereaux (" + _declaration.MontantTotalBordereaux + ") est différente de la somme des montants des versements (" + _declaration.MontantTotalVersements + ").";
                }
                return "L'établissement n'est pas en télérèglement.";
            }
        }

        #region Internal interface.

        internal DeclarationCotisationsVersement(Edition_Declaration declaration, Edition_Versement versement)
        {
            _declaration = declaration;
            _versement = versement;
        }

        #endregion
    }
}
