using System;
using System.Linq;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.DSN.Pages;
using AlteTra.Desktop.Main;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.Orchestra.Velnefen.Main;
using AlteTra.Velnefen.Main;
using Sage.Common.Tools.Base;
using Sage.Common.Tools.Configuration;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql.Drivers.SqlServerCE.Tests;
using Xunit;

namespace AlteTra.Desktop.Tests
{
	/// <summary>
	/// The DSN event report windows (work stoppages, contract ends) on a company file of this machine's MariaDB, set as the
	/// program's current company (as the COM ticket does).
	/// </summary>
	public class DsnEventWindowTests : IClassFixture<MariaDbServer>
	{
		static DsnEventWindowTests()
		{
			UbiCore.SetServerSide();
		}

		/// <summary>
		/// The program's central store (its settings are read when a company becomes current) on a database of these tests.
		/// </summary>
		private static void _centralStore()
		{
			bool nouveauMagasin = false;
			lock (typeof(PaieDesktopManager))
			{
				if (nouveauMagasin = SctConfiguration.GetStringValue("CacheDatabaseUrl.MySql", null) == null)
					SctConfiguration.SetStringValue("CacheDatabaseUrl.MySql", PaieOrchestraMySqlDialect.Instance.CreateDataBase(SctConfiguration.GetStringValue("Paie.Orchestra.ServerName", null),
						"evt5o_" + Guid.NewGuid().ToString("N"), SctConfiguration.GetStringValue("Paie.Orchestra.AdminLogin", null),
						SctConfiguration.GetStringValue("Paie.Orchestra.AdminPassword", "").ConvertToSecureString()));
			}
			var magasin = PaieDesktopManager.CurrentOrchestraMainManager;
			if (nouveauMagasin || magasin.AdministrationManager.ParametrageOrchestra == null)
			{
				using (var scope = new UbiTransactionScope((UbiMainManager)magasin))
				{
					magasin.AdministrationManager.CreateParametrageOrchestra();
					scope.Commit();
				}
			}
		}

		[Fact]
		public void LaListeDesArretsDeTravailMontreLArretDuSalarie()
		{
			IPaieMainManager mainManager = CompanyFiles.New("evt5_");
			using (var scope = new UbiTransactionScope((UbiMainManager)mainManager))
			{
				ISociete societe = mainManager.DossierManager.CreateSociete();
				societe.Code = "SOC";
				mainManager.DossierManager.CreateSocieteProfil().Societe = societe;
				mainManager.DossierManager.CreateSocieteParametres().Societe = societe;
				ISalarie salarie = mainManager.SalariesManager.CreateSalarie();
				salarie.Code = "S001";
				salarie.Nom = "MARTIN";
				salarie.Prenom = "Paul";
				ISalariePoste poste = salarie.SalariePoste;
				poste.Etablissement = mainManager.DossierManager.CreateEtablissement();
				poste.Etablissement.Code = "E01";
				societe.EtablissementPrincipal = poste.Etablissement;
				mainManager.DossierManager.CreateEtablissementParametres().Etablissement = poste.Etablissement;
				poste.EtablissementTauxAT = mainManager.DossierManager.CreateEtablissementTauxAT();
				poste.EtablissementTauxAT.Etablissement = poste.Etablissement;
				poste.DateEntree = new UbiDate(2024, 1, 1);
				mainManager.DeclarationCICEManager.CreateSalariePosteCICE().IdSalariePoste = poste.InstanceId;
				// A stoppage on the employee's declaration record, as the payroll import records it.
				ISalarieArretTravailDSN arret = mainManager.DeclarationDSNManager.CreateSalarieArretTravailDSN();
				arret.IdSalarieDadsu = salarie.SalarieDADSU.InstanceId;
				arret.DernierJourTravaille = new UbiDate(2024, 3, 1);
				arret.MotifArret = MotifArretTravailDSN.Maladie;
				arret.DateFinPrevisionnelle = new UbiDate(2024, 3, 15);
				scope.Commit();
			}
			_centralStore();
			PaieDesktopManager.SetCurrentPaieMainManager(mainManager);

			// The tracking window's "Work stoppages": the list for the tracking period, loaded as it loads itself.
			using (var liste = (SignalArretTravailDSN_Liste)Activator.CreateInstance(typeof(SignalArretTravailDSN_Liste), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic,
				null, new object[] { null, 0, new UbiDate(2024, 1, 1), new UbiDate(2024, 12, 31) }, null))
			{
				liste.Show();
				liste.LoadDataSource();
				var ligne = Assert.Single((DSNListeHelper.ListeVuesSalarieArretTravailDSN)liste.BindingSource.DataSource);
				Assert.Equal("MARTIN", ligne.NomSalarie);
				Assert.Equal(MotifArretTravailDSN.Maladie, ligne.MotifArret);
			}
		}
	}
}
