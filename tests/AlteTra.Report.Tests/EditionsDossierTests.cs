using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using AlteTra.Model.DeclarationCICE;
using AlteTra.Model.DeclarationCICE.Rapport;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDSIJ;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.Edition;
using AlteTra.Model.DeclarationMSA;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using AlteTra.Report.ReportHelpers.DeclarationCICE;
using AlteTra.Report.ReportHelpers.DeclarationDADSU;
using AlteTra.Report.ReportHelpers.DeclarationDSN;
using AlteTra.Report.ReportHelpers.DeclarationMSA;
using AlteTra.Report.ReportHelpers.PlanPaie;
using AlteTra.Velnefen.Main;
using iTextSharp.text.pdf;
using Sage.Common.Tools.Base;
using Sage.Common.Tools.Configuration;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;
using Valdera.Kernel.Sql.Drivers.SqlServerCE.Tests;
using Xunit;

namespace AlteTra.Report.Tests
{
	/// <summary>
	/// Reports of a company file on the MariaDB of App.config, printed to PDF through 039's helpers.
	/// </summary>
	public class EditionsDossierTests : IClassFixture<MariaDbServer>
	{
		private static readonly SbfSqlDialect _dialect = UbiMySqlDialect.Instance;

		static EditionsDossierTests()
		{
			Valdera.Kernel.Core.UbiCore.SetServerSide();
		}

		private static IPaieMainManager NewCompany(Action<IPaieMainManager, ISociete> complete = null)
		{
			SecureString adminPassword = SctConfiguration.GetStringValue("Paie.Orchestra.AdminPassword", "").ConvertToSecureString();
			string url = _dialect.CreateDataBase(SctConfiguration.GetStringValue("Paie.Orchestra.ServerName", null), "rapport_" + Guid.NewGuid().ToString("N"),
				SctConfiguration.GetStringValue("Paie.Orchestra.AdminLogin", null), adminPassword);
			IPaieMainManager mainManager = _open(url);
			using (var scope = new UbiTransactionScope(mainManager))
			{
				ISociete societe = mainManager.DossierManager.CreateSociete();
				societe.AnneePaie = 2024;
				societe.MoisPaie = MoisEnum.Janvier;
				societe.Code = "ACME";
				ISocieteProfil profil = mainManager.DossierManager.CreateSocieteProfil();
				profil.Societe = societe;
				societe.SocieteProfil = profil;
				ISocieteParametres parametres = mainManager.DossierManager.CreateSocieteParametres();
				parametres.Societe = societe;
				societe.SocieteParametres = parametres;
				mainManager.PlanPaieManager.CreateMiseAJourPlanPaie().Libelle = "Plan initial";
				complete?.Invoke(mainManager, societe);
				scope.Commit();
			}
			return _open(url);
		}

		private static IPaieMainManager _open(string url)
		{
			var cache = new UbiCache(new SbfSqlConnectionInfo(_dialect, url, UbiCache.DatabaseLogin, UbiCache.DatabasePassword, null, ""), PaieWorld.Instance);
			cache.BeforeCacheInitialized();
			cache.InitializeTables();
			cache.CacheInitialized();
			return (IPaieMainManager)cache.RootObject;
		}

		/// <summary>
		/// The texts a PDF shows, one after the other (a cell's text wrapped over lines comes out whole).
		/// </summary>
		internal static string PdfText(byte[] pdf)
		{
			var reader = new PdfReader(pdf);
			var text = new StringBuilder();
			for (int page = 1; page <= reader.NumberOfPages; page++)
				foreach (Match shown in Regex.Matches(Encoding.GetEncoding(1252).GetString(reader.GetPageContent(page)), @"\((.*?)\)Tj"))
					text.Append(shown.Groups[1].Value).Append(' ');
			return text.ToString();
		}

		private static IDSNMensuelle NewDsn(IPaieMainManager mainManager)
		{
			using (var scope = new UbiTransactionScope(mainManager))
			{
				IDSNMensuelle dsn = mainManager.DeclarationDSNManager.CreateDSNMensuelle();
				dsn.Nature = NatureDSN.DSNMensuelle;
				dsn.Date = new UbiDate(2024, 1, 1);
				scope.Commit();
				return dsn;
			}
		}

