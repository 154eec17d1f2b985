using AlteTra.Model.Main;
using System;
using System.ComponentModel;

namespace AlteTra.Model.DeclarationDADSU
{
    /// <summary>
    /// Interface de la classe métier DADSU salarié contrat organisme périodes.
    /// </summary>
    public interface IDADSUSalarieContratOrganismePeriode : IPaieTransactable
    {
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// Id DADSU salarié.
        /// </summary>
        Guid IdDADSUSalariePeriodeActivite { get; set; }
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// Id DADSU salarié contrat organisme
        /// </summary>
        Guid IdDADSUSalarieContratOrganisme { get; set; }

        // Hidden properties
        /// <summary>
        /// Associé au salarié contrat organisme.
        /// </summary>
        [Browsable(false)]
        IDADSUSalarieContratOrganisme DADSUSalarieContratOrganisme { get; set; }
        /// <summary>
        /// Associé au salarié période activité.
        /// </summary>
        [Browsable(false)]
        IDADSUSalariePeriodeActivite DADSUSalariePeriodeActivite { get; set; }
    }
}
