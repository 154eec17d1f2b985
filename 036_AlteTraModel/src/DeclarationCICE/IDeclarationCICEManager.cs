/*
 * Service contract for CICE declarations: it runs generate, refresh, load, save and delete
 * operations on declarations and reads or creates each of their record types. Every operation
 * comes as a synchronous call, the same call with an isAsyncCall flag, and a Begin/End pair. Each
 * record type is queried the same way: by primary Guid, by a business key, all rows, or filtered
 * with suchThat, distinctOn and sortedBy strings, optionally under an SbfQueryContext.
 */
using System;
using System.Collections.Generic;
using AlteTra.Model.DeclarationCICE.Rapport;
using AlteTra.Model.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.DeclarationCICE
{
    public interface IDeclarationCICEManager : UbiManager
    {
        IPaieMainManager MainManager { get; }

        UbiErrorContainer GenererCICE(Guid idCICE, bool gestionMultiContrats, byte asyncProgress);
        UbiErrorContainer GenererCICE(Guid idCICE, bool gestionMultiContrats, byte asyncProgress, bool isAsyncCall);
        /// <summary>
        /// The IAsyncResult from Begin goes back to EndGenererCICE; End returns void, so this pair
        /// yields no UbiErrorContainer, unlike the synchronous overloads.
        /// </summary>
        IAsyncResult BeginGenererCICE(Guid idCICE, bool gestionMultiContrats, byte asyncProgress, AsyncCallback callback, object asyncState);
        void EndGenererCICE(IAsyncResult ar);

        /// <summary>
        /// Same four shapes as GenererCICE, for the declaration idCICE, with gestionMultiContrats
        /// and asyncProgress passed the same way.
        /// </summary>
        UbiErrorContainer ActualiserCICE(Guid idCICE, bool gestionMultiContrats, byte asyncProgress);
        UbiErrorContainer ActualiserCICE(Guid idCICE, bool gestionMultiContrats, byte asyncProgress, bool isAsyncCall);
        IAsyncResult BeginActualiserCICE(Guid idCICE, bool gestionMultiContrats, byte asyncProgress, AsyncCallback callback, object asyncState);
        void EndActualiserCICE(IAsyncResult ar);

        /// <summary>
        /// Loading takes no gestionMultiContrats flag and returns
        /// PaieOutils.AffichageProgression.ResultatAsync instead of a UbiErrorContainer.
        /// </summary>
        PaieOutils.AffichageProgression.ResultatAsync ChargerCICE(Guid idCICE, byte asyncProgress);
        PaieOutils.AffichageProgression.ResultatAsync ChargerCICE(Guid idCICE, byte asyncProgress, bool isAsyncCall);
        IAsyncResult BeginChargerCICE(Guid idCICE, byte asyncProgress, AsyncCallback callback, object asyncState);
        void EndChargerCICE(IAsyncResult ar);

        /// <summary>
        /// Saving also takes a RapportCICESauvegarde supplied by the caller alongside the
        /// declaration Guid.
        /// </summary>
        UbiErrorContainer SauvegarderCICE(Guid idCICE, RapportCICESauvegarde rapportCICESauvegarde, byte asyncProgress);
        UbiErrorContainer SauvegarderCICE(Guid idCICE, RapportCICESauvegarde rapportCICESauvegarde, byte asyncProgress, bool isAsyncCall);
        IAsyncResult BeginSauvegarderCICE(Guid idCICE, RapportCICESauvegarde rapportCICESauvegarde, byte asyncProgress, AsyncCallback callback, object asyncState);
        void EndSauvegarderCICE(IAsyncResult ar);

        /// <summary>
        /// The only operation here that takes several declarations at once, as a list of Guids,
        /// together with an idClient.
        /// </summary>
        UbiErrorContainer SupprimerCICEs(List<Guid> idsCICE, Guid idClient, byte asyncProgress);
        UbiErrorContainer SupprimerCICEs(List<Guid> idsCICE, Guid idClient, byte asyncProgress, bool isAsyncCall);
        IAsyncResult BeginSupprimerCICEs(List<Guid> idsCICE, Guid idClient, byte asyncProgress, AsyncCallback callback, object asyncState);
        void EndSupprimerCICEs(IAsyncResult ar);

        ICICE GetCICEByPK(Guid instanceId);
        /// <summary>
        /// A declaration's business key is its exercice plus titre, the two identifying properties
        /// of ICICE.
        /// </summary>
        ICICE GetCICEBySK(int exercice, string titre);
        UbiList<ICICE> GetAllCICEs();
        UbiList<ICICE> GetAllCICEs(SbfQueryContext queryContext);
        UbiList<ICICE> GetCICEs(string suchThat, string distinctOn, string sortedBy);
        UbiList<ICICE> GetCICEs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        ICICESalarie GetCICESalarieByPK(Guid instanceId);
        /// <summary>
        /// Child business keys start with the parent Guid: an employee line is found by its IdCICE
        /// plus its own instance Guid.
        /// </summary>
        ICICESalarie GetCICESalarieBySK(Guid idCICE, Guid instanceId);
        UbiList<ICICESalarie> GetAllCICESalaries();
        UbiList<ICICESalarie> GetAllCICESalaries(SbfQueryContext queryContext);
        UbiList<ICICESalarie> GetCICESalaries(string suchThat, string distinctOn, string sortedBy);
        UbiList<ICICESalarie> GetCICESalaries(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        ICICESalarieBulletin GetCICESalarieBulletinByPK(Guid instanceId);
        /// <summary>
        /// Key: employee-line Guid followed by the five values used by
        /// ICICESalarie.GetFromCICESalarieBulletins.
        /// </summary>
        ICICESalarieBulletin GetCICESalarieBulletinBySK(Guid idCICESalarie, UbiDate dateDebutBulletin, UbiDate dateFinBulletin, UbiDate dateValiditeBulletin, int? numeroBulletin, TypeValeurCICE typeValeur);
        UbiList<ICICESalarieBulletin> GetAllCICESalarieBulletins();
        UbiList<ICICESalarieBulletin> GetAllCICESalarieBulletins(SbfQueryContext queryContext);
        UbiList<ICICESalarieBulletin> GetCICESalarieBulletins(string suchThat, string distinctOn, string sortedBy);
        UbiList<ICICESalarieBulletin> GetCICESalarieBulletins(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        ICalculCICE GetCalculCICEByPK(Guid instanceId);
        /// <summary>
        /// Calculation items are keyed by a single code string.
        /// </summary>
        ICalculCICE GetCalculCICEBySK(string code);
        UbiList<ICalculCICE> GetAllCalculCICEs();
        UbiList<ICalculCICE> GetAllCalculCICEs(SbfQueryContext queryContext);
        UbiList<ICalculCICE> GetCalculCICEs(string suchThat, string distinctOn, string sortedBy);
        UbiList<ICalculCICE> GetCalculCICEs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        ICICEEtablissement GetCICEEtablissementByPK(Guid instanceId);
        ICICEEtablissement GetCICEEtablissementBySK(Guid idCICE, Guid instanceId);
        UbiList<ICICEEtablissement> GetAllCICEEtablissements();
        UbiList<ICICEEtablissement> GetAllCICEEtablissements(SbfQueryContext queryContext);
        UbiList<ICICEEtablissement> GetCICEEtablissements(string suchThat, string distinctOn, string sortedBy);
        UbiList<ICICEEtablissement> GetCICEEtablissements(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        ICICESalariePeriode GetCICESalariePeriodeByPK(Guid instanceId);
        UbiList<ICICESalariePeriode> GetAllCICESalariePeriodes();
        UbiList<ICICESalariePeriode> GetAllCICESalariePeriodes(SbfQueryContext queryContext);
        UbiList<ICICESalariePeriode> GetCICESalariePeriodes(string suchThat, string distinctOn, string sortedBy);
        UbiList<ICICESalariePeriode> GetCICESalariePeriodes(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
        /// <summary>
        /// Key: employee-line Guid plus start and end dates; in this group the business-key getter
        /// comes after the list queries.
        /// </summary>
        ICICESalariePeriode GetCICESalariePeriodeBySK(Guid idCICESalarie, UbiDate dateDebut, UbiDate dateFin);

        ISalariePosteCICE GetSalariePosteCICEbyPK(Guid instanceId);
        ISalariePosteCICE GetSalariePosteCICEbySK(Guid idSalariePoste);
        UbiList<ISalariePosteCICE> GetAllSalariePosteCICEs();
        UbiList<ISalariePosteCICE> GetAllSalariePosteCICEs(SbfQueryContext queryContext);
        UbiList<ISalariePosteCICE> GetSalariePosteCICEs(string suchThat, string distinctOn, string sortedBy);
        UbiList<ISalariePosteCICE> GetSalariePosteCICEs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        ISalariePosteCICEHistorique GetSalariePosteCICEHistoriquebyPK(Guid instanceId);
        /// <summary>
        /// Key: idObjetPaie, nomPropriete and dateFinValidite; the last two match
        /// ISalariePosteCICE.GetFromSalariePosteCICEHistoriques.
        /// </summary>
        ISalariePosteCICEHistorique GetSalariePosteCICEHistoriquebySK(Guid idObjetPaie, string nomPropriete, UbiDate dateFinValidite);
        UbiList<ISalariePosteCICEHistorique> GetAllSalariePosteCICEHistoriques();
        UbiList<ISalariePosteCICEHistorique> GetAllSalariePosteCICEHistoriques(SbfQueryContext queryContext);
        UbiList<ISalariePosteCICEHistorique> GetSalariePosteCICEHistoriques(string suchThat, string distinctOn, string sortedBy);
        UbiList<ISalariePosteCICEHistorique> GetSalariePosteCICEHistoriques(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// One argument-free factory per record type queried above, eight in all.
        /// </summary>
        ICICE CreateCICE();
        ICICESalarie CreateCICESalarie();
        ICICESalarieBulletin CreateCICESalarieBulletin();
        ICalculCICE CreateCalculCICE();
        ICICEEtablissement CreateCICEEtablissement();
        ICICESalariePeriode CreateCICESalariePeriode();
        ISalariePosteCICE CreateSalariePosteCICE();
        ISalariePosteCICEHistorique CreateSalariePosteCICEHistorique();
    }
}
