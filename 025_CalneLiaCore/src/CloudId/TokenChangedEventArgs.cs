/*
 * Event data carrying a token's expiry time, remaining time and expired flag. The constructor
 * stores each value independently, so callers must keep them consistent.
 */
using System;

namespace CalneLia.Core.CloudId
{
    public class TokenChangedEventArgs : EventArgs
    {
        public TokenChangedEventArgs(DateTime expiryUTC, TimeSpan expiresIn, bool hasExpired)
        {
            ExpiryUTC = expiryUTC;
            ExpiresIn = expiresIn;
            HasExpired = hasExpired;
        }

        public DateTime ExpiryUTC { get; }

        public TimeSpan ExpiresIn { get; }

        public bool HasExpired { get; }
    }
}
