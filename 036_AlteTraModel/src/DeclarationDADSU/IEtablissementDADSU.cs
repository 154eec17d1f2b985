/*
 * Contract for an establishment's DADS-U record, an IPaieTransactable keyed by IdEtablissement and
 * linked to its IEtablissement. It exposes child collections as setter-less UbiList properties
 * (rubriques, DSN groups, DADS-U links and fee records), with linked entities hidden from property
 * grids by Browsable(false). Each GetFrom method takes the key of one child collection and returns
 * a single item from it.
 */
using System;
using Valdera.Kernel.Collections;
using AlteTra.Model.Main;
using AlteTra.Model.DeclarationDSN;
using System.ComponentModel;
using AlteTra.Model.Dossier;

namespace AlteTra.Model.DeclarationDADSU
{
    public interface IEtablissementDADSU : IPaieTransactable
    {
        #region Properties

        Guid IdEtablissement { get; set; }

        [Browsable( false )]
         UbiList<IEtablissementDADSURubrique> EtablissementDADSURubriques { get; }

        [Browsable( false )]
         UbiList<IDSNGroupeEtablissement> DSNGroupesEtablissements { get; }

        [Browsable( false )]
         IEtablissement Etablissement { get; set; }

        [Browsable( false )]
         UbiList<IDADSU> DADSUs { get; }

        [Browsable( false )]
         UbiList<IDADSUEtablissement> DADSUEtablissements { get; }

        [Browsable( false )]
         UbiList<IHonoraireDADSU> HonorairesDADSU { get; }

        string CodeEtablissement { get; }
        string RaisonSociale { get; }

        #endregion Properties

        #region Methods

        /// <summary>
        /// numero and dateFinValidite correspond to Numero and DateFinValidite, which
        /// IEtablissementDADSURubrique inherits from IObjetPaieDADSURubrique.
        /// </summary>
        IEtablissementDADSURubrique GetFromEtablissementDADSURubriques( string numero, Valdera.Kernel.DateTime.UbiDate dateFinValidite );
        IDSNGroupeEtablissement GetFromDSNGroupesEtablissements( Guid idDSN );
        IDADSUEtablissement AddDADSUs( IDADSU dADSU );
        IDADSUEtablissement GetFromDADSUEtablissements( Guid idDADSU );
        IHonoraireDADSU GetFromHonorairesDADSU( Guid idEtablissementDADSU );

        #endregion Methods
    }
}
