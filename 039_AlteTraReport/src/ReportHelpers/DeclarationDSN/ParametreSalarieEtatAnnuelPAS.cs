/*
 * Carries the settings and per-employee values of the annual withholding-tax statement as plain
 * settable properties. These cover the year and DSN date, pay-shift flags, company address,
 * employee identity and postal address, first and last contract dates, and the amounts and cumuls
 * to print.
 */
using System;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Core;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    /// <summary>
    /// Implements IDisposable so an instance can sit in a using block, but Dispose releases
    /// nothing; all state is held in managed properties.
    /// </summary>
    class ParametreSalarieEtatAnnuelPAS : IDisposable
    {
        #region proprietes
        public Int32 AnneeEtat { get; set; }
        public UbiDate DateDSN { get; set; }
        public Boolean DecalagePaie { get; set; }
        public Boolean DecalagePaieInitial { get; set; }
        public string AdresseSociete { get; set; }
        public string VilleLe { get; set; }
        public string CodeEtablissement { get; set; }
        public string Code { get; set; }
        public string Civilite { get; set; }
        public string Nom { get; set; }
        public string Prenom { get; set; }
        public string Complement { get; set; }
        public string NumeroVoie { get; set; }
        public string BureauDistributeur { get; set; }
        public string CodePostal { get; set; }
        public string Ville { get; set; }
        public Int32 Annee { get; set; }
        /// <summary>
        /// The amount properties are Decimal and default to 0, so an amount that was never set
        /// reads the same as a real zero.
        /// </summary>
        public Decimal MontantRNF { get; set; }
        public Decimal MontantPrelevement { get; set; }
        public Decimal MontantMensuelRegularisationRNF { get; set; }
        public Decimal MontantHeuresSuppExo { get; set; }
        public Decimal MontantHeuresSuppExoNet { get; set; }
        public Decimal CumulMontantHeuresSuppExo { get; set; }
        public Decimal CumulPrimes904 { get; set; }
        public Decimal CumulPrimes905 { get; set; }
        public Decimal CumulPrimes { get; set; }
        public UbiDate DatePremierContrat { get; set; }
        public UbiDate DateDernierContrat { get; set; }
        public Decimal MontantPPV { get; set; }
        #endregion
        #region IDisposable
        public void Dispose()
{
			 
}
#endregion

    }
}
