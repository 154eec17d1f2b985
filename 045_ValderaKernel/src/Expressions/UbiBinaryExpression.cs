//------------------------------------------------------------------------------
// Classe	: UbiBinaryExpression
//------------------------------------------------------------------------------
using System;
using System.Collections.Generic;


using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;

namespace Valdera.Kernel.Expressions
{
	/// <summary>
	/// An 
	///  <gloss>expression</gloss>
	///  which is a binary operation on its two arguments
	/// </summary>
	public sealed class UbiBinaryExpression : UbiExpression {
		/// <summary>
		/// Result domain, computed once by CalcDomain in the constructor. Domain returns it, and
		/// BinOp passes it to EvalBinary, so arithmetic results are evaluated in this domain.
		/// </summary>
		private readonly UbiDomain _domain;

		/// <summary>
		/// Create the corresponding butex
		/// </summary>
		/// <param name="op">
		///  Operator for the binary operation
		/// </param>
		/// <param name="arg1">
		///  First argument to the operation
		/// </param>
		/// <param name="arg2">
		///  Second argument to the operation
		/// </param>
		public UbiBinaryExpression(UbiOperator op, /*@A unshared@*/ UbiExpression arg1, /*@A unshared@*/ UbiExpression arg2) {
			// Operator must be set before CalcDomain runs, because CalcDomain switches on
			// Operator.Code. Each argument is promoted against the other parameter's original
			// domain, so the second promotion reads arg1.Domain, not the promoted Arg1. Both
			// arguments must be non-null, since their Domain is read here.
			Operator = op;
			Arg1 = Promote(arg1, arg2.Domain);
			Arg2 = Promote(arg2, arg1.Domain);
			_domain = CalcDomain();
		}

		/// <inheritdoc />
		internal override IEnumerable<UbiExpression> GetSubExpressions() {
			if (Arg1 != null)
				yield return Arg1;
			if (Arg2 != null)
				yield return Arg2;
		}

		/// <summary>
		/// Makes arg's domain line up with the other operand's domain, or returns arg unchanged.
		/// Example: if both type codes are 6, the other domain's Type is long and arg's Type is
		/// not, arg is wrapped in a UbiConversionExpression to that long domain. Both operands then
		/// share a domain before CalcDomain's checks.
		/// </summary>
		private static UbiExpression Promote(UbiExpression arg, UbiDomain domain) {
			if (arg.Domain.TypeCode == 6
				 && domain.TypeCode == 6
				 && domain.Type == typeof(long)
				 && arg.Domain.Type != typeof(long))
				return new UbiConversionExpression(domain, arg);
			else if (arg.Domain.TypeCode != domain.TypeCode) {
				// A null constant in the UbiCSharpObject domain is replaced by a null constant in
				// the other operand's domain. Its type code then matches, so
				// CheckEqualityComparable passes at its first test.
				if (arg is UbiConstantExpression && arg.ConstantValue == null && arg.Domain is UbiCSharpObject.Domain)
					return new UbiConstantExpression(domain, null);
				// An argument with type code 20 is converted to the other domain unless that
				// domain's type code is 2. Other mismatches are left unchanged for CalcDomain's
				// checks to accept or reject.
				if (arg.Domain.TypeCode == 20 && domain.TypeCode != 2)
					return new UbiConversionExpression(domain, arg);
				}
			return arg;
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
				// The first argument's this-domain wins. The second is used only when the first
				// has none, for example a constant on the left, whose ThisDomain is null.
				return Arg1.ThisDomain ?? Arg2.ThisDomain;
			}
		}

		/// <summary>
		/// The first argument to this expression
		/// </summary>
		public UbiExpression Arg1 {
			get;
		}

		/// <summary>
		/// The second argument to this expression
		/// </summary>
		public UbiExpression Arg2 {
			get;
		}

		/// <summary>
		/// The operator of this expression 
		/// </summary>
		public UbiOperator Operator {
			get;
		}

		/// <inheritdoc />
		public override string Format(bool exact) {
			// Every binary node is wrapped in parentheses, so nested output stays unambiguous
			// without precedence rules. The operator appears as its ToString text.
			return "(" + Arg1.Format(exact) + " " + Operator + " " + Arg2.Format(exact) + ")";
		}

