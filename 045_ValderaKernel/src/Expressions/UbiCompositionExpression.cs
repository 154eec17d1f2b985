//------------------------------------------------------------------------------
// Class : UbiCompositionExpression
//------------------------------------------------------------------------------
using System.Collections.Generic;

using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;

namespace Valdera.Kernel.Expressions
{
	/// <summary>
	/// An expression which is the composition of two expressions.
	/// </summary>
	public sealed class UbiCompositionExpression : UbiExpression
	{
		/// <summary>
		/// Expression1 produces the object on which Expression2 is evaluated, as in a.b. The result
		/// domain and assignability come from Expression2, and the this-domain comes from
		/// Expression1.
		/// </summary>
		internal UbiCompositionExpression(UbiExpression expression1, UbiExpression expression2) {
			Expression1 = expression1;
			Expression2 = expression2;
		}

		/// <inheritdoc />
		public override UbiDomain ThisDomain {
			get {
				return Expression1.ThisDomain;
			}
		}

		/// <summary>
		/// The first sub-expression
		/// </summary>
		public UbiExpression Expression1 { get; }

		/// <summary>
		/// The second sub-expression
		/// </summary>
		public UbiExpression Expression2 { get; }

		internal override IEnumerable<UbiExpression> GetSubExpressions() {
            if (Expression1 != null)
                yield return Expression1;
            if (Expression2 != null)
                yield return Expression2;
        }

		/// <inheritdoc />
		public override UbiDomain Domain {
			get {
				return Expression2.Domain;
			}
		}

		/// <inheritdoc />
		protected internal override object GetValue(SbfContext context, object thisObj) {
			// Expression1's value becomes the thisObj passed to Expression2, so a null
			// intermediate is handed on as is.
			object val = Expression1.GetValue(context, thisObj);
			return Expression2.GetValue(context, val);
		}

		/// <inheritdoc />
		protected internal override void SetValue(SbfContext context, object thisObj, object val) {
			// Expression1 is only read, to find the owning object; the assignment goes through
			// Expression2, which is why IsAssignable looks at Expression2 alone.
			object thisObj2 = Expression1.GetValue(context, thisObj);
			Expression2.SetValue(context, thisObj2, val);
		}

		/// <inheritdoc />
		public override bool IsAssignable {
			get {
				return Expression2.IsAssignable;
			}
		}

		/// <inheritdoc />
		public override string Format(bool exact) {
			return Expression1.Format(exact) + "." + Expression2.Format(exact);
		}

		/// <inheritdoc />
		public override bool PropagateOperation(UbiOperation operation, UbiOperationParameter parameter) {
			return operation.ApplyTo(Expression1, parameter) && operation.ApplyTo(Expression2, parameter);
		}

		/// <inheritdoc />
		public override void AddEditConstraints(UbiEvaluationContext evalContext, object thisObj, string bindingName, UbiValidateConstraints constraints) {
			Expression1.AddEditConstraints(evalContext, thisObj, bindingName, constraints);
			Expression2.AddEditConstraints(evalContext, thisObj, bindingName, constraints);
		}

		/// <summary>
		/// True when every leaf of the composition tree is a UbiPropertyExpression whose
		/// IsValidSqlProperty holds; null sides are accepted. Any other kind of leaf gives false,
		/// and ToSql then throws.
		/// </summary>
		internal bool IsRelationship() {
			if (Expression1 is UbiCompositionExpression compositionExpression) {
				if (!compositionExpression.IsRelationship())
					return false;
			}
			else if (Expression1 != null) {
				if (!(Expression1 is UbiPropertyExpression)) 
					return false;
				if (!((UbiPropertyExpression)Expression1).IsValidSqlProperty())
					return false;
			}
			if (Expression2 is UbiCompositionExpression compositionExpression2) {
				if (!compositionExpression2.IsRelationship())
					return false;
			}
			else if (Expression2 != null) {
				if (!(Expression2 is UbiPropertyExpression)) 
					return false;
				if (!((UbiPropertyExpression)Expression2).IsValidSqlProperty())
					return false;
			}
			return true;
		}

		/// <inheritdoc />
		public override string ToSql(SbfSqlEvaluator sqlEvaluator)
		{
			if (!IsRelationship())
				throw new UbiException("cannot convert to SQL: " + this + " class=" + GetType().FullName);

			// Follows Expression2 links to the rightmost property, then takes the rightmost
			// property of that node's Expression1 chain, and passes the pair to GetSqlName. Both
			// a.(b.c) and (a.b).c yield the pair (b, c).
			UbiCompositionExpression tmpexpr = this;
			while(tmpexpr.Expression2 is UbiCompositionExpression)
				tmpexpr = (UbiCompositionExpression)tmpexpr.Expression2;
			UbiPropertyExpression propExpr2 = (UbiPropertyExpression)tmpexpr.Expression2;

			UbiExpression expr = tmpexpr.Expression1;
			while (expr is UbiCompositionExpression)
				expr = ((UbiCompositionExpression)expr).Expression2;

			return sqlEvaluator.CnxInfo.Dialect.BracketName(sqlEvaluator.GetSqlName(((UbiPropertyExpression)expr).Property, propExpr2.Property));
		}
	}
}
