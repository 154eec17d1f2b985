// Stands in for AutoMapper.Extensions.ExpressionMapping's query data source: a query over the source type is
// seen as a query over a mapped type, so that predicates and orderings written on the mapped type run on it.
using System.Linq;
using AutoMapper.QueryableExtensions;

namespace AutoMapper.Extensions.ExpressionMapping
{
    public interface IQueryDataSourceInjection<TSource>
    {
        /// <summary>The source query projected to TDestination by the mapper's maps.</summary>
        IQueryable<TDestination> For<TDestination>();
    }

    public static class Extensions
    {
        public static IQueryDataSourceInjection<TSource> UseAsDataSource<TSource>(this IQueryable<TSource> dataSource, IMapper mapper)
        {
            return new QueryDataSourceInjection<TSource>(dataSource, mapper);
        }

        private class QueryDataSourceInjection<TSource> : IQueryDataSourceInjection<TSource>
        {
            private readonly IQueryable<TSource> dataSource;
            private readonly IMapper mapper;

            public QueryDataSourceInjection(IQueryable<TSource> dataSource, IMapper mapper)
            {
                this.dataSource = dataSource;
                this.mapper = mapper;
            }

            public IQueryable<TDestination> For<TDestination>()
            {
                return dataSource.ProjectTo<TDestination>(mapper.ConfigurationProvider);
            }
        }
    }
}
