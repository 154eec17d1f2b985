/*
 * A context handle that resolves to its accounting period, flushes its object, and finds a context
 * by an optional date range.
 */
using System;

using CalneLia.Core.CloudConnector;

namespace CalneLia.Core.Model.Accounting
{
    public interface IAccountingPeriodReference : IContext
    {
        IAccountingPeriod GetAccountingPeriod();

        void FlushObject();

        FindContextResult FindContext(string v, DateTime? startDate, DateTime? endDate);
    }
}
