namespace Sage.CloudID.OAuthClient
{
    using System;

    /// <summary>
    /// Represents an expiry object that can return a <see cref="DateTime"/> or <see cref="TimeSpan"/> when the token should expire.
    /// </summary>
    [Serializable]
    public sealed class Expiry : IEquatable<Expiry>
    {
        /// <summary>
        /// Gets the <see cref="DateTime"/> UTC value when this token will expire.
        /// </summary>
        public DateTime ExpiryUTC { get; private set; }

        /// <summary>
        /// Gets the remaining <see cref="TimeSpan"/> until this token expires.
        /// </summary>
        public TimeSpan ExpiresIn
        {
            get
            {
                // Recomputed from the clock on every read, so it shrinks over time and becomes
                // negative once the expiry has passed.
                return this.ExpiryUTC - DateTime.UtcNow;
            }

            private set
            {
                // Converts a relative span to an absolute UTC time once, at construction. For
                // example, a 3600-second span created at 12:00:00 UTC gives an ExpiryUTC of
                // 13:00:00.
                this.ExpiryUTC = DateTime.UtcNow.Add(value);
            }
        }

        /// <summary>
        /// Gets a value indicating whether this token has expired.
        /// </summary>
        public bool HasExpired => this.ExpiresIn < TimeSpan.Zero;

        /// <summary>
        /// Initialises a new instance of the <see cref="Expiry"/> class.
        /// </summary>
        /// <param name="expiryUTC">The expiry date and time in UTC.</param>
        public Expiry(DateTime expiryUTC)
        {
            // Stored as given; its Kind is neither checked nor converted, so a local time makes
            // HasExpired off by the local offset.
            this.ExpiryUTC = expiryUTC;
        }

        /// <summary>
        /// Initialises a new instance of the <see cref="Expiry"/> class.
        /// </summary>
        /// <param name="expiresIn">The expiry timespan from now.</param>
        public Expiry(TimeSpan expiresIn)
        {
            this.ExpiresIn = expiresIn;
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString()
        {
            // The expiry shows only the date part. ExpiresIn is written as d.hh:mm:ss, e.g.
            // 1.02:03:04.
            return $"[ExpiresAt: {this.ExpiryUTC:yyyy-MM-dd} UTC, ExpiresIn: {this.ExpiresIn:d\\.hh\\:mm\\:ss}]";
        }

        #region Equality

        public static bool operator ==(Expiry expiry1, Expiry expiry2)
        {
            // Equal when both are the same instance (including both null) or both have the same
            // ExpiryUTC.
            return ReferenceEquals(expiry1, expiry2) || (!(expiry1 is null) && expiry1.Equals(expiry2));
        }

        public static bool operator !=(Expiry expiry1, Expiry expiry2)
        {
            return !(expiry1 == expiry2);
        }

        public bool Equals(Expiry? other)
        {
            // DateTime equality compares ticks and ignores Kind, so a local and a UTC value with
            // equal ticks compare as equal.
            return !(other is null) && this.ExpiryUTC == other.ExpiryUTC;
        }

        public override bool Equals(object? obj)
        {
            return this.Equals(obj as Expiry);
        }

        public override int GetHashCode()
        {
            // Hashes only ExpiryUTC, which keeps it consistent with Equals.
            return this.ExpiryUTC.GetHashCode();
        }

        #endregion
    }
}
