/*
 * Two-way mapping contract: each direction converts either one item or a list, which gives four
 * Map overloads.
 */
using System.Collections.Generic;

namespace CalneLia.MireVan.Services.Mappers
{
    public interface IMapper<TSource, TDestination>
    {
        TDestination Map(TSource entity);
        List<TDestination> Map(List<TSource> entities);
        TSource Map(TDestination entity);
        List<TSource> Map(List<TDestination> entities);
    }
}
