/*
 * Helpers for ODBC data sources that open a connection by DSN name and find which DSNs are
 * registered. The existence check reads the per-user or machine-wide ODBC.INI registry key
 * directly. The name lookups take two arrays from UbiRegistry, names and types, and pair them by
 * index.
 */
using System;
using System.Text;
using System.Data.Odbc;
using Valdera.Kernel.Util;
using Microsoft.Win32;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;

namespace Valdera.Kernel.Sql
{
	/// <summary>
	/// Summary description for UbiOdbc.
	/// </summary>
	public static class UbiOdbc
	{
		/// <summary>
		/// Builds a string such as "Dsn=Sales;Uid=u1;Pwd=p1", leaving out Uid or Pwd when login or
		/// password is null or empty. The connection comes back already opened, and the caller is
		/// responsible for closing it.
		/// </summary>
		public static OdbcConnection OpenConnection(string dsn, string login, string password)
		{
			StringBuilder stbConnString = new StringBuilder();
			stbConnString.Append("Dsn="+ dsn);
			if(!string.IsNullOrEmpty(login)) stbConnString.Append(";Uid="+ login);
			if(!string.IsNullOrEmpty(password)) stbConnString.Append(";Pwd="+ password);

			OdbcConnection odbconn = new OdbcConnection();
			odbconn.ConnectionString = stbConnString.ToString();
			odbconn.Open();
			return odbconn;
		}

		/// <summary>
		/// Looks only among the current user's data sources.
		/// </summary>
		public static bool DnsNameExist(string dnsName)
		{
			return DnsNameExist(dnsName, false);
		}

		/// <summary>
		/// Checks that a subkey named dnsName exists under Software\ODBC\ODBC.INI in
		/// HKEY_CURRENT_USER, or in HKEY_LOCAL_MACHINE when systemDatasource is true. A missing
		/// ODBC.INI key or subkey gives false, and exceptions are rethrown.
		/// </summary>
		public static bool DnsNameExist(string dnsName, bool systemDatasource)
		{
			try
			{
				RegistryKey localKey = Registry.CurrentUser.OpenSubKey("Software\\ODBC\\ODBC.INI");
				if(systemDatasource) localKey = Registry.LocalMachine.OpenSubKey("Software\\ODBC\\ODBC.INI");
			
				if(localKey==null) return false;
			
				RegistryKey sqlKey = localKey.OpenSubKey(dnsName);
				if(sqlKey==null) return false;
			
				sqlKey.Close();
				localKey.Close();
				return true;
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Keeps each name whose type at the same index equals type exactly, and a null type keeps
		/// all names. Because types are read by the names' index, dnsTypes must be at least as long
		/// as dnsNames.
		/// </summary>
		public static string[] GetDataSourceNames(string type, bool isSystemDataSource)
		{
			string[] dnsNames = UbiRegistry.GetOdbcDataSourceNames(isSystemDataSource);
			string[] dnsTypes = UbiRegistry.GetOdbcDataSourceTypes(isSystemDataSource);

			UbiArrayList arrList = new UbiArrayList();
			for(var i=0;  i<dnsNames.Length; i++)
			{
				if(type==null || dnsTypes[i].Equals(type))
					arrList.Add(dnsNames[i]);
			}

			return UbiString.Array(arrList);
		}

		/// <summary>
		/// Adds a name filter to the type filter, and null skips either check. For example, name
		/// "Sales" with type null returns "Sales" once for each matching entry, or an empty array
		/// if there is none.
		/// </summary>
		public static string[] GetDataSourceNames(string name, string type, bool isSystemDataSource)
		{
			string[] dnsNames = UbiRegistry.GetOdbcDataSourceNames(isSystemDataSource);
			string[] dnsTypes = UbiRegistry.GetOdbcDataSourceTypes(isSystemDataSource);

			UbiArrayList arrList = new UbiArrayList();
			for(var i=0;  i<dnsNames.Length; i++)
			{
				if(name==null || dnsNames[i].Equals(name))		
				{
					if(type==null || dnsTypes[i].Equals(type))
						arrList.Add(dnsNames[i]);
				}
			}

			return UbiString.Array(arrList);
		}
	}
}
