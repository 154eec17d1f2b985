/*
 * Wraps a UbiCompilationContext so it can pass through the shared IMetaCompilationContext
 * interface and be unwrapped again later.
 */
using Sage.Shared.MetaModel;
using Valdera.Kernel.Expressions;

namespace Valdera.Kernel.Meta
{
	public class UbiAisCompilationContext : IMetaCompilationContext
	{
		internal UbiCompilationContext CompilationContext
		{
			get;
		}

		public UbiAisCompilationContext(UbiCompilationContext compilationContext)
		{
			CompilationContext = compilationContext;
		}
	}
}
