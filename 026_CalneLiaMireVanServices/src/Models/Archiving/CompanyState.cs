/*
 * Whether something already existed beforehand, with None when unset.
 */
namespace CalneLia.MireVan.Services.Models.Archiving
{
    public enum CompanyState
    {
        AllReadyExists,
        NotExistsBefore,
        None
    }
}
