/*
 * Evaluates a list of element expressions, in order, into a new object array, and formats them as
 * a bracketed, comma-separated list. An operation propagates to each element in turn and stops at
 * the first element whose ApplyTo returns false.
 */
using System.Collections.Generic;
using Valdera.Kernel.Meta;

namespace Valdera.Kernel.Expressions
{
	/// <summary>
	/// The array (object[]) of the values of the element expressions.
	/// </summary>
	public sealed class UbiArrayExpression : UbiExpression
	{
		private readonly UbiExpression[] _elements;

		public UbiArrayExpression(UbiDomain domain, UbiExpression[] elements)
		{
			Domain = domain;
			_elements = elements;
		}

		public override UbiDomain Domain { get; }

		public override UbiDomain ThisDomain
		{
			// Only the first element decides the this-domain. An empty array has no first element,
			// so it reports null.
			get { return _elements.Length == 0 ? null : _elements[0].ThisDomain; }
		}

		internal override IEnumerable<UbiExpression> GetSubExpressions()
		{
			return _elements;
		}

		protected internal override object GetValue(SbfContext context, object thisObj)
		{
			// A fresh array is built on each evaluation, so results from separate evaluations
			// never share storage. Element i is evaluated before element i+1.
			object[] values = new object[_elements.Length];
			for (int i = 0; i < values.Length; i++)
				values[i] = _elements[i].GetValue(context, thisObj);
			return values;
		}

		public override string Format(bool exact)
		{
			return FormatArray(_elements, exact, "[", ", ", "]");
		}

		public override bool PropagateOperation(UbiOperation operation, UbiOperationParameter parameter)
		{
			foreach (UbiExpression element in _elements)
				if (!operation.ApplyTo(element, parameter))
					return false;
			return true;
		}
	}
}
