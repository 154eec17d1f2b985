// Stands in for the connected bridge service client (CalneLia.BusinessCloud.ConnectedBridge): the service
// can't be reached here, so provisioned accounts are kept in a JSON file of a local folder.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CalneLia.BusinessCloud.ConnectedBridge.Request;
using CalneLia.BusinessCloud.ConnectedBridge.Response;
using Newtonsoft.Json;

namespace CalneLia.BusinessCloud.ConnectedBridge.Request
{
    /// <summary>
    /// Request and response models for provisioning accounts, with a client that keeps every
    /// provisioned account as one list in connectedbridge.json under DataFolder. Each call reads
    /// the whole list from that file, and provisioning appends to it and writes it back.
    /// Provisioning is keyed by the subscription's back-office id: a known id gets back its stored
    /// response, while a new one gets fresh guids. A new account has one product instance per
    /// requested licence plus a client management instance, each with a licence expiring one year
    /// from the call. The owner lookup and the business lookup both match the given string against
    /// BackOfficeId, and an unknown id throws InvalidOperationException with an inner ApiException
    /// carrying status 403.
    /// </summary>
    public class User
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public string Locale { get; set; }
    }

    public class ProductLicence
    {
        public string Product { get; set; }
        public string ProductLicenseType { get; set; }
    }

    public class ProductSubscription
    {
        public string BackOfficeId { get; set; }
        public string BackOfficeSource { get; set; }
    }

    public class BusinessAddress
    {
        public string Line1 { get; set; }
        public string Line2 { get; set; }
        public string Type { get; set; }
        public string City { get; set; }
        public string PostCode { get; set; }
        public string Country { get; set; }
    }

    public class Business
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string RegisteredCountry { get; set; }
        public string RegisteredLocation { get; set; }
        public string RegistrationNumber { get; set; }
        public BusinessAddress Address { get; set; }
    }

    public class ProvisionAccountRequest
    {
        public User User { get; set; }
        public ProductLicence[] ProductLicences { get; set; }
        public ProductSubscription ProductSubscription { get; set; }
        public Business Business { get; set; }
    }
}

namespace CalneLia.BusinessCloud.ConnectedBridge.Response
{
    public class ProductLicence
    {
        public Guid Id { get; set; }
        public string ProductLicenseType { get; set; }
        public DateTimeOffset? Expires { get; set; }
    }

    public class ProductInstance
    {
        public Guid Id { get; set; }
        public Guid TenantId { get; set; }
        public string ProductCode { get; set; }
        public List<ProductLicence> ProductLicences { get; set; } = new List<ProductLicence>();
    }

    public class AccountOwnerResponse
    {
        public string Email { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
    }

    public class GetBusinessByGeIdResponse
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public List<ProductInstance> ProductInstances { get; set; } = new List<ProductInstance>();
    }
}

namespace CalneLia.BusinessCloud.ConnectedBridge
{
    public class ProvisionAccountResponse
    {
        public Guid UserId { get; set; }
        public Guid AccountId { get; set; }
        public Guid BusinessId { get; set; }
        public Guid ProductSubscriptionId { get; set; }
        public List<ProductInstance> ProductInstances { get; set; } = new List<ProductInstance>();
    }

    public interface IConnectedBridgeClient
    {
        Task<ProvisionAccountResponse> ProvisionAccountAsync(ProvisionAccountRequest request, CancellationToken cancellationToken);

        Task<AccountOwnerResponse> GetAccountOwnerByBackOfficeIdAsync(string backOfficeId, CancellationToken cancellationToken);

        Task<GetBusinessByGeIdResponse> GetBusinessByGeIdAsync(string geId, CancellationToken cancellationToken);
    }

    /// <summary>An account as provisioned: its back-office id, owner, business and product instances.</summary>
    public class ProvisionedAccount
    {
        public string BackOfficeId { get; set; }
        public AccountOwnerResponse Owner { get; set; }
        public string BusinessName { get; set; }
        public ProvisionAccountResponse Account { get; set; }
    }

