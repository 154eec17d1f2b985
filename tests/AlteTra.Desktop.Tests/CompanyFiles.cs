using System;
using System.Security;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using Sage.Common.Tools.Base;
using Sage.Common.Tools.Configuration;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;

namespace AlteTra.Desktop.Tests
{
	/// <summary>
	/// The program's tests' company files: each on a new database of the MariaDB of App.config, opened as the payroll
	/// world opens it (tables made from the model).
	/// </summary>
	internal static class CompanyFiles
	{
		private static readonly SbfSqlDialect _dialect = UbiMySqlDialect.Instance;

		internal static IPaieMainManager New(string prefix)
		{
			SecureString adminPassword = SctConfiguration.GetStringValue("Paie.Orchestra.AdminPassword", "").ConvertToSecureString();
			string url = _dialect.CreateDataBase(SctConfiguration.GetStringValue("Paie.Orchestra.ServerName", null), prefix + Guid.NewGuid().ToString("N"),
				SctConfiguration.GetStringValue("Paie.Orchestra.AdminLogin", null), adminPassword);
			var cache = new UbiCache(new SbfSqlConnectionInfo(_dialect, url, UbiCache.DatabaseLogin, UbiCache.DatabasePassword, null, ""), PaieWorld.Instance);
			cache.BeforeCacheInitialized();
			cache.InitializeTables();
			cache.CacheInitialized();
			return (IPaieMainManager)cache.RootObject;
		}
	}
}
