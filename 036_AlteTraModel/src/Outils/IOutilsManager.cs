/*
 * Declares the service through which the Outils records are read, listed, deleted and created:
 * tiers, addresses, persons, string formats, banks, person and tiers address links, parameters,
 * history rows, tiers contacts, change logs and notifications. Most record kinds repeat one shape:
 * a lookup by Guid primary key, sometimes a lookup by secondary key, and GetAll overloads with and
 * without an SbfQueryContext. They also have filtered overloads taking suchThat, distinctOn and
 * sortedBy strings, and a Delete that takes a UbiErrorContainer and returns a bool. Each overload
 * with a query context mirrors one without it, adding the context as its first argument.
 */
using System;
using System.Collections.Generic;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.Outils
{
    /// <summary>
    /// OutilsManager
    /// </summary>
    public interface IOutilsManager : UbiManager
    {
        #region BSP Function : GetNotificationsNonLues

        /// <summary>
        /// Récupère les notifications non lues par l'utilisateur
        /// </summary>
        IList<INotification> GetNotificationsNonLues();

        #endregion

        #region BSP Field : MainManager ( Object reference BSUbiMainManager)

        /// <summary>
        /// Read-only link back to the payroll main manager, the same type that every
        /// IPaieTransactable record exposes.
        /// </summary>
        IPaieMainManager MainManager { get; }

        #endregion

        #region BSP Function : GetTiersByPK

        /// <summary>
        /// Tiers can be reached by Guid here, or by their string code through GetTiersBySK.
        /// </summary>
        ITiers GetTiersByPK(Guid instanceId);

        #endregion


        #region BSPFunction : GetTiersBySK

        /// <summary>
        /// Secondary-key lookup: the return type is a single ITiers, so one code yields at most one
        /// record.
        /// </summary>
        ITiers GetTiersBySK(string code);

        #endregion


        #region BSP Function : GetAllTiers

        UbiList<ITiers> GetAllTiers();

        #endregion

        #region BSP Function : GetAllTiers

        /// <summary>
        /// Same unfiltered list as the overload above, with an SbfQueryContext passed in.
        /// </summary>
        UbiList<ITiers> GetAllTiers(SbfQueryContext queryContext);

        #endregion

        #region BSP Function : GetTiers

        /// <summary>
        /// Filtered query where suchThat, distinctOn and sortedBy are passed as plain strings; the
        /// overload below adds a query context first.
        /// </summary>
        UbiList<ITiers> GetTiers(string suchThat, string distinctOn, string sortedBy);

        #endregion

        #region BSP Function : GetTiers

        UbiList<ITiers> GetTiers(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        #endregion

        #region BSP Function : DeleteTiers

        /// <summary>
        /// Deletion takes a UbiErrorContainer for problems and also returns a bool, so a caller
        /// should check both.
        /// </summary>
        bool DeleteTiers(ITiers tiers, UbiErrorContainer errorContainer);

        #endregion


        #region BSP Function : GetAdresseByPK

        /// <summary>
        /// Addresses have a primary-key lookup but no secondary-key lookup, unlike tiers and
        /// persons.
        /// </summary>
        IAdresse GetAdresseByPK(Guid instanceId);

        #endregion


        #region BSP Function : GetAllAdresses

        /// <summary>
        /// Each no-argument GetAll has a twin taking SbfQueryContext, which is the one to use when
        /// a context must be passed.
        /// </summary>
        UbiList<IAdresse> GetAllAdresses();

        #endregion

        #region BSP Function : GetAllAdresses

        UbiList<IAdresse> GetAllAdresses(SbfQueryContext queryContext);

        #endregion

        #region BSP Function : GetAdresses

        UbiList<IAdresse> GetAdresses(string suchThat, string distinctOn, string sortedBy);

        #endregion

        #region BSP Function : GetAdresses

        UbiList<IAdresse> GetAdresses(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        #endregion

        #region BSP Function : DeleteAdresse

        bool DeleteAdresse(IAdresse adresse, UbiErrorContainer errorContainer);

        #endregion


        #region BSP Function : GetPersonneByPK

        /// <summary>
        /// Persons follow the tiers pattern: Guid lookup here, and string-code lookup in
        /// GetPersonneBySK.
        /// </summary>
        IPersonne GetPersonneByPK(Guid instanceId);

        #endregion


        #region BSPFunction : GetPersonneBySK

        /// <summary>
        /// Returns one person for a code, as GetTiersBySK does for tiers.
        /// </summary>
        IPersonne GetPersonneBySK(string code);

        #endregion


        #region BSP Function : GetAllPersonnes

        UbiList<IPersonne> GetAllPersonnes();

        #endregion

        #region BSP Function : GetAllPersonnes

        UbiList<IPersonne> GetAllPersonnes(SbfQueryContext queryContext);

        #endregion

        #region BSP Function : GetPersonnes

        UbiList<IPersonne> GetPersonnes(string suchThat, string distinctOn, string sortedBy);

        #endregion

        #region BSP Function : GetPersonnes

        UbiList<IPersonne> GetPersonnes(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        #endregion

        #region BSP Function : DeletePersonne

        bool DeletePersonne(IPersonne personne, UbiErrorContainer errorContainer);

        #endregion


        #region BSP Function : GetFormatChaineByPK

        /// <summary>
        /// String formats are the IFormatChaine records, whose secondary key is a pair rather than
        /// a single code.
        /// </summary>
        IFormatChaine GetFormatChaineByPK(Guid instanceId);

        #endregion


        #region BSP Function : GetFormatChaineBySK

        /// <summary>
        /// The pair matches the NomEntite and NomPropriete fields of IFormatChaine, and a single
        /// record is returned for it.
        /// </summary>
        IFormatChaine GetFormatChaineBySK(string nomEntite, string nomPropriete);

        #endregion


        #region BSP Function : GetAllFormatsChaines

        UbiList<IFormatChaine> GetAllFormatsChaines();

        #endregion

        #region BSP Function : GetAllFormatsChaines

        UbiList<IFormatChaine> GetAllFormatsChaines(SbfQueryContext queryContext);

        #endregion

        #region BSP Function : GetFormatsChaines

        UbiList<IFormatChaine> GetFormatsChaines(string suchThat, string distinctOn, string sortedBy);

        #endregion

        #region BSP Function : GetFormatsChaines

        UbiList<IFormatChaine> GetFormatsChaines(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        #endregion

        #region BSP Function : DeleteFormatChaine

        bool DeleteFormatChaine(IFormatChaine formatChaine, UbiErrorContainer errorContainer);

        #endregion


        #region BSP Function : GetBanqueByPK

        /// <summary>
        /// Banks, like addresses, are looked up only by Guid, with no secondary-key getter.
        /// </summary>
        IBanque GetBanqueByPK(Guid instanceId);

        #endregion


        #region BSP Function : GetAllBanques

        UbiList<IBanque> GetAllBanques();

        #endregion

        #region BSP Function : GetAllBanques

        UbiList<IBanque> GetAllBanques(SbfQueryContext queryContext);

        #endregion

        #region BSP Function : GetBanques

        UbiList<IBanque> GetBanques(string suchThat, string distinctOn, string sortedBy);

        #endregion

        #region BSP Function : GetBanques

        UbiList<IBanque> GetBanques(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        #endregion

        #region BSP Function : DeleteBanque

        /// <summary>
        /// Bank deletion follows the same bool-plus-error-container contract as the other deletes.
        /// </summary>
        bool DeleteBanque(IBanque banque, UbiErrorContainer errorContainer);

        #endregion


        #region BSP Function : GetPersonneAdresseByPK

        /// <summary>
        /// Person-address link records, made by CreatePersonneAdresse, are fetched here by their
        /// own Guid, not by the person's.
        /// </summary>
        IPersonneAdresse GetPersonneAdresseByPK(Guid instanceId);

        #endregion


        #region BSP Function : GetAllPersonneAdresses

        UbiList<IPersonneAdresse> GetAllPersonneAdresses();

        #endregion

        #region BSP Function : GetAllPersonneAdresses

        UbiList<IPersonneAdresse> GetAllPersonneAdresses(SbfQueryContext queryContext);

        #endregion

        #region BSP Function : GetPersonneAdresses

        UbiList<IPersonneAdresse> GetPersonneAdresses(string suchThat, string distinctOn, string sortedBy);

        #endregion

        #region BSP Function : GetPersonneAdresses

        UbiList<IPersonneAdresse> GetPersonneAdresses(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        #endregion

        #region BSP Function : DeletePersonneAdresse

        bool DeletePersonneAdresse(IPersonneAdresse personneAdresse, UbiErrorContainer errorContainer);

        #endregion

        #region BSP Function : GetAdresseByPersonne

        /// <summary>
        /// Takes the person's Guid, not a link Guid, and returns a single IPersonneAdresse rather
        /// than a list.
        /// </summary>
        IPersonneAdresse GetAdresseByPersonne(Guid idPersonne);

        #endregion


        #region BSP Function : GetTiersAdresseByPK

        /// <summary>
        /// Tiers-address links mirror the person-address set: their own Guid here, and a lookup by
        /// tiers further down.
        /// </summary>
        ITiersAdresse GetTiersAdresseByPK(Guid instanceId);

        #endregion


        #region BSP Function : GetAllTiersAdresses

        UbiList<ITiersAdresse> GetAllTiersAdresses();

        #endregion

        #region BSP Function : GetAllTiersAdresses

        UbiList<ITiersAdresse> GetAllTiersAdresses(SbfQueryContext queryContext);

        #endregion

        #region BSP Function : GetTiersAdresses

        UbiList<ITiersAdresse> GetTiersAdresses(string suchThat, string distinctOn, string sortedBy);

        #endregion

        #region BSP Function : GetTiersAdresses

        UbiList<ITiersAdresse> GetTiersAdresses(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        #endregion

        #region BSP Function : DeleteTiersAdresse

        bool DeleteTiersAdresse(ITiersAdresse tiersAdresse, UbiErrorContainer errorContainer);

        #endregion

        #region BSP Function : GetAdresseByTiers

        /// <summary>
        /// Takes the tiers Guid and returns one ITiersAdresse, as GetAdresseByPersonne does for
        /// persons.
        /// </summary>
        ITiersAdresse GetAdresseByTiers(Guid idTiers);

        #endregion


        #region BSP Function : GetAllParametres

        /// <summary>
        /// Parameters have no single-record getter here and are reached only through the list and
        /// filtered overloads.
        /// </summary>
        UbiList<IParametres> GetAllParametres();

        #endregion

        #region BSP Function : GetAllParametres

        UbiList<IParametres> GetAllParametres(SbfQueryContext queryContext);

        #endregion

        #region BSP Function : GetParametres

        UbiList<IParametres> GetParametres(string suchThat, string distinctOn, string sortedBy);

        #endregion

        #region BSP Function : GetParametres

        UbiList<IParametres> GetParametres(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        #endregion

        #region BSP Function : DeleteParametres

        bool DeleteParametres(IParametres parametres, UbiErrorContainer errorContainer);

        #endregion


        #region BSP Function : GetHistoriqueByPK

        /// <summary>
        /// History rows are the IHistorique records that hold dated values of another object's
        /// properties.
        /// </summary>
        IHistorique GetHistoriqueByPK(Guid instanceId);

        #endregion


        #region BSP Function : GetHistoriqueBySK

        /// <summary>
        /// The secondary key is the owner's IdObjetPaie, the property name and DateFinValidite, so
        /// one property of one object can have several rows, one per end-of-validity date.
        /// </summary>
        IHistorique GetHistoriqueBySK(Guid idObjetPaie, string nomPropriete, UbiDate dateFinValidite);

        #endregion


        #region BSP Function : GetAllHistoriques

        UbiList<IHistorique> GetAllHistoriques();

        #endregion

        #region BSP Function : GetAllHistoriques

        UbiList<IHistorique> GetAllHistoriques(SbfQueryContext queryContext);

        #endregion

        #region BSP Function : GetHistoriques

        /// <summary>
        /// Filtered history search; for one exact row, GetHistoriqueBySK is narrower.
        /// </summary>
        UbiList<IHistorique> GetHistoriques(string suchThat, string distinctOn, string sortedBy);

        #endregion

        #region BSP Function : GetHistoriques

        UbiList<IHistorique> GetHistoriques(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        #endregion

        #region BSP Function : DeleteHistorique

        /// <summary>
        /// Deleting a history row uses the same error-container contract as the other deletes.
        /// </summary>
        bool DeleteHistorique(IHistorique historique, UbiErrorContainer errorContainer);

        #endregion


        #region BSP Function : GetByTiers

        /// <summary>
        /// Takes both the owning tiers Guid and the contact's own Guid, whereas GetTiersContact
        /// below needs only the contact Guid.
        /// </summary>
        ITiersContact GetByTiers(Guid idTiers, Guid instanceId);

        #endregion


        #region BSP Function : GetAllTiersContacts

        UbiList<ITiersContact> GetAllTiersContacts();

        #endregion

        #region BSP Function : GetAllTiersContacts

        UbiList<ITiersContact> GetAllTiersContacts(SbfQueryContext queryContext);

        #endregion

        #region BSP Function : GetTiersContact

        /// <summary>
        /// Guid lookup for a contact, though it is not named with the ByPK suffix used elsewhere.
        /// </summary>
        ITiersContact GetTiersContact(Guid instanceId);

        #endregion

        #region BSP Function : GetTiersContacts

        UbiList<ITiersContact> GetTiersContacts(string suchThat, string distinctOn, string sortedBy);

        #endregion

        #region BSP Function : GetTiersContacts

        UbiList<ITiersContact> GetTiersContacts(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        #endregion

        #region BSP Function : DeleteTiersContact

        bool DeleteTiersContact(ITiersContact tiersContact, UbiErrorContainer errorContainer);

        #endregion


        #region BSP Function : GetAllLogTrackings

        /// <summary>
        /// Change-log rows have list, Guid and index lookups in this interface, but no delete
        /// method.
        /// </summary>
        UbiList<ILogTracking> GetAllLogTrackings();

        #endregion

        #region BSP Function : GetAllLogTrackings

        UbiList<ILogTracking> GetAllLogTrackings(SbfQueryContext queryContext);

        #endregion

        #region BSP Function : GetLogTracking

        /// <summary>
        /// Single log row by its Guid.
        /// </summary>
        ILogTracking GetLogTracking(Guid instanceId);

        #endregion

        #region BSP Function : GetLogTrackings

        UbiList<ILogTracking> GetLogTrackings(string suchThat, string distinctOn, string sortedBy);

        #endregion

        #region BSP Function : GetLogTrackings

        UbiList<ILogTracking> GetLogTrackings(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        #endregion

        #region BSP Function : GetLogTrackingByIdxNomEcran

        /// <summary>
        /// Index lookup on NomEcran, returning the log rows recorded for one screen name.
        /// </summary>
        UbiList<ILogTracking> GetLogTrackingByIdxNomEcran(string nomEcran);

        #endregion

        #region BSP Function : GetLogTrackingByIdxNomEcran

        /// <summary>
        /// Same index lookup with a query context passed first.
        /// </summary>
        UbiList<ILogTracking> GetLogTrackingByIdxNomEcran(SbfQueryContext queryContext, string nomEcran);

        #endregion

        #region BSP Function : GetLogTrackingByIdxIdUtilsateur

        /// <summary>
        /// Index lookup on IdUtilisateur, returning the log rows recorded for one user Guid.
        /// </summary>
        UbiList<ILogTracking> GetLogTrackingByIdxIdUtilsateur(Guid idUtilisateur);

        #endregion

        #region BSP Function : GetLogTrackingByIdxIdUtilsateur

        UbiList<ILogTracking> GetLogTrackingByIdxIdUtilsateur(SbfQueryContext queryContext, Guid idUtilisateur);

        #endregion


        #region BSP Function : GetAllNotifications

        /// <summary>
        /// Notifications have list and Guid lookups and a creator, but no delete here; the unread
        /// ones come from GetNotificationsNonLues.
        /// </summary>
        UbiList<INotification> GetAllNotifications();

        #endregion

        #region BSP Function : GetAllNotifications

        UbiList<INotification> GetAllNotifications(SbfQueryContext queryContext);

        #endregion

        #region BSP Function : GetNotification

        /// <summary>
        /// A fetched notification carries EstLue and MarkAsRead for its read state.
        /// </summary>
        INotification GetNotification(Guid instanceId);

        #endregion

        #region BSP Function : GetNotifications

        UbiList<INotification> GetNotifications(string suchThat, string distinctOn, string sortedBy);

        #endregion

        #region BSP Function : GetNotifications

        /// <summary>
        /// Same filter strings as the other filtered overloads, with the query context first.
        /// </summary>
        UbiList<INotification> GetNotifications(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        #endregion

        #region BSP Reference : CreateFormatChaine ( Object reference BSRFormatChaine)

        /// <summary>
        /// Création des formats de caractères
        /// </summary>
        IFormatChaine CreateFormatChaine();

        #endregion

        #region BSP Reference : CreatePersonneAdresse ( Object reference BSPPersonneAdresse )

        /// <summary>
        /// Création de la relation entre personne et l'adresse
        /// </summary>
        IPersonneAdresse CreatePersonneAdresse();

        #endregion

        #region BSP Reference : CreateTiersAdresse ( Object reference BSPTiersAdresse )

        /// <summary>
        /// Création de la relation entre tiers et adresse
        /// </summary>
        ITiersAdresse CreateTiersAdresse();

        #endregion

        #region BSP Reference : CreateTiersContact ( Object reference BSPTiersContact )

        /// <summary>
        /// Création de la relation entre tiers et contact
        /// </summary>
        ITiersContact CreateTiersContact();

        #endregion

        #region BSP Reference : CreateLogTracking ( Object reference BSRLogTracking )

        /// <summary>
        /// Création d'un LogTracking
        /// </summary>
        ILogTracking CreateLogTracking();

        #endregion

        #region BSP Reference : CreateNotification ( Object reference BSRNotification )

        /// <summary>
        /// Création d'une notification.
        /// </summary>
        INotification CreateNotification();

        #endregion

    }
}
