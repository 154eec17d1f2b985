/*
 * Keeps the user's favourite companies in memory and in a file through an injected serializer. A
 * Lazy wrapper loads the list once, on first access. Every query reads that same list. Each change
 * (an insert, an update that finds a match, or a delete) writes the whole list back through Save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using CalneLia.MireVan.Services.Models;
using CalneLia.MireVan.Services.Serializers;

namespace CalneLia.MireVan.Services.Repositories
{
    public class FavoritesCompaniesRepository : IRepository<Company>
    {
        public FavoritesCompaniesRepository(ISerializer<List<Company>> serializer, string filePath)
        {
            FilePath = filePath ?? throw new ArgumentNullException(nameof(filePath));
            Serializer = serializer ?? throw new ArgumentNullException(nameof(serializer));
            // Lazy defers the file read until the first query or change, then keeps the loaded
            // list for the life of the repository.
            Lazy = new Lazy<List<Company>>(() => Serializer.Load(FilePath));
        }

        private string FilePath { get; }

        private ISerializer<List<Company>> Serializer { get; }

        private List<Company> Companies => Lazy.Value;

        private Lazy<List<Company>> Lazy { get; }

        public List<Company> FindBy(Expression<Func<Company, bool>> predicate)
        {
            return GetAll().AsQueryable().Where(predicate).ToList();
        }

        public List<Company> FindOrderedBy<TKey>(Expression<Func<Company, bool>> predicate, Expression<Func<Company, TKey>> orderByExpression)
        {
            return GetAll().AsQueryable().Where(predicate).OrderBy(orderByExpression).ToList();
        }

        /// <summary>
        /// Returns the cached list itself. Changes a caller makes to it are seen by later queries
        /// but reach the file only at the next Save.
        /// </summary>
        public List<Company> GetAll()
        {
            return Companies;
        }

        public Company GetFirstOrDefault(Expression<Func<Company, bool>> predicate)
        {
            return GetAll().AsQueryable().FirstOrDefault(predicate);
        }

        public void Insert(Company item)
        {
            Companies.Add(item);
            Save();
        }

        public void Update(Company item)
        {
            // Companies are matched by Code. When none matches, nothing changes and nothing is
            // written.
            var index = Companies.FindIndex(c => c.Code == item.Code);
            if (index >= 0)
            {
                Companies[index] = item;
                Save();
            }
        }

        public void Delete(Company item)
        {
            // Remove uses Company's equality to find the item. Save runs even when no element was
            // removed.
            Companies.Remove(item);
            Save();
        }

        public void Save()
        {
            Serializer.Save(Companies, FilePath);
        }
    }
}
