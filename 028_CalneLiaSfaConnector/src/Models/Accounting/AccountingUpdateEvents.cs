/*
 * Narrows the generic update event to accounting payload kinds through marker interfaces with no
 * members. Each one is covariant in TPayload. An event that carries a more derived payload
 * therefore converts to IAccountingUpdateEvent<IAccountingPayload>, the event type that
 * IAccountingInjector consumes.
 */
using CalneLia.Core.Model.Accounting.Injector;
using CalneLia.Core.Model.Injector;

namespace CalneLia.Core.Model.Accounting
{
    /// <summary>An update of accounting data, as fed to the accounting injector.</summary>
    public interface IAccountingUpdateEvent<out TPayload> : IUpdateEvent<TPayload> where TPayload : IAccountingPayload
    {
    }

    /// <summary>
    /// Account events are limited to IAccountingAccountPayload. The same constraint pattern repeats
    /// for third-party accounts, journals and entries below.
    /// </summary>
    public interface IAccountingAccountUpdateEvent<out TPayload> : IAccountingUpdateEvent<TPayload> where TPayload : IAccountingAccountPayload
    {
    }

    public interface IAccountingThirdPartyAccountUpdateEvent<out TPayload> : IAccountingUpdateEvent<TPayload> where TPayload : IAccountingThirdPartyAccountPayload
    {
    }

    public interface IAccountingJournalUpdateEvent<out TPayload> : IAccountingUpdateEvent<TPayload> where TPayload : IAccountingJournalPayload
    {
    }

    public interface IAccountingEntryUpdateEvent<out TPayload> : IAccountingUpdateEvent<TPayload> where TPayload : IAccountingEntryPayload
    {
    }
}

namespace CalneLia.Core.Services.Accounting
{
    using CalneLia.Core.Model.Accounting;
    using CalneLia.Core.Model.Accounting.Injector;

    /// <summary>Writes accounting update events into an accounting period.</summary>
    public interface IAccountingInjector : IInjector<IAccountingInjectorContext, IAccountingUpdateEvent<IAccountingPayload>, IAccountingPayload, IAccountingPeriod>
    {
    }
}