    public class ConnectedBridgeClient : IConnectedBridgeClient
    {
        /// <summary>The folder is the "BusinessCloud.DataFolder" setting, else a folder of the temp directory.</summary>
        public ConnectedBridgeClient() : this(ConfigurationManager.AppSettings["BusinessCloud.DataFolder"])
        {
        }

        public ConnectedBridgeClient(string dataFolder)
        {
            DataFolder = string.IsNullOrEmpty(dataFolder) ? Path.Combine(Path.GetTempPath(), "BusinessCloud") : dataFolder;
        }

        public string DataFolder { get; }

        private string File_ => Path.Combine(DataFolder, "connectedbridge.json");

        public List<ProvisionedAccount> Read()
        {
            return File.Exists(File_) ? JsonConvert.DeserializeObject<List<ProvisionedAccount>>(File.ReadAllText(File_)) : new List<ProvisionedAccount>();
        }

        public void Write(List<ProvisionedAccount> accounts)
        {
            Directory.CreateDirectory(DataFolder);
            File.WriteAllText(File_, JsonConvert.SerializeObject(accounts, Formatting.Indented));
        }

        private ProvisionedAccount Find(string backOfficeId)
        {
            return Read().FirstOrDefault(a => a.BackOfficeId == backOfficeId)
                   ?? throw new InvalidOperationException($"No account for {backOfficeId}", new Common.HttpClient.ApiException("Forbidden", 403, "{\"code\":\"403\"}", new Dictionary<string, IEnumerable<string>>(), null));
        }

        /// <summary>Provisions an account once per back-office id: a second call answers the first account.</summary>
        public Task<ProvisionAccountResponse> ProvisionAccountAsync(ProvisionAccountRequest request, CancellationToken cancellationToken)
        {
            var accounts = Read();
            var existing = accounts.FirstOrDefault(a => a.BackOfficeId == request.ProductSubscription?.BackOfficeId);
            if (existing != null)
            {
                return Task.FromResult(existing.Account);
            }

            var expires = DateTimeOffset.UtcNow.AddYears(1);
            ProductInstance Instance(string productCode, string licenseType) => new ProductInstance
            {
                Id = Guid.NewGuid(),
                TenantId = Guid.NewGuid(),
                ProductCode = productCode,
                ProductLicences = { new Response.ProductLicence { Id = Guid.NewGuid(), ProductLicenseType = licenseType, Expires = expires } }
            };

            var response = new ProvisionAccountResponse
            {
                UserId = Guid.NewGuid(),
                AccountId = Guid.NewGuid(),
                BusinessId = request.Business?.Id is Guid id && id != Guid.Empty ? id : Guid.NewGuid(),
                ProductSubscriptionId = Guid.NewGuid(),
                ProductInstances = request.ProductLicences.Select(l => Instance(l.Product, l.ProductLicenseType)).ToList()
            };
            response.ProductInstances.Add(Instance("sbc_client_management", "sbc_client_management_standard"));

            accounts.Add(new ProvisionedAccount
            {
                BackOfficeId = request.ProductSubscription?.BackOfficeId,
                Owner = new AccountOwnerResponse { Email = request.User?.Email, FirstName = request.User?.FirstName, LastName = request.User?.LastName },
                BusinessName = request.Business?.Name,
                Account = response
            });
            Write(accounts);
            return Task.FromResult(response);
        }

        public Task<AccountOwnerResponse> GetAccountOwnerByBackOfficeIdAsync(string backOfficeId, CancellationToken cancellationToken)
        {
            return Task.FromResult(Find(backOfficeId).Owner);
        }

        public Task<GetBusinessByGeIdResponse> GetBusinessByGeIdAsync(string geId, CancellationToken cancellationToken)
        {
            var account = Find(geId);
            return Task.FromResult(new GetBusinessByGeIdResponse
            {
                Id = account.Account.BusinessId,
                Name = account.BusinessName,
                ProductInstances = account.Account.ProductInstances
            });
        }
    }
}
