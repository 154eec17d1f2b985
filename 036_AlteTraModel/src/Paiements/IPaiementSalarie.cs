/*
 * One employee's payment line under an IPaiementEmetteur: parent and employee ids with their
 * navigation properties, bank details, NomSalarie and a decimal MontantPaiement. InitialiseEdition
 * takes an IEditionLignePaiement, the printout line type.
 */
using System;
using System.ComponentModel;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.Paiements
{
    public interface IPaiementSalarie : IPaieTransactable
    {
        Guid IdPaiementEmetteur
        {
            get;
            set;
        }

        /// <summary>
        /// IdPaiementEmetteur with IdSalarie form the pair that
        /// IPaiementsManager.GetPaiementSalarieBySK takes.
        /// </summary>
        Guid IdSalarie
        {
            get;
            set;
        }

        string CodeBanque
        {
            get;
            set;
        }

        string CodeGuichet
        {
            get;
            set;
        }

        string NoCompte
        {
            get;
            set;
        }

        /// <summary>
        /// Declares set before get; the order has no effect in C#.
        /// </summary>
        string Domiciliation
        {
            set;
            get;
        }

        string NomSalarie
        {
            get;
            set;
        }

        decimal MontantPaiement
        {
            get;
            set;
        }

        string CleRIB
        {
            get;
            set;
        }

        string NomBanque
        {
            get;
            set;
        }

        string IBAN
        {
            get;
            set;
        }

        string CodeBIC
        {
            get;
            set;
        }

        [Browsable(false)]
        ISalarie Salarie
        {
            get;
            set;
        }

        [Browsable(false)]
        IPaiementEmetteur PaiementEmetteur
        {
            get;
            set;
        }

        /// <summary>
        /// Unlike IPaiementEmetteur.InitialiseEdition, takes no error container.
        /// </summary>
        void InitialiseEdition(IEditionLignePaiement editionLignePaiement);
    }
}
