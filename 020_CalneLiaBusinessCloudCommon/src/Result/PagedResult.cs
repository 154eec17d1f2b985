/*
 * Immutable page of results. Only the item sequence is checked for null. The four counts are
 * stored as given, without range checks.
 */
using System.Collections.Generic;
using JetBrains.Annotations;

namespace CalneLia.BusinessCloud.Common.Result
{
    internal class PagedResult<TEntity> : IPagedResult<TEntity>
    {
        public PagedResult(int pageIndex, int pageSize, int totalPages, int totalItems, [NotNull] IEnumerable<TEntity> items)
        {
            PageIndex = pageIndex;
            PageSize = pageSize;
            TotalPages = totalPages;
            TotalItems = totalItems;
            // Items are kept by reference, so a lazy sequence is only enumerated when a consumer
            // reads it.
            Items = items ?? throw new System.ArgumentNullException(nameof(items));
        }

        public int PageIndex { get; }

        public int PageSize { get; }

        public int TotalPages { get; }

        public int TotalItems { get; }

        public IEnumerable<TEntity> Items { get; }
    }
}
