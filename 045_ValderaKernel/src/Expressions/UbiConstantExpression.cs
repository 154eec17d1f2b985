//------------------------------------------------------------------------------
// Classe	: UbiConstantExpression
//------------------------------------------------------------------------------
using Valdera.Kernel.Meta;

using Valdera.Kernel.Sql;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Core;
using System;

namespace Valdera.Kernel.Expressions
{
	/// <summary>
	/// An 
	/// <gloss>expression</gloss> which is a constant
	/// </summary>
	public sealed class UbiConstantExpression : UbiExpression {
		private readonly object _value;
		private readonly UbiDomain _domain;
		/// <summary>
		/// Build a constant expression
		/// </summary>
		/// <param name="domain">
		///  Domain of the constant
		/// </param>
		/// <param name="val">
		///  Value of the constant
		/// </param>
		public UbiConstantExpression(UbiDomain domain, /*@A readonly@*/ /*@Null@*/ object val) {
			// A System.Int16 domain must not hold a boxed int, so a mismatched constant is
			// rejected when it is built.
			if (domain.Name.Equals("System.Int16") && val is int && !(val is short)) {
				throw new UbiException("inconsistent!!");
			}
			_domain = domain;
			// String constants are interned, so equal constant strings share a single instance.
			_value = val is string ? string.Intern((string) val) : val;
		}

		/// <inheritdoc />
		protected internal override object GetValue(SbfContext context, /*@A readonly@*/ /*@Null@*/ object thisObj) {
			return _value;
		}

		/// <inheritdoc />
		public override UbiDomain Domain {
			get {
				return _domain;
			}
		}

		/// <inheritdoc />
		public override UbiDomain ThisDomain {
			get {
				return null;
			}
		}

		/// <inheritdoc />
		public override string Format(bool exact) {
			return _domain.FormatConstant(_value);
		}

		/// <inheritdoc />
		protected internal override bool IsNullConstant {
			get {
				return _value == null;
			}
		}

		/// <inheritdoc />
		public override object ConstantValue {
			get {
				return _value;
			}
		}
		
		/// <inheritdoc />
		public override string ToSql(SbfSqlEvaluator sqlEvaluator)
		{
			// With parameterized SQL, the value is sent as a parameter instead of as inline text.
			if (sqlEvaluator.UseParametrizedExpression)
				return sqlEvaluator.AddParameter(this);

			return _domain.FormatSqlValue(sqlEvaluator.CnxInfo.Dialect, _value);
		}
	}
}
