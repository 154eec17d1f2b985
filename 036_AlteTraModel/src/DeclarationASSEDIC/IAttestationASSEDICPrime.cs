using AlteTra.Model.Main;
using System;
using System.ComponentModel;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.DeclarationASSEDIC
{
    /// <summary>
    /// One bonus or indemnity line of a certificate's summary table. It belongs to exactly one
    /// certificate through IdAttestationASSEDIC, and Numero is its row number within that
    /// certificate.
    /// </summary>
    public interface IAttestationASSEDICPrime : IPaieTransactable, UbiTransactable, UbiPropertyContainer, UbiBindable, UbiClassInstance, Valdera.Kernel.Core.UbiScriptable, IUbiInstanceIdHolder
    {
        #region Numero+,DateDebutPeriode-,DateFinPeriode-,DatePaiement-,Montant-,NaturePrimeIndemnite-
        /// <summary>
        /// section : Tableau récapitulatif - N° de ligne.
        /// </summary>
        int Numero { get; set; }

        /// <summary>
        /// section : Tableau récapitulatif - Date de début de période.
        /// </summary>
        UbiDate DateDebutPeriode { get; set; }

        /// <summary>
        /// section : Tableau récapitulatif - Date de fin de période.
        /// </summary>
        UbiDate DateFinPeriode { get; set; }

        /// <summary>
        /// section : Tableau récapitulatif - Date de paiement.
        /// </summary>
        UbiDate DatePaiement { get; set; }

        /// <summary>
        /// section : Tableau récapitulatif - Montant des rémunérations soumis à cotisation assurance-chômage.
        /// </summary>
        decimal Montant { get; set; }

        /// <summary>
        /// section : Tableau récapitulatif - Nature des primes ou indemnités soumises à contribution.
        /// </summary>
        string NaturePrimeIndemnite { get; set; }
        #endregion

        /// <summary>
        /// Required owner key. Together with Numero it forms the lookup key used by
        /// GetAttestationASSEDICPrimeBySK, so a row moved to another certificate must not clash
        /// with numbers already used there.
        /// </summary>
        System.Guid IdAttestationASSEDIC { get; set; }

        /// <summary>
        /// Object form of IdAttestationASSEDIC, hidden from binding.
        /// </summary>
        [Browsable(false)]
        IAttestationASSEDIC AttestationASSEDIC { get; set; }
    }
}
