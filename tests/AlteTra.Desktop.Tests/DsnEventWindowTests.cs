using System;
using AlteTra.Desktop.Forms.DSN.Pages;
using AlteTra.Desktop.Main;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.Velnefen.Main;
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
	public partial class DsnEventWindowTests : IClassFixture<MariaDbServer>
	{
		static DsnEventWindowTests()
		{
			UbiCore.SetServerSide();
			// The DSN specification's code lists are read from the Resources folder beside the program, as its start sets up.
			AlteTra.CalculsDADSU.CalculsDadsuServices.Init(new AlteTra.CalculsDADSU.Tools.MasterDataServiceNoUpdate());
		}

		/// <summary>
		/// A company file of its own with one employee, current in the program; what the job records on the employee's
		/// declaration record is saved with it.
		/// </summary>
		private static void _newCompanyFile(Action<IPaieMainManager, ISalarie> evenement)
		{
			IPaieMainManager mainManager = CompanyFiles.New("evt5_");
			using (var scope = new UbiTransactionScope(mainManager))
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
				evenement(mainManager, salarie);
				scope.Commit();
			}
			CompanyFiles.CentralStore("evt5o_");
			PaieDesktopManager.SetCurrentPaieMainManager(mainManager);
		}

		/// <summary>
		/// The tracking window's event list (of the tracking period), created and loaded as it loads itself.
		/// </summary>
		private static T _listeChargee<T>() where T : Forms.Tools.Templates.PaieListe
		{
			var liste = (T)Activator.CreateInstance(typeof(T), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic,
				null, new object[] { null, 0, new UbiDate(2024, 1, 1), new UbiDate(2024, 12, 31) }, null);
			liste.Show();
			liste.LoadDataSource();
			return liste;
		}

		[Fact]
		public void LaListeDesArretsDeTravailMontreLArretDuSalarie()
		{
			_newCompanyFile((mainManager, salarie) =>
			{
				// A stoppage on the employee's declaration record, as the payroll import records it.
				ISalarieArretTravailDSN arret = mainManager.DeclarationDSNManager.CreateSalarieArretTravailDSN();
				arret.IdSalarieDadsu = salarie.SalarieDADSU.InstanceId;
				arret.DernierJourTravaille = new UbiDate(2024, 3, 1);
				arret.MotifArret = MotifArretTravailDSN.Maladie;
				arret.DateFinPrevisionnelle = new UbiDate(2024, 3, 15);
				arret.DateReprise = new UbiDate(2024, 3, 16);
				arret.MotifReprise = "01";
			});

			// The tracking window's "Work stoppages".
			using (var liste = _listeChargee<SignalArretTravailDSN_Liste>())
			{
				var ligne = Assert.Single((DSNListeHelper.ListeVuesSalarieArretTravailDSN)liste.BindingSource.DataSource);
				Assert.Equal("MARTIN", ligne.NomSalarie);
				Assert.Equal(MotifArretTravailDSN.Maladie, ligne.MotifArret);
				// The return reason's label, from the DSN specification's table S21.G00.60.011.
				Assert.Equal("Reprise normale", ligne.MotifReprise);
			}
		}

		[Fact]
		public void LaFicheDArretDeTravailProposeLesMotifsDeRepriseDuCahierTechnique()
		{
			_newCompanyFile((mainManager, salarie) => { });

			// The work-stoppage entry sheet of the tracking window ("New"), its return reasons from table S21.G00.60.011.
			using (var fiche = new SignalArretTravailDSN_Fiche(null))
			{
				object liste = typeof(SignalArretTravailDSN_Fiche).GetField("_cbMotifReprise", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(fiche);
				var motifs = (System.Collections.Generic.List<AlteTra.CalculsDADSU.Cahier.SxxLigneTable>)liste.GetType().GetProperty("DataSourceExterne").GetValue(liste);
				Assert.Equal(new[] { "01", "02", "03" }, motifs.ConvertAll(m => m.Code));
			}
		}

		[Fact]
		public void LaListeDesFinsDeContratMontreLaFinDuContratDuSalarie()
		{
			_newCompanyFile((mainManager, salarie) =>
			{
				// A broken contract and its end, as the contract-end import records them (AEDImportHelperBis).
				ISalarieContratTravailDSN contrat = mainManager.DeclarationDSNManager.CreateSalarieContratTravailDSN();
				contrat.IdSalarieDADSU = salarie.SalarieDADSU.InstanceId;
				contrat.IDContratTravail = "C1";
				contrat.NumeroContrat = "00001";
				contrat.DateDebut = new UbiDate(2024, 1, 1);
				contrat.DateEmbauche = new UbiDate(2024, 1, 1);
				contrat.DateRupture = new UbiDate(2024, 6, 30);
				contrat.MotifRupture = "059";
				ISalarieFinContratDSN finContrat = mainManager.DeclarationDSNManager.CreateSalarieFinContratDSN();
				finContrat.IdSalarieContratTravailDSN = contrat.InstanceId;
				finContrat.IdSalarieDadsu = salarie.SalarieDADSU.InstanceId;
			});

			// The tracking window's "Contract ends".
			using (var liste = _listeChargee<SignalFinContratDSN_Liste>())
			{
				var ligne = Assert.Single((DSNListeHelper.ListeVuesContratTravail)liste.BindingSource.DataSource);
				Assert.Equal("00001", ligne.NumeroContrat);
				Assert.Equal("MARTIN", ligne.NomSalarie);
				// The end reason's label, from the DSN specification's table S21.G00.62.002.
				Assert.Equal("Démission", ligne.MotifRuptureLibelle);
			}
		}

		[Fact]
		public void LaListeDuChomageSansRuptureMontreLaPeriodeDuSalarie()
		{
			_newCompanyFile((mainManager, salarie) =>
			{
				// A period of unemployment without break of contract, as the payroll import records it (SalarieChomageImportHelperBis).
				ISalarieChomageSansRuptureDSN chomage = mainManager.DeclarationDSNManager.CreateSalarieChomageSansRuptureDSN();
				chomage.IdSalarieDadsu = salarie.SalarieDADSU.InstanceId;
				chomage.IDChomage = "CH1";
				chomage.DateValidite = new UbiDate(2024, 4, 1);
				chomage.DateDebut = new UbiDate(2024, 4, 1);
				chomage.DateFin = new UbiDate(2024, 4, 30);
				chomage.DernierJourTravaille = new UbiDate(2024, 3, 31);
				chomage.DateReprisePrevue = new UbiDate(2024, 5, 1);
			});

			// The tracking window's "Unemployment": only the periods whose validity date is in the tracking period.
			using (var liste = _listeChargee<SignalChomageDSN_Liste>())
			{
				var ligne = Assert.Single((DSNListeHelper.ListeVuesChomageSansRuptureContrat)liste.BindingSource.DataSource);
				Assert.Equal("MARTIN", ligne.NomSalarie);
				Assert.Equal(new UbiDate(2024, 4, 30), ligne.DateFin);
			}
		}
	}
}
