using System.Collections.Generic;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;

namespace Valdera.Kernel.Expressions
{
	/// <summary>
	/// Turns expressions into SQL for one query: column names (prefixed by the table aliases
	/// when the query joins tables), constants as parameters, collation of string comparisons.
	/// </summary>
	public sealed class SbfSqlEvaluator
	{
		private readonly Dictionary<object, string> _aliases = new Dictionary<object, string>();
		private readonly bool _useAliases;
		private SbfSqlParametrizedStatement _statement;

		private SbfSqlEvaluator(SbfQueryContext queryContext, bool useAliases)
		{
			QueryContext = queryContext;
			_useAliases = useAliases;
		}

		public static SbfSqlEvaluator Create(SbfQueryContext queryContext)
		{
			return new SbfSqlEvaluator(queryContext, false);
		}

		/// <summary>
		/// With useAliases, column names are prefixed by the alias of their table (AddAlias).
		/// </summary>
		public static SbfSqlEvaluator Create(SbfQueryContext queryContext, bool useAliases)
		{
			return new SbfSqlEvaluator(queryContext, useAliases);
		}

		public SbfQueryContext QueryContext { get; }

		public SbfSqlConnectionInfo CnxInfo => QueryContext.ConnectionInfo;

		/// <summary>
		/// True while a ToSql with parameters runs: constants then become parameters.
		/// </summary>
		public bool UseParametrizedExpression => _statement != null;

		public SbfSqlParametrizedStatement ToSql(UbiExpression expression, bool useParameters)
		{
			_statement = useParameters ? new SbfSqlParametrizedStatement() : null;
			try
			{
				string text = expression.ToSql(this);
				SbfSqlParametrizedStatement result = _statement ?? new SbfSqlParametrizedStatement();
				result.Text = text;
				return result;
			}
			finally
			{
				_statement = null;
			}
		}

		public string AddParameter(UbiConstantExpression constant)
		{
			return AddParameter(constant.Domain, null, constant.ConstantValue);
		}

		public string AddParameter(UbiDomain domain, string columnName, object value)
		{
			return _statement.AddParameter(CnxInfo.Dialect, domain, columnName, value);
		}

		/// <summary>
		/// The SQL of the expression; a string operand gets the dialect's accent insensitive
		/// collation when the query asks for it.
		/// </summary>
		public string EvalWithCollationInfo(UbiExpression expression)
		{
			string sql = expression.ToSql(this);
			SbfSqlDialect dialect = CnxInfo.Dialect;
			if (sql != null && QueryContext.UseAccentInsensitiveInFilter && dialect.CollationInfoSupport
				&& expression.Domain is UbiString.Domain && !(expression is UbiConstantExpression))
				sql += " " + dialect.GetDefaultCollationFilter(true);
			return sql;
		}

		public void AddAlias(object key, string alias)
		{
			_aliases[key] = alias;
		}

		/// <summary>
		/// The alias of a table (a factory) or of a join (its link property), or null.
		/// </summary>
		public string GetAlias(object key)
		{
			return key != null && _aliases.TryGetValue(key, out string alias) ? alias : null;
		}

		public void Clear()
		{
			_aliases.Clear();
		}

		/// <summary>
		/// The column of the property, prefixed by the alias of the table holding it.
		/// </summary>
		public string GetSqlName(UbiProperty property)
		{
			if (_useAliases)
			{
				foreach (KeyValuePair<object, string> pair in _aliases)
				{
					if (pair.Key is UbiClass factory && (factory == property.DeclaringClass || factory.IsAssignableFrom(property.DeclaringClass) || property.DeclaringClass.IsAssignableFrom(factory)))
						return pair.Value + "." + property.ColumnName;
				}
			}
			return property.ColumnName;
		}

		/// <summary>
		/// The column of the property in the table joined through the link property.
		/// </summary>
		public string GetSqlName(UbiProperty linkProperty, UbiProperty property)
		{
			string alias = _useAliases ? GetAlias(linkProperty) : null;
			return alias != null ? alias + "." + property.ColumnName : GetSqlName(property);
		}
	}

	/// <summary>
	/// A column of another table of the query, named Factory.Property; it has a value only in SQL.
	/// </summary>
	public class SbfSqlTableAliasExpression : UbiExpression
	{
		public SbfSqlTableAliasExpression(UbiBaseObject.Factory factory, UbiProperty property)
		{
			Factory = factory;
			Property = property;
		}

		public UbiBaseObject.Factory Factory { get; }

		public UbiProperty Property { get; }

		public override UbiDomain Domain => Property.Domain;

		public override UbiDomain ThisDomain => Factory;

		protected internal override object GetValue(SbfContext context, object thisObj)
		{
			throw new UbiException("cannot evaluate outside SQL: " + Format(false));
		}

		public override string Format(bool exact)
		{
			return Factory.Name + "." + Property.Name;
		}

		public override string ToSql(SbfSqlEvaluator sqlEvaluator)
		{
			return sqlEvaluator.CnxInfo.Dialect.BracketName(sqlEvaluator.GetSqlName(Property));
		}
	}

	/// <summary>
	/// Target.Where(Condition): true when an element of the collection Target satisfies
	/// Condition; in SQL, the condition on the joined table of Target.
	/// </summary>
	public class SbfWhereExpression : UbiExpression
	{
		public SbfWhereExpression(UbiExpression target, UbiExpression condition)
		{
			Target = target;
			Condition = condition;
		}

		public UbiExpression Target { get; }

		public UbiExpression Condition { get; }

		public override UbiDomain Domain => UbiBoolean.DefaultDomain;

		public override UbiDomain ThisDomain => Target.ThisDomain;

		internal override IEnumerable<UbiExpression> GetSubExpressions()
		{
			yield return Target;
			yield return Condition;
		}

		protected internal override object GetValue(SbfContext context, object thisObj)
		{
			if (Target.GetValue(context, thisObj) is System.Collections.IEnumerable elements)
			{
				foreach (object element in elements)
					if (true.Equals(Condition.GetValue(context, element)))
						return UbiBoolean.True;
			}
			return UbiBoolean.False;
		}

		public override string Format(bool exact)
		{
			return Target.Format(exact) + ".Where(" + Condition.Format(exact) + ")";
		}

		public override string ToSql(SbfSqlEvaluator sqlEvaluator)
		{
			return Condition.ToSql(sqlEvaluator);
		}
	}
}