		/// <summary>
		/// Comparisons and And/Or validate their arguments and yield the boolean domain. Plus,
		/// Minus, Mult and Div need numeric arguments with equal type codes and yield Arg1's
		/// domain. Concat yields the string domain without checking its arguments. Any other code
		/// throws, so the constructor fails for that operator.
		/// </summary>
		private UbiDomain CalcDomain() {
			byte type1 = Arg1.Domain.TypeCode;
			byte type2 = Arg2.Domain.TypeCode;
			
			switch (Operator.Code) {
				case 1: /* UbiOperator.EQ */
				case 2: /* UbiOperator.NE */
					CheckEqualityComparable(Arg1, Arg2);
					return UbiBoolean.DefaultDomain;

				case 3: /* UbiOperator.LT */
				case 4: /* UbiOperator.LE */
				case 5: /* UbiOperator.GT */
				case 6: /* UbiOperator.GE */
					CheckOrderComparable(Arg1, Arg2);
					return UbiBoolean.DefaultDomain;

				case 7: /* UbiOperator.And */
				case 8: /* UbiOperator.Or */
					UbiExpression.CheckBoolean(Arg1, type1);
					UbiExpression.CheckBoolean(Arg2, type2);
					return UbiBoolean.DefaultDomain;

				case 9: /* UbiOperator.Plus */
					return GetPlusDomain(Arg1, Arg2);

				case 10: /* UbiOperator.Minus */
					return GetMinusDomain(Arg1, Arg2);

				case 11: /* UbiOperator.Mult */
					return GetMultDomain(Arg1, Arg2);

				case 12: /* UbiOperator.Div */
					return GetDivDomain(Arg1, Arg2);

				case 13: /* UbiOperator.Concat */
					return GetConcatDomain();

				default:
					throw UbiCore.InternalError(UbiExpressionsStrings.InvalidOperator(Operator.ToString()));
			}
		}

		/// <summary>
		/// Returns the exception rather than throwing it, so call sites read as throw
		/// IncompatibleTypes(...).
		/// </summary>
		private static UbiException IncompatibleTypes(UbiExpression exp1, UbiExpression exp2) {
			return UbiCore.InternalError(UbiExpressionsStrings.IncompatibleTypes(exp1.ToString(), exp2.ToString()));
		}

		/// <summary>
		/// Equal type codes pass. Differing codes also pass when the right argument is a null
		/// constant and either the left domain is nullable or the left type code is one of the
		/// listed cases; anything else throws. Example: left type code 3 against a right null
		/// constant of another code passes through the switch. Only the right argument is tested
		/// for null here.
		/// </summary>
		private static void CheckEqualityComparable(UbiExpression exp1, UbiExpression exp2) {
			byte type1 = exp1.Domain.TypeCode;
			byte type2 = exp2.Domain.TypeCode;
			if (type1 == type2)
				return;
			if (exp1.Domain.IsNullable && exp2.IsNullConstant)
				return;
			switch (type1) {
				case 2:
				case 3:
				case 10:
				case 11:
				case 13:
				case 14:
				case 16:
				case 19:
				case 20:
					if (exp2.IsNullConstant)
						return;
					break;
			}
			throw IncompatibleTypes(exp1, exp2);
		}

		/// <summary>
		/// Ordering comparisons accept nothing but equal type codes. There is no null-constant
		/// exception, though Promote may already have given a null constant the other side's
		/// domain.
		/// </summary>
		private static void CheckOrderComparable(UbiExpression exp1, UbiExpression exp2) {
			byte type1 = exp1.Domain.TypeCode;
			byte type2 = exp2.Domain.TypeCode;
			if (type1 != type2)
				throw IncompatibleTypes(exp1, exp2);
		}

		/// <summary>
		/// Both arguments must pass CheckNumeric and share a type code. Arg1's domain is returned,
		/// so after a long promotion both sides already carry the long domain.
		/// </summary>
		private static UbiDomain GetNumericDomain(UbiExpression exp1, UbiExpression exp2) {
			byte type1 = exp1.Domain.TypeCode;
			byte type2 = exp2.Domain.TypeCode;
			CheckNumeric(exp1, type1);
			CheckNumeric(exp2, type2);
			if (type1 != type2)
				throw IncompatibleTypes(exp1, exp2);
			return exp1.Domain;
		}

