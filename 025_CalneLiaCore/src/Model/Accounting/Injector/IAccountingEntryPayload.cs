/*
 * The payload for injecting an entry: a GUID id and its list of line payloads.
 */
using System;
using System.Collections.Generic;

namespace CalneLia.Core.Model.Accounting.Injector
{
    public interface IAccountingEntryPayload : IAccountingPayload
    {
        Guid Id { get; set; }

        List<IAccountingLinePayload> Lines { get; set; }
    }
}
