/*
 * Contract for an employee's DADS-U record, linked to the payroll ISalarie through IdSalarie and
 * Salarie. It exposes child collections as setter-less UbiList properties: situation changes,
 * absences, rubriques, DSN groups, DSN employment contracts, DSN events and DADS-U links.
 * CodeSalarie, Nom, Prenom and Label are read-only. Each GetFrom method picks one child by the
 * fields that key it. AddDADSUs takes an IDADSU and returns an IDADSUSalarie. The Genere methods
 * take UbiDate bounds, and GenereContratsTravailPourDSN additionally takes a last worked day.
 */
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Main;
using System;
using System.ComponentModel;
using AlteTra.Model.DeclarationDSN;

namespace AlteTra.Model.DeclarationDADSU
{
    public interface ISalarieDADSU : IPaieTransactable
    {
        #region Properties

        Guid IdSalarie { get; set; }
        string CodeSalarie { get; }
        string Nom { get; }
        string Prenom { get; }
        string Population { get; set; }
        string Label { get; }

        [Browsable( false )]
         UbiList<ISalarieChangementSituationDADSU> SalarieChangementsSituationsDADSU { get; }

        [Browsable( false )]
         UbiList<ISalarieAbsenceDADSU> SalarieAbsencesDADSU { get; }

        [Browsable( false )]
         UbiList<ISalarieDADSURubrique> SalarieDADSURubriques { get; }

        [Browsable( false )]
         UbiList<IDSNGroupeSalarie> DSNGroupesSalaries { get; }

        [Browsable( false )]
         UbiList<ISalarieContratTravailDSN> SalarieContratsTravailDSN { get; }

        [Browsable( false )]
         UbiList<ISalarieEvenementDSN> SalarieSignalementsDSN { get; }

        [Browsable( false )]
         AlteTra.Model.Salaries.ISalarie Salarie { get; set; }

        [Browsable( false )]
         UbiList<IDADSU> DADSUs { get; }

        [Browsable( false )]
         UbiList<IDADSUSalarie> DADSUSalaries { get; }

        #endregion Properties

        #region Methods

        /// <summary>
        /// The three arguments correspond to DateChangement, Motif and MotifMSA on
        /// ISalarieChangementSituationDADSU.
        /// </summary>
        ISalarieChangementSituationDADSU GetFromSalarieChangementsSituationsDADSU( UbiDate dateChangement, string motif, string motifMSA );
        /// <summary>
        /// Absences are looked up by their DateDebut and DateFin pair.
        /// </summary>
        ISalarieAbsenceDADSU GetFromSalarieAbsencesDADSU( UbiDate dateDebut, UbiDate dateFin );
        ISalarieDADSURubrique GetFromSalarieDADSURubriques( string numero, UbiDate dateFinValidite );
        IDSNGroupeSalarie GetFromDSNGroupesSalaries( Guid idDSN );
        ISalarieContratTravailDSN GetFromSalarieContratsTravailDSN( Guid instanceId );
        ISalarieEvenementDSN GetFromSalarieSignalementsDSN( Guid instanceId );
        IDADSUSalarie AddDADSUs( IDADSU dADSU );
        IDADSUSalarie GetFromDADSUSalaries( Guid idDADSU );
        void GenereDonneesPourDS( UbiDate dateDebut, UbiDate dateFin, bool enDSN );
        void GenereContratsTravailPourDSN( UbiDate dateDebut, UbiDate dateFin, UbiDate dernierJourTravaille );
        void GenerePenibilitePourDS( UbiDate dateDebut, UbiDate dateFin, ISalarieDADSU salarieDADSU );
        void GenereChangementStatutConventionnel( UbiDate dateValidite );

        #endregion Methods
    }
}
