using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using System;
using System.ComponentModel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.DeclarationDADSU
{
    /// <summary>
    /// Interface de la classe métier DADSU Salarié.
    /// </summary>
    public interface IDADSUSalarie : IPaieTransactable
    {
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// Id de la DADSU.
        /// </summary>
        Guid IdDADSU { get; set; }
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// Id salarié DADSU rattaché.
        /// </summary>
        Guid IdSalarieDADSU { get; set; }
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// Déclare ou non.
        /// </summary>
        DeclareEnum Declare { get; set; }
        /// <summary>
        /// Code salarié.
        /// </summary>
        string CodeSalarie { get; }
        /// <summary>
        /// Nom salarié.
        /// </summary>
        string NomSalarie { get; }
        /// <summary>
        /// Prénom salarié.
        /// </summary>
        string PrenomSalarie { get; }
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// Périodes d'activités personnalisées.
        /// </summary>
        bool PeriodesActivitesPersonnalisees { get; set; }
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// Périodes d'inactivités personnalisées.
        /// </summary>
        bool PeriodesInactivitesPersonnalisees { get; set; }
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// Indique si le salarié est à déclarer en DADSU.
        /// </summary>
        bool DeclarableDADSU { get; set; }

        /// <summary>
        /// Reason an employee is excluded, held as free text. This contract sets no allowed values,
        /// length or null rule, so any check on its content is left to the implementing class.
        /// Unlike the neighbouring properties, it does not say it comes from the persistence
        /// engine.
        /// </summary>
        string MotifExclusionDsn { get; set; }

        // Hidden properties
        /// <summary>
        /// Associé à la DADSU.
        /// </summary>
        [Browsable(false)]
        IDADSU DADSU { get; }
        /// <summary>
        /// Associé au salarié DADSU rattaché.
        /// </summary>
        [Browsable(false)]
        ISalarieDADSU SalarieDADSU { get; }

        // Hidden properties
        /// <summary>
        /// Salarié DADSU.
        /// </summary>
        [Browsable(false)]
        UbiList<IDADSUSalariePeriodeActivite> DADSUSalariePeriodesActivite { get; }
        /// <summary>
        /// Récupère un salarié périodes d'activités DADSU en fonction de critères.
        /// </summary>
        /// <param name="dateDebut"></param>
        /// <param name="dateFin"></param>
        /// <param name="motifDebut"></param>
        /// <param name="motifFin"></param>
        /// <returns>DADSUSalariePeriodeActivite</returns>
        IDADSUSalariePeriodeActivite GetFromDADSUSalariePeriodesActivite(UbiDate dateDebut, UbiDate dateFin, string motifDebut, string motifFin);
        /// <summary>
        /// Salarié DADSU.
        /// </summary>
        [Browsable(false)]
        UbiList<IDADSUSalariePeriodeInactivite> DADSUSalariePeriodesInactivite { get; }
        /// <summary>
        /// Récupère un salarié périodes d'inactivités DADSU en fonction de critères.
        /// </summary>
        /// <param name="dateFin"></param>
        /// <param name="dateDebut"></param>
        /// <param name="motif"></param>
        /// <returns>DADSUSalariePeriodeInactivite</returns>
        IDADSUSalariePeriodeInactivite GetFromDADSUSalariePeriodesInactivite(UbiDate dateFin, UbiDate dateDebut, string motif);
        /// <summary>
        /// Salarié DADSU.
        /// </summary>
        [Browsable(false)]
        UbiList<IDADSUSalarieContratOrganisme> DADSUSalarieContratsOrganismes { get; }
        /// <summary>
        /// Récupère un salarié contrat organisme DADSU en fonction de critères.
        /// </summary>
        /// <param name="idSalarieContratExterne"></param>
        /// <param name="dateDebut"></param>
        /// <param name="dateFin"></param>
        /// <returns>DADSUSalarieContratOrganisme</returns>
        IDADSUSalarieContratOrganisme GetFromDADSUSalarieContratsOrganismes(Guid idSalarieContratExterne, UbiDate dateDebut, UbiDate dateFin);
    }
}
