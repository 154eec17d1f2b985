using AlteTra.Model.Main;
using System;
using System.ComponentModel;

namespace AlteTra.Model.DeclarationDADSU
{
    /// <summary>
    /// Interface de la classe métier DADSU Honoraire.
    /// </summary>
    public interface IDADSUHonoraire : IHonoraireValeurDADSU, IPaieTransactable
    {
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// Id.
        /// </summary>
        Guid IdDADSUEtablissement { get; set; }
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// Id bénéficiaire.
        /// </summary>
        Guid IdBeneficiaireDADSU { get; set; }
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// Déclaré ou non.
        /// </summary>
        DeclareEnum Declare { get; set; }

        /// <summary>
        /// Label.
        /// </summary>
        string Label { get; }
        /// <summary>
        /// SIRET bénéficiaire.
        /// </summary>
        string SIRETBeneficiaire { get; }

        // Hidden properties
        /// <summary>
        /// DADSU établissement.
        /// </summary>
        [Browsable(false)]
        IDADSUEtablissement DADSUEtablissement { get; set; }
        /// <summary>
        /// Bénéficiaire DADSU.
        /// </summary>
        [Browsable(false)]
        IBeneficiaireDADSU BeneficiaireDADSU { get; set; }
    }
}
