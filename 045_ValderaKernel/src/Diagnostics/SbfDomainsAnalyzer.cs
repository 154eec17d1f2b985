using System;
using System.Collections.Generic;

namespace Valdera.Kernel.Diagnostics
{
    /// <summary>
    /// Tells which counter domains are active from a definition like "Cache,Sql" (or "*"). No
    /// definition means every domain is active.
    /// </summary>
    internal class SbfDomainsAnalyzer
    {
        private readonly HashSet<string> _domains;

        internal SbfDomainsAnalyzer(string domainDefinitions)
        {
            if (!string.IsNullOrEmpty(domainDefinitions) && domainDefinitions.Trim() != "*")
            {
                _domains = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);
                foreach (string domain in domainDefinitions.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
                    _domains.Add(domain.Trim());
            }
        }

        internal bool IsDomainActive(string domainName)
        {
            return _domains == null || (domainName != null && _domains.Contains(domainName));
        }
    }
}
