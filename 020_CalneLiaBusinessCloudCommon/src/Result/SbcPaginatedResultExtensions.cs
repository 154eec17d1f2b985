/*
 * Turns a proxy response plus its already deserialised items into an IPagedResult, taking the page
 * index, page size and totals from the four pagination headers.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using CalneLia.BusinessCloud.Common.NSwag;

namespace CalneLia.BusinessCloud.Common.Result
{
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public static class SbcPaginatedResultExtensions
    {
        public const string PageIndexHeaderKey = "x-pagination-currentpage";
        public const string PageSizeHeaderKey = "x-pagination-itemsperpage";
        public const string TotalPagesHeaderKey = "x-pagination-totalpages";
        public const string TotalItemsHeaderKey = "x-pagination-totalitems";

        public static IPagedResult<T> ToPagedResult<T>(this ProxyResponse response, IEnumerable<T> collection)
        {
            // Each header must be present with one integer value, so "x-pagination-totalitems: 42"
            // yields 42. A missing or non-numeric header throws Exception, and a repeated one
            // makes Single throw.
            int ParseFromHeaders(string header)
            {
                if (!response.Headers.ContainsKey(header) || !int.TryParse(response.Headers[header].Single(), out int value))
                {
                    throw new Exception($"Invalid value for {header} header");
                }

                return value;
            }

            return new PagedResult<T>(ParseFromHeaders(PageIndexHeaderKey), ParseFromHeaders(PageSizeHeaderKey), ParseFromHeaders(TotalPagesHeaderKey), ParseFromHeaders(TotalItemsHeaderKey), collection);
        }
    }
}
