/*
 * Extends IOrderedQueryable with its processor, main factory, main manager, a settable query
 * target and access to its query context.
 */
using System.Linq;
using System.Linq.Expressions;

namespace Valdera.Kernel.Meta.Linq
{
	public interface ISbfQueryable : IOrderedQueryable
	{
		SbfQueryableProcessor Processor { get; }
		SbfQueryContext.QueryTargetEnum QueryTarget { get; set; }
		UbiBaseObject.Factory MainFactory { get; }
		SbfBaseMainManager MainManager { get; }
		SbfQueryContext GetQueryContext();
	}
}