		/// <summary>
		/// Plus, Minus, Mult and Div each delegate to GetNumericDomain, so a rule change for one
		/// operator only touches its own method.
		/// </summary>
		private static UbiDomain GetPlusDomain(UbiExpression exp1, UbiExpression exp2) {
			return GetNumericDomain(exp1, exp2);
		}

		private static UbiDomain GetMinusDomain(UbiExpression exp1, UbiExpression exp2) {
			return GetNumericDomain(exp1, exp2);
		}

		private static UbiDomain GetMultDomain(UbiExpression exp1, UbiExpression exp2) {
			return GetNumericDomain(exp1, exp2);
		}

		private static UbiDomain GetDivDomain(UbiExpression exp1, UbiExpression exp2) {
			return GetNumericDomain(exp1, exp2);
		}

		/// <summary>
		/// Concat places no requirement on its argument domains; GetValue turns each side into a
		/// string.
		/// </summary>
		private static UbiDomain GetConcatDomain() {
			return UbiString.DefaultDomain;
		}

		/// <summary>
		/// Arg1's domain compares both values. For a string domain, the query context's
		/// UseAccentInsensitiveInFilter flag selects Cmp_CIAI instead of CmpDefault, so
		/// context.QueryContext must be non-null in that case.
		/// </summary>
		private int Compare(object val1, object val2, SbfContext context) {
			if(Arg1.Domain is UbiString.Domain) {
				UbiString.Domain.CmpEnum cmpType = UbiString.Domain.CmpEnum.CmpDefault;
				if(context.QueryContext.UseAccentInsensitiveInFilter)
					cmpType = UbiString.Domain.CmpEnum.Cmp_CIAI;
				return ((UbiString.Domain)Arg1.Domain).CompareValues(val1, val2, cmpType);
			}
			return Arg1.Domain.CompareValues(val1, val2);
		}

		private object BinOp(object val1, object val2) {
			return _domain.EvalBinary(Operator, val1, val2);
		}

		/// <inheritdoc />
		protected internal override object GetValue(SbfContext context, object thisObj) {
			// Arg1 is always evaluated first. And returns False, and Or returns True, without
			// evaluating Arg2 when the first value already decides the result, so Arg2's side
			// effects and errors are skipped in those cases.
			int ope = Operator.Code;
			object val1 = Arg1.GetValue(context, thisObj);
			switch (ope) {
				case 7: /* Operator.And */
					if (!UbiBoolean.Unbox(val1))
						return UbiBoolean.False;
					break;
				case 8: /* Operator.Or */
					if (UbiBoolean.Unbox(val1))
						return UbiBoolean.True;
					break;
			}
			// An And or Or that reaches this point returns Arg2's value as is; for example true
			// And v yields v.
			object val2 = Arg2.GetValue(context, thisObj);
			switch (ope) {
				case 1: /* Operator.EQ */
					return UbiBoolean.Box(Compare(val1, val2, context) == 0);
				case 2: /* Operator.NE */
					return UbiBoolean.Box(Compare(val1, val2, context) != 0);
				case 3: /* Operator.LT */
					return UbiBoolean.Box(Compare(val1, val2, context) < 0);
				case 4: /* Operator.LE */
					return UbiBoolean.Box(Compare(val1, val2, context) <= 0);
				case 5: /* Operator.GT */
					return UbiBoolean.Box(Compare(val1, val2, context) > 0);
				case 6: /* Operator.GE */
					return UbiBoolean.Box(Compare(val1, val2, context) >= 0);
				case 7: /* Operator.And */
					return val2;
				case 8: /* Operator.Or */
					return val2;
				case 9: /* Operator.Plus */
					return BinOp(val1, val2);
				case 10: /* Operator.Minus */
					return BinOp(val1, val2);
				case 11: /* Operator.Mult */
					return BinOp(val1, val2);
				case 12: /* Operator.Div */
					return BinOp(val1, val2);
				case 13: /* Operator.Concat */
					// A null operand contributes nothing, because C# treats a null string in
					// concatenation as empty. So null Concat "x" gives "x", and two nulls give "".
					return ((val1 != null) ? val1.ToString() : null) + ((val2 != null) ? val2.ToString() : null);
				default:
					throw UbiCore.InternalError(UbiExpressionsStrings.InvalidOperator(Operator.ToString()));
			}
		}

