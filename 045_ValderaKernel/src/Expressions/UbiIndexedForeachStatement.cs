/*
 * Runs a counting loop. The variable's domain must be convertible to a 32-bit integer, and the
 * bounds are made assignable to that domain when built. At evaluation the variable takes each
 * value from From to To inclusive, and the body runs once for each value. As with the collection
 * loop, a non-void body result stops the loop and becomes the statement's result.
 */
using System.Collections.Generic;
using Valdera.Kernel.Core;

namespace Valdera.Kernel.Expressions
{
	public sealed class UbiIndexedForeachStatement : UbiStatement
	{
		internal override IEnumerable<UbiExpression> GetSubExpressions ()
		{
			if (From != null)
				yield return From;
			if (To != null)
				yield return To;
			if (Action != null)
				yield return Action;
		}

		public UbiIndexedForeachStatement (UbiVariableExpression variable, UbiExpression from, UbiExpression to, UbiExpression action)
		{
			Variable = variable;
			// This check comes before From and To are wrapped, since both are converted to the
			// variable's domain.
			if (!UbiInteger.Int32Domain.IsConvertibleFrom (Variable.Domain))
				throw new UbiException ("foreach variable is not an integer");
			From = Variable.Domain.MakeAssignableExpression (from);
			To = Variable.Domain.MakeAssignableExpression (to);
			Action = action;
		}

		public UbiVariableExpression Variable {get;}
		public UbiExpression From {get;}
		public UbiExpression To {get;}
		public UbiExpression Action {get;}

		protected internal override object GetValue (Meta.SbfContext context, object thisObj)
		{
			int from = UbiInteger.Unbox (From.GetValue (context, thisObj));
			int to = UbiInteger.Unbox (To.GetValue (context, thisObj));

			// Both bounds are inclusive: from 2 to 4 runs the body three times with 2, 3 and 4;
			// when from exceeds to the body never runs and VoidValue is returned.
			for (int i = from; i <= to; ++i)
			{
				Variable.SetValue (context, thisObj, UbiInteger.Box (i));
				object ret = Action.GetValue (context, thisObj);
				if (ret != VoidValue)
					return ret;
			}
			return VoidValue;
		}

		public override string Format (bool exact)
		{
			return "@foreach " + Variable.Format (exact) + " : " + Variable.Domain?.ToString () +
			 " @from " + From.Format (exact) + " @to " + To.Format (exact) + " " + Action.Format (exact);
		}

		public override bool CheckAbruptCompletion ()
		{
			if (Action.CheckAbruptCompletion ())
				throw new UbiException ("foreach body always terminates at first iteration");
			// can be false (empty container)
			return false;
		}

		public override bool PropagateOperation (UbiOperation operation, UbiOperationParameter parameter)
		{
			return operation.ApplyTo (Variable, parameter)
				&& operation.ApplyTo (From, parameter)
				&& operation.ApplyTo (To, parameter)
				&& operation.ApplyTo (Action, parameter);
		}
	}
	
}
