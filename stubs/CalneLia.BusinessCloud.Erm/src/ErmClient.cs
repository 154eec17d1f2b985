// Stands in for the ERM service client (CalneLia.BusinessCloud.Erm.IErmClient): the service can't be
// reached here, so each tenant's records are kept in a JSON file of a local folder.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CalneLia.BusinessCloud.Common.Result;
using CalneLia.BusinessCloud.Erm.Models;
using CalneLia.BusinessCloud.Erm.Requests;
using CalneLia.BusinessCloud.Erm.Responses;
using Newtonsoft.Json;

namespace CalneLia.BusinessCloud.Erm
{
    /// <summary>
    /// Client records, customers, suppliers, employees, address locales and user access lists are
    /// kept per tenant in erm/{tenantId}.json under DataFolder, and every call reads that file
    /// again. Reads and writes of the file each take one static lock. An update reads the tenant
    /// data, changes the matching client, sets UpdatedAt to the current Unix time in milliseconds,
    /// and writes the whole tenant back. Upsert gives an item with an empty id a new guid, then
    /// replaces any item with the same id, so a list holds at most one item per id. A client is
    /// open to any user unless some user lists it, in which case only the users listing it have
    /// access. A missing record throws InvalidOperationException with an inner ApiException
    /// carrying status 404. Locale pages count from 1, and the page count rounds up, so 26 locales
    /// with a page size of 25 give 2 pages.
    /// </summary>
    public interface IErmClient
    {
        Task<GetClientByIdResponse> GetClientByIdAsync(Guid tenantId, Guid clientId, CancellationToken cancellationToken, string includes = null);

        Task<CreateClientResponse> CreateClientAsync(Guid tenantId, CreateClientRequest request, CancellationToken cancellationToken);

        Task UpdateClientAsync(Guid tenantId, Guid clientId, ClientModel client, CancellationToken cancellationToken);

        Task UpdateClientAddressAsync(Guid tenantId, Guid clientId, AddressModel address, CancellationToken cancellationToken);

        Task UpdateClientEmailAddressAsync(Guid tenantId, Guid clientId, EmailAddressModel emailAddress, CancellationToken cancellationToken);

        Task UpdateClientPhoneNumberAsync(Guid tenantId, Guid clientId, PhoneNumberModel phoneNumber, CancellationToken cancellationToken);

        Task<bool> GetUserHasAccessToClientAsync(Guid tenantId, Guid clientId, Guid userId, CancellationToken cancellationToken);

        Task<IPagedResult<AddressLocale>> GetAddressLocalesAsync(Guid tenantId, CancellationToken cancellationToken, string filter = null, string orderBy = null, int pageIndex = 1, int pageSize = 25);

        Task<GetCustomerByIdResponse> GetCustomerByIdAsync(Guid tenantId, Guid customerId, CancellationToken cancellationToken, string includes = null);

        Task<GetSupplierByIdResponse> GetSupplierByIdAsync(Guid tenantId, Guid supplierId, CancellationToken cancellationToken, string includes = null);

        Task<GetEmployeeByIdResponse> GetEmployeeByIdAsync(Guid tenantId, Guid employeeId, CancellationToken cancellationToken, string includes = null);
    }

    /// <summary>What the service holds for one tenant.</summary>
    public class ErmTenantData
    {
        public List<GetClientByIdResponse> Clients { get; set; } = new List<GetClientByIdResponse>();
        public List<GetCustomerByIdResponse> Customers { get; set; } = new List<GetCustomerByIdResponse>();
        public List<GetSupplierByIdResponse> Suppliers { get; set; } = new List<GetSupplierByIdResponse>();
        public List<GetEmployeeByIdResponse> Employees { get; set; } = new List<GetEmployeeByIdResponse>();
        public List<AddressLocale> AddressLocales { get; set; } = new List<AddressLocale>();
        /// <summary>Client ids each user id may see; a client listed for no user is open to all.</summary>
        public Dictionary<Guid, List<Guid>> UserClients { get; set; } = new Dictionary<Guid, List<Guid>>();
    }

