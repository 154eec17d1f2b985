using AlteTra.Model.Main;
using System;
using System.ComponentModel;

namespace AlteTra.Model.DeclarationDADSU
{
    /// <summary>
    /// Interface de la classe métier DADSU Honoraire Déclaré.
    /// </summary>
    public interface IDADSUHonoraireDeclare : IPaieTransactable
    {
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// Id.
        /// </summary>
        Guid IdDADSU { get; set; }
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// Id.
        /// </summary>
        Guid IdHonoraireDADSU { get; set; }
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// En fonction du type DADSU.
        /// </summary>
        DeclareEnum Declare { get; set; }

        // Hidden properties
        /// <summary>
        /// DADSU.
        /// </summary>
        [Browsable(false)]
        IDADSU DADSU { get; }
        /// <summary>
        /// Honoraire DADSU.
        /// </summary>
        [Browsable(false)]
        IHonoraireDADSU HonoraireDADSU { get; }
    }
}