		/// <summary>
		/// One column per amount family ticked (the employees' lines need the DSN specification, absent).
		/// </summary>
		[Fact]
		public void LaSyntheseDesMontantsDSNImprimeUneColonneParFamilleCochee()
		{
			IPaieMainManager mainManager = NewCompany();
			IDSNMensuelle dsn = NewDsn(mainManager);
			var parametres = new SyntheseAnalyseMontantsDSNParametre { BaseBrut = true };

			EditionSyntheseMontantsDSN edition = SyntheseMontantsDSNHelper.SetLocalReport(0, null, false, "Synthèse de janvier",
				new PaieOutils.InfosLogicielPaie("Paie", "AlteTra", "1.0", "AlteTra"), null, mainManager, new List<Guid> { dsn.InstanceId },
				parametres, EditionDADSUHelper.TypeExport.Pdf, null);
			string texte = PdfText(edition.PrintToPdf(mainManager));

			Assert.Contains("Synthèse de janvier", texte);
			Assert.Contains("Rémunération brute", texte);
			Assert.DoesNotContain("Net fiscal", texte);
		}

		/// <summary>
		/// The DSN specification is not in the first commit: the declaration is locked, regenerated and read, and its
		/// sheet printed with its title but no block.
		/// </summary>
		[Fact]
		public void LaFicheDSNImprimeLaDeclaration()
		{
			IPaieMainManager mainManager = NewCompany();
			IDSNMensuelle dsn = NewDsn(mainManager);

			string texte = PdfText(EditionDSNHelper.ImprimeEditionFicheDSN("Fiche DSN de janvier", null, mainManager, dsn.InstanceId, new PaieOutils.InfosLogicielPaie("Paie", "AlteTra", "1.0", "AlteTra")));

			Assert.Contains("Fiche DSN de janvier", texte);
		}

		/// <summary>
		/// The DSN tracking window's other prints of one declaration not generated: the business checks, the contract-end
		/// attestations, the payroll/DSN comparison and the URSSAF contributions (the company and the declaration). The
		/// payments by body need the establishment block of a generated declaration.
		/// </summary>
		[Fact]
		public void LesEtatsDeLaDSNImprimentLaDeclaration()
		{
			IPaieMainManager mainManager = NewCompany((manager, societe) =>
			{
				IEtablissement etablissement = manager.DossierManager.CreateEtablissement();
				etablissement.Code = "E01";
				etablissement.RaisonSociale = "ACME NORD";
				societe.EtablissementPrincipal = etablissement;
			});
			IDSNMensuelle dsn = NewDsn(mainManager);
			var logiciel = new PaieOutils.InfosLogicielPaie("Paie", "AlteTra", "1.0", "AlteTra");
			var dsns = new List<Guid> { dsn.InstanceId };

			string controles = PdfText(EditionControlesMetiersDSNHelper.ImprimeEditionControlesMetiers("Contrôles", logiciel, null, mainManager, dsn.InstanceId));
			string attestations = PdfText(AttestationFinContratDSNHelper.ImprimeEditionAttestationFinContratDSN("Attestations", null, mainManager, dsn.InstanceId, logiciel));
			string comparatif = PdfText(EditionComparateurDSNHelper.SetLocalReport(0, null, false, "Comparatif", logiciel, null, mainManager, dsns,
				new ComparateurDSNParametres(mainManager, null, dsns, false), EditionDADSUHelper.TypeExport.Pdf).PrintToPdf());
			string urssaf = PdfText(CotisationsUrssafDSNHelper.ImprimeEditionCotisationsURSSAF("Cotisations URSSAF", null, mainManager, dsn.InstanceId, true, true, true, true,
				EditionDADSUHelper.TypeExport.Pdf, logiciel));

			Assert.Contains("ACME NORD", controles);
			Assert.Contains("2024", controles);
			Assert.Contains("ACME NORD", attestations);
			Assert.Contains("ACME NORD", comparatif);
			Assert.Contains("ACME NORD", urssaf);
		}

