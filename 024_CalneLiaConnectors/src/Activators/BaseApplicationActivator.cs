using CalneLia.Core.CloudConnector;
using CalneLia.Core.Log;
using CalneLia.Core.Model.CloudConnector;
using CalneLia.Core.Model.Contact;
using CalneLia.Core.Services;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CalneLia.Connectors.Activators
{
    /// <summary>
    /// Default activator: it keeps the identity of the app, allows every enable and disable step
    /// and adds no action, and the derived activators override only what they need.
    /// </summary>
    public class BaseApplicationActivator : IApplicationActivator
    {
        public Guid ApplicationId { get; }

        public string ApplicationName { get; }

        public string ApplicationType { get; }

        protected internal ICloudConnectorService CloudConnectorService { get; }

        protected internal ILogger Logger { get; }

        public BaseApplicationActivator(Guid applicationId, string applicationName, string applicationType, ICloudConnectorService cloudConnectorService, ILogger logger)
        {
            ApplicationId = applicationId;
            ApplicationName = applicationName;
            ApplicationType = applicationType;
            // The service and logger are required; the id, name and type may be anything,
            // including null.
            CloudConnectorService = cloudConnectorService ?? throw new ArgumentNullException(nameof(cloudConnectorService));
            Logger = logger ?? throw new ArgumentNullException(nameof(logger));
        }

        public virtual Task<List<ApplicationOption>> GetOptionsAsync()
        {
            // Null means the app has no options of its own, not an empty list.
            return Task.FromResult<List<ApplicationOption>>(null);
        }

        /// <summary>
        /// Called before site activation
        /// </summary>
        /// <param name="accountancyPractice">Accountancy practice who wants to enable application</param>
        /// <returns>True if site activation is allowed, false otherwise</returns>
        public virtual Task<bool> OnSiteEnablingAsync(IEntityRole accountancyPractice)
        {
            // Pas d'empèchement supplémentaire au sein de COALA
            return Task.FromResult(true);
        }

        /// <summary>
        /// Called after site activation
        /// </summary>
        /// <param name="accountancyPractice">Accountancy practice who wants to enable application</param>
        public virtual Task OnSiteEnabledAsync(IEntityRole accountancyPractice)
        {
            // Aucune action supplémentaire
            return Task.CompletedTask;
        }

        /// <summary>
        /// Called before site disactivation
        /// </summary>
        /// <returns>True if site disactivation is allowed, false otherwise</returns>
        public virtual Task<bool> OnSiteDisablingAsync()
        {
            // Pas d'empèchement supplémentaire au sein de COALA
            return Task.FromResult(true);
        }

        /// <summary>
        /// Called after site disactivation
        /// </summary>
        public virtual Task OnSiteDisabledAsync()
        {
            // Aucune action supplémentaire
            return Task.CompletedTask;
        }

        /// <summary>
        /// Called before company activation
        /// </summary>
        /// <param name="accountancyPractice">Accountancy practice who wants to enable application</param>
        /// <param name="company">Company enabled</param>
        /// <returns>True if company activation is allowed, false otherwise</returns>
        public virtual Task<bool> OnCompanyEnablingAsync(IEntityRole accountancyPractice, ICompanyRole company)
        {
            // Pas d'empèchement supplémentaire au sein de COALA
            return Task.FromResult(true);
        }

        /// <summary>
        /// Called after company activation
        /// </summary>
        /// <param name="accountancyPractice">Accountancy practice who wants to enable application</param>
        /// <param name="company">Company enabled</param>
        public virtual Task OnCompanyEnabledAsync(IEntityRole accountancyPractice, ICompanyRole company)
        {
            // Aucune action supplémentaire
            return Task.CompletedTask;
        }

        /// <summary>
        /// Called before company disactivation
        /// </summary>
        /// <returns>True if company disactivation is allowed, false otherwise</returns>
        public virtual Task<bool> OnCompanyDisablingAsync()
        {
            // Pas d'empèchement supplémentaire au sein de COALA
            return Task.FromResult(true);
        }

        /// <summary>
        /// Called after company disactivation
        /// </summary>
        public virtual Task OnCompanyDisabledAsync()
        {
            // Aucune action supplémentaire
            return Task.CompletedTask;
        }
    }
}
