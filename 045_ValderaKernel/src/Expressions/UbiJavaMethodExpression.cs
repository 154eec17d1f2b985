/*
 * Calls a reflected method on the value of a target expression, or as a static call when there is
 * no target, and can also translate string methods into SQL. In memory, StartsWith, EndsWith and
 * Contains on a target with a string domain go through that domain, so the comparison mode follows
 * the query context. Other methods are invoked through UbiReflect after all arguments are
 * evaluated. A call turned into a statement still runs but yields VoidValue. ToSql handles only
 * methods declared on string and builds dialect-specific function calls through SqlFuncCall.
 */
using System;
using System.Reflection;
using System.Text;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Reflection;
using Valdera.Kernel.Sql;
using static Valdera.Kernel.Core.UbiString.Domain;

namespace Valdera.Kernel.Expressions
{
	public sealed class UbiJavaMethodExpression : UbiExpression
	{
		public UbiJavaMethodExpression (UbiExpression target, MethodInfo method, UbiExpression[] args, UbiDomain domain)
		{
			Target = target;
			Method = method;
			Args = args;
			Domain = domain;
		}

		public UbiExpression[] Args {get;}
		
		public UbiExpression Target {get;}
		
		public MethodInfo Method {get;}

		internal override System.Collections.Generic.IEnumerable<UbiExpression> GetSubExpressions ()
		{
			// Arguments are listed before the target, whereas PropagateOperation applies the
			// operation to the target first.
			foreach (UbiExpression arg in Args)
				yield return arg;
			if (Target != null)
				yield return Target;
		}

		public override UbiDomain Domain { get; }

		public override UbiDomain ThisDomain
		{
			get {return Target?.ThisDomain;}
		}

		protected internal override object GetValue (SbfContext context, object thisObj)
		{
			object obj = Target?.GetValue (context, thisObj);
			// A null target value short-circuits to null without evaluating the arguments; a
			// static call, with no Target, goes on with a null instance.
			if (obj == null && Target != null)
				return null;
			if (Method.DeclaringType == typeof (string) && Target != null && Target.Domain is Core.UbiString.Domain)
			{
				string strTarget = (string) obj;
				Core.UbiString.Domain strDomain = (Core.UbiString.Domain) Target.Domain;
				CmpEnum strCmp = CmpEnum.CmpDefault;
				// Accent-insensitive filtering switches the comparison to Cmp_CIAI; otherwise the
				// default comparison applies.
				if (context.QueryContext.UseAccentInsensitiveInFilter)
					strCmp = CmpEnum.Cmp_CIAI;
				if (Method.Name == "StartsWith")
				{
					string arg = (string) Args [0].GetValue (context, thisObj);
					return strDomain.StartsWith (strTarget, arg, strCmp);
				}
				if (Method.Name == "EndsWith")
				{
					string arg = (string) Args [0].GetValue (context, thisObj);
					return strDomain.EndsWith (strTarget, arg, strCmp);
				}
				if (Method.Name == "Contains")
				{
					string arg = (string) Args [0].GetValue (context, thisObj);
					return strDomain.Contains (strTarget, arg, strCmp);
				}
			}
			
			object[] methodArgs = new object [Args.Length];
			for (int i = 0; i < Args.Length; ++i)
				methodArgs [i] = Args [i].GetValue (context, thisObj);

			object result = UbiReflect.EvalMethod (obj, Method, methodArgs);
			// The method still runs, but when the call is used as a statement its return value is
			// discarded.
			if (_isStatement)
				return UbiStatement.VoidValue;
			return result;
		}
		
		public override string Format (bool exact)
		{
			return (Target == null ? Method.DeclaringType.FullName : Target.Format (exact)) + "." + Method.Name + FormatArray (Args, exact);
		}

	#region Statement
		bool _isStatement;
		public override UbiExpression MakeStatement ()
		{
			_isStatement = true;
			return this;
		}
	#endregion

		public override bool PropagateOperation (UbiOperation operation, UbiOperationParameter parameter)
		{
			return operation.ApplyTo (Target, parameter) && ArrayPropagate (Args, operation, parameter);
		}

		/// <summary>
		/// For a function name F, arguments x and 3 and the test " = y", the builder produces
		/// F(x,3) = y.
		/// </summary>
		private string SqlFuncCall (SbfSqlEvaluator sqlEvaluator, string sqlFunc, string[] args, string test)
		{
			StringBuilder builder = new StringBuilder ();
			builder.Append (sqlFunc);
			builder.Append ('(');
			for (int i = 0; i < args.Length; ++i)
			{
				if (i > 0)
					builder.Append (',');
				builder.Append (args [i]);
			}
			builder.Append (')');	
			if (test != null)
				builder.Append (test);
			return builder.ToString ();
		}

