/*
 * Receives trace callbacks around query execution: the incoming expression, the state before and
 * after running, and any exception. The before and after hooks also get the expression that is
 * still left.
 */
using System;
using System.Linq.Expressions;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Collections;

namespace Valdera.Kernel.Meta.Linq
{
	public interface ISbfQueryableTracking
	{
		void TraceExpression(Expression exp);
		void TraceBeforeExecute(SbfQueryContext queryContext, Expression exp, Expression remainingExpression);
		void TraceException(Exception exp);
		void TraceAfterExecute(SbfQueryContext queryContext, UbiCollection result, Expression remainingExpression);
	}
}
