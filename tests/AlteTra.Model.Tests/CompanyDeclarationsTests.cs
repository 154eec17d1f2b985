using System;
using System.Security;
using AlteTra.Model.DeclarationCICE;
using AlteTra.Model.DeclarationCICE.Rapport;
using AlteTra.Model.DeclarationMSA;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using Sage.Common.Tools.Base;
using Sage.Common.Tools.Configuration;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;
using Valdera.Kernel.Sql.Drivers.SqlServerCE.Tests;
using Xunit;

namespace AlteTra.Model.Tests
{
	/// <summary>
	/// The declaration engines run on a company file of the payroll world on the MariaDB of App.config.
	/// </summary>
	public class CompanyDeclarationsTests : IClassFixture<MariaDbServer>
	{
		private static readonly SbfSqlDialect _dialect = UbiMySqlDialect.Instance;

		static CompanyDeclarationsTests()
		{
			Valdera.Kernel.Core.UbiCore.SetServerSide();
		}

		private static IPaieMainManager _newCompany()
		{
			SecureString adminPassword = SctConfiguration.GetStringValue("Paie.Orchestra.AdminPassword", "").ConvertToSecureString();
			string url = _dialect.CreateDataBase(SctConfiguration.GetStringValue("Paie.Orchestra.ServerName", null), "model_" + Guid.NewGuid().ToString("N"),
				SctConfiguration.GetStringValue("Paie.Orchestra.AdminLogin", null), adminPassword);
			var cache = new UbiCache(new SbfSqlConnectionInfo(_dialect, url, UbiCache.DatabaseLogin, UbiCache.DatabasePassword, null, ""), PaieWorld.Instance);
			cache.BeforeCacheInitialized();
			cache.InitializeTables();
			cache.CacheInitialized();
			IPaieMainManager mainManager = (IPaieMainManager)cache.RootObject;
			using (var scope = new UbiTransactionScope((UbiMainManager)mainManager))
			{
				ISociete societe = mainManager.DossierManager.Societe ?? mainManager.DossierManager.CreateSociete();
				societe.Code = "S01";
				ISocieteProfil profil = mainManager.DossierManager.CreateSocieteProfil();
				profil.Societe = societe;
				societe.SocieteProfil = profil;
				ISocieteParametres parametres = mainManager.DossierManager.CreateSocieteParametres();
				parametres.Societe = societe;
				societe.SocieteParametres = parametres;
				IEtablissement etablissement = mainManager.DossierManager.CreateEtablissement();
				etablissement.Code = "E01";
				etablissement.RaisonSociale = "FERME DU VAL";
				etablissement.Siret = "73282932000074";
				societe.EtablissementPrincipal = etablissement;
				societe.MSACodeMSAEmission = "21";
				mainManager.DeclarationsManager.CreateEtablissementDeclarations().IdEtablissement = etablissement.InstanceId;
				mainManager.DeclarationMSAManager.CreateParametrageMSAEmetteur().IdEtablissementFixe = etablissement.InstanceId;
				scope.Commit();
			}
			return mainManager;
		}

		[Fact]
		public void DtsMsaOfAQuarterStartsWithTheCompanyRecord()
		{
			IPaieMainManager mainManager = _newCompany();
			IMSA msa;
			using (var scope = new UbiTransactionScope((UbiMainManager)mainManager))
			{
				msa = mainManager.DeclarationMSAManager.CreateMSA();
				msa.DateDebut = new UbiDate(2024, 4, 1);
				msa.DateFin = new UbiDate(2024, 6, 30);
				scope.Commit();
			}

			Assert.Equal(0, mainManager.DeclarationMSAManager.GenererDTSMSA(msa.InstanceId, 0).ErrorCount);
			string flux = mainManager.DeclarationMSAManager.GenererFluxDTSMSA(msa.InstanceId, true, 0);

			// Company record PE11: SIREN, name, euro, real, 1 record, 2nd quarter 2024, MSA body 21.
			Assert.StartsWith("732829320 ", flux);
			Assert.Contains("PE11FERME DU VAL", flux);
			Assert.Contains("ER000012202421", flux);
		}

		[Fact]
		public void CiceReportOfAYearWithoutPayslipsCarriesTheYearsRate()
		{
			IPaieMainManager mainManager = _newCompany();
			ICICE cice;
			using (var scope = new UbiTransactionScope((UbiMainManager)mainManager))
			{
				cice = mainManager.DeclarationCICEManager.CreateCICE();
				cice.Exercice = 2016;
				scope.Commit();
			}

			Assert.Equal(0, mainManager.DeclarationCICEManager.GenererCICE(cice.InstanceId, false, 0).ErrorCount);
			RapportCICE rapport = RapportCICEHelper.ChargerCICE(mainManager.DeclarationCICEManager.GetCICEByPK(cice.InstanceId), mainManager, 0);

			Assert.Equal(6.00m, rapport.TauxCICE_HorsBTP);
			Assert.Equal(new UbiDate(2015, 12, 31), rapport.DernierMoisRealise);
			Assert.Empty(rapport.SalariesInclusRapport);
		}

		[Fact]
		public void CiceRateSavedInTheCompanyOverridesTheBuiltInRateOfItsYear()
		{
			IPaieMainManager mainManager = _newCompany();
			using (var scope = new UbiTransactionScope((UbiMainManager)mainManager))
			{
				var taux = new ListeInfosTauxCICE(mainManager);
				taux.Load(-1);
				taux.Add(new InfoTauxCICE(2016, 5.5m));
				taux.Save();
				scope.Commit();
			}

			Assert.Equal(5.5m, ListeInfosTauxCICE.GetValeurExercice(2016, mainManager));
			Assert.Equal(7.00m, ListeInfosTauxCICE.GetValeurExercice(2017, mainManager));
		}
	}
}
