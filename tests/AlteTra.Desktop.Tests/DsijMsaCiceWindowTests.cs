using System;
using System.IO;
using System.Reflection;
using System.Security;
using AlteTra.Desktop.Forms.CICE.Pages;
using AlteTra.Desktop.Forms.DSIJ.Pages;
using AlteTra.Desktop.Forms.MSA;
using AlteTra.Desktop.Forms.MSA.Pages;
using AlteTra.Desktop.Main;
using AlteTra.Model.DeclarationCICE;
using AlteTra.Model.DeclarationCICE.Rapport;
using AlteTra.Model.DeclarationDSIJ;
using AlteTra.Model.DeclarationDSIJ.Calculs;
using AlteTra.Model.DeclarationMSA;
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

namespace AlteTra.Desktop.Tests
{
	/// <summary>
	/// The DSIJ, DTS-MSA and CICE jobs of the program's windows, on a company file on MariaDB set as the program's
	/// current company (as the COM ticket does), through the windows' own helpers.
	/// </summary>
	public class DsijMsaCiceWindowTests : IClassFixture<MariaDbServer>
	{

		static DsijMsaCiceWindowTests()
		{
			UbiCore.SetServerSide();
		}

		/// <summary>
		/// A company with its main establishment (MSA body 21) and one employee of it, the program's current company.
		/// </summary>
		private static IPaieMainManager _newCompany(out ISalarie salarie)
		{
			IPaieMainManager mainManager = CompanyFiles.New("dsijw_");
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
				IEtablissementTauxAT tauxAT = mainManager.DossierManager.CreateEtablissementTauxAT();
				tauxAT.IdEtablissement = etablissement.InstanceId;
				tauxAT.CodeRisque = "251ZA";
				tauxAT.TauxAT = 1.5m;
				etablissement.IdPremierTauxAT = tauxAT.InstanceId;
				societe.EtablissementPrincipal = etablissement;
				societe.MSACodeMSAEmission = "21";
				mainManager.DeclarationsManager.CreateEtablissementDeclarations().IdEtablissement = etablissement.InstanceId;
				mainManager.DeclarationMSAManager.CreateParametrageMSAEmetteur().IdEtablissementFixe = etablissement.InstanceId;
				salarie = mainManager.SalariesManager.CreateSalarie();
				salarie.Code = "S001";
				salarie.Nom = "MARTIN";
				ISalariePoste poste = salarie.SalariePoste;
				poste.Etablissement = etablissement;
				poste.EtablissementTauxAT = tauxAT;
				poste.DateEntree = new UbiDate(2015, 1, 1);
				mainManager.DeclarationCICEManager.CreateSalariePosteCICE().IdSalariePoste = poste.InstanceId;
				scope.Commit();
			}
			PaieDesktopManager.SetCurrentPaieMainManager(mainManager);
			return mainManager;
		}

		[Fact]
		public void DsijCreatedForAWorkStoppageIsListedAndRectified()
		{
			IPaieMainManager mainManager = _newCompany(out ISalarie salarie);

			// As DSIJ_CreationPopup validates, then as the tracking window lists and rectifies.
			IDSIJ dsij = mainManager.DeclarationDSIJManager.NouvelleDSIJ(salarie, new UbiDate(2024, 3, 4), new UbiDate(2024, 3, 15));
			IDSIJ rectificative = DSIJPaieManager.Dupliquer(mainManager, dsij.InstanceId, TypeActionDSIJ.Rectificative);
			DSIJPaieListeHelper.InfosDSIJ liste;
			using (var fenetre = new DSIJ_SuiviDeclarations(null))
				liste = (DSIJPaieListeHelper.InfosDSIJ)typeof(DSIJ_SuiviDeclarations).GetMethod("GetDataSource", BindingFlags.NonPublic | BindingFlags.Instance)
					.Invoke(fenetre, new object[] { DeclarationsHelper.FiltreEnum.Toutes });

			Assert.Equal(salarie.InstanceId, liste.AbsoluteFindByIdDSIJ(dsij.InstanceId).Dsij.Salarie.InstanceId);
			Assert.Equal(TypeActionDSIJ.Rectificative, liste.AbsoluteFindByIdDSIJ(rectificative.InstanceId).Dsij.Action);
		}

