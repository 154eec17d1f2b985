using System;
using System.Security;
using AlteTra.Desktop.Main;
using AlteTra.Model.Main;
using AlteTra.Orchestra.Velnefen.Main;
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

		private static bool _storeMade;

		/// <summary>
		/// Once a run, the program's central store on a new database of these tests (its setting is saved in the tests'
		/// .config, where a store of an earlier run may be gone); true when this call made it.
		/// </summary>
		internal static bool NewStore(string prefix)
		{
			lock (typeof(PaieDesktopManager))
			{
				if (_storeMade) return false;
				_storeMade = true;
				SctConfiguration.SetStringValue("CacheDatabaseUrl.MySql", PaieOrchestraMySqlDialect.Instance.CreateDataBase(SctConfiguration.GetStringValue("Paie.Orchestra.ServerName", null),
					prefix + Guid.NewGuid().ToString("N"), SctConfiguration.GetStringValue("Paie.Orchestra.AdminLogin", null),
					SctConfiguration.GetStringValue("Paie.Orchestra.AdminPassword", "").ConvertToSecureString()));
				return true;
			}
		}

		/// <summary>
		/// The program's central store (its settings are read when a company becomes current and by the tracking tabs) on
		/// a database of these tests, made once a run, with its settings record as the store's settings screen creates it.
		/// </summary>
		internal static void CentralStore(string prefix)
		{
			bool nouveauMagasin = NewStore(prefix);
			var magasin = PaieDesktopManager.CurrentOrchestraMainManager;
			// (a new store's settings are not looked for first: the empty list read would stay cached after the creation)
			if (nouveauMagasin || magasin.AdministrationManager.ParametrageOrchestra == null)
			{
				using (var scope = new UbiTransactionScope(magasin))
				{
					magasin.AdministrationManager.CreateParametrageOrchestra();
					scope.Commit();
				}
			}
		}
	}
}
