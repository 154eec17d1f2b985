/*
 * The payload for injecting an account: a GUID id, a code and a name.
 */
using System;

namespace CalneLia.Core.Model.Accounting.Injector
{
    public interface IAccountingAccountPayload : IAccountingPayload
    {
        Guid Id { get; set; }

        string Code { get; set; }

        string Name { get; set; }
    }
}
