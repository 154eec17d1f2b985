/*
 * Records invoice entries for integration, and reads or writes the invoice configuration and a
 * view setting. Recording for one company by Guid returns per-record results, while the
 * parameterless form returns nothing.
 */
using CalneLia.Core.Model.RecordResults;
using System;
using System.Collections.Generic;

namespace CalneLia.Core.Services
{
  public interface IInvoicesService
  {
    List<IRecordingResult> RecordInvoiceEntriesFromCompanyToIntegrate(Guid id);
    void RecordInvoiceEntriesToIntegrate();
    void CreateInvoicesEntries();
    InvoiceConfig GetSettingsInvoiceConfig();
    bool GetAssetOriginalInvoiceViewSettings();
    void SetSettingsInvoiceConfig(InvoiceConfig invoiceConfig);
    void SetAssetOriginalInvoiceViewSettings(bool enabled);
    void EnsureInvoiceConfigUpToDate();
    void AddOrRemoveEinvoicingTask(bool add);
  }
}
