/*
 * Keeps one CloudConnectorResults per company key and creates it on first request. Callers
 * therefore always get a usable object, and the same one on later requests.
 */
using System;
using System.Collections.Generic;

namespace CalneLia.Core.Services
{
    public class DicoCloudConnectorResults
    {
        private Dictionary<Guid, CloudConnectorResults> CloudConnectorResultsDico { get; set; }
        public DicoCloudConnectorResults()
        {
            CloudConnectorResultsDico = new Dictionary<Guid, CloudConnectorResults>();
        }

        public CloudConnectorResults GetOneCloudConnectorResults(Guid company)
        {
            if (!CloudConnectorResultsDico.ContainsKey(company))
                CloudConnectorResultsDico[company] = new CloudConnectorResults();
            return CloudConnectorResultsDico[company];
        }

        public CloudConnectorResults GetOneCloudConnectorResults(string company)
        {
            Guid guid;

            // A string that is not a valid Guid, null included, falls back to Guid.Empty, so all
            // such strings share one result.
            try { guid = new Guid(company); }
            catch
            {
                guid = Guid.Empty;
            }

            return GetOneCloudConnectorResults(guid);
        }
    }
}
