/*
 * Adds typed helpers on top of UbiSqlStringsBase that fill its message templates with
 * String.Format, passing the arguments as format items in the order they are declared.
 */
using System;
using System.Resources;
namespace Valdera.Kernel.Sql
{
	public sealed class UbiSqlStrings : UbiSqlStringsBase
	{
		internal static System.String DatabaseOdbcError(System.String url, System.String login)
		{
			return System.String.Format(UbiSqlStringsBase.DatabaseOdbcError, url, login);
		}
		internal static System.String StatementUpdateCountError(System.String sqlRequest, System.Int32 modifiedCount, System.Int32 expectedCount)
		{
			return System.String.Format(UbiSqlStringsBase.StatementUpdateCountError, sqlRequest, modifiedCount, expectedCount);
		}
		/// <summary>
		/// Hides the base property of the same name and returns its value unchanged.
		/// </summary>
		public static System.String DatabaseBusyError
		{
			get
			{
				return UbiSqlStringsBase.DatabaseBusyError;
			}
		}
		public static System.String OdbcDatasourceMissing(System.String message)
		{
			return System.String.Format(UbiSqlStringsBase.OdbcDatasourceMissing, message);
		}
	}
}
