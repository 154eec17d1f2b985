using AlteTra.Model.Main;
using System;
using System.ComponentModel;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.DeclarationASSEDIC
{
    /// <summary>
    /// One pay-period line of a certificate's summary table: hours, unpaid days, gross pay and
    /// deduction for the period. It belongs to one certificate and is identified within it by
    /// Numero.
    /// </summary>
    public interface IAttestationASSEDICSalaire : IPaieTransactable, UbiTransactable, UbiPropertyContainer, UbiBindable, UbiClassInstance, Valdera.Kernel.Core.UbiScriptable, IUbiInstanceIdHolder
    {
        #region Numero+,DateDebutPeriode-,DateFinPeriode-,DatePaie-,HeuresTravaillees-,JoursNonPayes-,Observations-,PrecompteAssedic-,SalaireBrut-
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
        UbiDate DatePaie { get; set; }

        /// <summary>
        /// section : Tableau récapitulatif - Nombre d'heures travaillées sur le mois/periode.
        /// </summary>
        decimal HeuresTravaillees { get; set; }

        /// <summary>
        /// section : Tableau récapitulatif - Nombre de jours non payés.
        /// </summary>
        decimal JoursNonPayes { get; set; }

        /// <summary>
        /// section : Tableau récapitulatif - Raison du non paiement.
        /// </summary>
        string Observations { get; set; }

        /// <summary>
        /// section : Tableau récapitulatif - Montant du précompte assedic.
        /// </summary>
        decimal PrecompteAssedic { get; set; }

        /// <summary>
        /// section : Tableau récapitulatif - Montant du salaire brut total.
        /// </summary>
        decimal SalaireBrut { get; set; }
        #endregion

        /// <summary>
        /// Required owner key. Together with Numero it is the lookup key of
        /// GetAttestationASSEDICSalaireBySK, so (certificate, Numero) pairs are expected to be
        /// unique.
        /// </summary>
        System.Guid IdAttestationASSEDIC { get; set; }

        /// <summary>
        /// Object form of IdAttestationASSEDIC, hidden from binding.
        /// </summary>
        [Browsable(false)]
        IAttestationASSEDIC AttestationASSEDIC { get; set; }
    }
}
