//------------------------------------------------------------------------------
// Classe	: UbiConversionExpression
//------------------------------------------------------------------------------
using System.Collections.Generic;

using Valdera.Kernel.Meta;

using Valdera.Kernel.Sql;

namespace Valdera.Kernel.Expressions
{

	/// <summary>
	/// An 
	///  <gloss>expression</gloss>
	///  which represents a domain conversion
	/// </summary>
	public sealed class UbiConversionExpression : UbiExpression {
		private readonly UbiDomain _domain;

		/// <summary>
		/// Build a conversion expression
		/// </summary>
		/// <param name="domain">
		///  Domain of the conversion
		/// </param>
		/// <param name="arg">
		///  Argument to the conversion
		/// </param>
		public UbiConversionExpression(UbiDomain domain, UbiExpression arg) {
			_domain = domain;
			Arg = arg;
		}

		/// <inheritdoc />
		public override UbiDomain ThisDomain {
			get {
				return Arg.ThisDomain;
			}
		}

		/// <summary>
		/// The expression being converted
		/// </summary>
		public UbiExpression Arg { get; }

		/// <inheritdoc />
		internal override IEnumerable<UbiExpression> GetSubExpressions() {
			if (Arg != null)
				yield return Arg;
		}

		/// <inheritdoc />
		protected internal override object GetValue(SbfContext context, object thisObj) {
			object val = Arg.GetValue(context, thisObj);
			return _domain.ConvertValue(val);
		}

		/// <inheritdoc />
		public override UbiDomain Domain {
			get {
				return _domain;
			}
		}

		/// <inheritdoc />
		public override string Format(bool exact) {
			return ((_domain != null) ? _domain.ToString() : null) + "(" + Arg.Format(exact) + ")";
		}

		/// <inheritdoc />
		public override bool PropagateOperation(UbiOperation operation, UbiOperationParameter parameter) {
			return operation.ApplyTo(Arg, parameter);
		}

		/// <inheritdoc />
		public override string ToSql(SbfSqlEvaluator sqlEvaluator)
		{
			// A constant argument is converted in memory, so the SQL receives the already
			// converted value.
			if (Arg is UbiConstantExpression) {
                if (sqlEvaluator.UseParametrizedExpression)
                    return sqlEvaluator.AddParameter(_domain, null, GetValue(sqlEvaluator.QueryContext.Context, null));

                return _domain.FormatSqlValue(sqlEvaluator.CnxInfo.Dialect, GetValue(sqlEvaluator.QueryContext.Context, null));
			}
			return base.ToSql(sqlEvaluator);
		}
	}
}
