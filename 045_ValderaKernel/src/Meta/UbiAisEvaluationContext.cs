/*
 * Wraps a UbiEvaluationContext so it can pass through the shared IMetaEvaluationContext interface.
 */
using Sage.Shared.MetaModel;
using Valdera.Kernel.Expressions;

namespace Valdera.Kernel.Meta
{
	public class UbiAisEvaluationContext : IMetaEvaluationContext
	{
		internal UbiEvaluationContext EvaluationContext
		{
			get;
		}

		public UbiAisEvaluationContext(UbiEvaluationContext evaluationContext)
		{
			EvaluationContext = evaluationContext;
		}
	}
}
