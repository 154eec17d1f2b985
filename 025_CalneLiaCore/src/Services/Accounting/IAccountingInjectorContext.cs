/*
 * Describes an injector context rooted on an accounting period, adding three read-only flags that
 * control what injection may create.
 */
using CalneLia.Core.Model.Accounting;
using CalneLia.Core.Model.Injector;

namespace CalneLia.Core.Services.Accounting
{
    public interface IAccountingInjectorContext : IInjectorContext<IAccountingPeriod>
    {
        bool WithAccountCreation { get; }
        bool WithJournalCreation { get; }
        bool ThirdPartyAccountLinkedToCollectiveAccount { get; }
    }
}
