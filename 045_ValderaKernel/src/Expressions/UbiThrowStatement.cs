/*
 * Raises a UbiException whose message is the string value of its expression. The expression is
 * converted to the string domain, and a null value gives an empty message. The statement never
 * completes normally, so it always counts as abrupt.
 */
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using System.Collections.Generic;

namespace Valdera.Kernel.Expressions
{
	/// <summary>
	/// Summary description for UbiThrowStatement.
	/// </summary>
	public sealed class UbiThrowStatement : UbiStatement
	{
		public UbiThrowStatement(UbiExpression exception)
		{
			Exception = UbiString.DefaultDomain.MakeAssignableExpression(exception);
		}
		
        public UbiExpression Exception { get; }

        internal override IEnumerable<UbiExpression> GetSubExpressions()
        {
			if (Exception != null) yield return Exception;		
        }
	
		protected internal override object GetValue(SbfContext context, object thisObj) {
			object val = Exception.GetValue(context, thisObj);
			string exp = val == null ? null : val.ToString();
			// Ensures the exception message is never null.
			if (exp == null) {
			    exp = "";
			}

		    // Inside a UbiStatementBlock this exception is wrapped again with the statement's
		    // text.
		    throw new UbiException(exp);
		}

		public override string Format(bool exact)
		{
			return "@throw " + Exception.Format(exact);
		}
		
		public override bool CheckAbruptCompletion()
		{
			return true;
		}
		
		public override bool PropagateOperation(UbiOperation operation, UbiOperationParameter parameter)
		{
			return operation.ApplyTo(Exception, parameter);
		}
	}
}
