using AlteTra.Model.Main;
using System;
using System.ComponentModel;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.DeclarationDADSU
{
    /// <summary>
    /// Interface de la classe métier DADSU salarié période d'inactivité.
    /// </summary>
    public interface IDADSUSalariePeriodeInactivite : IPaieTransactable
    {
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// Id salarié DADSU.
        /// </summary>
        Guid IdDADSUSalarie { get; set; }
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// Date de début.
        /// </summary>
        UbiDate DateDebut { get; set; }
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// Date de fin.
        /// </summary>
        UbiDate DateFin { get; set; }
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// Motif.
        /// </summary>
        string Motif { get; set; }
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// Date de validité.
        /// </summary>
        UbiDate DateValidite { get; set; }

        // Hidden properties
        /// <summary>
        /// Associé au salarié DADSU.
        /// </summary>
        [Browsable(false)]
        IDADSUSalarie DADSUSalarie { get; set; }
    }
}
