/*
 * Retrieves an invoice's document by invoice id, either from a given directory or as a PDF.
 */
using CalneLia.Core.Model.Common;

namespace CalneLia.Core.Services
{
  public interface IInvoicesDocumentsService
  {
    IDocument GetInvoiceDocument(string invoiceId);
    IDocument GetInvoiceDocumentFromDirectory(string invoiceId, string directory);
    IDocument GetInvoiceDocumentPdf(string invoiceId);
  }
}
