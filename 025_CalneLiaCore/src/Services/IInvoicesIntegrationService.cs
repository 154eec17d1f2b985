/*
 * Processes invoices from a selected path and returns an int.
 */
namespace CalneLia.Core.Services
{
  public interface IInvoicesIntegrationService
  {
    int InvoicesProcess(string selectedPath);
  }
}
