using System;
using System.Security;
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Orchestra.Model.Autorisations;
using AlteTra.Orchestra.Velnefen.Main;
using Sage.Common.Tools.Base;
using Sage.Common.Tools.Configuration;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;
using Valdera.Kernel.Sql.Drivers.SqlServerCE.Tests;
using Xunit;

namespace AlteTra.Orchestra.Velnefen.Tests
{
	/// <summary>
	/// The central store (Orchestra world) on a new database of the MariaDB of App.config, with its tables made from
	/// the model as the store's cache container opens it.
	/// </summary>
	public class CentralStoreTests : IClassFixture<MariaDbServer>
	{
		private static readonly SbfSqlDialect _dialect = PaieOrchestraMySqlDialect.Instance;

		/// <summary>
		/// The store runs on the server side (as the Windows service sets it), where its codes come from sequences.
		/// </summary>
		static CentralStoreTests()
		{
			Valdera.Kernel.Core.UbiCore.SetServerSide();
		}

		private static string _newDatabase()
		{
			SecureString adminPassword = SctConfiguration.GetStringValue("Paie.Orchestra.AdminPassword", "").ConvertToSecureString();
			return _dialect.CreateDataBase(SctConfiguration.GetStringValue("Paie.Orchestra.ServerName", null), "orchestra_" + Guid.NewGuid().ToString("N"),
				SctConfiguration.GetStringValue("Paie.Orchestra.AdminLogin", null), adminPassword);
		}

		private static PaieOrchestraMainManagerObject _open(string url)
		{
			var cache = new UbiCache(new SbfSqlConnectionInfo(_dialect, url, UbiCache.DatabaseLogin, UbiCache.DatabasePassword, null, ""), PaieOrchestraWorld.Instance);
			cache.BeforeCacheInitialized();
			cache.InitializeTables();
			cache.CacheInitialized();
			return (PaieOrchestraMainManagerObject)cache.RootObject;
		}

		[Fact]
		public void CompanyFileRecordedInTheStoreIsListed()
		{
			string url = _newDatabase();
			PaieOrchestraMainManagerObject store = _open(url);
			using (var scope = new UbiTransactionScope(store))
			{
				IClientPaie client = store.AdministrationManager.CreateClientPaie();
				client.ClientSage = store.AdministrationManager.CreateClientSage();
				client.NumeroVoie = "1 rue de Rivoli";
				client.CodePostal = "75001";
				client.Ville = "Paris";
				IBaseSociete company = store.AdministrationManager.CreateBaseSociete();
				company.NomServeur = "127.0.0.1";
				company.NomBase = "paie_dupont";
				company.TypeSGBD = TypeSGBD.MySql;
				company.ClientPaie = client;
				scope.Commit();
			}

			IBaseSociete listed = Assert.Single(_open(url).AdministrationManager.GetAllBasesSociete());

			Assert.Equal("paie_dupont", listed.NomBase);
			Assert.Equal(TypeSGBD.MySql, listed.TypeSGBD);
			Assert.NotNull(listed.ClientPaie.ClientSage);
		}

		[Fact]
		public void RightGrantedToARoleIsFoundForItsEntity()
		{
			string url = _newDatabase();
			PaieOrchestraMainManagerObject store = _open(url);
			using (var scope = new UbiTransactionScope(store))
			{
				IDroit right = store.AutorisationsManager.CreateDroit();
				right.Code = "000004";
				right.TypeDroit = DroitEnum.Table;
				right.Param1 = "ISalarie";
				IRole role = store.AutorisationsManager.CreateRole();
				role.Code = "GESTION";
				role.AddDroits(right);
				scope.Commit();
			}

			IDroit found = _open(url).AutorisationsManager.GetDroitEntite("ISalarie");

			Assert.Equal("000004", found.Code);
			Assert.Equal("GESTION", Assert.Single(found.Roles).Code);
		}
	}
}
