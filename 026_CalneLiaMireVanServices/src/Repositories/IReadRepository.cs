/*
 * Read-only query contract over a class type; results come back as lists, and predicates are
 * expression trees, so an implementation can translate them into a query.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace CalneLia.MireVan.Services.Repositories
{
    public interface IReadRepository<T> where T : class
    {
        List<T> GetAll();
        List<T> FindBy(Expression<Func<T, bool>> predicate);
        List<T> FindOrderedBy<TKey>(Expression<Func<T, bool>> predicate, Expression<Func<T, TKey>> orderByExpression);
        T GetFirstOrDefault(Expression<Func<T, bool>> predicate);
    }
}
