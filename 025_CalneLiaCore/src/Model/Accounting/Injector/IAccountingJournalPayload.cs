/*
 * The payload for injecting a journal: a GUID id, a code, a name and an AccountingJournalType.
 */
using System;

namespace CalneLia.Core.Model.Accounting.Injector
{
    public interface IAccountingJournalPayload : IAccountingPayload
    {
        Guid Id { get; set; }

        string Code { get; set; }

        string Name { get; set; }

        AccountingJournalType Type { get; set; }
    }
}
