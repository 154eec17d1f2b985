/*
 * Kind of third party: customer, supplier, salaried or other.
 */
namespace CalneLia.MireVan.Services.Models.Extraction
{
    public enum ThirdPartyType
    {
        Customer,
        Supplier,
        Salaried,
        Other
    }
}
