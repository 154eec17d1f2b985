using CalneLia.Core.Model.Common;

namespace CalneLia.Core.Database
{
    /// <summary>
    /// Repository for accounting events
    /// </summary>
    public interface IEventRepository : IGenericRepository<IEvent>
    {
        /// <summary>
        /// Find the first event on the repository
        /// </summary>
        /// <returns>The event</returns>
        /// <exception cref="EventRepositoryException"/>
        IEvent GetEvent();
    }
}
