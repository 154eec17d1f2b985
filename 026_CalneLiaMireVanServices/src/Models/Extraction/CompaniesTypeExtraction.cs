/*
 * Picks the direction of a company transfer: extraction or reintegration.
 */
namespace CalneLia.MireVan.Services.Models.Extraction
{
    public enum CompaniesTypeExtraction
    {
        Extraction, Reintegration
    }
}
