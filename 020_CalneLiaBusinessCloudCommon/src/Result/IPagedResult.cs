using System.Collections.Generic;

namespace CalneLia.BusinessCloud.Common.Result
{
    /// <summary>
    /// One page of results with the paging counts the service returned.
    /// </summary>
    public interface IPagedResult<out TEntity>
    {
        int PageIndex { get; }

        int PageSize { get; }

        int TotalPages { get; }

        int TotalItems { get; }

        IEnumerable<TEntity> Items { get; }
    }
}
