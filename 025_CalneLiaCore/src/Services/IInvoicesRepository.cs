/*
 * Invoice persistence. Create, update and delete each report success as a bool. Reads go by
 * internal string id, external Guid, institution or auth-service Guid, or status string.
 */
using CalneLia.Core.Model.EInvoicing;
using System;
using System.Collections.Generic;

namespace CalneLia.Core.Services
{
  public interface IInvoicesRepository
  {
    bool CreateInvoice(IInvoiceEntity invoiceEntity);
    bool UpdateInvoice(IInvoiceEntity invoiceEntity);
    bool DeleteInvoice(IInvoiceEntity invoiceEntity);
    IInvoiceEntity GetInvoiceById(string invoiceId);
    IInvoiceEntity GetInvoiceByExternalId(Guid externalId);
    List<IInvoiceEntity> GetInvoicesById(List<string> invoiceIds);
    /// <summary>
    /// The flag lets callers leave out invoices that have already been accounted.
    /// </summary>
    List<IInvoiceEntity> GetInvoicesForCompaniesByInstitutionId(List<Guid> institutionIds, bool excludeAccountedInvoice);
    List<IInvoiceEntity> GetCompanyInvoicesByInstitutionId(Guid institutionId);
    List<IInvoiceEntity> GetCompanyInvoicesByAuthServiceId(Guid authServiceId);
    /// <summary>
    /// Returns an int per string key for one status.
    /// </summary>
    Dictionary<string, int> GetCompaniesInvoicesCountForAStatus(string status);
    List<IInvoiceEntity> GetCompaniesInvoicesForAStatus(string status);
    List<IInvoiceEntity> GetCompanyInvoicesByInstitutionIdAndStatus(Guid id, string status);
  }
}
