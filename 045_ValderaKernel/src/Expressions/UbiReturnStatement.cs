/*
 * Ends evaluation with an optional value. The constructor converts the expression to the return
 * domain. GetValue yields the value, or null for a bare return. Since neither is VoidValue, an
 * enclosing UbiStatementBlock stops at this statement and returns that result.
 */
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using System.Collections.Generic;

namespace Valdera.Kernel.Expressions
{
	/// <summary>
	/// Summary description for UbiReturnStatement.
	/// </summary>
	public sealed class UbiReturnStatement : UbiStatement
	{
		public UbiReturnStatement(UbiDomain domain, UbiExpression expression)
		{
			// The expression is converted so it can be assigned to the given return domain.
			Expression = domain.MakeAssignableExpression(expression);
		}
		
		public UbiReturnStatement()
		{
		}
		
        public UbiExpression Expression { get; }

        internal override IEnumerable<UbiExpression> GetSubExpressions() {
			if (Expression != null) yield return Expression;		
        }
	
		protected internal override object GetValue(SbfContext context, object thisObj)
		{
			return Expression?.GetValue(context, thisObj);
		}

		public override string Format(bool exact)
		{
			return "@return" + (Expression == null ? "" : " " + Expression.Format(exact));
		}
		
		/// <summary>
		/// Always abrupt, so a statement placed after it in a block is reported as never executed.
		/// </summary>
		public override bool CheckAbruptCompletion()
		{
			return true;
		}
		
		public override bool PropagateOperation(UbiOperation operation, UbiOperationParameter parameter)
		{
			return operation.ApplyTo(Expression, parameter);
		}
	}
}
