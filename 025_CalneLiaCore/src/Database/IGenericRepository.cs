using System;
using System.Linq;
using System.Linq.Expressions;

namespace CalneLia.Core.Database
{
    /// <summary>
    /// Generic Repository
    /// </summary>
    /// <remarks>Be careful with ClosedXML behaviour when updating/deleting
    /// as it won't apply directly into memory but instead write directly 
    /// into the file when needed
    /// </remarks>
    /// <typeparam name="T">Return type of queries</typeparam>
    /// <exception cref="RepositoryException" />
    public interface IGenericRepository<T> where T : class
    {
        /// <summary>
        /// Get all items
        /// </summary>
        /// <returns>All items</returns>
        /// <exception cref="RepositoryException" />
        IQueryable<T> GetAll();

        /// <summary>
        /// Find items from a predicate
        /// </summary>
        /// <param name="predicate">The predicate</param>
        /// <returns>Found items</returns>
        /// <exception cref="RepositoryException" />
        IQueryable<T> FindBy(Expression<Func<T, bool>> predicate);

        /// <summary>
        /// Add a new entity
        /// </summary>
        /// <param name="entity">The entity to add</param>
        void Add(T entity);

        /// <summary>
        /// Delete an entity
        /// </summary>
        /// <param name="entity">The entity to delete</param>
        void Delete(T entity);

        /// <summary>
        /// Remove all entities
        /// </summary>
        /// <param name="match">The predicate</param>
        void RemoveAll(Expression<Func<T, bool>> match);


        /// <summary>
        /// Edit an entity
        /// </summary>
        /// <param name="entity">The entity to edit</param>
        void Edit(T entity);

        /// <summary>
        /// Save pending changes (needed when inserting too)
        /// </summary>
        void Save();
    }
}