		/// <inheritdoc />
		public override bool PropagateOperation(UbiOperation operation, /*@A readonly@*/ UbiOperationParameter parameter) {
			// Arg2 is visited only when applying the operation to Arg1 returns true.
			return operation.ApplyTo(Arg1, parameter) && operation.ApplyTo(Arg2, parameter);
		}

		/// <inheritdoc />
		public override string ToSql(SbfSqlEvaluator sqlEvaluator)
		{
            SbfQueryContext queryContext = sqlEvaluator.QueryContext;

            Sql.SbfSqlDialect dialect = sqlEvaluator.CnxInfo.Dialect;
			// If either argument has no SQL form (null), the whole expression returns null. Arg2
			// is not translated when Arg1 has already failed.
			string arg1AsSql = sqlEvaluator.EvalWithCollationInfo(Arg1);
			if (arg1AsSql == null)
			{
				return null;
			}
			string arg2AsSql = sqlEvaluator.EvalWithCollationInfo(Arg2);
			if (arg2AsSql == null)
			{
				return null;
			}
			// Inibition de la comparaison avec NULL
			UbiConstantExpression constExpr = Arg2 as UbiConstantExpression;
			// A null constant on the right is rewritten. EQ and NE become IS NULL and IS NOT NULL.
			// LE and GE compare with the empty string or test IS NULL. LT and GT fall through with
			// '' as the right operand, so x < null becomes "(x < '')". A null constant on the left
			// is translated unchanged.
			if (constExpr != null && constExpr.ConstantValue == null)
			{
				switch (Operator.Code)
				{
				case 1: // EQ --> val IS NULL
					return "(" + arg1AsSql + " IS NULL)";
				case 2: // NEQ --> val IS NOT NULL
					return "(" + arg1AsSql + " IS NOT NULL)";
				case 4: // LE --> val < '' or val IS NULL
					return "(" + arg1AsSql + " < '' or " + arg1AsSql + " IS NULL)";
				case 6: // GE --> val > '' or val IS NULL
					return "(" + arg1AsSql + " > '' or " + arg1AsSql + " IS NULL)";
				default: // LT and GT --> inibé donc on prend la valeur vide
					arg2AsSql = "''";
					break;
				}
			}
			// Each operator maps to one parenthesised SQL infix operator. Concat emits "+", the
			// same text as Plus.
			switch (Operator.Code)
			{
			case 1: /* Operator.EQ */
				return "(" + arg1AsSql + " = " + arg2AsSql + ")";
			case 2: /* Operator.NE */
				return "(" + arg1AsSql + " <> " + arg2AsSql + ")";
			case 3: /* Operator.LT */
				return "(" + arg1AsSql + " < " + arg2AsSql + ")";
			case 4: /* Operator.LE */
				return "(" + arg1AsSql + " <= " + arg2AsSql + ")";
			case 5: /* Operator.GT */
				return "(" + arg1AsSql + " > " + arg2AsSql + ")";
			case 6: /* Operator.GE */
				return "(" + arg1AsSql + " >= " + arg2AsSql + ")";
			case 7: /* Operator.And */
				return "(" + arg1AsSql + " AND " + arg2AsSql + ")";
			case 8: /* Operator.Or */
				return "(" + arg1AsSql + " OR " + arg2AsSql + ")";
			case 9: /* Operator.Plus */
				return "(" + arg1AsSql + " + " + arg2AsSql + ")";
			case 10: /* Operator.Minus */
				return "(" + arg1AsSql + " - " + arg2AsSql + ")";
			case 11: /* Operator.Mult */
				return "(" + arg1AsSql + " * " + arg2AsSql + ")";
			case 12: /* Operator.Div */
				return "(" + arg1AsSql + " / " + arg2AsSql + ")";
			case 13: /* Operator.Concat */
				return "(" + arg1AsSql + " + " + arg2AsSql + ")";
			default:
				throw UbiCore.InternalError(UbiExpressionsStrings.InvalidOperator(Operator.ToString()));
			}
		}
	}
}