		/// <summary>
		/// The payroll/DSN comparison with a page per value: the DSN definition, which takes the option as a parameter.
		/// </summary>
		[Fact]
		public void LeComparatifDSNAvecSautDePageParValeurImprimeLaDeclaration()
		{
			IPaieMainManager mainManager = NewCompany((manager, societe) =>
			{
				societe.EtablissementPrincipal = manager.DossierManager.CreateEtablissement();
				societe.EtablissementPrincipal.RaisonSociale = "ACME NORD";
			});
			var dsns = new List<Guid> { NewDsn(mainManager).InstanceId };
			var parametres = new ComparateurDSNParametres(mainManager, null, dsns, false) { ChangePageParValeur = true };

			string comparatif = PdfText(EditionComparateurDSNHelper.SetLocalReport(0, null, false, "Comparatif", new PaieOutils.InfosLogicielPaie("Paie", "AlteTra", "1.0", "AlteTra"),
				null, mainManager, dsns, parametres, EditionDADSUHelper.TypeExport.Pdf).PrintToPdf());

			Assert.Contains("ACME NORD", comparatif);
		}

		/// <summary>
		/// The DSN amounts analysis preview as its window hands it the declared amounts: each employee's line with its
		/// months' amounts under the year's group.
		/// </summary>
		[Fact]
		public void LAnalyseDesMontantsDSNImprimeLesMontantsDuSalarie()
		{
			var parametres = new AnalyseMontantDSNParametreFiltre { DateDebut = new DateTime(2024, 1, 1), DateFin = new DateTime(2024, 3, 31), TextPresentation = "Salariés", TextPeriodicite = "Mensuelle" };
			var ligne = new EditionAnalyseMontants { CodeSalarie = "S001", NomSalarie = "MARTIN", NomRubriqueAvecEnumere = "Brut", NumeroRubrique = "S21.G00.51.013" };
			ligne.MontantMois[0] = 1234.56m;

			string texte = PdfText(AnalyseMontantsDSNHelper.SetLocalReport(0, null, "Analyse du trimestre", parametres, null, null,
				new List<EditionAnalyseMontants> { ligne }, EditionDADSUHelper.TypeExport.Aucun, new PaieOutils.InfosLogicielPaie("Paie", "AlteTra", "1.0", "AlteTra"), false).PrintToPdf());

			Assert.Contains("MARTIN", texte);
			Assert.Contains(1234.56m.ToString(CultureInfo.CurrentCulture), texte);
		}

		/// <summary>
		/// The monthly DSN summary of an establishment whose employees have no 7800111 amount: the SS gross and the
		/// capped SS gross are the sums of their 7800103 and 7800102 amounts. A selection that loads no establishment
		/// still gives its (empty) edition.
		/// </summary>
		[Fact]
		public void LaSyntheseDSNMensuelleTotaliseLesBrutsSansMontant7800111()
		{
			var logiciel = new PaieOutils.InfosLogicielPaie("Paie", "AlteTra", "1.0", "AlteTra");
			// (the establishment's figures as the loading fills them, the others left empty)
			ConstructorInfo constructeur = typeof(EditionSyntheseDSNMensuelle).GetConstructors().Single();
			var entete = (EditionSyntheseDSNMensuelle)constructeur.Invoke(new object[constructeur.GetParameters().Length]);
			entete.DateMoisEnCours = new DateTime(2024, 1, 31).ToString(CultureInfo.CurrentCulture);
			entete.Dictio7800103 = new Dictionary<string, decimal> { { "S001", 2000m }, { "S002", 1500m } };
			entete.Dictio7800102 = new Dictionary<string, decimal> { { "S001", 2000m }, { "S002", 1200m } };
			entete.Dictio7800111 = new Dictionary<string, decimal>();
			entete.Dictio50002 = new Dictionary<string, decimal>();
			entete.Dictio50004 = new Dictionary<string, decimal>();

			EditionFicheSyntheseDsnMensuelle.EditionSyntheseDsnMensuelleHelper.SetLocalReport(0, null, "Synthèse de janvier", new SyntheseDsnMensuelleParametreFiltre(),
				null, null, null, new List<EditionSyntheseDSNMensuelle> { entete }, EditionDADSUHelper.TypeExport.Pdf, logiciel, false);
			ValTab ligne = Assert.Single(entete.ListeDonnees);
			Assert.Equal(3500m, decimal.Parse(ligne.BrutSS));
			Assert.Equal(3200m, decimal.Parse(ligne.BrutSSPlafonnee));

			var vide = EditionFicheSyntheseDsnMensuelle.EditionSyntheseDsnMensuelleHelper.SetLocalReport(0, null, "Synthèse de janvier", new SyntheseDsnMensuelleParametreFiltre(),
				null, null, null, new List<EditionSyntheseDSNMensuelle>(), EditionDADSUHelper.TypeExport.Pdf, logiciel, false);
			Assert.False(vide.Cancelled);
		}

