using System;
using System.Security;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.Velnefen.Main;
using Sage.Common.Tools.Base;
using Sage.Common.Tools.Configuration;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;
using Valdera.Kernel.Sql.Drivers.SqlServerCE.Tests;
using Xunit;

namespace AlteTra.Velnefen.Tests
{
	/// <summary>
	/// A company file of the payroll world on the MariaDB of App.config.
	/// </summary>
	public class CompanyFileTests : IClassFixture<MariaDbServer>
	{
		private static readonly SbfSqlDialect _dialect = UbiMySqlDialect.Instance;

		static CompanyFileTests()
		{
			// The payroll service and the desktop program declare themselves the server before the world is made.
			Valdera.Kernel.Core.UbiCore.SetServerSide();
		}

		private static string _newDatabase()
		{
			SecureString adminPassword = SctConfiguration.GetStringValue("Paie.Orchestra.AdminPassword", "").ConvertToSecureString();
			return _dialect.CreateDataBase(SctConfiguration.GetStringValue("Paie.Orchestra.ServerName", null), "paie_" + Guid.NewGuid().ToString("N"),
				SctConfiguration.GetStringValue("Paie.Orchestra.AdminLogin", null), adminPassword);
		}

		private static IPaieMainManager _open(string url)
		{
			var cache = new UbiCache(new SbfSqlConnectionInfo(_dialect, url, UbiCache.DatabaseLogin, UbiCache.DatabasePassword, null, ""), PaieWorld.Instance);
			cache.BeforeCacheInitialized();
			cache.InitializeTables();
			cache.CacheInitialized();
			return (IPaieMainManager)cache.RootObject;
		}

		[Fact]
		public void EmployeeIsSavedAndReadBack()
		{
			string url = _newDatabase();
			IPaieMainManager mainManager = _open(url);
			using (var scope = new UbiTransactionScope((UbiMainManager)mainManager))
			{
				ISalarie salarie = mainManager.SalariesManager.CreateSalarie();
				salarie.Code = "S001";
				salarie.Nom = "MARTIN";
				scope.Commit();
			}

			Assert.Equal("MARTIN", _open(url).SalariesManager.GetSalarieBySK("S001").Nom);
		}
	}
}
