using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CalneLia.Core.CloudConnector;
using CalneLia.Core.Log;
using CalneLia.Core.Model.CloudConnector;
using CalneLia.Core.Model.Contact;

namespace CalneLia.Core.Services
{
    /// <summary>
    /// Connection settings for the connector. MaxWaitingBatches caps how many queued batches are
    /// allowed.
    /// </summary>
    public interface ICloudConnectorConfig
    {
        /// <summary>
        /// The base URL of the connector.
        /// </summary>
        string EndPoint { get; set; }
        /// <summary>
        /// Account name used to sign in to the connector.
        /// </summary>
        string UserName { get; set; }
        /// <summary>
        /// Password paired with UserName.
        /// </summary>
        string UserPassword { get; set; }
        /// <summary>
        /// Local working directory used by the connector.
        /// </summary>
        string RootDirectory { get; set; }
        /// <summary>
        /// Base URL of the Azure storage service.
        /// </summary>
        string AzureEndPoint { get; set; }

        /// <summary>
        /// Upper limit on the number of batches left waiting.
        /// </summary>
        int MaxWaitingBatches { get; set; }
    }

    /// <summary>
    /// Drives the cloud connector: activating organisations, managing the applications of entities
    /// and companies, and running their events.
    /// </summary>
    public interface ICloudConnectorService
    {
        /// <summary>
        /// Access to the contact directory through the connector.
        /// </summary>
        IContactsService ContactsService { get; }

        /// <summary>
        /// Connection settings currently in use.
        /// </summary>
        ICloudConnectorConfig Config { get; }

        /// <summary>
        /// Service activé ou non.
        /// </summary>
        bool ServiceEnabled { get; }

        ///<summary>
        /// Vérifie si les informations relatives au client correspondent.
        ///</summary>
        Task<Tuple<bool, string>> CheckOctaveInformations(string customerCode, string invoiceCode);

        /// <summary>
        ///Activer l'organisation.
        /// </summary>
        Task<Tuple<bool, string>> ActivateOrganization(
            string entityId,
            string octaveCode,
            string administratorEmail,
            string invoiceNumber,
            string signature);

        /// <summary>
        ///Créer l'administrateur de l'organisation.
        /// </summary>
        Task<bool> CreateOrganizationAdministrator(string entityId, string collaboratorId);

        /// <summary>
        /// Récupérarer les applications d'une entité
        /// </summary>
        Task<IEnumerable<IApplication>> GetApplicationsAsync(Guid entityId);

        /// <summary>
        /// Récupérer une application inscrite dans le connecteur
        /// </summary>
        /// <returns></returns>
        Task<IApplication> GetApplicationAsync(Guid applicationId);

        /// <summary>
        /// Récupérer la liste des applications locals (Off-line)
        /// </summary>
        /// <returns></returns>
        IEnumerable<ILocalApplication> GetLocalApplications(Guid companyId);

        /// <summary>
        /// Récupérer les applications d'une société
        /// </summary>
        Task<IEnumerable<IApplication>> GetCompanyApplicationsAsync(Guid entityId, Guid companyId, bool isEntity);

        /// <summary>
        /// Récupérer les applications disponibles pour une Entity.
        /// </summary>
        Task<IEnumerable<IApplication>> GetApplicationsAvailableForCompanyAsync(Guid entityId, Guid companyId);

        /// <summary>
        /// Activer une application pour une entité.
        /// </summary>
        Task<bool> EnableApplication(IEntityRole entity, IApplication application, string textCgu, string versionCgu);

        /// <summary>
        /// Activer une application pour une société Coala.
        /// </summary>
        Task<bool> EnableCompanyApplication(IEntityRole entity, ICompanyRole company, IApplication application, IApplicationEntity applicationEntity, string textCgu, string versionCgu);

        /// <summary>
        /// Désactiver une application pour une entité.
        /// </summary>
        Task<bool> DisableApplication(Guid entityId, string applicationId, IApplication application);

        /// <summary>
        /// Désactiver une application pour une societé.
        /// </summary>
        Task<bool> DisableCompanyApplication(Guid entityId, Guid companyId, Guid applicationId, string institutionId);

        /// <summary>
        /// Récupérer l'entité activée pour la base connectée.
        /// </summary>
        Task<IEntityRole> GetActivatedOrganization();

        /// <summary>
        /// azure + organisation + definition company + activation application timeout
        /// </summary>
        Task InitializeCompany(ICompanyRole company);

        /// <summary>
        /// Ajout d'un context d'accès au modèle relationnel 50C ou Encours pour les applications de la société.
        /// </summary>
        void SetCompanyApplicationsContext(Guid companyId, string contextName, Func<IContext> contextGetter);

        /// <summary>
        /// Ajout d'un model visuel pour le fournisseur d'un éditeur.
        /// </summary>
        void SetCompanyApplicationsUiContext(Guid companyId, string editorName, IConnectorApplicationView view);

        /// <summary>
        /// Removes the view registered for this company and editor, the reverse of
        /// SetCompanyApplicationsUiContext.
        /// </summary>
        void RemoveCompanyApplicationsUiContext(Guid companyId, string editorName);

        /// <summary>
        ///     Récupérer la liste des menus d'un editorName pour les applications de la société.
        /// </summary>
        List<IApplicationMenu> GetCompanyApplicationsMenusForEditor(Guid companyId, string editorName);

        /// <summary>
        /// Enregistrement des menus.
        /// </summary>
        List<IApplicationMenu> GetCompanyApplicationsToolBarItemsForEditor(Guid companyId, string editorName);

