using System;
using System.Security;
using Sage.Common.Tools.Base;
using Sage.Common.Tools.Configuration;
using Sage.Components.Tenant.Model.Application;
using Sage.Components.Tenant.Velnefen.Main;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;
using Valdera.Kernel.Sql.Drivers.SqlServerCE.Tests;
using Xunit;

namespace Valdera.Kernel.Sql.Drivers.MySql.Tests
{
	/// <summary>
	/// A database of the tenant world (the model that builds now) on the MariaDB of App.config, through the MySQL dialect
	/// and its driver plug-in.
	/// </summary>
	public class CompanyFileTests : IClassFixture<MariaDbServer>
	{
		private static readonly SbfSqlDialect _dialect = UbiMySqlDialect.Instance;

		/// <summary>
		/// A new database on the configured server, created by its administrator as the central store creates a company
		/// file's (InitialisationDossier.CreationBaseDonnees); gives its URL.
		/// </summary>
		private static string _newDatabase()
		{
			SecureString adminPassword = SctConfiguration.GetStringValue("Paie.Orchestra.AdminPassword", "").ConvertToSecureString();
			return _dialect.CreateDataBase(SctConfiguration.GetStringValue("Paie.Orchestra.ServerName", null), "valdera_" + Guid.NewGuid().ToString("N"),
				SctConfiguration.GetStringValue("Paie.Orchestra.AdminLogin", null), adminPassword);
		}

		/// <summary>
		/// A cache of the world on the database, with its tables made from the model, as the tenant cache is opened.
		/// </summary>
		private static SbfTenantMainManagerObject _open(string url)
		{
			var cache = new UbiCache(new SbfSqlConnectionInfo(_dialect, url, UbiCache.DatabaseLogin, UbiCache.DatabasePassword, null, ""), SbfTenantWorld.Instance);
			cache.BeforeCacheInitialized();
			cache.InitializeTables();
			cache.CacheInitialized();
			return (SbfTenantMainManagerObject)cache.RootObject;
		}

		private static ISbfHost _newHost(SbfTenantMainManagerObject mainManager)
		{
			ISbfHost host = mainManager.ApplicationManager.CreateSbfHost();
			host.Name = "SRV-PAIE";
			host.DnsName = "paie.local";
			host.IP = "127.0.0.1";
			host.BaseFolder = @"C:\Paie\Dossiers";
			return host;
		}

		[Fact]
		public void DatabaseIsCreatedWithTheTablesOfTheModel()
		{
			string url = _newDatabase();

			_open(url);

			using (var cnx = new UbiSqlConnection(new SbfSqlConnectionInfo(_dialect, url, UbiCache.DatabaseLogin, UbiCache.DatabasePassword, null, "")))
				Assert.Contains(SbfTenantWorld.Instance.ApplicationModel.SbfHostModel.TableName, _dialect.GetTableNames(cnx), StringComparer.OrdinalIgnoreCase);
		}

		[Fact]
		public void SavedObjectIsReadBackInANewCache()
		{
			string url = _newDatabase();
			SbfTenantMainManagerObject mainManager = _open(url);
			using (var scope = new UbiTransactionScope(mainManager))
			{
				_newHost(mainManager);
				scope.Commit();
			}

			ISbfHost host = _open(url).ApplicationManager.GetHostByNameIdx("SRV-PAIE");

			Assert.Equal("paie.local", host.DnsName);
			Assert.Equal(@"C:\Paie\Dossiers", host.BaseFolder);
		}

		[Fact]
		public void RolledBackTransactionLeavesNothing()
		{
			string url = _newDatabase();
			SbfTenantMainManagerObject mainManager = _open(url);
			using (new UbiTransactionScope(mainManager))
				_newHost(mainManager);

			Assert.Null(_open(url).ApplicationManager.GetHostByNameIdx("SRV-PAIE"));
		}
	}
}
