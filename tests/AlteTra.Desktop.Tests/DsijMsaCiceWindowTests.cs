/*
 * Drives the program's DSIJ, DTS-MSA and CICE windows, dialogs and wizards against a fresh company
 * file, and checks the declarations, generated streams, written files and report figures they
 * produce. Every test begins with _newCompany, which commits a company with one establishment and
 * one employee and makes it the process-wide current company, so the windows, opened with null
 * owners, work on that file. _arretAvecSalaires builds on it with a stoppage DSIJ and three months
 * of payslips. Private fields, pages and methods are reached by reflection through _champ and
 * _page. _messages runs an action under a timer that closes the modal boxes it raises and returns
 * their texts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.CICE.Pages;
using AlteTra.Desktop.Forms.DSIJ.Editions;
using AlteTra.Desktop.Forms.DSIJ.Pages;
using AlteTra.Desktop.Forms.MSA;
using AlteTra.Desktop.Forms.MSA.Pages;
using AlteTra.Desktop.Forms.MSA.Tools;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using AlteTra.Model.DeclarationCICE;
using AlteTra.Model.DeclarationCICE.Rapport;
using AlteTra.Model.DeclarationDSIJ;
using AlteTra.Model.DeclarationDSIJ.Calculs;
using AlteTra.Model.DeclarationMSA;
using AlteTra.Model.Declarations;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Bulletins;
using AlteTra.Model.LienPaieExterne;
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
	public partial class DsijMsaCiceWindowTests : IClassFixture<MariaDbServer>
	{

		/// <summary>
		/// Runs once, before the first test of the class creates an instance, so the server-side
		/// switch is set before any company file is opened.
		/// </summary>
		static DsijMsaCiceWindowTests()
		{
			UbiCore.SetServerSide();
		}

		/// <summary>
		/// A company with its main establishment (MSA body 21) and one employee of it, the program's current company.
		/// </summary>
		private static IPaieMainManager _newCompany(out ISalarie salarie)
		{
			// Every call gives a new company file, so tests never share data; only the
			// current-company setting at the end is process-wide.
			IPaieMainManager mainManager = CompanyFiles.New("dmc4_");
			using (var scope = new UbiTransactionScope(mainManager))
			{
				// Reuses a company row if the new file already holds one, otherwise creates it, so
				// the setup works either way.
				ISociete societe = mainManager.DossierManager.Societe ?? mainManager.DossierManager.CreateSociete();
				societe.Code = "S01";
				// The profile and the parameters are linked in both directions: each points to the
				// company, and the company points back to each.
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
				// The accident-rate row is tied to the establishment by id, and the establishment
				// names it as its first rate; the employee's post uses the same row below.
				IEtablissementTauxAT tauxAT = mainManager.DossierManager.CreateEtablissementTauxAT();
				tauxAT.IdEtablissement = etablissement.InstanceId;
				tauxAT.CodeRisque = "251ZA";
				tauxAT.TauxAT = 1.5m;
				etablissement.IdPremierTauxAT = tauxAT.InstanceId;
				societe.EtablissementPrincipal = etablissement;
				IEtablissementAdresse adresse = mainManager.DossierManager.CreateEtablissementAdresse();
				adresse.IdEtablissement = etablissement.InstanceId;
				adresse.CodePostal = "21000";
				// Body "21" is what the DTS-MSA tests later expect, both in the offered file name
				// and on the emitter page.
				societe.MSACodeMSAEmission = "21";
				// The declaration and MSA-emitter rows are keyed only by the establishment id; the
				// DSIJ contact is later set on this declaration row, which the main establishment
				// exposes.
				mainManager.DeclarationsManager.CreateEtablissementDeclarations().IdEtablissement = etablissement.InstanceId;
				mainManager.DeclarationMSAManager.CreateParametrageMSAEmetteur().IdEtablissementFixe = etablissement.InstanceId;
				salarie = mainManager.SalariesManager.CreateSalarie();
				salarie.Code = "S001";
				salarie.Nom = "MARTIN";
				// The post already exists on a newly created employee; it is only filled in here.
				ISalariePoste poste = salarie.SalariePoste;
				poste.Etablissement = etablissement;
				poste.EtablissementTauxAT = tauxAT;
				// The entry date lies before every declaration period these tests use, so the
				// employee is present in all of them.
				poste.DateEntree = new UbiDate(2015, 1, 1);
				mainManager.DeclarationCICEManager.CreateSalariePosteCICE().IdSalariePoste = poste.InstanceId;
				scope.Commit();
			}
			// Set only after the commit, so windows that read the current company see the
			// committed rows.
			PaieDesktopManager.SetCurrentPaieMainManager(mainManager);
			return mainManager;
		}

		[Fact]
		public void DsijCreatedForAWorkStoppageIsListedAndRectified()
		{
			IPaieMainManager mainManager = _newCompany(out ISalarie salarie);

			// As DSIJ_CreationPopup validates, then as the tracking window lists and rectifies.
			IDSIJ dsij = mainManager.DeclarationDSIJManager.NouvelleDSIJ(salarie, new UbiDate(2024, 3, 4), new UbiDate(2024, 3, 15));
			// Dupliquer makes a second declaration from the first by its id, with the rectifying
			// action.
			IDSIJ rectificative = DSIJPaieManager.Dupliquer(mainManager, dsij.InstanceId, TypeActionDSIJ.Rectificative);
			DSIJPaieListeHelper.InfosDSIJ liste;
			// GetDataSource is private and is called with the "all" filter, so both the original
			// and the rectifying declaration are in the list.
			using (var fenetre = new DSIJ_SuiviDeclarations(null))
				liste = (DSIJPaieListeHelper.InfosDSIJ)typeof(DSIJ_SuiviDeclarations).GetMethod("GetDataSource", BindingFlags.NonPublic | BindingFlags.Instance)
					.Invoke(fenetre, new object[] { DeclarationsHelper.FiltreEnum.Toutes });

			// AbsoluteFindByIdDSIJ finds each entry by declaration id, so the test does not depend
			// on the list's order.
			Assert.Equal(salarie.InstanceId, liste.AbsoluteFindByIdDSIJ(dsij.InstanceId).Dsij.Salarie.InstanceId);
			Assert.Equal(TypeActionDSIJ.Rectificative, liste.AbsoluteFindByIdDSIJ(rectificative.InstanceId).Dsij.Action);
		}

		/// <summary>
		/// A sickness stoppage of the employee from 4 March 2024, the DSIJ settings (the employee's establishment employs,
		/// the main one emits, with its DSIJ contact when named) and the three payslips before it with the sickness salary the payroll
		/// gave them (2101, 2102, 2103).
		/// </summary>
		private static IDSIJ _arretAvecSalaires(out IPaieMainManager mainManager, string nomContact = "DURAND")
		{
			mainManager = _newCompany(out ISalarie salarie);
			using (var scope = new UbiTransactionScope(mainManager))
			{
				// Employer and emitter settings are both needed before a DSIJ can be generated or
				// checked; the check test relies on the contact being the only piece missing.
				mainManager.DeclarationDSIJManager.CreateParametrageDSIJEmployeur().PrendreEtablissementSalarie = true;
				mainManager.DeclarationDSIJManager.CreateParametrageDSIJEmetteur().PrendreEtablissementPrincipal = true;
				salarie.Prenom = "PAUL";
				salarie.NoSS = "180017512345660";
				// The emitter's DSIJ contact.
				if (nomContact != null)
				{
					IContactDeclaration contact = mainManager.DeclarationsManager.CreateContactDeclaration();
					contact.Nom = nomContact;
					contact.Prenom = "ANNE";
					mainManager.DossierManager.Societe.EtablissementPrincipal.EtablissementDeclarations.IdContactDSIJs = contact.InstanceId;
				}
				// The three months' payslips before the stoppage, with the sickness salary the payroll gave them.
				for (int mois = 0; mois < 3; mois++)
				{
					IBulletin bulletin = mainManager.BulletinsManager.CreateBulletin();
					bulletin.IdSalariePoste = salarie.SalariePoste.InstanceId;
					// mois 0, 1 and 2 give payslips for December 2023, January 2024 and February
					// 2024, each running to its month's last day. Those are the three months
					// before the 4 March stoppage.
					bulletin.DateDebut = new UbiDate(2023, 12, 1).AddMonths(mois);
					bulletin.DateFin = bulletin.DateDebut.EndOfMonth;
					IBulletinCumulDSIJExterne salaire = mainManager.LienPaieExterneManager.CreateBulletinCumulDSIJExterne();
					salaire.IdBulletin = bulletin.InstanceId;
					salaire.Code = CstDonnees.Instance.Dsij.Salaire_Maladie;
					// Values are stored as text: 2101, 2102 and 2103, one per month in order, so
					// each month's salary can be told apart in the output.
					salaire.ValeurStockee = (2101 + mois).ToString();
				}
				scope.Commit();
			}
			// Created after the commit, outside the scope, so the declaration sees the payslips
			// and settings.
			return mainManager.DeclarationDSIJManager.NouvelleDSIJ(salarie, new UbiDate(2024, 3, 4), new UbiDate(2024, 3, 15));
		}

		[Fact]
		public void DsijWizardOfAWorkStoppageSendsTheEmployeesReferenceSalaries()
		{
			IDSIJ dsij = _arretAvecSalaires(out IPaieMainManager mainManager);

			// Opened in modification mode on the existing declaration id, with no owner.
			using (var assistant = new AssistantDSIJ(PaieAssistantHelper.ModeOuvertureEnum.Modification, dsij.InstanceId, null))
			{
				// Its pages (employee, stoppage, salaries, send) load without a message.
				Assert.Empty(_messages(() => assistant.Show()));
				// As its send page generates the declaration (test send).
				DSIJPaieManager manager = _champ<DSIJPaieManager>(assistant, "_dsijPaieManager");
				var errors = new UbiErrorContainer();
				// false selects the test send. The manager and the error container are passed by
				// reference and may be replaced by the call.
				string xml = mainManager.DeclarationDSIJManager.EnvoyerDSIJ(ref manager, false, ref errors);

				// On failure, the assertion message is the text of the collected errors.
				Assert.True(errors.GetErrorCount(UbiError.SeverityEnum.Error) == 0, errors.ToException().Message);
				// The first and the last month's salaries must both appear in the generated XML.
				Assert.Contains("2101", xml);
				Assert.Contains("2103", xml);
			}
		}

		[Fact]
		public void DsijWizardsTestSendPostsTheDeclarationToTheFilingClient()
		{
			IDSIJ dsij = _arretAvecSalaires(out IPaieMainManager mainManager);
			// The outbox is counted before the send, so exactly the post made by this test can be
			// taken afterwards.
			int avant = Eai.Services.Declarations.Adaptor.DeclarationAdaptor.Outbox.Count;

			using (var assistant = new AssistantDSIJ(PaieAssistantHelper.ModeOuvertureEnum.Modification, dsij.InstanceId, null))
			{
				Assert.Empty(_messages(() => assistant.Show()));
				// Its send page's test send, through LienDirect to the filing client (stand-in).
				Assert.Empty(_messages(() => typeof(FicheDSIJ_Envoi).GetMethod("_envoyerDirect", BindingFlags.NonPublic | BindingFlags.Instance)
					.Invoke(_page<FicheDSIJ_Envoi>(assistant), new object[] { true })));
			}

			// Skip then Single fails unless exactly one new post was queued.
			var envoi = Eai.Services.Declarations.Adaptor.DeclarationAdaptor.Outbox.Skip(avant).Single();
			Assert.Equal(Eai.Services.Declarations.Protocol.DeclarationTypeEnum.EdiIjss, envoi.Type);
			// The tax debtor is identified by the establishment's SIRET set in _newCompany.
			Assert.Equal("73282932000074", envoi.TaxDebtor.TaxDebtorId);
		}

		[Fact]
		public void DsijWizardOfAWorkAccidentHasTheWorkAccidentPages()
		{
			IDSIJ dsij = _arretAvecSalaires(out IPaieMainManager mainManager);
			using (var scope = new UbiTransactionScope(mainManager))
			{
				// The stoppage type is changed and committed before the wizard opens, because the
				// wizard picks its pages from the stored type.
				dsij.TypeArret = TypeArretDSIJ.AccidentTravail;
				scope.Commit();
			}

			using (var assistant = new AssistantDSIJ(PaieAssistantHelper.ModeOuvertureEnum.Modification, dsij.InstanceId, null))
			{
				// The page list is two private levels down: the multipage field declared on the
				// PaieAssistantNew base, then that multipage's _listePages. Both fields are read
				// through their declaring types, because private fields of a base class are not
				// found through the derived type.
				var pages = (List<PaieMultiPage_Page>)typeof(PaieMultiPage).GetField("_listePages", BindingFlags.NonPublic | BindingFlags.Instance)
					.GetValue(typeof(PaieAssistantNew).GetField("_multiPage", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(assistant));
				Assert.Contains(pages, page => page is FicheDSIJ_Salaires_AT);
				// The work-accident wizard must not include the page for stoppages longer than six
				// months.
				Assert.DoesNotContain(pages, page => page is FicheDSIJ_Arret_Sup6Mois);
			}
		}

		[Fact]
		public void DsijCheckRefusesAnEmitterWithoutContact()
		{
			// No contact name, so the emitter has no DSIJ contact.
			IDSIJ dsij = _arretAvecSalaires(out IPaieMainManager mainManager, null);

			// As the send page's check button checks the loaded declaration.
			var errors = new UbiErrorContainer();
			// Loads the declaration the same way the send page's check does, collecting its errors
			// in the same container.
			DSIJPaieManager manager = mainManager.DeclarationDSIJManager.ChargerDSIJ(dsij.InstanceId, ref errors);

			// VerifierFlux returns false and adds the contact error to the container read on the
			// next line.
			Assert.False(manager.VerifierFlux(errors));
			Assert.Contains("le nom du contact est obligatoire", errors.ToException().Message);
		}

		[Fact]
		public void DsijPrintOfASicknessStoppageListsItsReferenceSalaries()
		{
			IDSIJ dsij = _arretAvecSalaires(out IPaieMainManager mainManager);
			var errors = new UbiErrorContainer();
			DSIJPaieManager manager = mainManager.DeclarationDSIJManager.ChargerDSIJ(dsij.InstanceId, ref errors);

			// As the tracking window prints a sickness declaration: its salary certificate S3201.
			using (var edition = new EditionDSIJ(null, manager, EditionDSIJ.TypeAttestationDSIJ.AttestionSalaireS3201))
			{
				edition.Show();
				// The report is rendered in the WORD format, and its bytes are read as UTF-8 text.
				string texte = System.Text.Encoding.UTF8.GetString(_champ<Microsoft.Reporting.WinForms.ReportViewer>(edition, "_reportViewer").LocalReport.Render("WORD"));
				// The rendered text is also the assertion message, so a failure shows what was
				// rendered.
				Assert.True(texte.Contains("2101") && texte.Contains("2103"), texte);
			}
		}

		[Fact]
		public void DsijEnrolmentNamesTheEmployerSetInTheSettings()
		{
			IPaieMainManager mainManager = _newCompany(out ISalarie salarie);
			using (var scope = new UbiTransactionScope(mainManager))
			{
				// The DSIJ settings: each employee's establishment is the employer, the main establishment emits.
				mainManager.DeclarationDSIJManager.CreateParametrageDSIJEmployeur().PrendreEtablissementSalarie = true;
				mainManager.DeclarationDSIJManager.CreateParametrageDSIJEmetteur().PrendreEtablissementPrincipal = true;
				scope.Commit();
			}

			// As the enrolment page builds its message before sending it (test mode).
			var errors = new UbiErrorContainer();
			// true selects test mode; the message is built and returned without being posted.
			string inscription = DSIJPaieManager.EnvoyerInscription(true, mainManager, errors);

			Assert.True(errors.GetErrorCount(UbiError.SeverityEnum.Error) == 0, errors.ToException().Message);
			// The employer is the employee's establishment, which is also the main one, so its
			// SIRET appears.
			Assert.Contains("73282932000074", inscription);
		}

		[Fact]
		public void DtsMsaOfAQuarterIsGeneratedAndSentToItsFile()
		{
			IPaieMainManager mainManager = _newCompany(out ISalarie salarie);
			IMSA msa;
			using (var scope = new UbiTransactionScope(mainManager))
			{
				// As CreationMSA records it: its quarter, the issuing establishment, its order number.
				msa = mainManager.DeclarationMSAManager.CreateMSA();
				msa.DateDebut = new UbiDate(2024, 4, 1);
				msa.DateFin = new UbiDate(2024, 6, 30);
				IEtablissement emetteur = mainManager.DossierManager.Societe.EtablissementPrincipal;
				msa.IdEtablissement = emetteur.InstanceId;
				// The order number is computed from the declarations already stored, so it is set
				// after the dates and establishment are on the new row.
				msa.NumeroOrdre = MSAPaieHelper.GetNumeroOrdreSuivant(mainManager, msa);
				// The final true is passed just as CreationMSA is described as passing it; the
				// test depends on the establishment assignment being done inside the same
				// transaction.
				MSAPaieHelper.AffecteEtablissementMSA(emetteur, msa, true, mainManager);
				scope.Commit();
			}
			// The Guid's "N" format gives 32 hex digits with no hyphens, so every run writes to a
			// new file.
			string fichier = Path.Combine(Path.GetTempPath(), "dmc4_" + Guid.NewGuid().ToString("N") + ".dat");

			using (var fenetre = new MSA_SuiviDeclarations(null))
			{
				// The tracking window's first generation, then its send (the file chosen in DTSMSAEnvoi).
				PaieAppelsMainManagerHelper.MSA.GenerationMSA(fenetre, mainManager, msa.InstanceId, true, null);
				IMSA generee = mainManager.DeclarationMSAManager.GetMSAByPK(msa.InstanceId);
				// _envoieDTSMSA is private and static, so it is invoked with a null target. true
				// is the real send, which writes to the given file and marks the declaration sent.
				Assert.True((bool)typeof(SaisieMSAHelper).GetMethod("_envoieDTSMSA", BindingFlags.NonPublic | BindingFlags.Static)
					.Invoke(null, new object[] { fenetre, mainManager, generee, true, fichier, null }));
			}

			string flux = File.ReadAllText(fichier);
			// The stream starts with the first nine digits of the SIRET followed by a space.
			Assert.StartsWith("732829320 ", flux);
			// The establishment record PE11 is followed directly by the company name set in
			// _newCompany.
			Assert.Contains("PE11FERME DU VAL", flux);
			// Sent for real: the declaration is marked sent.
			Assert.Equal(StatutMSA.Envoyee, mainManager.DeclarationMSAManager.GetMSAByPK(msa.InstanceId).Statut);
		}

		[Fact]
		public void DtsMsaHoldsTheLinesOfTheEmployeeTheImportGaveHisEntry()
		{
			IPaieMainManager mainManager = _newCompany(out ISalarie salarie);
			// The program's temporary folder (as it starts), where the import receives the file's blocks.
			PaieOutils.InitDSGlobalTempFolderPath(Path.Combine(Path.GetTempPath(), "dmc4_" + PaieOutils.SageDSTempFolderName));
			// The payroll import (ribbon "Importer"): the employee hired in the quarter on the agricultural scheme (his DADS-U
			// records: change of situation, ROB_MALADIE 300), his work contract and his payslip.
			string import = Path.Combine(Path.GetTempPath(), "dmc4_" + Guid.NewGuid().ToString("N") + ".xml");
			// The employee's code and establishment code match the ones _newCompany created, so
			// the import updates that employee rather than adding one. His entry date moves to 15
			// April 2024, inside the declared quarter.
			File.WriteAllText(import, "<Paie><Salarie><Code>S001</Code><Nom>MARTIN</Nom><NoSS>180017512345660</NoSS><CodeEtablissement>E01</CodeEtablissement>" +
				"<DateEntree>2024-04-15</DateEntree><Historique><DateChangement>2024-04-15</DateChangement><MotifDADSU>001</MotifDADSU></Historique>" +
				"<ContratTravail><IdContratTravail>C1</IdContratTravail><NumeroContrat>00001</NumeroContrat><DateDebut>2024-04-15</DateDebut><DateEmbauche>2024-04-15</DateEmbauche></ContratTravail>" +
				"<Variable><Nom>ROB_MALADIE</Nom><Valeur>300</Valeur></Variable></Salarie>" +
				"<Bulletin><CodeSalarie>S001</CodeSalarie><DateDebut>2024-04-15</DateDebut><DateFin>2024-04-30</DateFin></Bulletin></Paie>");
			using (var fenetre = new AlteTra.Desktop.Forms.Dossier.Pages.ImportPaie(false, null))
				AlteTra.Desktop.Forms.Dossier.Pages.ImportPaie.ImporterNew(mainManager, fenetre, import);
			IMSA msa;
			using (var scope = new UbiTransactionScope(mainManager))
			{
				msa = mainManager.DeclarationMSAManager.CreateMSA();
				msa.DateDebut = new UbiDate(2024, 4, 1);
				msa.DateFin = new UbiDate(2024, 6, 30);
				IEtablissement emetteur = mainManager.DossierManager.Societe.EtablissementPrincipal;
				msa.IdEtablissement = emetteur.InstanceId;
				msa.NumeroOrdre = MSAPaieHelper.GetNumeroOrdreSuivant(mainManager, msa);
				MSAPaieHelper.AffecteEtablissementMSA(emetteur, msa, true, mainManager);
				scope.Commit();
			}
			string fichier = Path.Combine(Path.GetTempPath(), "dmc4_" + Guid.NewGuid().ToString("N") + ".dat");

			using (var fenetre = new MSA_SuiviDeclarations(null))
			{
				PaieAppelsMainManagerHelper.MSA.GenerationMSA(fenetre, mainManager, msa.InstanceId, true, null);
				typeof(SaisieMSAHelper).GetMethod("_envoieDTSMSA", BindingFlags.NonPublic | BindingFlags.Static)
					.Invoke(null, new object[] { fenetre, mainManager, mainManager.DeclarationMSAManager.GetMSAByPK(msa.InstanceId), true, fichier, null });
			}

			// The employee's dates of activity (PE21): his NIR, name and hiring date.
			string ligne = File.ReadAllLines(fichier).Single(l => l.Contains("PE21"));
			// PE21 is followed by the first thirteen characters of the social-security number set
			// in the import, then the surname.
			Assert.Contains("PE211800175123456MARTIN", ligne);
			// The hiring date appears in year-month-day form with no separators.
			Assert.Contains("20240415", ligne);
		}

		[Fact]
		public void CiceReportWindowCreatesGeneratesAndLoadsTheYearsReport()
		{
			IPaieMainManager mainManager = _newCompany(out ISalarie salarie);

			// As CICECreation opens it: year, no report yet, standard title, projection month.
			ConstructorInfo constructeur = typeof(CICERapport).GetConstructor(BindingFlags.NonPublic | BindingFlags.Instance, null,
				new[] { typeof(int), typeof(ICICE), typeof(string), typeof(UbiDate), typeof(AlteTra.Desktop.Forms.Tools.Controls.PaieForm) }, null);
			// Year 2016, no existing report, no title and December 2016 as the projection month;
			// the constructor itself creates and loads the report.
			using (var fenetre = (CICERapport)constructeur.Invoke(new object[] { 2016, null, null, new UbiDate(2016, 12, 1), null }))
			{
				var rapport = (RapportCICE)typeof(CICERapport).GetField("_rapport", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fenetre);
				// 6.00 is the non-building-trade rate the freshly created report carries for 2016.
				Assert.Equal(6.00m, rapport.TauxCICE_HorsBTP);
			}

			// Opening the window alone must have stored exactly one CICE, for 2016, already
			// initialised.
			ICICE cice = Assert.Single(mainManager.DeclarationCICEManager.GetAllCICEs());
			Assert.Equal(2016, cice.Exercice);
			Assert.True(cice.Initialisee);
		}
			/// <summary>
			/// Reads a private instance field by name from the object's runtime type. Private
			/// fields declared on a base class are not found this way, which is why some tests go
			/// through the declaring type. A wrong name throws on the null field, and a wrong T
			/// throws on the cast.
			/// </summary>
			private static T _champ<T>(object fenetre, string nom)
		{
			return (T)fenetre.GetType().GetField(nom, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fenetre);
		}

		/// <summary>
		/// Depth-first search: returns the control itself if it is a T, otherwise the first match
		/// among its children in Controls order, or null if there is none.
		/// </summary>
		private static T _page<T>(Control parent) where T : Control
		{
			return parent as T ?? parent.Controls.Cast<Control>().Select(_page<T>).FirstOrDefault(p => p != null);
		}

		/// <summary>
		/// Runs <paramref name="action"/> and closes the message boxes it opens (progress windows excepted), whose texts
		/// are returned.
		/// </summary>
		private static List<string> _messages(Action action)
		{
			// Texts are collected in the order the boxes are closed.
			var messages = new List<string>();
			// A Windows Forms timer ticks on the UI thread only while messages are pumped, so it
			// closes boxes while a modal loop inside the action is running. It is disposed, and
			// therefore stopped, as soon as the action returns.
			using (var minuterie = new Timer { Interval = 300 })
			{
				minuterie.Tick += (s, e) =>
				{
					// ToList takes a snapshot, because closing a form changes
					// Application.OpenForms during the loop. Progress windows are left to close on
					// their own.
					foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !(f is PaieProgressBarAsync)).ToList())
					{
						// Prefers the box's private msgbox_text field when the form has one;
						// otherwise the form's title is recorded.
						messages.Add(form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(form) as string ?? form.Text);
						form.Close();
					}
				};
				minuterie.Start();
				action();
			}
			return messages;
		}

		[Fact]
		public void DsijCreationDialogCreatesTheEmployeesStoppageDeclaration()
		{
			IPaieMainManager mainManager = _newCompany(out ISalarie salarie);
			using (var dialogue = new DSIJ_CreationPopup(null))
			{
				// As the user fills it: the employee, the stoppage's period, then OK.
				dialogue.Show();
				// Index 0 is the only employee in the company.
				_champ<ComboBox>(dialogue, "_cbSalarie").SelectedIndex = 0;
				_champ<PaieCBDate>(dialogue, "_dpDateDebut").ValueAsUbiDate = new UbiDate(2024, 3, 4);
				_champ<PaieCBDate>(dialogue, "_dpDateFin").ValueAsUbiDate = new UbiDate(2024, 3, 15);
				// Validation and creation run when the dialog closes with OK, which is why the
				// result is set before Close.
				dialogue.DialogResult = DialogResult.OK;
				dialogue.Close();

				// IdDSIJ is still readable after Close because the dialog is only disposed at the
				// end of the using block.
				IDSIJ dsij = mainManager.DeclarationDSIJManager.GetDSIJByPK(dialogue.IdDSIJ);
				Assert.Equal(salarie.InstanceId, dsij.Salarie.InstanceId);
				Assert.Equal(new UbiDate(2024, 3, 4), dsij.DateDebut);
			}
		}

		[Fact]
		public void DsijCreationDialogRefusesAStoppageEndingBeforeItStarts()
		{
			IPaieMainManager mainManager = _newCompany(out ISalarie salarie);
			using (var dialogue = new DSIJ_CreationPopup(null))
			{
				dialogue.Show();
				_champ<ComboBox>(dialogue, "_cbSalarie").SelectedIndex = 0;
				_champ<PaieCBDate>(dialogue, "_dpDateDebut").ValueAsUbiDate = new UbiDate(2024, 3, 15);
				_champ<PaieCBDate>(dialogue, "_dpDateFin").ValueAsUbiDate = new UbiDate(2024, 3, 4);

				// An end date before the start date gives one message, and the close is refused.
				Assert.Single(_messages(() => { dialogue.DialogResult = DialogResult.OK; dialogue.Close(); }));
				Assert.True(dialogue.Visible);
				Assert.Empty(mainManager.DeclarationDSIJManager.GetAllDSIJs());
				// « Annuler » then closes it, cancelled, with no message.
				Assert.Empty(_messages(((PaieButton)typeof(PaieFiche).GetField("_btAnnuler", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialogue)).PerformClick));
				Assert.False(dialogue.Visible);
			}
		}

		[Fact]
		public void DsijEnrolmentWizardOpensOnTheCompanysEmitterSetting()
		{
			IPaieMainManager mainManager = _newCompany(out ISalarie salarie);
			using (var scope = new UbiTransactionScope(mainManager))
			{
				mainManager.DeclarationDSIJManager.CreateParametrageDSIJEmetteur().PrendreEtablissementPrincipal = true;
				scope.Commit();
			}

			// Its employer page (emitter, employer, enrolment) and its subrogation page.
			using (var assistant = new AssistantInscriptionDSIJ(null))
			{
				assistant.Show();
				// The radio button reflects the stored emitter setting committed just above.
				Assert.True(_champ<PaieRadioButton>(_page<InscriptionDSIJ_Employeur>(assistant), "_rbEmetteur_EtablissementPrincipal").Checked);
			}
		}

		[Fact]
		public void DtsMsaCreatedFromItsWindowIsSentToTheFileNamedAfterItsBodyAndQuarter()
		{
			IPaieMainManager mainManager = _newCompany(out ISalarie salarie);
			IMSA msa;
			using (var creation = new CreationMSA(null))
			{
				// The next quarter to declare, every establishment ticked, saved.
				creation.Show();
				// CommitTransaction saves the declaration the window prepared when shown and
				// returns true on success.
				Assert.True(creation.CommitTransaction());
				msa = creation.Msa;
			}
			// The window attached the declaration to the main establishment.
			Assert.Equal(mainManager.DossierManager.Societe.EtablissementPrincipal.InstanceId, msa.IdEtablissement);

			using (var suivi = new MSA_SuiviDeclarations(null))
				PaieAppelsMainManagerHelper.MSA.GenerationMSA(suivi, mainManager, msa.InstanceId, true, null);
			using (var envoi = new DTSMSAEnvoi(null, mainManager.DeclarationMSAManager.GetMSAByPK(msa.InstanceId)))
			{
				envoi.Show();
				// The file offered: DS, the MSA body, the quarter's year (first digit and last two) and quarter.
				Assert.Equal("DS21" + msa.DateDebut.Year.ToString().Substring(0, 1) + msa.DateDebut.Year.ToString().Substring(2, 2) + msa.DateDebut.Trimester,
					_champ<string>(envoi, "_fichier"));
				// The send dialog starts in real-send mode.
				Assert.True(envoi.EnvoiReel);
				// No file chosen: OK is refused.
				envoi.DialogResult = DialogResult.OK;
				// With no file chosen, AllowClose returns false and raises exactly one message,
				// which _messages closes.
				Assert.Single(_messages(() => Assert.False(envoi.AllowClose())));
			}
		}

		[Fact]
		public void DtsMsaEntryWizardShowsTheEmitterWithItsMsaBodyFromTheProtocolLists()
		{
			IPaieMainManager mainManager = _newCompany(out ISalarie salarie);
			IMSA msa;
			using (var creation = new CreationMSA(null))
			{
				creation.Show();
				Assert.True(creation.CommitTransaction());
				msa = creation.Msa;
			}
			using (var suivi = new MSA_SuiviDeclarations(null))
				PaieAppelsMainManagerHelper.MSA.GenerationMSA(suivi, mainManager, msa.InstanceId, true, null);

			// As the tracking window opens it on the declaration: its lines, the emitter's page first.
			var assistant = (AssistantMSA)typeof(AssistantMSA).GetConstructors(BindingFlags.NonPublic | BindingFlags.Instance).Single()
				.Invoke(new object[] { PaieAssistantHelper.ModeOuvertureEnum.Modification, null, mainManager.DeclarationMSAManager.GetMSAByPK(msa.InstanceId), null, null });
			using (assistant)
			{
				Assert.Empty(_messages(() => assistant.Show()));
				FicheMSA_Emetteur emetteur = _page<FicheMSA_Emetteur>(assistant);
				// The emitter's body code comes from the company set in _newCompany.
				Assert.Equal("21", _champ<PaieCBListe>(emetteur, "_cbCodeMSAEmission").Value);
				// The label is looked up for body "21" in the protocol lists and shown beside the
				// code.
				Assert.Equal("MSA de Bourgogne", _champ<PaieTextBox>(emetteur, "_tbCodeMSAEmission").Text);
			}
		}

		[Fact]
		public void DtsMsaEntryWindowOfANewDeclarationSavesAndStaysOpen()
		{
			IPaieMainManager mainManager = _newCompany(out ISalarie salarie);
			IMSA msa;
			using (var creation = new CreationMSA(null))
			{
				creation.Show();
				Assert.True(creation.CommitTransaction());
				msa = creation.Msa;
			}

			// Opened as the tracking window opens it after « Nouvelle déclaration » → « Valider »; « Enregistrer » clicked
			// once it shows, then (still open) it is closed; the other dialogs' texts are kept.
			var messages = new List<string>();
			bool ouverteApres = false;
			int lignes = 0;
			using (var suivi = new MSA_SuiviDeclarations(null))
			using (var minuterie = new Timer { Interval = 300 })
			{
				// Counts the ticks on which the wizard is open and modal: tick 1 saves, and the
				// tick that brings the count to 10 closes it. That leaves about ten 300 ms
				// intervals for the save to finish.
				int tours = 0;
				minuterie.Tick += (s, e) =>
				{
					// Every modal box other than the wizard is recorded and closed, as _messages
					// does, so an error raised by the save lands in messages.
					foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !(f is PaieProgressBarAsync)).ToList())
						if (!(form is AssistantMSA))
						{
							messages.Add(form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(form) as string ?? form.Text);
							form.Close();
						}
						else if (tours++ == 0)
						{
							PaieButton enregistrer = ((IPaieAssistant)form).BtEnregistrer;
							// The line count is read only if the save button is both visible and
							// enabled; otherwise -1 makes the later check fail.
							lignes = enregistrer.Visible && enregistrer.Enabled ? _champ<ListBox>(form, "_listeLignes").Items.Count : -1;
							// BeginInvoke delays the click until the tick handler returns, so any
							// box the save opens is handled by later ticks rather than blocking
							// this one.
							form.BeginInvoke(enregistrer.PerformClick);
						}
						else if (tours == 10)
						{
							// Records whether the wizard is still showing after the save, then
							// closes it so the modal call below returns.
							ouverteApres = form.Visible;
							form.Close();
						}
				};
				minuterie.Start();
				// The workstation lock on the declaration is held for as long as the wizard is
				// shown, and released when the using block ends.
				using (var blocage = DeclarationsHelper.Blocage.NewBlocagePosteClient(TypeTraitementPourBlocageEnum.CreerDeclMSA, msa.InstanceId, mainManager))
					AssistantMSA.AfficheModale_ApresCreation(PaieAssistantHelper.ModeOuvertureEnum.Modification, null, msa, suivi, blocage);
			}
			// its lines listed (the company's, its establishment's, its employee's), saved with no error, still open
			Assert.True(lignes > 0);
			// No message was raised at all, whether by loading, saving or closing.
			Assert.Empty(messages);
			Assert.True(ouverteApres);
		}

		[Fact]
		public void CiceReportSumsTheEligiblePayOfTheYear()
		{
			IPaieMainManager mainManager = _newCompany(out ISalarie salarie);
			using (var scope = new UbiTransactionScope(mainManager))
			{
				// A year's payslips; the CICE calculations (gross, hours, pay) each sum a payroll cumul of them.
				var bulletins = Enumerable.Range(1, 12).Select(mois =>
				{
					IBulletin bulletin = mainManager.BulletinsManager.CreateBulletin();
					bulletin.IdSalariePoste = salarie.SalariePoste.InstanceId;
					bulletin.DateDebut = new UbiDate(2016, mois, 1);
					bulletin.DateFin = bulletin.DateDebut.EndOfMonth;
					return bulletin;
				}).ToList();
				// Each code is used both for a payroll cumul and for a summing CICE calculation,
				// and the association row ties the two together. Every payslip gets the same value
				// for each cumul.
				foreach (var valeur in new Dictionary<string, decimal> { { "CICE_Brut", 2000m }, { "CICE_NombreHeures", 151.67m }, { "CICE_Remuneration", 2000m } })
				{
					ICumul cumul = mainManager.PlanPaieManager.CreateCumul();
					cumul.Code = valeur.Key;
					ICalculCICE calcul = mainManager.DeclarationCICEManager.CreateCalculCICE();
					calcul.Code = valeur.Key;
					calcul.TypeCalcul = TypeCalculDonnee.Somme;
					IAssociationCalculDonneeCumul association = mainManager.DeclarationsManager.CreateAssociationCalculDonneeCumul();
					association.IdCalculDonnee = calcul.InstanceId;
					association.IdCumul = cumul.InstanceId;
					foreach (IBulletin bulletin in bulletins)
					{
						IBulletinCumul bulletinCumul = mainManager.BulletinsManager.CreateBulletinCumul();
						bulletinCumul.IdBulletin = bulletin.InstanceId;
						bulletinCumul.IdCumul = cumul.InstanceId;
						bulletinCumul.Valeur = valeur.Value;
					}
				}
				scope.Commit();
			}

			// As CICECreation opens the year's report: created, generated from the payslips and loaded.
			ConstructorInfo constructeur = typeof(CICERapport).GetConstructor(BindingFlags.NonPublic | BindingFlags.Instance, null,
				new[] { typeof(int), typeof(ICICE), typeof(string), typeof(UbiDate), typeof(PaieForm) }, null);
			using (var fenetre = (CICERapport)constructeur.Invoke(new object[] { 2016, null, null, new UbiDate(2016, 12, 1), null }))
			{
				// The report the window created and generated from the payslips just committed.
				RapportCICE rapport = _champ<RapportCICE>(fenetre, "_rapport");
				// The months realised before the projection month (January to November), 2,000 each, under 2.5 SMIC.
				Assert.Equal(new UbiDate(2016, 11, 30), rapport.DernierMoisRealise);
				// The projection month is December, so only January to November count: 11 × 2,000
				// = 22,000, rather than 12 × 2,000 = 24,000 for the whole year.
				Assert.Equal(22000m, rapport.MasseSalarialeEligible);
			}
		}

		[Fact]
		public void CiceProjectionStoresTheReferenceMonth()
		{
			IPaieMainManager mainManager = _newCompany(out ISalarie salarie);
			ConstructorInfo rapportCICE = typeof(CICERapport).GetConstructor(BindingFlags.NonPublic | BindingFlags.Instance, null,
				new[] { typeof(int), typeof(ICICE), typeof(string), typeof(UbiDate), typeof(PaieForm) }, null);
			// The report window is opened first because it creates the year's CICE, which the
			// projection form needs.
			using (var fenetre = (CICERapport)rapportCICE.Invoke(new object[] { 2016, null, null, new UbiDate(2016, 12, 1), null }))
			{
				ICICE cice = mainManager.DeclarationCICEManager.GetAllCICEs().Single();
				ConstructorInfo projection = typeof(CICEProjection).GetConstructor(BindingFlags.NonPublic | BindingFlags.Instance, null,
					new[] { typeof(ICICE), typeof(RapportCICE), typeof(PaieForm) }, null);
				using (var fiche = (CICEProjection)projection.Invoke(new object[] { cice, _champ<RapportCICE>(fenetre, "_rapport"), null }))
				{
					fiche.Show();
					_champ<PaieCBDate>(fiche, "_dpMoisReferenceProjection").ValueAsUbiDate = new UbiDate(2016, 9, 1);
					// DoActions saves the chosen month and returns true on success.
					Assert.True(fiche.DoActions());
				}
			}

			// Read back from the manager after both windows are disposed, so the value is the
			// stored one.
			Assert.Equal(new UbiDate(2016, 9, 1), mainManager.DeclarationCICEManager.GetAllCICEs().Single().MoisReferenceProjection);
		}

		[Fact]
		public void CiceSettingsWizardOpensOnTheCompanysPreferences()
		{
			IPaieMainManager mainManager = _newCompany(out ISalarie salarie);

			// Its one page: the SMIC shift, the previous year's hourly SMIC, CICE and building-trade rates.
			using (var assistant = new AssistantParametrageCICE(null))
			{
				assistant.Show();
				// A new company has the SMIC shift option off.
				Assert.False(_champ<PaieCheckBox>(_page<ParametrageCICE_Preferences>(assistant), "_ckDecalageSMIC").Checked);
			}
		}

		/// <summary>
		/// Subclassing gives the test access to the protected AddMSAEdit without a full MSA page.
		/// </summary>
		private class FicheJoursMSA : MSAFicheControl
		{
			internal void AjouteZone(ChampsMSAInt champs, PaieTextBox zone)
			{
				// Binds the text box to the given field as a whole-number edit, with the label
				// shown beside it.
				AddMSAEdit(3, TypeCtrlEditMSA.Entier, champs, zone, "Nombre de jours");
			}
		}

		[Fact]
		public void DtsMsaWholeNumberEmptiedOnItsSheetIsClearedFromTheDeclaration()
		{
			var champs = new ChampsMSAInt(3);
			// The field starts with a value, so emptying the box has something to clear.
			champs.InitValeurs(12, 12);
			using (var fiche = new FicheJoursMSA())
			{
				var zone = new PaieTextBox { Name = "_tbNbJours" };
				// The box is added to the sheet before it is bound, as on a real page.
				fiche.Controls.Add(zone);
				fiche.AjouteZone(champs, zone);

				// The user empties the days worked: the declaration's field holds no value any more.
				zone.Text = "";
				Assert.Null(champs.Valeur);
			}
		}
	}
}
