/*
 * Generic injector: given a context bound to root type TRoot and a list of update events carrying
 * TPayload, it returns an accounting integration report.
 */
using CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting;
using CalneLia.Core.Model.Injector;
using System.Collections.Generic;

namespace CalneLia.Core.Services
{
    public interface IInjector<TContext, TEvent, TPayload, TRoot>
        where TContext : IInjectorContext<TRoot>
        where TEvent : IUpdateEvent<TPayload>
    {
        AccountingBusinessIntegrationReport Process(TContext context, List<TEvent> updateEvents);
    }
}
