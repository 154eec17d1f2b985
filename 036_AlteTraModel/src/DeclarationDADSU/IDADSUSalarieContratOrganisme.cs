using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using System;
using System.ComponentModel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.DeclarationDADSU
{
    /// <summary>
    /// Interface de la classe métier DADSU salarié contrat organisme.
    /// </summary>
    public interface IDADSUSalarieContratOrganisme : IPaieTransactable
    {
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
        /// Déclare ou non.
        /// </summary>
        DeclareEnum Declare { get; set; }
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// Id salarié DADSU rattaché.
        /// </summary>
        Guid IdDADSUSalarie { get; set; }
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// Id salarié contrat externe rattaché.
        /// </summary>
        Guid IdSalarieContratExterne { get; set; }

        // Hidden properties
        /// <summary>
        /// Salarié DADSU.
        /// </summary>
        [Browsable(false)]
        UbiList<IDADSUSalarieContratOrganismePeriode> DADSUSalarieContratOrganismePeriodes { get; }
        /// <summary>
        /// Récupère un salarié contrat organisme périodes DADSU en fonction de critères.
        /// </summary>
        /// <param name="idDADSUSalarieContratOrganisme"></param>
        /// <returns>DADSUSalarieContratOrganismePeriode</returns>
        IDADSUSalarieContratOrganismePeriode GetFromDADSUSalarieContratOrganismePeriodes(Guid idDADSUSalarieContratOrganisme);
        /// <summary>
        /// Associé au salarié DADSU.
        /// </summary>
        [Browsable(false)]
        IDADSUSalarie DADSUSalarie { get; set; }
        /// <summary>
        /// Associé au salarié contrat externe.
        /// </summary>
        [Browsable(false)]
        ISalarieContratExterne SalarieContratExterne { get; set; }
    }
}
