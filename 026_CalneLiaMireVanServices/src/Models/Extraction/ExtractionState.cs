/*
 * Extraction stages declared from BeforeTechnicalCoherence to End; any comparison by numeric value
 * depends on this order.
 */
namespace CalneLia.MireVan.Services.Models.Extraction
{
    public enum ExtractionState
    {
        BeforeTechnicalCoherence,
        BeforeCompaniesExtraction,
        BeforeCompanyExtracted,
        CompanyExtracted,
        BeforeDocumentsExtraction,
        BeforeExtractionBase,
        BeforeErrorsVerification,
        End
    }
}
