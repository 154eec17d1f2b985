// Stands in for the ledger service client (CalneLia.BusinessCloud.LedgerService.ILedgerServiceClient): the
// service can't be reached here, so each tenant's ledger is kept in a JSON file of a local folder.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CalneLia.BusinessCloud.LedgerService.Responses;
using Newtonsoft.Json;

namespace CalneLia.BusinessCloud.LedgerService
{
    public interface ILedgerServiceClient
    {
        /// <summary>Financial years, filtered by "StartDate ge yyyy-MM-dd" and ordered by "StartDate" when asked.</summary>
        Task<ICollection<FinancialYearOverview>> GetAllFinancialYearsAsync(Guid tenantId, CancellationToken cancellationToken, string filter = null, string orderBy = null);

        Task<FinancialYear> GetFinancialYearByIdAsync(Guid tenantId, Guid financialYearId, CancellationToken cancellationToken);

        /// <summary>Entry lines of a period, filtered by "Transaction.Category eq X" and ordered by "LedgerEntry.Date" when asked.</summary>
        Task<ICollection<LedgerEntryItem>> GetAllLedgerEntryItemsAsync(Guid tenantId, Guid companyTenantId, CancellationToken cancellationToken, Guid financialYearId, Guid periodId, string filter = null, string orderBy = null, string expand = null);
    }

    /// <summary>What the service holds for one tenant.</summary>
    public class LedgerTenantData
    {
        public List<FinancialYear> FinancialYears { get; set; } = new List<FinancialYear>();
        public List<LedgerEntryItem> LedgerEntryItems { get; set; } = new List<LedgerEntryItem>();
    }

    public class LedgerServiceClient : ILedgerServiceClient
    {
        /// <summary>The folder is the "BusinessCloud.DataFolder" setting, else a folder of the temp directory.</summary>
        public LedgerServiceClient() : this(ConfigurationManager.AppSettings["BusinessCloud.DataFolder"])
        {
        }

        public LedgerServiceClient(string dataFolder)
        {
            DataFolder = string.IsNullOrEmpty(dataFolder) ? Path.Combine(Path.GetTempPath(), "BusinessCloud") : dataFolder;
        }

        public string DataFolder { get; }

        public string GetTenantFile(Guid tenantId) => Path.Combine(DataFolder, "ledger", tenantId + ".json");

        public LedgerTenantData Read(Guid tenantId)
        {
            var file = GetTenantFile(tenantId);
            return File.Exists(file) ? JsonConvert.DeserializeObject<LedgerTenantData>(File.ReadAllText(file)) : new LedgerTenantData();
        }

        public void Write(Guid tenantId, LedgerTenantData data)
        {
            var file = GetTenantFile(tenantId);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, JsonConvert.SerializeObject(data, Formatting.Indented));
        }

        public Task<ICollection<FinancialYearOverview>> GetAllFinancialYearsAsync(Guid tenantId, CancellationToken cancellationToken, string filter = null, string orderBy = null)
        {
            IEnumerable<FinancialYear> years = Read(tenantId).FinancialYears;
            if (filter != null && filter.StartsWith("StartDate ge "))
            {
                var from = DateTime.Parse(filter.Substring("StartDate ge ".Length));
                years = years.Where(y => y.StartDate.DateTime >= from);
            }

            if (orderBy == "StartDate")
            {
                years = years.OrderBy(y => y.StartDate);
            }

            return Task.FromResult<ICollection<FinancialYearOverview>>(years.Select(y => new FinancialYearOverview { Id = y.Id, StartDate = y.StartDate, EndDate = y.EndDate }).ToList());
        }

        public Task<FinancialYear> GetFinancialYearByIdAsync(Guid tenantId, Guid financialYearId, CancellationToken cancellationToken)
        {
            return Task.FromResult(Read(tenantId).FinancialYears.FirstOrDefault(y => y.Id == financialYearId));
        }

        public Task<ICollection<LedgerEntryItem>> GetAllLedgerEntryItemsAsync(Guid tenantId, Guid companyTenantId, CancellationToken cancellationToken, Guid financialYearId, Guid periodId, string filter = null, string orderBy = null, string expand = null)
        {
            var items = Read(tenantId).LedgerEntryItems.Where(i => i.FinancialYearId == financialYearId && i.PeriodId == periodId);
            if (filter != null && filter.StartsWith("Transaction.Category eq "))
            {
                var category = filter.Substring("Transaction.Category eq ".Length);
                items = items.Where(i => i.LedgerEntry?.Transaction?.Category == category);
            }

            if (orderBy == "LedgerEntry.Date")
            {
                items = items.OrderBy(i => i.LedgerEntry?.Date);
            }

            return Task.FromResult<ICollection<LedgerEntryItem>>(items.ToList());
        }
    }
}
