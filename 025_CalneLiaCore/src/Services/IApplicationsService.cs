using CalneLia.Core.Model.Contact;
using System;
using System.Collections.Generic;

namespace CalneLia.Core.Services
{
    /// <summary>
    /// Manages the link between applications and companies, keyed by institution id.
    /// </summary>
    public interface IApplicationsService
    {
        /// <summary>
        /// Ajouter une application à une société donnée
        /// </summary>
        /// <param name="applicationEntity"></param>
        void CreateCompanyApplication(IApplicationEntity applicationEntity);

        /// <summary>
        /// Supprimer une application d'une société donnée
        /// </summary>
        /// <param name="institutionId"></param>
        /// <param name="applicationId"></param>
        void DeleteCompanyApplication(string institutionId, Guid applicationId);

        /// <summary>
        /// Supprimer une application de toutes les sociétés contenant l'application
        /// </summary>
        /// <param name="applicationId"></param>
        void DeleteEntitiesApplication(string applicationId);

        /// <summary>
        /// Récuperer les applications activées pour une société donnée
        /// </summary>
        /// <param name="institutionId"></param>
        /// <returns></returns>
        List<IApplicationEntity> GetCompanyApplications(string institutionId);

        /// <summary>
        /// Récupérer la liste des sociétés ayant l'applicaiton activé
        /// </summary>
        /// <param name="applicationName"></param>
        /// <returns></returns>
        List<string> GetActivatedCompaniesForAnApplication(string applicationName);

        /// <summary>
        /// Récupérer la liste des sociétés ayant l'application activé à partir de leur ID
        /// </summary>
        /// <param name="applicationId"></param>
        /// <returns></returns>
        List<string> GetActivatedCompaniesByApplicationId(string applicationId);

        /// <summary>
        /// Vérifier l'activation d'une societé (id ou code) pour une automatisation (automatisation full des json-injects)
        /// </summary>
        /// <param name="applicationName"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        bool CheckActivatedCompanieForAnApplication(string applicationName, string id);
    }
}
