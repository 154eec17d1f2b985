/*
 * Reintegration stages from BeforeCompaniesReintegration to End, including a separate revision
 * step.
 */
namespace CalneLia.MireVan.Services.Models.Extraction
{
    public enum ReintegrationState
    {
        BeforeCompaniesReintegration,
        BeforeCompanyReintegrated,
        CompanyReintegrated,
        RevisionReintegrated,
        BeforeDocumentsReintegration,
        BeforeErrorsVerification,
        End
    }
}
