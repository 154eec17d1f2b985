/*
 * Assigns the value of one expression to another. The constructor rejects targets that cannot be
 * assigned and wraps the value so that it fits the target's domain. At run time the value is
 * computed first, then stored through the target, and the statement yields VoidValue.
 */
using System.Collections.Generic;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace Valdera.Kernel.Expressions
{
	/// <summary>
	/// Target := Value. The value is made assignable to the target's domain.
	/// </summary>
	public sealed class UbiAssignStatement : UbiStatement
	{
		public UbiAssignStatement(UbiExpression target, UbiExpression value)
		{
			// The check runs when the statement is built, with the formatted target in the
			// message, so an invalid assignment fails at build time rather than when it runs.
			if (!target.IsAssignable)
				throw new UbiException("cannot assign to: " + target.Format(false));
			Target = target;
			Value = target.Domain.MakeAssignableExpression(value);
		}

		public UbiExpression Target { get; }

		public UbiExpression Value { get; }

		internal override IEnumerable<UbiExpression> GetSubExpressions()
		{
			yield return Target;
			yield return Value;
		}

		protected internal override object GetValue(SbfContext context, object thisObj)
		{
			// Value is evaluated before SetValue is called, and both use the same context and this
			// object.
			Target.SetValue(context, thisObj, Value.GetValue(context, thisObj));
			return VoidValue;
		}

		public override string Format(bool exact)
		{
			return Target.Format(exact) + " := " + Value.Format(exact);
		}

		public override bool PropagateOperation(UbiOperation operation, UbiOperationParameter parameter)
		{
			// The && short-circuits, so Value is not visited if the operation fails on Target.
			return operation.ApplyTo(Target, parameter) && operation.ApplyTo(Value, parameter);
		}
	}
}
