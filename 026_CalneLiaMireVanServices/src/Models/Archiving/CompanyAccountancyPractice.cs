/*
 * Distinguishes a company from an accountancy practice within archiving.
 */
namespace CalneLia.MireVan.Services.Models.Archiving
{
    public enum CompanyAccountancyPractice
    {
        Company,
        AccountancyPractice
    }
}