    public class ErmClient : IErmClient
    {
        private static readonly object FileLock = new object();

        /// <summary>The folder is the "BusinessCloud.DataFolder" setting, else a folder of the temp directory.</summary>
        public ErmClient() : this(ConfigurationManager.AppSettings["BusinessCloud.DataFolder"])
        {
        }

        public ErmClient(string dataFolder)
        {
            DataFolder = string.IsNullOrEmpty(dataFolder) ? Path.Combine(Path.GetTempPath(), "BusinessCloud") : dataFolder;
        }

        public string DataFolder { get; }

        public string GetTenantFile(Guid tenantId) => Path.Combine(DataFolder, "erm", tenantId + ".json");

        public ErmTenantData Read(Guid tenantId)
        {
            lock (FileLock)
            {
                var file = GetTenantFile(tenantId);
                return File.Exists(file) ? JsonConvert.DeserializeObject<ErmTenantData>(File.ReadAllText(file)) : new ErmTenantData();
            }
        }

        public void Write(Guid tenantId, ErmTenantData data)
        {
            lock (FileLock)
            {
                var file = GetTenantFile(tenantId);
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.WriteAllText(file, JsonConvert.SerializeObject(data, Formatting.Indented));
            }
        }

        private void Change(Guid tenantId, Guid clientId, Action<GetClientByIdResponse> change)
        {
            var data = Read(tenantId);
            var client = data.Clients.FirstOrDefault(c => c.Id == clientId) ?? throw NotFound("client", clientId);
            change(client);
            client.UpdatedAt = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
            Write(tenantId, data);
        }

        private static InvalidOperationException NotFound(string what, Guid id)
        {
            return new InvalidOperationException($"No {what} {id}", new Common.HttpClient.ApiException($"No {what} {id}", 404, null, new Dictionary<string, IEnumerable<string>>(), null));
        }

        private static void Upsert<T>(List<T> items, T item) where T : HashableModel
        {
            if (item.Id == Guid.Empty)
            {
                item.Id = Guid.NewGuid();
            }

            items.RemoveAll(i => i.Id == item.Id);
            items.Add(item);
        }

        public Task<GetClientByIdResponse> GetClientByIdAsync(Guid tenantId, Guid clientId, CancellationToken cancellationToken, string includes = null)
        {
            var client = Read(tenantId).Clients.FirstOrDefault(c => c.Id == clientId) ?? throw NotFound("client", clientId);
            return Task.FromResult(client);
        }

        public Task<CreateClientResponse> CreateClientAsync(Guid tenantId, CreateClientRequest request, CancellationToken cancellationToken)
        {
            var data = Read(tenantId);
            var client = new GetClientByIdResponse
            {
                Id = Guid.NewGuid(),
                Name = request.Name,
                ClientCode = request.ClientCode,
                SubType = request.SubType == null ? null : new SubTypeModel { Id = Guid.Parse(request.SubType.Id), Name = request.SubType.Name },
                CountryCode = request.CountryCode,
                CountryOfRegistration = request.CountryOfRegistration,
                LocaleCode = request.LocaleCode,
                Website = request.Website,
                Person = request.Person,
                Business = request.Business,
                External = request.External,
                CreatedAt = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(),
                IndustryCodes = request.IndustryCodes
            };
            request.Addresses.ForEach(a => Upsert(client.Addresses, a));
            request.PhoneNumbers.ForEach(p => Upsert(client.PhoneNumbers, p));
            request.EmailAddresses.ForEach(e => Upsert(client.EmailAddresses, e));
            request.AdditionalRegistrationNumbers.ForEach(r => Upsert(client.AdditionalRegistrationNumbers, r));
            data.Clients.Add(client);
            Write(tenantId, data);
            return Task.FromResult(new CreateClientResponse { Id = client.Id });
        }

