/*
 * Declares the contract for reading the billing event log.
 */
using CalneLia.Core.Model.Common;

namespace CalneLia.Core.Billing
{
    public interface IBilling
    {
        EventLog GetBillingEventLog();
    }
}
