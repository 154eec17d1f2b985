/*
 * Evaluates a conditional statement. The condition is checked as boolean when built and evaluated
 * as a predicate against the query context at run time. Only the chosen branch's value is
 * returned, and the result is VoidValue when the condition fails and there is no else branch. The
 * else branch is optional, so the members that touch it tolerate null.
 */
using System.Collections.Generic;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;

namespace Valdera.Kernel.Expressions
{
	public sealed class UbiIfStatement : UbiStatement
	{
		public UbiIfStatement (UbiExpression condition, UbiExpression thenStatement, UbiExpression elseStatement)
		{
			Condition = condition;
			ThenStatement = thenStatement;
			ElseStatement = elseStatement;
			// The check runs after the fields are set, so a non-boolean condition fails at
			// construction rather than during evaluation.
			UbiExpression.CheckBoolean (Condition);
		}

		public UbiExpression Condition {get;}
		public UbiExpression ThenStatement {get;}
		public UbiExpression ElseStatement {get;}

		internal override IEnumerable<UbiExpression> GetSubExpressions ()
		{
			if (Condition != null)
				yield return Condition;
			if (ThenStatement != null)
				yield return ThenStatement;
			if (ElseStatement != null)
				yield return ElseStatement;
		}

		protected internal override object GetValue (SbfContext context, object thisObj)
		{
			if (Condition.EvalPredicate (context.QueryContext, thisObj))
				return ThenStatement.GetValue (context, thisObj);
			else if (ElseStatement != null)
				return ElseStatement.GetValue (context, thisObj);
			else
				return VoidValue;
		}

		public override string Format (bool exact)
		{
			return "@if " + Condition.Format (exact) + " " + ThenStatement.Format (exact)
				+ (ElseStatement == null ? "" : " @else " + ElseStatement.Format (exact));
		}

		public override bool CheckAbruptCompletion ()
		{
			bool thenRes = ThenStatement.CheckAbruptCompletion ();
			bool elseRes = ElseStatement?.CheckAbruptCompletion () ?? false;
			// True only when both branches complete abruptly; with no else branch elseRes is
			// false, so the statement can fall through.
			return thenRes & elseRes;
		}

		public override bool PropagateOperation (UbiOperation operation, UbiOperationParameter parameter)
		{
			return operation.ApplyTo (Condition, parameter)
				&& operation.ApplyTo (ThenStatement, parameter)
				&& operation.ApplyTo (ElseStatement, parameter);
		}
	}
}
