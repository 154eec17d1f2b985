/*
 * Runs the central store and company files on new databases of the configured server. _newDatabase
 * creates a uniquely named store database with the admin account and grants the cache login its
 * rights. _open builds a UbiCache on it for PaieOrchestraWorld and runs the three initialisation
 * steps in order. _recordCompany creates a company database and records it in the store. _openFile
 * opens a company database on its own with PaieWorld. Each test builds its own store, so no test
 * sees another's data, and reopening a URL in a fresh cache shows what was actually committed.
 */
using System;
using System.Security;
using AlteTra.Model.Main;
using AlteTra.Model.Bulletins;
using AlteTra.Model.Dossier;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Orchestra.Model.Autorisations;
using AlteTra.Orchestra.Model.IsisCiel;
using AlteTra.Orchestra.Velnefen.Main;
using AlteTra.Velnefen.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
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
		/// <summary>
		/// All helpers connect through this dialect, including the company files, whose URL alone
		/// is built by PaieMySqlDialect.
		/// </summary>
		private static readonly SbfSqlDialect _dialect = PaieOrchestraMySqlDialect.Instance;

		/// <summary>
		/// The store runs on the server side (as the Windows service sets it), where its codes come from sequences.
		/// </summary>
		static CentralStoreTests()
		{
			// The static constructor runs before the first test, so every cache opened below is
			// already server side.
			Valdera.Kernel.Core.UbiCore.SetServerSide();
		}

		private static string _newDatabase()
		{
			// A missing admin password reads as an empty string, while a missing server or login
			// reads as null.
			SecureString adminPassword = SctConfiguration.GetStringValue("Paie.Orchestra.AdminPassword", "").ConvertToSecureString();
			string server = SctConfiguration.GetStringValue("Paie.Orchestra.ServerName", null), admin = SctConfiguration.GetStringValue("Paie.Orchestra.AdminLogin", null);
			// The Guid "N" format gives 32 hex digits with no dashes, so each call creates a
			// distinct database; the returned URL is what _open connects to.
			string url = _dialect.CreateDataBase(server, "orchestra_" + Guid.NewGuid().ToString("N"), admin, adminPassword);
			// The store's account makes the company files' databases, as the program's cache account does.
			using (var root = new UbiSqlConnection(new SbfSqlConnectionInfo(_dialect, _dialect.GetUrl(server, "mysql"), admin, adminPassword, null)))
				root.ExecuteNonQuery("GRANT ALL ON *.* TO '" + UbiCache.DatabaseLogin + "'");
			return url;
		}

		private static PaieOrchestraMainManagerObject _open(string url)
		{
			// The cache connects with the cache login that _newDatabase granted, not with the
			// admin account.
			var cache = new UbiCache(new SbfSqlConnectionInfo(_dialect, url, UbiCache.DatabaseLogin, UbiCache.DatabasePassword, null, ""), PaieOrchestraWorld.Instance);
			// These three steps run in this order each time a store or file is opened. A second
			// cache on the same URL reads what an earlier one committed.
			cache.BeforeCacheInitialized();
			cache.InitializeTables();
			cache.CacheInitialized();
			return (PaieOrchestraMainManagerObject)cache.RootObject;
		}

		[Fact]
		public void CompanyFileRecordedInTheStoreIsListed()
		{
			// The URL is kept so the store can be reopened in a fresh cache at the assertion,
			// which proves the commit reached the database.
			string url = _newDatabase();
			PaieOrchestraMainManagerObject store = _open(url);
			using (var scope = new UbiTransactionScope(store))
			{
				IClientPaie client = store.AdministrationManager.CreateClientPaie();
				// The link to a ClientSage is checked after the reload at the last assertion.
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

			// The database is new, so the one recorded company must be the only one listed.
			IBaseSociete listed = Assert.Single(_open(url).AdministrationManager.GetAllBasesSociete());

			Assert.Equal("paie_dupont", listed.NomBase);
			Assert.Equal(TypeSGBD.MySql, listed.TypeSGBD);
			Assert.NotNull(listed.ClientPaie.ClientSage);
		}

		/// <summary>
		/// A company database on the store's server, recorded in the store by its name.
		/// </summary>
		private static IBaseSociete _recordCompany(PaieOrchestraMainManagerObject store)
		{
			// The generated name serves as the database name, the company's code and its NomBase.
			string name = "paie_" + Guid.NewGuid().ToString("N");
			// Only the empty database is created here, with the admin account on the store's
			// server.
			_dialect.CreateDataBase(SctConfiguration.GetStringValue("Paie.Orchestra.ServerName", null), name,
				SctConfiguration.GetStringValue("Paie.Orchestra.AdminLogin", null), SctConfiguration.GetStringValue("Paie.Orchestra.AdminPassword", "").ConvertToSecureString());
			using (var scope = new UbiTransactionScope(store))
			{
				IClientPaie client = store.AdministrationManager.CreateClientPaie();
				client.ClientSage = store.AdministrationManager.CreateClientSage();
				client.NumeroVoie = "1 rue de Rivoli";
				client.CodePostal = "75001";
				client.Ville = "Paris";
				IBaseSociete company = store.AdministrationManager.CreateBaseSociete();
				// Code and NomBase hold the same name, and _openFile reaches the database through
				// NomBase alone.
				company.Code = name;
				company.NomBase = name;
				company.TypeSGBD = TypeSGBD.MySql;
				company.ClientPaie = client;
				scope.Commit();
				// Returned after Commit, so the caller gets a recorded company.
				return company;
			}
		}

		/// <summary>
		/// The company file opened on its own, outside the store.
		/// </summary>
		private static IPaieMainManager _openFile(IBaseSociete company)
		{
			// The server comes from configuration and the database from NomBase, with the cache
			// login as in _open.
			var cache = new UbiCache(new SbfSqlConnectionInfo(_dialect, PaieMySqlDialect.Instance.GetUrl(SctConfiguration.GetStringValue("Paie.Orchestra.ServerName", null), company.NomBase),
				UbiCache.DatabaseLogin, UbiCache.DatabasePassword, null, ""), PaieWorld.Instance);
			cache.BeforeCacheInitialized();
			cache.InitializeTables();
			cache.CacheInitialized();
			return (IPaieMainManager)cache.RootObject;
		}

		[Fact]
		public void CompanyDatabaseBackedUpIsRestored()
		{
			// Any earlier backups are removed first, so Assert.Single below sees only this test's
			// backup.
			string backups = SctConfiguration.GetStringValue("Cache.MySql.StandaloneServer.BackupDir", null);
			if (System.IO.Directory.Exists(backups))
				System.IO.Directory.Delete(backups, true);
			PaieOrchestraMainManagerObject store = _open(_newDatabase());
			IBaseSociete company = _recordCompany(store);
			// The store's own handle to the file is used for the edits and for the backup.
			IPaieMainManager file = company.PaieMainManager;
			using (var scope = new UbiTransactionScope(file))
			{
				IPays pays = file.InfosGlobalesManager.CreatePays();
				pays.Code = "FR";
				pays.Libelle = "France";
				scope.Commit();
			}
			var errors = new UbiErrorContainer();
			// The backup is taken while the label is still "France". The later change to "Francia"
			// is what the restore must undo.
			store.AdministrationManager.SauvegardeBaseDonnees(company, null, ref errors);
			using (var scope = new UbiTransactionScope(file))
			{
				file.InfosGlobalesManager.GetPaysBySK("FR").Libelle = "Francia";
				scope.Commit();
			}

			// Exactly one backup exists, and that one is restored.
			string backup = Assert.Single(store.AdministrationManager.GetListeSauvegardes(company, ref errors));
			store.AdministrationManager.RestaurationBaseDonnees(company, backup, null, ref errors);

			Assert.Equal(0, errors.ErrorCount);
			// A fresh cache reads the database itself, so "France" shows that the restore replaced
			// the committed change.
			Assert.Equal("France", _openFile(company).InfosGlobalesManager.GetPaysBySK("FR").Libelle);
		}

		[Fact]
		public void BackupOfAnotherCompanyFileRestoredWithoutATargetIsRefused()
		{
			PaieOrchestraMainManagerObject store = _open(_newDatabase());
			// A unique temporary folder keeps the archive apart from other runs.
			string folder = System.IO.Directory.CreateDirectory(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "altetra-orchestra-tests", Guid.NewGuid().ToString("N"))).FullName;
			System.IO.File.WriteAllText(System.IO.Path.Combine(folder, "dupont.bak"), "dossier");
			// The archive holds a single .bak entry with plain text content.
			Valdera.Kernel.IO.UbiIO.CreateZipFile(folder, "dupont.bak", System.IO.Path.Combine(folder, "dupont.zip"));
			var errors = new UbiErrorContainer();

			// The target file id is a new Guid, so the archive cannot belong to the current
			// payroll file, and the refusal arrives through errors.
			store.AdministrationManager.RestaurationBaseDonnees(TypeSGBD.SqlServerCE, System.IO.Path.Combine(folder, "dupont.zip"), Guid.NewGuid(), TypeMarque.Sage, ref errors);

			Assert.Contains("ne correspond pas au dossier de paie en cours", errors.ToException().Message);
		}

		[Fact]
		public void PayrollPlanIsCopiedToAnotherCompanyFile()
		{
			PaieOrchestraMainManagerObject store = _open(_newDatabase());
			IBaseSociete source = _recordCompany(store), target = _recordCompany(store);
			// Both files get a company with its profile and parameters linked both ways, plus a
			// common profile. Only the source gets the country, so its arrival in the target shows
			// the copy.
			foreach (IBaseSociete company in new[] { source, target })
			{
				// Each company file holds its company, as a file made by the program does.
				IPaieMainManager file = _openFile(company);
				using (var scope = new UbiTransactionScope(file))
				{
					ISociete societe = file.DossierManager.CreateSociete();
					societe.Code = "DOSSIER";
					societe.SocieteProfil = file.DossierManager.CreateSocieteProfil();
					societe.SocieteProfil.Societe = societe;
					societe.SocieteParametres = file.DossierManager.CreateSocieteParametres();
					societe.SocieteParametres.Societe = societe;
					file.PlanPaieManager.CreateProfilCommun();
					if (company == source)
					{
						IPays pays = file.InfosGlobalesManager.CreatePays();
						pays.Code = "FR";
						pays.Libelle = "France";
					}
					scope.Commit();
				}
			}
			var errors = new UbiErrorContainer();

			// The transfer runs from source to target by their InstanceIds, as an initialisation.
			store.AdministrationManager.TransfertPlanDePaie(TypeApplication.Paie, source.InstanceId, target.InstanceId, TypeTransfert.Initialisation, ref errors, "Test", null, null);

			// Only Error severity is counted, so warnings raised by the transfer do not fail the
			// test.
			Assert.Equal(0, errors.GetErrorCount(UbiError.SeverityEnum.Error));
			Assert.Equal("France", _openFile(target).InfosGlobalesManager.GetPaysBySK("FR").Libelle);
		}

		[Fact]
		public void PayItemOfTheCommonProfileInBothFilesIsLinkedOnceAfterAPlanUpdate()
		{
			PaieOrchestraMainManagerObject store = _open(_newDatabase());
			IBaseSociete source = _recordCompany(store), target = _recordCompany(store);
			foreach (IBaseSociete company in new[] { source, target })
			{
				IPaieMainManager file = _openFile(company);
				using (var scope = new UbiTransactionScope(file))
				{
					ISociete societe = file.DossierManager.CreateSociete();
					societe.Code = "DOSSIER";
					societe.SocieteProfil = file.DossierManager.CreateSocieteProfil();
					societe.SocieteProfil.Societe = societe;
					societe.SocieteParametres = file.DossierManager.CreateSocieteParametres();
					societe.SocieteParametres.Societe = societe;
					// The profile is typed Commun here, and the later steps look it up through
					// ProfilCommun.
					file.PlanPaieManager.CreateProfilCommun().TypeProfil = TypeProfilEnum.Commun;
					if (company == source)
					{
						// Pay item 1000 exists only in the source until the first transfer copies
						// it.
						IRubrique rubrique = file.PlanPaieManager.CreateRubrique();
						rubrique.Code = "1000";
						rubrique.Libelle = "Salaire de base";
					}
					scope.Commit();
				}
			}
			var errors = new UbiErrorContainer();
			store.AdministrationManager.TransfertPlanDePaie(TypeApplication.Paie, source.InstanceId, target.InstanceId, TypeTransfert.Initialisation, ref errors, "Test", null, null);
			// Each file then puts the pay item on its own common profile.
			foreach (IBaseSociete company in new[] { source, target })
			{
				// Each file links item 1000 to its own common profile, so the two files end up
				// with links of different InstanceIds.
				IPaieMainManager file = company.PaieMainManager;
				using (var scope = new UbiTransactionScope(file))
				{
					IAssociationProfilRub link = file.PlanPaieManager.CreateAssociationProfilRub();
					link.IdProfil = file.PlanPaieManager.ProfilCommun.InstanceId;
					link.IdRubrique = file.PlanPaieManager.GetRubriqueBySK("1000").InstanceId;
					scope.Commit();
				}
			}
			errors = new UbiErrorContainer();

			// The second transfer meets a target that already has its own link for the same item.
			store.AdministrationManager.TransfertPlanDePaie(TypeApplication.Paie, source.InstanceId, target.InstanceId, TypeTransfert.Initialisation, ref errors, "Test", null, null);

			Assert.Equal(0, errors.GetErrorCount(UbiError.SeverityEnum.Error));
			IPaieMainManager updated = _openFile(target);
			// The target keeps exactly one link, and it carries the source link's InstanceId. The
			// target's own link is replaced, not added beside it.
			IAssociationProfilRub kept = Assert.Single(updated.PlanPaieManager.ProfilCommun.AssociationsProfilRub);
			Assert.Equal(Assert.Single(source.PaieMainManager.PlanPaieManager.ProfilCommun.AssociationsProfilRub).InstanceId, kept.InstanceId);
		}

		[Fact]
		public void PayrollPlanIsNotCopiedOntoItsOwnCompanyFile()
		{
			PaieOrchestraMainManagerObject store = _open(_newDatabase());
			// A new Guid names no recorded company. Source and target are the same id, and one
			// error is expected.
			Guid company = Guid.NewGuid();
			var errors = new UbiErrorContainer();

			store.AdministrationManager.TransfertPlanDePaie(TypeApplication.Paie, company, company, TypeTransfert.PlanPaie_database, ref errors, "Test", null, null);

			Assert.Equal(1, errors.GetErrorCount(UbiError.SeverityEnum.Error));
		}

		[Fact]
		public void InitialisationFileThatFailsToImportIsReported()
		{
			// A company file on a new store, opened outside the store.
			IPaieMainManager file = _openFile(_recordCompany(_open(_newDatabase())));
			System.Reflection.Assembly assembly = typeof(PaieOrchestraMainManagerObject).Assembly;
			string bin = System.IO.Path.GetDirectoryName(assembly.Location);
			// The folder as the initialisation names it, beside the store's assembly: under Mono its backslashes are
			// part of the name the files are listed from, and the files are read through a URI, with slashes.
			string[] folders = { bin + @"\Administration\Resources\", System.IO.Path.Combine(bin, "Administration", "Resources") };
			foreach (string folder in folders)
				System.IO.File.WriteAllText(System.IO.Path.Combine(System.IO.Directory.CreateDirectory(folder).FullName, "parametrage.xml"), "<Parametrage><Inconnu /></Parametrage>");
			var errors = new UbiErrorContainer();
			try
			{
				// ChargeDonneesXml is private and static, so it is reached by reflection with the
				// application type, the file and the error container.
				assembly.GetType("AlteTra.Orchestra.Velnefen.Administration.InitialisationXml").GetMethod("ChargeDonneesXml", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)
					.Invoke(null, new object[] { TypeApplication.Paie, file, errors });
			}
			finally
			{
				// On Windows both entries of folders name the same directory. The Administration
				// tree is then removed so no later run finds the file.
				System.IO.Directory.Delete(folders[0], true);
				System.IO.Directory.Delete(System.IO.Path.Combine(bin, "Administration"), true);
			}

			// The failure is reported as one error in the container, not thrown.
			Assert.Equal(1, errors.GetErrorCount(UbiError.SeverityEnum.Error));
		}

		[Fact]
		public void UserWhoRefusedTheCookiesIsNotAskedAgain()
		{
			PaieOrchestraMainManagerObject store = _open(_newDatabase());
			IUtilisateur user;
			using (var scope = new UbiTransactionScope(store))
			{
				user = store.AdministrationManager.CreateUtilisateur();
				user.Code = "MARTIN";
				scope.Commit();
			}
			// The user's cookie consent is recorded as refused.
			AlteTra.Velnefen.Commun.GdprHelper.AddConsentementCookies(user, store, false);
			System.Security.Principal.IPrincipal principal = System.Threading.Thread.CurrentPrincipal;
			// The thread principal carries the user's code, and the original principal is saved so
			// the finally block can restore it for later code on this thread.
			System.Threading.Thread.CurrentPrincipal = new System.Security.Principal.GenericPrincipal(new System.Security.Principal.GenericIdentity("MARTIN"), null);
			try
			{
				Assert.False(AlteTra.Velnefen.Commun.SecurityPolicyHelper.AfficheCookies(store));
			}
			finally
			{
				System.Threading.Thread.CurrentPrincipal = principal;
			}
		}

		[Fact]
		public void MonthlySubscriptionBillsTheEmployeesPaidInTheMonth()
		{
			PaieOrchestraMainManagerObject store = _open(_newDatabase());
			IBaseSociete company = _recordCompany(store);
			IPaieMainManager file = _openFile(company);
			using (var scope = new UbiTransactionScope(file))
			{
				ISociete societe = file.DossierManager.CreateSociete();
				societe.Code = "DOSSIER";
				// The parameters and profile are tied to the company by IdSociete rather than
				// through navigation properties.
				file.DossierManager.CreateSocieteParametres().IdSociete = societe.InstanceId;
				file.DossierManager.CreateSocieteProfil().IdSociete = societe.InstanceId;
				IEtablissement etablissement = file.DossierManager.CreateEtablissement();
				etablissement.Code = "E01";
				// The accident-rate record points to the establishment, which points back to it as
				// its first rate.
				IEtablissementTauxAT tauxAT = file.DossierManager.CreateEtablissementTauxAT();
				tauxAT.IdEtablissement = etablissement.InstanceId;
				tauxAT.CodeRisque = "251ZA";
				etablissement.IdPremierTauxAT = tauxAT.InstanceId;
				ISalarie salarie = file.SalariesManager.CreateSalarie();
				salarie.Code = "S001";
				salarie.Nom = "MARTIN";
				salarie.SalariePoste.Etablissement = etablissement;
				salarie.SalariePoste.EtablissementTauxAT = tauxAT;
				// The employee enters on the first day of a month and has one validated payslip
				// covering that whole month.
				salarie.SalariePoste.DateEntree = new UbiDate(2024, 1, 1);
				file.DeclarationCICEManager.CreateSalariePosteCICE().IdSalariePoste = salarie.SalariePoste.InstanceId;
				IBulletin bulletin = file.BulletinsManager.CreateBulletin();
				bulletin.IdSalariePoste = salarie.SalariePoste.InstanceId;
				bulletin.DateDebut = new UbiDate(2024, 1, 1);
				bulletin.DateFin = new UbiDate(2024, 1, 31);
				bulletin.StatutInterne = StatutBulletinEnum.Valide;
				scope.Commit();
			}
			using (var scope = new UbiTransactionScope(store))
			{
				// A monthly subscription with quantity 1 is tied to the company's ClientPaie,
				// which is how billing reaches the file's employees.
				IIsisClientCiel client = store.IsisCielManager.CreateIsisClientCiel();
				client.IDClient = 1;
				client.CodeClient = "C001";
				client.CodeClientISIS = "C001";
				IIsisProduit produit = store.IsisCielManager.CreateIsisProduit();
				produit.IdIsisClientCiel = client.InstanceId;
				produit.IDProduit = 1;
				produit.CodeProduit = "PAIE";
				produit.TypeAbonnement = TypeAbonnementEnum.Mensuel;
				produit.Quantite = 1;
				produit.IdClientPaie = company.ClientPaie.InstanceId;
				scope.Commit();
			}

			// Exactly one billing line is expected, and its quantity of 1 matches the single
			// employee paid in the month.
			IIsisFacturation facturation = Assert.Single(store.IsisCielManager.GetFacturationForIsis(0, 1, 2024, 2, false));

			Assert.Equal(1, facturation.Quantite);
		}

		[Fact]
		public void CielClientLinkedThroughAClientWithAMasterIsTheMastersLink()
		{
			PaieOrchestraMainManagerObject store = _open(_newDatabase());
			IClientSage master, child;
			IIsisClientCiel ciel;
			using (var scope = new UbiTransactionScope(store))
			{
				master = store.AdministrationManager.CreateClientSage();
				child = store.AdministrationManager.CreateClientSage();
				// The ciel client is set only on the child, yet after the commit the master also
				// holds its id.
				child.ClientSageMaitre = master;
				ciel = store.IsisCielManager.CreateIsisClientCiel();
				ciel.IDClient = 1;
				ciel.CodeClient = "C001";
				ciel.CodeClientISIS = "C001";
				child.IsisClientCiel = ciel;
				scope.Commit();
			}

			Assert.Equal(ciel.InstanceId, master.IdIsisClientCiel);
			Assert.Equal(ciel.InstanceId, child.IdIsisClientCiel);
		}

		[Fact]
		public void RightGrantedToARoleIsFoundForItsEntity()
		{
			string url = _newDatabase();
			PaieOrchestraMainManagerObject store = _open(url);
			using (var scope = new UbiTransactionScope(store))
			{
				IDroit right = store.AutorisationsManager.CreateDroit();
				// A right of type Table on the ISalarie entity, granted through the role
				// "GESTION".
				right.Code = "000004";
				right.TypeDroit = DroitEnum.Table;
				right.Param1 = "ISalarie";
				IRole role = store.AutorisationsManager.CreateRole();
				role.Code = "GESTION";
				role.AddDroits(right);
				scope.Commit();
			}

			// The lookup runs on a fresh cache and is made by entity name, and the right must come
			// back with its one role.
			IDroit found = _open(url).AutorisationsManager.GetDroitEntite("ISalarie");

			Assert.Equal("000004", found.Code);
			Assert.Equal("GESTION", Assert.Single(found.Roles).Code);
		}
	}
}
