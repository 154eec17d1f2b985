// Stands in for the access control service client (CalneLia.BusinessCloud.AccessControl): the service can't
// be reached here, so the granted policies are read from a JSON file of a local folder.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CalneLia.BusinessCloud.AccessControl.Requests;
using Newtonsoft.Json;

namespace CalneLia.BusinessCloud.AccessControl.Requests
{
    public class CheckPolicyRequest
    {
        public string Resource { get; set; }
        public string Action { get; set; }
    }
}

namespace CalneLia.BusinessCloud.AccessControl
{
    public interface IAccessControlClient
    {
        /// <summary>The environment name that prefixes resources.</summary>
        string GetEnvironment();

        Task<bool> CheckPolicyAsync(Guid tenantId, string subject, CheckPolicyRequest request, CancellationToken cancellationToken);
    }

    /// <summary>One granted policy: a subject may do an action ("all" for any) on a resource of a tenant.</summary>
    public class Policy
    {
        public Guid TenantId { get; set; }
        public string Subject { get; set; }
        public string Resource { get; set; }
        public string Action { get; set; }
    }

    public class AccessControlClient : IAccessControlClient
    {
        /// <summary>The folder is the "BusinessCloud.DataFolder" setting, else a folder of the temp directory.</summary>
        public AccessControlClient() : this(ConfigurationManager.AppSettings["BusinessCloud.DataFolder"])
        {
        }

        public AccessControlClient(string dataFolder)
        {
            DataFolder = string.IsNullOrEmpty(dataFolder) ? Path.Combine(Path.GetTempPath(), "BusinessCloud") : dataFolder;
        }

        public string DataFolder { get; }

        public string PoliciesFile => Path.Combine(DataFolder, "policies.json");

        /// <summary>The "BusinessCloud.Environment" setting, else "local".</summary>
        public string GetEnvironment()
        {
            return ConfigurationManager.AppSettings["BusinessCloud.Environment"] ?? "local";
        }

        public Task<bool> CheckPolicyAsync(Guid tenantId, string subject, CheckPolicyRequest request, CancellationToken cancellationToken)
        {
            var policies = File.Exists(PoliciesFile) ? JsonConvert.DeserializeObject<List<Policy>>(File.ReadAllText(PoliciesFile)) : new List<Policy>();
            return Task.FromResult(policies.Any(p => p.TenantId == tenantId && p.Subject == subject && p.Resource == request.Resource
                                                     && (p.Action == "all" || p.Action == request.Action)));
        }
    }
}
