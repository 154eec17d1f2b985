using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CalneLia.Core.CloudConnector;
using CalneLia.Core.Log;
using CalneLia.Core.Model.CloudConnector;

namespace CalneLia.CloudConnector.Services
{
    /// <summary>
    /// Base of the connectors of partner applications: the ids of the company, organization and application
    /// it serves, the context its actions work on, and the views that show its messages, keyed by editor name.
    /// </summary>
    public abstract class ConnectorApplication : IConnectorApplication
    {
        protected ConnectorApplication(Guid companyId, Guid organizationId, Guid applicationId)
        {
            CompanyId = companyId;
            OrganizationId = organizationId;
            ApplicationId = applicationId;
        }

        public Guid CompanyId { get; }

        public Guid OrganizationId { get; }

        public Guid ApplicationId { get; }

        public ILogger Logger { get; set; }

        public Func<IContext> ContextGetter { get; set; }

        protected Dictionary<string, IConnectorApplicationView> Views { get; } = new Dictionary<string, IConnectorApplicationView>();

        /// <summary>Runs an action with no editor to show it.</summary>
        public Task ExecuteAction(string actionName)
        {
            return ExecuteActionAsync(actionName, null);
        }

        public abstract Task ExecuteActionAsync(string actionName, string editorName);

        /// <summary>Number of batches waiting for the application; a connector without batches has none.</summary>
        public virtual Task<int> CheckWaitingBatchesAsync()
        {
            return Task.FromResult(0);
        }

        public void AddView(string editorName, IConnectorApplicationView view)
        {
            Views[editorName] = view;
        }

        public void RemoveView(string editorName)
        {
            Views.Remove(editorName);
        }
    }
}
