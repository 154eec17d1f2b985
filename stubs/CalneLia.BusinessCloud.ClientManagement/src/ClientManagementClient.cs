// Stands in for the client management service client (CalneLia.BusinessCloud.ClientManagement): the service
// can't be reached here, so the products connected to each client are kept in a JSON file of a local folder.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using CalneLia.BusinessCloud.ClientManagement.Requests;
using Newtonsoft.Json;

namespace CalneLia.BusinessCloud.ClientManagement.Requests
{
    public class ConnectProductToClientRequest
    {
        public string ProductCode { get; set; }
    }
}

namespace CalneLia.BusinessCloud.ClientManagement
{
    public interface IClientManagementClient
    {
        /// <summary>True when the product is connected to the client (or already was).</summary>
        Task<bool> ConnectProductToClientAsync(Guid tenantId, Guid clientId, ConnectProductToClientRequest request, CancellationToken cancellationToken);
    }

    public class ClientManagementClient : IClientManagementClient
    {
        /// <summary>The folder is the "BusinessCloud.DataFolder" setting, else a folder of the temp directory.</summary>
        public ClientManagementClient() : this(ConfigurationManager.AppSettings["BusinessCloud.DataFolder"])
        {
        }

        public ClientManagementClient(string dataFolder)
        {
            DataFolder = string.IsNullOrEmpty(dataFolder) ? Path.Combine(Path.GetTempPath(), "BusinessCloud") : dataFolder;
        }

        public string DataFolder { get; }

        public string GetTenantFile(Guid tenantId) => Path.Combine(DataFolder, "clientmanagement", tenantId + ".json");

        /// <summary>The product codes connected to each client id.</summary>
        public Dictionary<Guid, HashSet<string>> Read(Guid tenantId)
        {
            var file = GetTenantFile(tenantId);
            return File.Exists(file) ? JsonConvert.DeserializeObject<Dictionary<Guid, HashSet<string>>>(File.ReadAllText(file)) : new Dictionary<Guid, HashSet<string>>();
        }

        public Task<bool> ConnectProductToClientAsync(Guid tenantId, Guid clientId, ConnectProductToClientRequest request, CancellationToken cancellationToken)
        {
            if (clientId == Guid.Empty || string.IsNullOrEmpty(request?.ProductCode))
            {
                return Task.FromResult(false);
            }

            var connections = Read(tenantId);
            if (!connections.TryGetValue(clientId, out var products))
            {
                connections[clientId] = products = new HashSet<string>();
            }

            products.Add(request.ProductCode);
            var file = GetTenantFile(tenantId);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, JsonConvert.SerializeObject(connections, Formatting.Indented));
            return Task.FromResult(true);
        }
    }
}