		/// <summary>
		/// The DUCS amounts detail over a quarter: a month that declares no base, or no initial amount, keeps the totals of
		/// the months before it, on the payslip detail line as on the aggregated contribution line.
		/// </summary>
		[Fact]
		public void LeDetailDesMontantsDUCSGardeSesTotauxQuandUnMoisNeDeclarePasUnMontant()
		{
			var detail = new LigneDetailBulletin(null, null);
			detail.SetMontants(2000m, 150m, new UbiDate(2024, 1, 1), new UbiDate(2024, 1, 31), 0, 0, new UbiDate(2024, 1, 1), null);
			detail.SetMontants(null, 20m, new UbiDate(2024, 2, 1), new UbiDate(2024, 2, 29), 1, 0, new UbiDate(2024, 2, 1), null);
			Assert.Equal(2000m, detail.MontantsAssietteTotal);
			Assert.Equal(170m, detail.MontantscotisationTotal);

			var bordereau = new Bordereau("73282932000074", new UbiDate(2024, 1, 1), new UbiDate(2024, 3, 31), "URSSAF");
			var ligne = new LigneCotisationAgregee(null, "11", bordereau, null, new UbiDate(2024, 1, 1));
			ligne.SetMontants(2000m, 150m, 2000m, 150m, 0, 0, new UbiDate(2024, 1, 1), bordereau, "100", false);
			ligne.SetMontants(2100m, 160m, null, null, 1, 0, new UbiDate(2024, 2, 1), bordereau, "100", false);
			Assert.Equal(4100m, ligne.MontantsAssietteTotal);
			Assert.Equal(2000m, ligne.MontantsAssietteTotalInitial);
			Assert.Equal(150m, ligne.MontantscotisationTotalInitial);
		}

		/// <summary>
		/// The DADS-U specification is not in the first commit: the sheet shows the declaration, no employee.
		/// </summary>
		[Fact]
		public void LaFicheDADSUImprimeLaDeclaration()
		{
			IPaieMainManager mainManager = NewCompany();
			IDADSU dadsu;
			using (var scope = new UbiTransactionScope(mainManager))
			{
				dadsu = mainManager.DeclarationDADSUManager.CreateDADSU();
				dadsu.DateDebut = new UbiDate(2024, 1, 1);
				dadsu.DateFin = new UbiDate(2024, 12, 31);
				dadsu.Version = VersionDADSU.V01X17;
				dadsu.Message = MessageDADSU.Complete;
				scope.Commit();
			}

			string texte = PdfText(EditionFicheDADSUHelper.Edition(mainManager, dadsu, MessageDADSU.Complete, new PaieOutils.InfosLogicielPaie("Paie", "AlteTra", "1.0", "AlteTra")));
			Assert.Contains("V01X17", texte);
			Assert.Contains(new DateTime(2024, 12, 31).ToString(CultureInfo.CurrentCulture), texte);
		}

