using System;
using System.IO;
using System.Reflection;
using System.Security;
using System.ServiceProcess;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Model.Main;
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Orchestra.Model.Main;
using AlteTra.Orchestra.Velnefen.Main;
using AlteTra.Velnefen.Main;
using Sage.Common.Tools.Base;
using Sage.Common.Tools.Configuration;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;
using Valdera.Kernel.Sql.Drivers.SqlServerCE.Tests;
using Xunit;

namespace AlteTra.WinService.Tests
{
	public class PaieOrchestraServiceTests : IClassFixture<MariaDbServer>
	{
		/// <summary>
		/// A new central store on MariaDB holding one company file, as the store's cache container opens it.
		/// </summary>
		private static string _newStoreWithACompanyFile()
		{
			// The store's codes come from sequences on the server side, which the service's start sets too.
			UbiCore.SetServerSide();
			SbfSqlDialect dialect = PaieOrchestraMySqlDialect.Instance;
			SecureString adminPassword = SctConfiguration.GetStringValue("Paie.Orchestra.AdminPassword", "").ConvertToSecureString();
			string url = dialect.CreateDataBase(SctConfiguration.GetStringValue("Paie.Orchestra.ServerName", null), "service_" + Guid.NewGuid().ToString("N"),
				SctConfiguration.GetStringValue("Paie.Orchestra.AdminLogin", null), adminPassword);
			var cache = new UbiCache(new SbfSqlConnectionInfo(dialect, url, UbiCache.DatabaseLogin, UbiCache.DatabasePassword, null, ""), PaieOrchestraWorld.Instance);
			cache.BeforeCacheInitialized();
			cache.InitializeTables();
			cache.CacheInitialized();
			var store = (PaieOrchestraMainManagerObject)cache.RootObject;
			using (var scope = new UbiTransactionScope(store))
			{
				IClientPaie client = store.AdministrationManager.CreateClientPaie();
				client.ClientSage = store.AdministrationManager.CreateClientSage();
				client.NumeroVoie = "3 place Bellecour";
				client.CodePostal = "69002";
				client.Ville = "Lyon";
				IBaseSociete company = store.AdministrationManager.CreateBaseSociete();
				company.NomServeur = "127.0.0.1";
				company.NomBase = "paie_durand";
				company.TypeSGBD = TypeSGBD.MySql;
				company.ClientPaie = client;
				scope.Commit();
			}
			return url;
		}

		// mono-service calls the service's protected OnStart/OnStop by reflection.
		private static readonly MethodInfo _onStart = typeof(PaieOrchestra).GetMethod("OnStart", BindingFlags.Instance | BindingFlags.NonPublic);
		private static readonly MethodInfo _onStop = typeof(PaieOrchestra).GetMethod("OnStop", BindingFlags.Instance | BindingFlags.NonPublic);

		[Fact]
		public void StartedServiceListsTheStoresCompanyFilesOnItsRemotingPort()
		{
			SctConfiguration.SetStringValue(UbiConfigurationKeys.CacheDatabaseUrl, _newStoreWithACompanyFile());
			var service = new PaieOrchestra();
			_onStart.Invoke(service, new object[] { new string[0] });
			try
			{
				PaieOrchestraRelay relay = PaieOrchestraRelay.Instance;
				relay.SetConnectionInfo("127.0.0.1");
				relay.Connect();

				IBaseSociete listed = Assert.Single(relay.MainManager.AdministrationManager.GetAllBasesSociete());

				Assert.Equal("paie_durand", listed.NomBase);
				Assert.Equal(TypeSGBD.MySql, listed.TypeSGBD);
			}
			finally
			{
				_onStop.Invoke(service, null);
			}
		}

		/// <summary>
		/// As a desktop in proxy mode on a SQL CE ticket (PaieDesktopManager.CanLaunchOrchestra): the store's connection
		/// relayed, the store's file (here in a folder of its own) not found, created by the service, then connected.
		/// </summary>
		private static void _relaysTheSqlCeStore()
		{
			// Started as mono-service starts it; the domain's unload stops it.
			_onStart.Invoke(new PaieOrchestra(), new object[] { new string[0] });
			ClientSettings.Instance.SetNomServeurOrchestra(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "service_" + Guid.NewGuid().ToString("N"))).FullName);
			PaieOrchestraRelay relay = PaieOrchestraRelay.Instance;
			relay.SetConnectionInfo("127.0.0.1");
			relay.SetConnectionInfoOrchestra(TypeSGBD.SqlServerCE, null, null, null,
				PaieSqlServerCompactDialect.GetKeyDeclarationInfosPosteServeur(null, "SOCIETE_B"), false, SbfCacheConfigContainer.QueryChunkSize, DADSUVersion.AnneeDADSU);
			StatutConnexion statut;
			string message;
			Assert.False(relay.TryConnectOrchestra(TypeSGBD.SqlServerCE, out statut, out message));
			Assert.Equal(StatutConnexion.NonTrouve, statut);
			Assert.Equal("", relay.CreateOrchestra(TypeSGBD.SqlServerCE));
			Assert.True(relay.TryConnectOrchestra(TypeSGBD.SqlServerCE, out statut, out message), message);
			relay.Connect();

			// The store's settings, made by the desktop, stored in the .sdf by the service.
			using (var scope = new UbiTransactionScope(relay.MainManager))
			{
				relay.MainManager.AdministrationManager.CreateParametrageOrchestra();
				scope.Commit();
			}
			Assert.NotNull(relay.MainManager.AdministrationManager.ParametrageOrchestra);
		}

		[Fact]
		public void StartedServiceOpensTheSqlCeStoreADesktopRelaysToIt()
		{
			// The relayed settings become the service's own (its settings file rewritten, its store kept for the process):
			// the service runs in a domain of its own, on a copy of the settings file.
			string config = Path.Combine(Path.GetTempPath(), "service_" + Guid.NewGuid().ToString("N") + ".config");
			File.Copy(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile, config);
			AppDomain domaine = AppDomain.CreateDomain("service", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
			try
			{
				domaine.DoCallBack(_relaysTheSqlCeStore);
			}
			finally
			{
				AppDomain.Unload(domaine);
			}
		}

		[Fact]
		public void StartedServiceRefusesADesktopOfAnotherModelVersion()
		{
			var service = new PaieOrchestra();
			_onStart.Invoke(service, new object[] { new string[0] });
			try
			{
				PaieOrchestraRelay relay = PaieOrchestraRelay.Instance;
				relay.SetConnectionInfo("127.0.0.1");
				string message;

				Assert.True(relay.VerifieVersionClientServeur("poste", PaieVersion.GetVersionDllAlteTraModel(), out message));
				Assert.False(relay.VerifieVersionClientServeur("poste", new Version(1, 0, 0, 1), out message));
				Assert.Contains("est différente de celle du poste client (poste)", message);
			}
			finally
			{
				_onStop.Invoke(service, null);
			}
		}
	}
}
