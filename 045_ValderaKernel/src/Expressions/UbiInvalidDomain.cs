/*
 * Provides a placeholder domain. Its SQL type, SQL value, parsing and conversion members return
 * null, and its comparison treats every pair of values as equal.
 */
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;

namespace Valdera.Kernel.Expressions
{
	public class UbiInvalidDomain : UbiDomain
	{
		public UbiInvalidDomain(): base (1, typeof(UbiInvalidDomain), typeof(UbiInvalidDomain).FullName, true)
		{
		}

		public override string GetSqlTypeString(SbfSqlDialect dialect)
		{
			return null;
		}

		public override object GetSqlValue(UbiCache cache, SbfSqlDialect dialect, UbiSqlResultSet rs, int colIndex)
		{
			return null;
		}

		public override object ParseValue (string val) 
		{
			return null;
		}
		
		public override int CompareValues (object val1, object val2)
		{
			return 0;
		}

		public override object ConvertValue (object val)
		{
			return null;
		}
	}
}