		/// <summary>
		/// A farm's quarterly declaration (main establishment of MSA body 21), generated and loaded as the DTS-MSA window
		/// does, printed by its two editions: the whole declaration and the amounts check (no payslip: no establishment
		/// or employee line, the month subreports are empty).
		/// </summary>
		[Fact]
		public void LaDtsMsaImprimeSonEditionGlobaleEtSonControleDesMontants()
		{
			IPaieMainManager mainManager = NewCompany((manager, societe) =>
			{
				IEtablissement etablissement = manager.DossierManager.CreateEtablissement();
				etablissement.Code = "E01";
				etablissement.RaisonSociale = "FERME DU VAL";
				etablissement.Siret = "73282932000074";
				IEtablissementTauxAT tauxAT = manager.DossierManager.CreateEtablissementTauxAT();
				tauxAT.IdEtablissement = etablissement.InstanceId;
				tauxAT.CodeRisque = "251ZA";
				etablissement.IdPremierTauxAT = tauxAT.InstanceId;
				societe.EtablissementPrincipal = etablissement;
				societe.MSACodeMSAEmission = "21";
				manager.DeclarationsManager.CreateEtablissementDeclarations().IdEtablissement = etablissement.InstanceId;
				manager.DeclarationMSAManager.CreateParametrageMSAEmetteur().IdEtablissementFixe = etablissement.InstanceId;
			});
			IMSA msa;
			IEtablissement emetteur = mainManager.DossierManager.Societe.EtablissementPrincipal;
			using (var scope = new UbiTransactionScope(mainManager))
			{
				msa = mainManager.DeclarationMSAManager.CreateMSA();
				msa.DateDebut = new UbiDate(2024, 4, 1);
				msa.DateFin = new UbiDate(2024, 6, 30);
				msa.IdEtablissement = emetteur.InstanceId;
				msa.NumeroOrdre = MSAPaieHelper.GetNumeroOrdreSuivant(mainManager, msa);
				MSAPaieHelper.AffecteEtablissementMSA(emetteur, msa, true, mainManager);
				scope.Commit();
			}
			Assert.Equal(0, mainManager.DeclarationMSAManager.GenererDTSMSA(msa.InstanceId, 0).GetErrorCount(UbiError.SeverityEnum.Error));
			var declaration = MSAPaieHelper.ChargerMSA(mainManager.DeclarationMSAManager.GetMSAByPK(msa.InstanceId), mainManager, new UbiErrorContainer(), 0);

			var logiciel = new PaieOutils.InfosLogicielPaie("Paie", "AlteTra", "1.0", "AlteTra");

			string globale = PdfText(EditionDTSMSAHelper.GetReport(0, null, false, "DTS 2e trimestre", new List<DeclarationDtsMsa> { declaration }, msa,
				logiciel, true, true, true, true, true, true, true, true, null, null, null, null, mainManager));
			string controle = PdfText(EditionControleMontantDTSMSAHelper.GetReport(0, null, false, "Contrôle", new List<DeclarationDtsMsa> { declaration }, msa, logiciel,
				true, true, true, null, null, null, null, new List<ICalculMSA>(), false, 0, mainManager));

			Assert.Contains("DTS 2e trimestre", globale);
			Assert.Contains("de Avril à Juin 2024", globale);
			Assert.Contains("FERME DU VAL", globale);
			Assert.Contains("Entreprise : FERME DU VAL", controle);
			Assert.Contains("Juin", controle);
		}

		/// <summary>
		/// All employees, all elements, with the establishments' totals (the CICE print selection's defaults).
		/// </summary>
		private class SelectionCICE : ICICEParametresEdition
		{
			public string CodeSalarieInf => null;
			public string CodeSalarieSup => null;
			public string CodeEtablissementInf => null;
			public string CodeEtablissementSup => null;
			public bool SalariesEligibles => true;
			public bool SalariesNonEligibles => true;
			public List<ElementCICE> Elements => new List<ElementCICE>();
			public bool AvecLignesVides => true;
			public bool AvecCumulsEtablissement => true;
		}