        public Task UpdateClientAsync(Guid tenantId, Guid clientId, ClientModel model, CancellationToken cancellationToken)
        {
            Change(tenantId, clientId, client =>
            {
                client.Name = model.Name;
                client.ClientCode = model.ClientCode;
                client.CountryCode = model.CountryCode;
                client.CountryOfRegistration = model.CountryOfRegistration;
                client.LocaleCode = model.LocaleCode;
                client.Website = model.Website;
                client.Person = model.Person;
                client.Business = model.Business;
                client.OrgServiceBusinessId = model.OrgServiceBusinessId;
            });
            return Task.CompletedTask;
        }

        public Task UpdateClientAddressAsync(Guid tenantId, Guid clientId, AddressModel address, CancellationToken cancellationToken)
        {
            Change(tenantId, clientId, client => Upsert(client.Addresses, address));
            return Task.CompletedTask;
        }

        public Task UpdateClientEmailAddressAsync(Guid tenantId, Guid clientId, EmailAddressModel emailAddress, CancellationToken cancellationToken)
        {
            Change(tenantId, clientId, client => Upsert(client.EmailAddresses, emailAddress));
            return Task.CompletedTask;
        }

        public Task UpdateClientPhoneNumberAsync(Guid tenantId, Guid clientId, PhoneNumberModel phoneNumber, CancellationToken cancellationToken)
        {
            Change(tenantId, clientId, client => Upsert(client.PhoneNumbers, phoneNumber));
            return Task.CompletedTask;
        }

        public Task<bool> GetUserHasAccessToClientAsync(Guid tenantId, Guid clientId, Guid userId, CancellationToken cancellationToken)
        {
            var data = Read(tenantId);
            var restricted = data.UserClients.Values.Any(ids => ids.Contains(clientId));
            return Task.FromResult(data.Clients.Any(c => c.Id == clientId)
                                   && (!restricted || (data.UserClients.TryGetValue(userId, out var ids) && ids.Contains(clientId))));
        }

        public Task<IPagedResult<AddressLocale>> GetAddressLocalesAsync(Guid tenantId, CancellationToken cancellationToken, string filter = null, string orderBy = null, int pageIndex = 1, int pageSize = 25)
        {
            var locales = Read(tenantId).AddressLocales;
            return Task.FromResult<IPagedResult<AddressLocale>>(new Page<AddressLocale>(locales, pageIndex, pageSize));
        }

        public Task<GetCustomerByIdResponse> GetCustomerByIdAsync(Guid tenantId, Guid customerId, CancellationToken cancellationToken, string includes = null)
        {
            return Task.FromResult(Read(tenantId).Customers.FirstOrDefault(c => c.Id == customerId) ?? throw NotFound("customer", customerId));
        }

        public Task<GetSupplierByIdResponse> GetSupplierByIdAsync(Guid tenantId, Guid supplierId, CancellationToken cancellationToken, string includes = null)
        {
            return Task.FromResult(Read(tenantId).Suppliers.FirstOrDefault(c => c.Id == supplierId) ?? throw NotFound("supplier", supplierId));
        }

        public Task<GetEmployeeByIdResponse> GetEmployeeByIdAsync(Guid tenantId, Guid employeeId, CancellationToken cancellationToken, string includes = null)
        {
            return Task.FromResult(Read(tenantId).Employees.FirstOrDefault(c => c.Id == employeeId) ?? throw NotFound("employee", employeeId));
        }
    }

    /// <summary>One page of a list, pages counted from 1.</summary>
    internal class Page<T> : IPagedResult<T>
    {
        public Page(IList<T> all, int pageIndex, int pageSize)
        {
            PageIndex = pageIndex;
            PageSize = pageSize;
            TotalItems = all.Count;
            TotalPages = (all.Count + pageSize - 1) / pageSize;
            Items = all.Skip((pageIndex - 1) * pageSize).Take(pageSize).ToList();
        }

        public int PageIndex { get; }
        public int PageSize { get; }
        public int TotalPages { get; }
        public int TotalItems { get; }
        public IEnumerable<T> Items { get; }
    }
}
