/*
 * Adds insert, update and delete to the read contract, with Save as a separate call.
 */
namespace CalneLia.MireVan.Services.Repositories
{
    public interface IRepository<T> : IReadRepository<T> where T : class
    {
        void Insert(T item);

        void Update(T item);

        void Delete(T item);

        void Save();
    }
}
