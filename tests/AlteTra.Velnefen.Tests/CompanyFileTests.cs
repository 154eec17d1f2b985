/*
 * Runs payroll-model scenarios against a fresh MariaDB database for each test. _newDatabase
 * creates a uniquely named database from the configured server and admin credentials. _open builds
 * a cache over that URL with the payroll world and returns its root manager. _newEtablissement
 * makes an establishment linked to its first accident-at-work rate. Each test changes objects
 * inside a UbiTransactionScope and commits, then checks either the objects still held in memory or
 * what a second _open of the same URL reads back, and the static constructor marks the process as
 * server side before any cache is built.
 */
using System;
using System.Security;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Declarations;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.Velnefen.Main;
using Sage.Common.Tools.Base;
using Sage.Common.Tools.Configuration;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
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
		/// <summary>
		/// The same dialect instance both creates the database and connects to it, so the two steps
		/// use one SQL flavour.
		/// </summary>
		private static readonly SbfSqlDialect _dialect = UbiMySqlDialect.Instance;

		/// <summary>
		/// A static constructor runs before the first use of any static member, so other test
		/// classes calling _newDatabase or _open also get server side set before a cache exists.
		/// </summary>
		static CompanyFileTests()
		{
			// The payroll service and the desktop program declare themselves the server before the world is made.
			Valdera.Kernel.Core.UbiCore.SetServerSide();
		}

		internal static string _newDatabase()
		{
			// A missing password setting becomes an empty string before conversion, while the
			// server name and login below fall back to null.
			SecureString adminPassword = SctConfiguration.GetStringValue("Paie.Orchestra.AdminPassword", "").ConvertToSecureString();
			// The GUID in "N" format is 32 hex digits without dashes, giving each test its own
			// database; the returned URL is what _open and later reopenings take.
			return _dialect.CreateDataBase(SctConfiguration.GetStringValue("Paie.Orchestra.ServerName", null), "paie_" + Guid.NewGuid().ToString("N"),
				SctConfiguration.GetStringValue("Paie.Orchestra.AdminLogin", null), adminPassword);
		}

		internal static IPaieMainManager _open(string url)
		{
			// The connection uses the cache's own database login and password, not the admin
			// credentials that created the database.
			var cache = new UbiCache(new SbfSqlConnectionInfo(_dialect, url, UbiCache.DatabaseLogin, UbiCache.DatabasePassword, null, ""), PaieWorld.Instance);
			// The three initialization calls run in this order, and RootObject is cast to the
			// payroll main manager only after CacheInitialized.
			cache.BeforeCacheInitialized();
			cache.InitializeTables();
			cache.CacheInitialized();
			return (IPaieMainManager)cache.RootObject;
		}

		/// <summary>
		/// An establishment with its accident-at-work rate (its first one), as the company's settings give it.
		/// </summary>
		internal static IEtablissement _newEtablissement(IPaieMainManager mainManager, string code)
		{
			IEtablissement etablissement = mainManager.DossierManager.CreateEtablissement();
			etablissement.Code = code;
			IEtablissementTauxAT tauxAT = mainManager.DossierManager.CreateEtablissementTauxAT();
			// The rate points to its establishment by InstanceId and the establishment points back
			// through IdPremierTauxAT, linking the pair both ways before commit.
			tauxAT.IdEtablissement = etablissement.InstanceId;
			tauxAT.CodeRisque = "251ZA";
			tauxAT.TauxAT = 1.5m;
			etablissement.IdPremierTauxAT = tauxAT.InstanceId;
			return etablissement;
		}

		[Fact]
		public void EmployeeIsSavedAndReadBack()
		{
			// The URL is kept so the check can reopen the same database through a new cache.
			string url = _newDatabase();
			IPaieMainManager mainManager = _open(url);
			using (var scope = new UbiTransactionScope(mainManager))
			{
				ISalarie salarie = mainManager.SalariesManager.CreateSalarie();
				salarie.Code = "S001";
				salarie.Nom = "MARTIN";
				ISalariePoste poste = salarie.SalariePoste;
				poste.Etablissement = _newEtablissement(mainManager, "E01");
				// The post takes the first rate that _newEtablissement attached to the
				// establishment.
				poste.EtablissementTauxAT = poste.Etablissement.PremierTauxAT;
				poste.DateEntree = new UbiDate(2024, 1, 1);
				// The CICE record is created in the same transaction and bound to the post only
				// through the post's InstanceId.
				mainManager.DeclarationCICEManager.CreateSalariePosteCICE().IdSalariePoste = poste.InstanceId;
				scope.Commit();
			}

			// A second _open builds a separate cache on the same URL, so the name is read from
			// what was committed, not from the object in memory.
			Assert.Equal("MARTIN", _open(url).SalariesManager.GetSalarieBySK("S001").Nom);
		}

		[Fact]
		public void EmployeesSocialSecurityNumberWithoutItsKeyIsRefused()
		{
			IPaieMainManager mainManager = _open(_newDatabase());
			using (var scope = new UbiTransactionScope(mainManager))
			{
				ISalarie salarie = mainManager.SalariesManager.CreateSalarie();
				salarie.Code = "S001";
				salarie.Nom = "MARTIN";
				// The number is given without its key, and the commit below is expected to refuse
				// it.
				salarie.NoSS = "1850775123456";
				ISalariePoste poste = salarie.SalariePoste;
				poste.Etablissement = _newEtablissement(mainManager, "E01");
				poste.EtablissementTauxAT = poste.Etablissement.PremierTauxAT;
				poste.DateEntree = new UbiDate(2024, 1, 1);
				mainManager.DeclarationCICEManager.CreateSalariePosteCICE().IdSalariePoste = poste.InstanceId;
				UbiErrorContainer errors = new UbiErrorContainer();

				// The overload taking an error container returns false on refusal and collects the
				// errors, which ToException turns into an exception whose message is searched.
				Assert.False(scope.Commit(errors));
				Assert.Contains("Cle SS non saisie", errors.ToException().Message);
			}
		}

		[Fact]
		public void StoredCompanysDsnContactChoiceIsChangedAndReadBack()
		{
			string url = _newDatabase();
			IPaieMainManager mainManager = _open(url);
			using (var scope = new UbiTransactionScope(mainManager))
			{
				ISociete societe = mainManager.DossierManager.CreateSociete();
				societe.Code = "ACME";
				// The profile and parameters are each created and linked back to the company in
				// both directions.
				societe.SocieteProfil = mainManager.DossierManager.CreateSocieteProfil();
				societe.SocieteProfil.Societe = societe;
				societe.SocieteParametres = mainManager.DossierManager.CreateSocieteParametres();
				societe.SocieteParametres.Societe = societe;
				// The stored company starts with the per-file choice set to true.
				societe.DSNNetEntrepriseParDossier = true;
				scope.Commit();
			}
			// The DSN settings' "by user" button, on the company already stored.
			using (var scope = new UbiTransactionScope(mainManager))
			{
				// Setting the "by user" UI property on the stored company in a later transaction
				// is expected to clear DSNNetEntrepriseParDossier, which the reopened check reads.
				mainManager.DossierManager.Societe.UI_DSNNetEntrepriseParUtilisateur = true;
				scope.Commit();
			}

			Assert.False(_open(url).DossierManager.Societe.DSNNetEntrepriseParDossier);
		}

		[Fact]
		public void ContactsAddedTypeJoinsItsTypes()
		{
			IPaieMainManager mainManager = _open(_newDatabase());
			// The scope is never committed: the check runs on the in-memory contact only.
			using (new UbiTransactionScope(mainManager))
			{
				IContactDeclaration contact = mainManager.DeclarationsManager.CreateContactDeclaration();
				contact.TypesContactDeclare = "01";

				contact.AddTypeContactDeclare("02");

				// A comma joins the added type to the existing list, so "01" plus "02" gives
				// "01,02".
				Assert.Equal("01,02", contact.TypesContactDeclare);
			}
		}

		[Fact]
		public void EmployeesWorkStoppageIsSavedUnderTheEmployeesNames()
		{
			IPaieMainManager mainManager = _open(_newDatabase());
			// Declared outside the scope so its labels can be read after commit.
			ISalarieArretTravailDSN arret;
			using (var scope = new UbiTransactionScope(mainManager))
			{
				ISalarie salarie = mainManager.SalariesManager.CreateSalarie();
				salarie.Code = "S001";
				salarie.Nom = "MARTIN";
				salarie.Prenom = "Paul";
				ISalariePoste poste = salarie.SalariePoste;
				poste.Etablissement = _newEtablissement(mainManager, "E01");
				poste.EtablissementTauxAT = poste.Etablissement.PremierTauxAT;
				poste.DateEntree = new UbiDate(2024, 1, 1);
				mainManager.DeclarationCICEManager.CreateSalariePosteCICE().IdSalariePoste = poste.InstanceId;
				// As the payroll import records a stoppage (SalarieArretTravailImportHelperBis), on the employee's declaration record.
				ISalarieDADSU salarieDADSU = salarie.SalarieDADSU;
				arret = mainManager.DeclarationDSNManager.CreateSalarieArretTravailDSN();
				// The stoppage hangs off the employee's DADSU record by id, not off the employee
				// itself.
				arret.IdSalarieDadsu = salarieDADSU.InstanceId;
				arret.DernierJourTravaille = new UbiDate(2024, 3, 1);
				arret.MotifArret = MotifArretTravailDSN.Maladie;
				arret.DateFinPrevisionnelle = new UbiDate(2024, 3, 15);
				scope.Commit();
			}

			// The name label is the surname, a space, then the first name; the matricule label
			// gives the employee's code.
			Assert.Equal("MARTIN Paul", arret.LabelNomPrenomSalarie);
			Assert.Equal("S001", arret.LabelMatriculeSalarie);
		}

		[Fact]
		public void EstablishmentsDadsuRecordIsSavedUnderTheEstablishmentsCode()
		{
			IPaieMainManager mainManager = _open(_newDatabase());
			IEtablissementDADSU etablissementDADSU;
			using (var scope = new UbiTransactionScope(mainManager))
			{
				// As the DADS-U load records each establishment of the declaration (DADSUPaieManager).
				etablissementDADSU = mainManager.DeclarationDADSUManager.CreateEtablissementDADSU();
				// Only the establishment's InstanceId is stored; CodeEtablissement is resolved
				// from it after commit.
				etablissementDADSU.IdEtablissement = _newEtablissement(mainManager, "E01").InstanceId;
				scope.Commit();
			}

			Assert.Equal("E01", etablissementDADSU.CodeEtablissement);
		}

		[Fact]
		public void DsnBankSettingTakesTheOtherBankItIsGiven()
		{
			IPaieMainManager mainManager = _open(_newDatabase());
			IParametrageDSNIdentiteBancaireSpecifique parametrage;
			using (var scope = new UbiTransactionScope(mainManager))
			{
				IAutreBanqueDSN autreBanque = mainManager.DeclarationDSNManager.CreateAutreBanqueDSN();
				parametrage = mainManager.DeclarationDSNManager.CreateParametrageDSNIdentiteBancaireSpecifique();
				parametrage.TypePaiement = TypePaiementDSN.IndemniteMaladie;
				// Only IdAutreBanque is set, and the UI flag checked below is derived from it.
				parametrage.IdAutreBanque = autreBanque.InstanceId;
				scope.Commit();
			}

			// The bank form checks its "other bank" button from it.
			Assert.True(parametrage.UI_PrendreAutreBanque);
		}
	}
}
