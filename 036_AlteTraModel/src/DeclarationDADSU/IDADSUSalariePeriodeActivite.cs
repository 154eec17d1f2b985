using AlteTra.Model.Main;
using System;
using System.ComponentModel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.DeclarationDADSU
{
    /// <summary>
    /// Interface de la classe métier DADSU salarié période d'activité.
    /// </summary>
    public interface IDADSUSalariePeriodeActivite : IPaieTransactable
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
        /// Motif de début.
        /// </summary>
        string MotifDebut { get; set; }
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// Motif de fin.
        /// </summary>
        string MotifFin { get; set; }
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// Id salarié DADSU.
        /// </summary>
        Guid IdDADSUSalarie { get; set; }
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// Date debut Periode Fiscale.
        /// </summary>
        UbiDate DateDebutFiscal { get; set; }
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// Date fin Periode Fiscale.
        /// </summary>
        UbiDate DateFinFiscal { get; set; }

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
    }
}