		/// <summary>
		/// A year's CICE report of a company with one employee, generated and loaded as the CICE window does, printed by
		/// its three editions: the tax credit statement, the detailed and the cumulated reports.
		/// </summary>
		[Fact]
		public void LeRapportCICEImprimeSesTroisEditions()
		{
			IPaieMainManager mainManager = NewCompany((manager, societe) =>
			{
				IEtablissement etablissement = manager.DossierManager.CreateEtablissement();
				etablissement.Code = "E01";
				etablissement.RaisonSociale = "ACME NORD";
				IEtablissementTauxAT tauxAT = manager.DossierManager.CreateEtablissementTauxAT();
				tauxAT.IdEtablissement = etablissement.InstanceId;
				etablissement.IdPremierTauxAT = tauxAT.InstanceId;
				societe.EtablissementPrincipal = etablissement;
				ISalarie salarie = manager.SalariesManager.CreateSalarie();
				salarie.Code = "S001";
				salarie.Nom = "MARTIN";
				salarie.SalariePoste.Etablissement = etablissement;
				salarie.SalariePoste.EtablissementTauxAT = tauxAT;
				salarie.SalariePoste.DateEntree = new UbiDate(2015, 1, 1);
				manager.DeclarationCICEManager.CreateSalariePosteCICE().IdSalariePoste = salarie.SalariePoste.InstanceId;
			});
			ICICE cice;
			using (var scope = new UbiTransactionScope(mainManager))
			{
				cice = mainManager.DeclarationCICEManager.CreateCICE();
				cice.Exercice = 2016;
				cice.MoisReferenceProjection = new UbiDate(2016, 12, 1);
				scope.Commit();
			}
			mainManager.DeclarationCICEManager.GenererCICE(cice.InstanceId, false, 0);
			PaieOutils.AffichageProgression.ResultatAsync.ChargerCICE_GetResult(mainManager.DeclarationCICEManager.ChargerCICE(cice.InstanceId, 0), out UbiErrorContainer erreurs, out RapportCICE rapport);
			var logiciel = new PaieOutils.InfosLogicielPaie("Paie", "AlteTra", "1.0", "AlteTra");

			string credit = PdfText(CICEEditionGlobaleHelper.SetLocalReport(null, false, "CICE 2016", rapport, cice.InstanceId, mainManager, true, logiciel).PrintToPdf());
			string detaille = PdfText(CICERapportDetailleHelper.SetLocalReport(null, false, "CICE détaillé", rapport, cice.InstanceId, mainManager, new SelectionCICE(), true, logiciel).PrintToPdf());
			string cumule = PdfText(CICERapportCumuleHelper.SetLocalReport(null, false, "CICE cumulé", rapport, cice.InstanceId, mainManager, new SelectionCICE(), true, logiciel).PrintToPdf());

			Assert.Contains("ACME NORD", credit);
			Assert.Contains("NombreSalaries : 1", credit);
			Assert.Contains("MARTIN", detaille);
			Assert.Contains("MARTIN", cumule);
		}

		[Fact]
		public void LaListeDesRubriquesImprimeChaqueRubrique()
		{
			IPaieMainManager mainManager = NewCompany();
			using (var scope = new UbiTransactionScope(mainManager))
			{
				IRubrique rubrique = mainManager.PlanPaieManager.CreateRubrique();
				rubrique.Code = "R100";
				rubrique.Libelle = "Salaire de base";
				rubrique.TypeRubrique = TypeRubriqueEnum.Brut;
				scope.Commit();
			}

			string texte = PdfText(EditionRubriqueHelper.Edition(mainManager));

			Assert.Contains("R100", texte);
			Assert.Contains("Salaire de base", texte);
		}

		[Fact]
		public void LeGestionnaireDuParametrageEmployeurDSIJNeListeQueCeParametrage()
		{
			// A company file with its DSIJ employer settings, beside the DSN, DADS-U... settings a new file has.
			IPaieMainManager mainManager = NewCompany((m, societe) => m.DeclarationDSIJManager.CreateParametrageDSIJEmployeur());
			var gestionnaire = new BindingObjects.ParametrageDSIJEmployeurBindingManager();
			gestionnaire.SetMainManager((UbiMainManager)mainManager);

			Assert.IsAssignableFrom<IParametrageDSIJEmployeur>(Assert.Single(gestionnaire.AllObjects()));
		}

		[Fact]
		public void LesGestionnairesDesParametragesEmetteurEtDestinataireDSIJNeListentQueLeurParametrage()
		{
			// Read first as the file opens (rows not loaded yet), then listed beside the other settings a new file has.
			IPaieMainManager mainManager = NewCompany((m, societe) =>
			{
				m.DeclarationDSIJManager.CreateParametrageDSIJEmetteur();
				m.DeclarationDSIJManager.CreateParametrageDSIJDestinataireReglement();
			});
			var emetteurs = new BindingObjects.ParametrageDSIJEmetteurBindingManager();
			emetteurs.SetMainManager((UbiMainManager)mainManager);
			var destinataires = new BindingObjects.ParametrageDSIJDestinataireReglementBindingManager();
			destinataires.SetMainManager((UbiMainManager)mainManager);

			Assert.Single(emetteurs.SelectObjects());
			Assert.Single(destinataires.SelectObjects());
			Assert.IsAssignableFrom<IParametrageDSIJEmetteur>(Assert.Single(emetteurs.AllObjects()));
			Assert.IsAssignableFrom<IParametrageDSIJDestinataireReglement>(Assert.Single(destinataires.AllObjects()));
		}
	}
}
