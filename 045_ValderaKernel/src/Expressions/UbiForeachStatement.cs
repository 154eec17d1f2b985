/*
 * Runs a loop over any enumerable value: the container expression is made assignable to
 * IEnumerable when built, and at evaluation each item is written into the loop variable before the
 * body is evaluated. The body's result decides whether the loop goes on. VoidValue means continue,
 * and any other value is returned at once as the statement's result. Format, CheckAbruptCompletion
 * and PropagateOperation all work on the same variable, container and body.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.Sql;
using Valdera.Kernel.Collections;

namespace Valdera.Kernel.Expressions
{
	public sealed class UbiForeachStatement : UbiStatement
	{
		internal override IEnumerable<UbiExpression> GetSubExpressions ()
		{
			if (Action != null)
				yield return Action;
			if (Container != null)
				yield return Container;
			if (Variable != null)
				yield return Variable;
		}
		
		public UbiForeachStatement (UbiVariableExpression variable, UbiExpression container, UbiExpression action)
		{
			Variable = variable;
			// Wrapping the container through the IEnumerable domain is what lets GetValue cast its
			// result straight to IEnumerable.
			Container = UbiDomain.ForType(typeof(IEnumerable)).MakeAssignableExpression(container);
			Action = action;
		}

		public UbiVariableExpression Variable {get;}
		public UbiExpression Container {get;}
		public UbiExpression Action {get;}

		protected internal override object GetValue (SbfContext context, object thisObj)
		{
			IEnumerable container = (IEnumerable) Container.GetValue (context, thisObj);
			// A null container is handled like an empty one, so the body never runs and the
			// statement yields VoidValue.
			if (container == null)
				return VoidValue;
			foreach (object item in container)
			{
				Variable.SetValue (context, thisObj, item);
				object ret = Action.GetValue (context, thisObj);
				if (ret != VoidValue)
				{
					return ret;
				}
			}
			return VoidValue;
		}

		public override string Format (bool exact)
		{
			return "@foreach " + Variable.Format (exact) + " : " + Variable.Domain?.ToString () +
			 " @in " + Container.Format (exact) + " " + Action.Format (exact);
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
				&& operation.ApplyTo (Container, parameter)
				&& operation.ApplyTo (Action, parameter);
		}
	}
}