		private string SqlStringExpression (SbfSqlEvaluator sqlEvaluator)
		{
			string methodName = Method.Name;
			SbfSqlDialect dialect = sqlEvaluator.CnxInfo.Dialect;
			if (methodName.Equals ("ToLower"))
			{
				string[] args = {Target.ToSql (sqlEvaluator)};
				return SqlFuncCall (sqlEvaluator, dialect.GetStringFunction(SbfSqlDialect.StringFunctionEnum.Lower), args, null);
			}
			if (methodName.Equals ("ToUpper"))
			{
				string[] args = {Target.ToSql (sqlEvaluator)};
				return SqlFuncCall (sqlEvaluator, dialect.GetStringFunction(SbfSqlDialect.StringFunctionEnum.Upper), args, null);
			}
			if (methodName.Equals ("Substring"))
			{
				string[] args = new string [3];
				args [0] = Target.ToSql (sqlEvaluator);
				// SQL positions start at 1, so a start index of 2 becomes 3; the start must be a
				// constant, because its ConstantValue is read at translation time.
				int startIndex = System.Convert.ToInt32 (Args [0].ConstantValue) + 1; // start at 1 in SQL
				args [1] = startIndex.ToString ();
				// With only a start index, the length argument is the length of the whole target,
				// which is enough to reach its end from any start.
				if (Args.Length == 1)
					args [2] = dialect.GetStringFunction(SbfSqlDialect.StringFunctionEnum.Length) + "(" + Target.ToSql (sqlEvaluator) + ")";
				else
					args [2] = Args [1].ToSql (sqlEvaluator);
				return SqlFuncCall (sqlEvaluator, dialect.GetStringFunction(SbfSqlDialect.StringFunctionEnum.Substring), args, null);
			}
			if (methodName.Equals ("StartsWith"))
			{
				string[] args = new string[2];
				args[0] = sqlEvaluator.EvalWithCollationInfo (Target);
				// The prefix length comes from SQL when the argument is a property or composition,
				// and otherwise from the constant's length; for the constant "abc", the first 3
				// characters of the target are compared with it.
				if (Args [0] is UbiPropertyExpression || Args [0] is UbiCompositionExpression)
					args[1] = dialect.GetStringFunction(SbfSqlDialect.StringFunctionEnum.Length) + "(" + Args [0].ToSql (sqlEvaluator) + ")";
				else
					args[1] = ((string) Args [0].ConstantValue).Length.ToString () ?? "";
				return SqlFuncCall (sqlEvaluator, dialect.GetStringFunction(SbfSqlDialect.StringFunctionEnum.Left), args, " = " + sqlEvaluator.EvalWithCollationInfo (Args[0]));
			}
			if (methodName.Equals ("EndsWith"))
			{
				string[] args = new string[2];
				args[0] = sqlEvaluator.EvalWithCollationInfo (Target);
				// Same as StartsWith, except that the rightmost characters of the target are
				// compared.
				if (Args [0] is UbiPropertyExpression || Args [0] is UbiCompositionExpression)
					args[1] = dialect.GetStringFunction(SbfSqlDialect.StringFunctionEnum.Length) + "(" + Args [0].ToSql (sqlEvaluator) + ")";
				else
					args[1] = ((string) Args [0].ConstantValue).Length.ToString () ?? "";
				return SqlFuncCall (sqlEvaluator, dialect.GetStringFunction(SbfSqlDialect.StringFunctionEnum.Right), args, " = " + sqlEvaluator.EvalWithCollationInfo (Args[0]));
			}
			if (methodName.Equals ("Contains"))
			{
				string[] args = new string [2];
				// The argument is passed first and the target second, as the search-then-searched
				// order of the character-index function requires, and a position above 0 means the
				// argument was found.
				args [0] = sqlEvaluator.EvalWithCollationInfo (Args [0]);
				args [1] = sqlEvaluator.EvalWithCollationInfo (Target);
				return SqlFuncCall (sqlEvaluator, dialect.GetStringFunction(SbfSqlDialect.StringFunctionEnum.CharIndex), args, " > 0");
			}
			throw new UbiException ("String method cannot be translated to SQL: " + methodName);
		}

		public override string ToSql (SbfSqlEvaluator sqlEvaluator)
		{
			SbfQueryContext queryContext = sqlEvaluator.QueryContext;
			SbfSqlDialect dialect = sqlEvaluator.CnxInfo.Dialect;

			// Any method not declared on string makes the translation throw, as does any string
			// method not handled in SqlStringExpression.
			if (Method.DeclaringType == typeof (string))
				return SqlStringExpression (sqlEvaluator);
			throw new UbiException ("cannot convert to SQL: " + this);
		}
	}
}
