using CalneLia.MireVan.Services.Models;

namespace CalneLia.MireVan.Services.Repositories
{
    /// <summary>
    /// Companies of the practice, whatever their storage (SOS, SQL view or contacts database).
    /// </summary>
    public interface ICompaniesRepository : IReadRepository<Company>
    {
    }

    /// <summary>
    /// Collaborators of the practice.
    /// </summary>
    public interface ICollaboratorsRepository : IReadRepository<Collaborator>
    {
    }

    /// <summary>
    /// Billing entities (cabinets) of the practice.
    /// </summary>
    public interface IEntitiesRepository : IReadRepository<Entity>
    {
    }
}
