/*
 * Runs named actions, optionally for one editor, counts waiting batches and keeps views keyed by
 * editor name; the logger and the context getter can be swapped after creation.
 */
using CalneLia.Core.Log;
using CalneLia.Core.Model.CloudConnector;
using System;
using System.Threading.Tasks;

namespace CalneLia.Core.CloudConnector
{
    public interface IConnectorApplication
    {
        ILogger Logger { get; set; }
        Func<IContext> ContextGetter { get; set; }

        Task ExecuteAction(string actionName);
        Task ExecuteActionAsync(string actionName, string editorName);
        Task<int> CheckWaitingBatchesAsync();

        void AddView(string editorName, IConnectorApplicationView view);
        void RemoveView(string editorName);

    }
}
