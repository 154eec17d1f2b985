/*
 * Evaluates a select/case: the selector is evaluated once, then the case values are evaluated in
 * order, and the action paired with the first equal value is run. The constructor rejects any case
 * value whose type code differs from the selector's. CaseValues and CaseActions are parallel
 * arrays indexed together. With no match, the default action runs if there is one; otherwise the
 * result is VoidValue.
 */
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using System.Collections.Generic;

namespace Valdera.Kernel.Expressions
{
	/// <summary>
	/// Summary description for UbiSelectStatement.
	/// </summary>
	public sealed class UbiSelectStatement : UbiStatement
	{
		public UbiSelectStatement(UbiExpression select, UbiExpression[] caseValues,
		    UbiExpression[] caseActions, UbiExpression defaultAction) {
			Select = select;
			CaseValues = caseValues;
			CaseActions = caseActions;
			DefaultAction = defaultAction;
			// Matching type codes is the only check here; the domains themselves may still differ.
			for (int i = 0; i < CaseValues.Length; i++)
			{
				if (CaseValues[i].Domain.TypeCode != Select.Domain.TypeCode)
				{
					throw new UbiException("incompatible types in select/case: " +
						CaseValues[i].Domain.Name + " and " + Select.Domain.Name);
				}
			}
		}

        public UbiExpression Select { get; }

        public UbiExpression[] CaseValues { get; }

        public UbiExpression[] CaseActions { get; }

        public UbiExpression DefaultAction { get; }

        internal override IEnumerable<UbiExpression> GetSubExpressions()
        {
			if (Select != null) yield return Select;		
			foreach (var expr in CaseValues) yield return expr;
			foreach (var expr in CaseActions) yield return expr;
			if (DefaultAction != null) yield return DefaultAction;		
        }
	
		protected internal override object GetValue(SbfContext context, object thisObj)
		{
			// The selector is evaluated only once, however many cases there are.
			object s = Select.GetValue(context, thisObj);
			for (int i = 0; i < CaseValues.Length; i++)
			{
				// Case values are evaluated lazily, so values after the first match are never
				// evaluated.
				object vi = CaseValues[i].GetValue(context, thisObj);
				// Equality follows the selector's domain rather than reference equality.
				if (Select.Domain.AreValuesEqual(s, vi))
				{
					return CaseActions[i].GetValue(context, thisObj);
				}
			}
			if (DefaultAction != null)
			{
				return DefaultAction.GetValue(context, thisObj);
			}
			// VoidValue lets an enclosing block go on to its next statement.
			return VoidValue;
		}

		public override string Format(bool exact)
		{
			string res = "@select " + Select.Format(exact);
			for (int i = 0; i < CaseValues.Length; i++)
			{
				res += " @case " + CaseValues[i].Format(exact) + " " + CaseActions[i].Format(exact);
			}
			if (DefaultAction != null)
			{
				res += " @default " + DefaultAction.Format(exact);
			}
			return res;
		}
		
		/// <summary>
		/// Abrupt only when every case action is abrupt and a default exists and is abrupt too; for
		/// example, two returning cases with no default still give false, since evaluation can fall
		/// through.
		/// </summary>
		public override bool CheckAbruptCompletion()
		{
			bool abrupt = true;
			for (int i = 0; i < CaseActions.Length; i++)
			{
				abrupt &= CaseActions[i].CheckAbruptCompletion();
			}
			abrupt &= DefaultAction != null && DefaultAction.CheckAbruptCompletion();
			return abrupt;
		}
		
		public override bool PropagateOperation(UbiOperation operation, UbiOperationParameter parameter)
		{
			// Short-circuits in this order: selector, case values, case actions, then default; a
			// false result stops the remaining visits.
			return operation.ApplyTo(Select, parameter) 
				&& UbiExpression.ArrayPropagate(CaseValues, operation, parameter)
				&& UbiExpression.ArrayPropagate(CaseActions, operation, parameter) 
				&& operation.ApplyTo(DefaultAction, parameter);
		}
	}
}
