/*
 * A token's expiry as a UTC instant, the time remaining, and an expired flag.
 */
using System;

namespace CalneLia.Core.CloudId
{
    public interface IExpiry
    {
        DateTime ExpiryUTC { get; }

        TimeSpan ExpiresIn { get; }

        bool HasExpired { get; }
    }
}
