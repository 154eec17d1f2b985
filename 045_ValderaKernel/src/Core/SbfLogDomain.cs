using System;
using System.Collections.Generic;

namespace Valdera.Kernel.Core
{
    /// <summary>
    /// A named family of log messages that can be switched on and off, and limited to one
    /// identical message per second when RateLimitEnabled.
    /// </summary>
    public sealed class SbfLogDomain
    {
        private static readonly Dictionary<string, SbfLogDomain> _domains = new Dictionary<string, SbfLogDomain>();
        private string _lastMessage;
        private System.DateTime _lastMessageTime;

        private SbfLogDomain(string id)
        {
            Id = id;
        }

        /// <summary>
        /// The domain of that id, created enabled and rate limited on first use.
        /// </summary>
        public static SbfLogDomain ForId(string id)
        {
            lock (_domains)
            {
                if (!_domains.TryGetValue(id, out SbfLogDomain domain))
                    _domains[id] = domain = new SbfLogDomain(id);
                return domain;
            }
        }

        public string Id { get; }

        public bool Enabled { get; set; } = true;

        public bool RateLimitEnabled { get; set; } = true;

        public bool CanLog(string message)
        {
            if (!Enabled)
                return false;
            if (!RateLimitEnabled)
                return true;
            lock (this)
            {
                System.DateTime now = System.DateTime.UtcNow;
                if (message == _lastMessage && (now - _lastMessageTime).TotalSeconds < 1)
                    return false;
                _lastMessage = message;
                _lastMessageTime = now;
                return true;
            }
        }
    }
}