        /// <summary>
        ///     Vérifie l'état d'activation des applications pour la société.
        /// </summary>
        /// <param name="companyId">Id de la société à vérifier.</param>
        /// <param name="editorName">Nom de l'éditeur associé à l'application.</param>
        /// <returns>Indique si les applications sont activées</returns>
        bool IsCompanyApplicationsActivatedForEditor(Guid? companyId, string editorName);

        /// <summary>
        ///     Lancer les events specifique de fermeture de periode pour une application.
        /// </summary>
        Task ExecuteCompanyApplicationsEventsForEditorAsync(Guid companyId, string editorName, string eventType);

        /// <summary>
        ///     Permet de récuperer le nombre de batch à 'WAITING' par application.
        /// </summary>
        Task<Dictionary<string, int>> CheckWaitingBatchesForEditor(Guid companyId, string editorName, string eventType);

        /// <summary>
        ///     Permet de récuperer le nombre de batch à 'WAITING' par application.
        /// </summary>
        Task<Dictionary<string, int>> CheckWaitingBatches(Guid companyId);

        /// <summary>
        /// Lancer les events specifique de cluster database pour les applications de la societe.
        /// </summary>
        void ExecuteCompanyApplicationsDatabaseEvents(Guid companyId, string eventType, string clusterType);

        /// <summary>
        /// Lance l'injection puis la génération pour chaque application.
        /// </summary>
        /// <param name="companyId">GUID société</param>
        /// <param name="context">Type of state : ONSTART, ONEXIT, ONEXITDLL...</param>
        void ExecuteCompanyApplicationsInjectsThenGenerates(Guid companyId, string context);

        /// <summary>
        /// Runs a configuration event for one application of the company.
        /// </summary>
        void ExecuteCompanyApplicationsConfigurationEvents(Guid companyId, string eventType, Guid applicationId);

        /// <summary>
        /// Returns the configuration of one application's event as a string.
        /// </summary>
        string GetCompanyApplicationsConfigurationEvents(Guid companyId, string eventType, Guid applicationId);

        /// <summary>
        /// Récupérer les specs de l'application selon le nom de l'action passée en paramètres.
        /// </summary>
        /// <param name="companyId">Identifiant de l'entreprise.</param>
        /// <param name="eventType">Nom de l'action.</param>
        /// <returns></returns>
        List<string> GetCompanyApplicationsConfigurationEventsActionName(Guid companyId, string eventType);

        /// <summary>
        /// Vérifi qu'au moins une application est activée pour une societé données.
        /// </summary>
        /// <param name="companyId">Identifiant de la societé.</param>
        /// <param name="type">Type de l'application.</param>
        /// <returns></returns>
        bool IsCompanyApplicationActivated(Guid companyId, string type);

        /// <summary>
        /// permet de vérifier si l'utilisateur en cours doit déclancher l'import
        /// </summary>
        /// <param name="companyCode">code dossier du fichier .nxl</param>
        /// <returns></returns>
        bool IsNotifyImport(string companyCode);

        /// <summary>
        /// Records the batch id of the last JSON inject for this application and company code.
        /// </summary>
        void UpdateNotifyJsonInject(string applicationName, string companyCode, string batchId);

        /// <summary>
        /// Crée une application privée, son éditeur en dur et les droits liés
        /// Ne pas utiliser dans une société
        /// </summary>
        /// <param name="application">L'application à créer</param>
        /// <param name="contact">Le contact associé à l'application</param>
        Task<IApplication> CreatePrivateApplication(IApplication application, IContact contact);

        /// <summary>
        /// Crée les droits pour la private application dans cloudconnector
        /// </summary>
        /// <param name="applicationCreated">application venant du retrun de coalaService.CreatePrivateApplication</param>
        /// <param name="application">application à partir de laquelle la creation a été faites</param>
        void CreateCloudConnectorPrivateApplicationPermissions(IApplication applicationCreated, IApplication application);

        /// <summary>
        /// Enregistre l'application privée auprès de l'entité et la marque privée
        /// </summary>
        /// <param name="entity">entité à laquelle on souhaite associer l'application privée</param>
        /// <param name="application">application à associer</param>
        /// <param name="textCgu">CGU à proposer</param>
        /// <param name="versionCgu">version des CGU</param>
        bool RegisterPrivateApplication(IEntityRole entity, IApplication application, string textCgu, string versionCgu);

        /// <summary>
        /// Crée une nouvelle application locale (non enregistrable auprès du connecteur)
        /// </summary>
        IApplication NewApplication(string name, string description, string url, string logo, string type);

        /// <summary>
        /// Crée un nouveau contact liée à une application locale
        /// </summary>
        IContact NewApplicationContact(string lastName, string firstName, string email, string phoneNumber);

        /// <summary>
        /// Récupère la liste des options disponibles pour une application
        /// </summary>
        /// <param name="cloudConnectorId">Id de l'application dans le connecteur</param>
        /// <param name="applicationId">Id de l'application dans le connecteur</param>
        /// <returns></returns>
        Task<List<ApplicationOption>> GetApplicationsOptions(Guid cloudConnectorId, Guid applicationId);

        /// <summary>
        ///     Reforce la resynchronisation d'une notification afin de réinjecter un JSON précisément.
        /// </summary>
        void Resync(Guid cloudConnectorId, Guid applicationId);

        /// <summary>
        /// Error handler used while processing.
        /// </summary>
        AddTreatError AddTreatError { get; }

        /// <summary>
        /// Liste des options disponibles pour une application
        /// </summary>
        /// <param name="applicationId">Id de l'application dans le connecteur</param>
        /// <returns></returns>
        List<ApplicationOption> GetApplicationOptions(Guid applicationId);
    }
}