		[Fact]
		public void DsijEnrolmentNamesTheEmployerSetInTheSettings()
		{
			IPaieMainManager mainManager = _newCompany(out ISalarie salarie);
			using (var scope = new UbiTransactionScope((UbiMainManager)mainManager))
			{
				// The DSIJ settings: each employee's establishment is the employer, the main establishment emits.
				mainManager.DeclarationDSIJManager.CreateParametrageDSIJEmployeur().PrendreEtablissementSalarie = true;
				mainManager.DeclarationDSIJManager.CreateParametrageDSIJEmetteur().PrendreEtablissementPrincipal = true;
				scope.Commit();
			}

			// As the enrolment page builds its message before sending it (test mode).
			var errors = new UbiErrorContainer();
			string inscription = DSIJPaieManager.EnvoyerInscription(true, mainManager, errors);

			Assert.True(errors.GetErrorCount(UbiError.SeverityEnum.Error) == 0, errors.ToException().Message);
			Assert.Contains("73282932000074", inscription);
		}

		[Fact]
		public void DtsMsaOfAQuarterIsGeneratedAndSentToItsFile()
		{
			IPaieMainManager mainManager = _newCompany(out ISalarie salarie);
			IMSA msa;
			using (var scope = new UbiTransactionScope((UbiMainManager)mainManager))
			{
				// As CreationMSA records it: its quarter, the issuing establishment, its order number.
				msa = mainManager.DeclarationMSAManager.CreateMSA();
				msa.DateDebut = new UbiDate(2024, 4, 1);
				msa.DateFin = new UbiDate(2024, 6, 30);
				IEtablissement emetteur = mainManager.DossierManager.Societe.EtablissementPrincipal;
				msa.IdEtablissement = emetteur.InstanceId;
				msa.NumeroOrdre = MSAPaieHelper.GetNumeroOrdreSuivant(mainManager, msa);
				MSAPaieHelper.AffecteEtablissementMSA(emetteur, msa, true, mainManager);
				scope.Commit();
			}
			string fichier = Path.Combine(Path.GetTempPath(), "dsijw_" + Guid.NewGuid().ToString("N") + ".dat");

			using (var fenetre = new MSA_SuiviDeclarations(null))
			{
				// The tracking window's first generation, then its send (the file chosen in DTSMSAEnvoi).
				PaieAppelsMainManagerHelper.MSA.GenerationMSA(fenetre, mainManager, msa.InstanceId, true, null);
				IMSA generee = mainManager.DeclarationMSAManager.GetMSAByPK(msa.InstanceId);
				Assert.True((bool)typeof(SaisieMSAHelper).GetMethod("_envoieDTSMSA", BindingFlags.NonPublic | BindingFlags.Static)
					.Invoke(null, new object[] { fenetre, mainManager, generee, true, fichier, null }));
			}

			string flux = File.ReadAllText(fichier);
			Assert.StartsWith("732829320 ", flux);
			Assert.Contains("PE11FERME DU VAL", flux);
			// Sent for real: the declaration is marked sent.
			Assert.Equal(StatutMSA.Envoyee, mainManager.DeclarationMSAManager.GetMSAByPK(msa.InstanceId).Statut);
		}

		[Fact]
		public void CiceReportWindowCreatesGeneratesAndLoadsTheYearsReport()
		{
			IPaieMainManager mainManager = _newCompany(out ISalarie salarie);

			// As CICECreation opens it: year, no report yet, standard title, projection month.
			ConstructorInfo constructeur = typeof(CICERapport).GetConstructor(BindingFlags.NonPublic | BindingFlags.Instance, null,
				new[] { typeof(int), typeof(ICICE), typeof(string), typeof(UbiDate), typeof(AlteTra.Desktop.Forms.Tools.Controls.PaieForm) }, null);
			using (var fenetre = (CICERapport)constructeur.Invoke(new object[] { 2016, null, null, new UbiDate(2016, 12, 1), null }))
			{
				var rapport = (RapportCICE)typeof(CICERapport).GetField("_rapport", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fenetre);
				Assert.Equal(6.00m, rapport.TauxCICE_HorsBTP);
			}

			ICICE cice = Assert.Single(mainManager.DeclarationCICEManager.GetAllCICEs());
			Assert.Equal(2016, cice.Exercice);
			Assert.True(cice.Initialisee);
		}
	}
}
