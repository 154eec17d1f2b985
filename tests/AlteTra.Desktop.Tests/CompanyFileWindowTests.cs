/*
 * Tests of the company-file windows on MariaDB databases. _newCompany makes a standalone company
 * file and fills it. _newStoreCompany first builds the central store, once per run under a lock,
 * with its backup folder and database grants. It then creates a database for each test, records it
 * in the store as a BaseSociete, and fills it. Both helpers make the result the program's current
 * company, which the windows read, since they are built with a null owner. Windows are driven
 * through their private fields and handlers by reflection, _answeringOk's timer answers their
 * message boxes, and _reopen checks results by loading a fresh cache on the same connection, so
 * only stored data counts.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security;
using System.Windows.Forms;
using System;
using AlteTra.Desktop.Forms.Commun;
using AlteTra.Desktop.Forms.Commun.Pages;
using AlteTra.Desktop.Forms.Commun.Tools;
using AlteTra.Desktop.Forms.Dossier;
using AlteTra.Desktop.Forms.Dossier.Pages;
using AlteTra.Desktop.Forms.DSN.Pages;
using AlteTra.Desktop.Forms.MySQL.Pages;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using AlteTra.Model.Dossier;
using AlteTra.Model.Bulletins;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Orchestra.Model.Main;
using AlteTra.Orchestra.Velnefen.Main;
using AlteTra.Report.BindingObjects;
using AlteTra.Velnefen.Main;
using Sage.Common.Tools.Base;
using Sage.Common.Tools.Configuration;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql.Drivers.SqlServerCE.Tests;
using Valdera.Kernel.Sql;
using Xunit;

namespace AlteTra.Desktop.Tests
{
	/// <summary>
	/// The company file jobs of the program's windows (import, the MySQL menu, purge, deletions), on a company file on
	/// MariaDB set as the program's current company (as the COM ticket does), through the windows' own helpers.
	/// </summary>
	public partial class CompanyFileWindowTests : IClassFixture<MariaDbServer>
	{

		/// <summary>
		/// This runs once, before the first test of the class, so every test shares the server-side
		/// mode and the temporary folder.
		/// </summary>
		static CompanyFileWindowTests()
		{
			UbiCore.SetServerSide();
			// As the program starts: its temporary folder (the payroll files' blocks are received there), here a folder of these tests.
			PaieOutils.InitDSGlobalTempFolderPath(Path.Combine(Path.GetTempPath(), "cfw_" + PaieOutils.SageDSTempFolderName));
		}

		/// <summary>
		/// Makes the company of a file (its company, profile, settings and main establishment E01).
		/// </summary>
		private static void _fillCompany(IPaieMainManager mainManager)
		{
			using (var scope = new UbiTransactionScope(mainManager))
			{
				// An existing company in the file is reused; otherwise a new one is created.
				ISociete societe = mainManager.DossierManager.Societe ?? mainManager.DossierManager.CreateSociete();
				societe.Code = "S01";
				// Its current pay period (the files tracking window shows it).
				societe.AnneePaie = 2024;
				societe.MoisPaie = MoisEnum.Mars;
				// The profile and the settings each point back to the company, so the link is held
				// both ways.
				societe.SocieteProfil = mainManager.DossierManager.CreateSocieteProfil();
				societe.SocieteProfil.Societe = societe;
				societe.SocieteParametres = mainManager.DossierManager.CreateSocieteParametres();
				societe.SocieteParametres.Societe = societe;
				IEtablissement etablissement = mainManager.DossierManager.CreateEtablissement();
				etablissement.Code = "E01";
				etablissement.RaisonSociale = "BOULANGERIE DU PORT";
				// The rate row points at the establishment by id, and the establishment points at
				// the rate row, so _newSalarie can take PremierTauxAT.
				IEtablissementTauxAT tauxAT = mainManager.DossierManager.CreateEtablissementTauxAT();
				tauxAT.IdEtablissement = etablissement.InstanceId;
				tauxAT.CodeRisque = "251ZA";
				tauxAT.TauxAT = 1.5m;
				etablissement.IdPremierTauxAT = tauxAT.InstanceId;
				societe.EtablissementPrincipal = etablissement;
				scope.Commit();
			}
		}

		/// <summary>
		/// A company file of its own on MariaDB, the program's current company.
		/// </summary>
		private static IPaieMainManager _newCompany()
		{
			IPaieMainManager mainManager = CompanyFiles.New("cfw_");
			_fillCompany(mainManager);
			// The windows built with a null owner work on this current company.
			PaieDesktopManager.SetCurrentPaieMainManager(mainManager);
			return mainManager;
		}

		[Fact]
		public void PurgeRemovesThePayslipsOfThePeriodAndKeepsTheRest()
		{
			IPaieMainManager mainManager = _newStoreCompany(out IBaseSociete company);
			using (var scope = new UbiTransactionScope(mainManager))
			{
				ISalarie salarie = _newSalarie(mainManager, "S001", "MARTIN", null);
				// One payslip is dated 2015 and one last year.
				foreach (int annee in new[] { 2015, DateTime.Today.Year - 1 })
				{
					IBulletin bulletin = mainManager.BulletinsManager.CreateBulletin();
					bulletin.IdSalariePoste = salarie.SalariePoste.InstanceId;
					bulletin.DateDebut = new UbiDate(annee, 3, 1);
					bulletin.DateFin = new UbiDate(annee, 3, 31);
				}
				scope.Commit();
			}

			// The purge window from 2014 to 2016, started (OK) and confirmed.
			_answeringOk(() =>
			{
				// Purge's constructor is non-public, so it is called through Activator with its
				// single argument set to null.
				using (var purge = (Purge)Activator.CreateInstance(typeof(Purge), BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { null }, null))
				{
					_field<PaieCBDate>(purge, "_dpDateDebut").ValueAsUbiDate = new UbiDate(2014, 1, 1);
					_field<PaieCBDate>(purge, "_dpDateFin").ValueAsUbiDate = new UbiDate(2016, 12, 31);
					// The result is set to OK before AllowClose, so AllowClose runs the purge. Its
					// confirmation box is answered by the timer.
					purge.DialogResult = DialogResult.OK;
					Assert.True(purge.AllowClose());
				}
			});

			// The purge range 2014–2016 covers the 2015 payslip, so only last year's payslip must
			// remain in the stored file.
			Assert.Equal(DateTime.Today.Year - 1, Assert.Single(_reopen(mainManager).BulletinsManager.GetAllBulletins()).DateFin.Year);
		}

		[Fact]
		public void ConnectionWindowListsTheStoreCompaniesAndOpensTheOneChosen()
		{
			_newStoreCompany(out IBaseSociete company);
			// The current company is cleared, so the connection window's choice is what sets it
			// again.
			PaieDesktopManager.SetCurrentPaieMainManager(null);

			using (var connexion = new Connexion(null))
			{
				connexion.Show();
				var societes = _field<Janus.Windows.EditControls.UIComboBox>(connexion, "CBSociete");
				societes.SelectedValue = company.Code;
				// The OK handler is invoked directly, with a null sender.
				typeof(Connexion).GetMethod("ButOK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(connexion, new object[] { null, EventArgs.Empty });
			}

			// The new current manager's store company must have the chosen code.
			Assert.Equal(company.Code, ((PaieMainManagerObject)PaieDesktopManager.CurrentPaieMainManager).PaieOrchestraBaseSociete.Code);
		}

		[Fact]
		public void MySqlMenuDeletesTheCompanyDatabasesTicked()
		{
			_newStoreCompany(out IBaseSociete company);
			PaieDesktopManager.SetCurrentPaieMainManager(null);

			// The "MySQL" menu's deletion window: its grid lists the store's companies, the company ticked is deleted.
			using (var suppression = new SuppressionBases(null))
			{
				suppression.Show();
				// DoEvents lets the window's pending messages run, so the grid is filled before
				// its rows are read.
				Application.DoEvents();
				// Only the row whose binding object wraps this test's company is ticked. Every
				// other row is unticked, so other tests' companies are kept.
				foreach (Janus.Windows.GridEX.GridEXRow ligne in _field<PaieGrille>(suppression, "_grilleBasesSociete").GetDataRows())
					ligne.IsChecked = ((BaseSocieteBindingObject)ligne.DataRow).Transactable == company;
				_field<PaieButton>(suppression, "_btSupprimer").PerformClick();
			}

			// The store must no longer know the company's code.
			Assert.Null(PaieDesktopManager.CurrentOrchestraMainManager.AdministrationManager.GetBaseSocieteBySK(company.Code));
		}

		[Fact]
		public void OlderMdiMenuBacksUpAndListsTheBackupsToRestore()
		{
			_newStoreCompany(out IBaseSociete company);

			_answeringOk(() =>
			{
				using (var menu = new MDIDeclaratifForm())
				{
					menu.Show();
					Application.DoEvents();
					// Single throws unless the toolbar has exactly one "MySQL" split button.
					ToolStripSplitButton mysql = menu.MainToolStrip.Items.OfType<ToolStripSplitButton>().Single(b => b.Text == "MySQL");
					mysql.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Sauvegarde").PerformClick();
					Application.DoEvents();
					mysql.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Restauration").PerformClick();
					Application.DoEvents();
					// The restore child window opened by the menu must list one backup.
					Assert.Equal(1, _field<ListView>(menu.MdiChildren.OfType<RestaurationBase>().Single(), "listViewSauvegardes").Items.Count);
				}
			});
		}

		[Fact]
		public void DossierHomeTilesOpenTheListsOfTheCompanysRows()
		{
			IPaieMainManager mainManager = _newCompany();
			using (var scope = new UbiTransactionScope(mainManager))
			{
				ISalarie salarie = _newSalarie(mainManager, "S001", "MARTIN", null);
				IBulletin bulletin = mainManager.BulletinsManager.CreateBulletin();
				bulletin.IdSalariePoste = salarie.SalariePoste.InstanceId;
				bulletin.DateDebut = new UbiDate(2024, 3, 1);
				bulletin.DateFin = new UbiDate(2024, 3, 31);
				IRubrique rubrique = mainManager.PlanPaieManager.CreateRubrique();
				rubrique.Code = "R100";
				rubrique.Libelle = "Salaire de base";
				scope.Commit();
			}

			// The company file's home: each tile clicked opens its list and summary, the list showing the company's row.
			using (var accueil = new AccueilDossier(null))
			{
				accueil.Show();
				// Each tile's private _actionMenu handler is invoked with the tile as sender, as a
				// click would.
				foreach (PaieMenuItem tuile in accueil.Controls.OfType<PaieMenuItem>())
					typeof(PaieMenuItem).GetMethod("_actionMenu", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tuile, new object[] { tuile, null });
				Application.DoEvents();
				// The list windows are found among the open forms. Sorting their type names makes
				// the comparison independent of the tile order.
				var listes = Application.OpenForms.OfType<ListeResumeForm>().ToList();
				Assert.Equal(new[] { "ListeResumeBulletins", "ListeResumeEtablissements", "ListeResumeRubriques", "ListeResumeSalaries" }, listes.Select(f => f.GetType().Name).OrderBy(n => n));
				foreach (ListeResumeForm liste in listes)
				{
					// Each list holds the single committed row: the payslip, E01, R100 or S001.
					// Disposing it closes the window.
					Assert.Equal(1, liste.splitContainerListeFiche.Panel1.Controls.OfType<ListeControl>().Single().Liste.RowCount);
					liste.Dispose();
				}
			}
		}

		[Fact]
		public void FilesTrackingWindowListsTheStoreCompanies()
		{
			_newStoreCompany(out IBaseSociete company);
			// Its name as referencing the file records it (its main establishment's).
			PaieDesktopManager.CurrentOrchestraMainManager.SetRaisonSocial(company, "BOULANGERIE DU PORT");

			using (var suivi = new AlteTra.Desktop.Forms.Orchestra.Pages.Dossiers_Suivi(null))
			{
				suivi.Show();
				Application.DoEvents();
				// The company file's row under the grid's named columns (its layout), the company's name read from it.
				var grille = _field<PaieGrille>(suivi, "_grilleDossiers");
				// The visible column captions must appear in this order; the first column has an
				// empty caption.
				Assert.Equal(new[] { "", "Raison sociale", "Base", "Serveur", "Période en cours", "Version" }, grille.RootTable.Columns.Cast<Janus.Windows.GridEX.GridEXColumn>().Where(c => c.Visible).Select(c => c.Caption));
				var ligne = grille.GetDataRows().Single(r => ((BaseSocieteBindingObject)r.DataRow).Code == company.Code);
				// The cells are read by their column keys.
				Assert.Equal(new[] { "BOULANGERIE DU PORT", company.NomBase }, new[] { ligne.Cells["RaisonSociale"].Text, ligne.Cells["BaseDossier"].Text });
			}
		}

		[Fact]
		public void AboutWindowShowsTheProgramsVersion()
		{
			using (var aPropos = new APropos(null))
			{
				aPropos.Show();
				// StartsWith allows further text after the version.
				Assert.StartsWith("Version du logiciel : " + PaieVersion.CurrentVersionDSPourAffichage, _field<PaieTextBox>(aPropos, "_tbVersionLogiciel").Text);
			}
		}

		[Fact]
		public void AdvancedModeTurnsTheTracesOnAndOff()
		{
			_newCompany();
			using (var mode = new ModeAvance(null))
			{
				mode.Show();
				var traces = _field<PaieCheckBox>(mode, "_ckActiverTraces");
				// The static TracesActivees follows the checkbox both when it is ticked and when
				// it is unticked.
				traces.Checked = true;
				Assert.True(ModeAvance.TracesActivees);
				traces.Checked = false;
				Assert.False(ModeAvance.TracesActivees);
			}
		}

		[Fact]
		public void CalculationSettingCreatedFromItsListIsSavedAndListed()
		{
			IPaieMainManager mainManager = _newCompany();
			using (var liste = new ListeParametragesCalculDSN(null))
			{
				liste.Show();
				// The list's "new" opens the sheet in insert mode on a new setting: filled, saved (as "Yes" to the
				// question its OK asks) and closed.
				_modal<FicheParametrageCalculDSN>(() => typeof(PaieListe).GetMethod("AjouterLigne", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(liste, null), fiche =>
				{
					// The fields are private to ParametrageCalculDonnee, so they are looked up on
					// that type. GetField on the sheet's own type does not return a base class's
					// private fields.
					foreach (var zone in new[] { Tuple.Create("_tbCode", "CALC1"), Tuple.Create("_tbLibelle", "Calcul un") })
						((PaieTextBox)typeof(ParametrageCalculDonnee).GetField(zone.Item1, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fiche)).Text = zone.Item2;
					// ValidateChildren pushes the typed text into the sheet's data before the
					// commit.
					fiche.ValidateChildren();
					Assert.True(fiche.CommitTransaction());
					fiche.BtOK.PerformClick();
				});
				Assert.Equal("CALC1", ((CalculDonneeBindingObject)Assert.Single(_field<PaieGrille>(liste, "Liste").GetDataRows()).DataRow).Code);
			}
			// Reading through a new cache shows that the label was stored, not only held in
			// memory.
			Assert.Equal("Calcul un", _reopen(mainManager).DeclarationDSNManager.GetCalculDSNBySK("CALC1").Libelle);
		}

		private static T _field<T>(object form, string name)
		{
			// Only the object's own runtime type is searched, so private fields declared in a base
			// class are not found. A missing field makes GetValue throw.
			return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		private static IPaieMainManager _reopen(IPaieMainManager mainManager)
		{
			// A new cache on the same connection is initialised in these three steps, in this
			// order. Its root object is the company's main manager.
			var cache = new UbiCache(mainManager.Cache.ConnectionInfo, PaieWorld.Instance);
			cache.BeforeCacheInitialized();
			cache.InitializeTables();
			cache.CacheInitialized();
			return (IPaieMainManager)cache.RootObject;
		}

		[Fact]
		public void RibbonImportBringsTwoEmployeesIntoTheCompanyFile()
		{
			IPaieMainManager mainManager = _newCompany();
			string fichier = Path.Combine(Path.GetTempPath(), "cfw_" + Guid.NewGuid().ToString("N") + ".xml");
			// The file holds two employees of E01, each with an entry date.
			File.WriteAllText(fichier, "<Paie>" +
				"<Salarie><Code>S101</Code><Nom>DURAND</Nom><CodeEtablissement>E01</CodeEtablissement><DateEntree>2024-01-01</DateEntree></Salarie>" +
				"<Salarie><Code>S102</Code><Nom>LEROY</Nom><CodeEtablissement>E01</CodeEtablissement><DateEntree>2024-02-01</DateEntree></Salarie></Paie>");

			// The ribbon's import window's button, on the file chosen.
			using (var fenetre = new ImportPaie(false, null))
				ImportPaie.ImporterNew(mainManager, fenetre, fichier);

			// The stored employees are compared by name, sorted, so the order of import does not
			// matter.
			Assert.Equal(new[] { "DURAND", "LEROY" }, _reopen(mainManager).SalariesManager.GetAllSalaries().Select(s => s.Nom).OrderBy(n => n));
		}

		[Fact]
		public void RibbonImportKeepsThePayslipsExternalDadsuTotal()
		{
			IPaieMainManager mainManager = _newCompany();
			string fichier = Path.Combine(Path.GetTempPath(), "cfw_" + Guid.NewGuid().ToString("N") + ".xml");
			// The payslip carries one external cumul, BRUT_EXT, with the value 2345.67.
			File.WriteAllText(fichier, "<Paie>" +
				"<Salarie><Code>S101</Code><Nom>DURAND</Nom><CodeEtablissement>E01</CodeEtablissement><DateEntree>2024-01-01</DateEntree></Salarie>" +
				"<Bulletin><CodeSalarie>S101</CodeSalarie><DateDebut>2024-03-01</DateDebut><DateFin>2024-03-31</DateFin>" +
				"<CumulDADSU><CodeCumul>BRUT_EXT</CodeCumul><Valeur>2345.67</Valeur></CumulDADSU></Bulletin></Paie>");

			using (var fenetre = new ImportPaie(false, null))
				ImportPaie.ImporterNew(mainManager, fenetre, fichier);

			// Read back from a new cache: the value set through the variant reaches its stored columns.
			IBulletinCumulDADSUExterne cumul = Assert.Single(_reopen(mainManager).LienPaieExterneManager.GetAllBulletinCumulDADSUExternes());
			Assert.Equal("BRUT_EXT", cumul.Code);
			// The value 2345.67 must read back as the same decimal.
			Assert.Equal(2345.67m, cumul.Valeur.AsDecimal);
		}

		/// <summary>
		/// This flag is guarded by the lock on the class type. Once it is true, later tests reuse
		/// the store made earlier in the run.
		/// </summary>
		private static bool _storeMade;

		/// <summary>
		/// The program's central store on a database of these tests (its setting as the program's connection screen
		/// saves it), with its backups' folder, and a company file recorded in it, set as the program's current company.
		/// </summary>
		private static IPaieMainManager _newStoreCompany(out IBaseSociete company)
		{
			// Server, login and password come from the configuration; the password defaults to
			// empty.
			SecureString adminPassword = SctConfiguration.GetStringValue("Paie.Orchestra.AdminPassword", "").ConvertToSecureString();
			string server = SctConfiguration.GetStringValue("Paie.Orchestra.ServerName", null), admin = SctConfiguration.GetStringValue("Paie.Orchestra.AdminLogin", null);
			SbfSqlDialect dialect = PaieOrchestraMySqlDialect.Instance;
			// The lock keeps tests that run in parallel from making the store twice.
			lock (typeof(CompanyFileWindowTests))
			{
				// Once a run (the store is the run's, whichever test made it).
				if (!_storeMade)
				{
					_storeMade = true;
					// The backup folder is set before the store is made.
					SctConfiguration.SetStringValue("Cache.MySql.StandaloneServer.BackupDir", Path.Combine(Path.GetTempPath(), "cfw_backups"));
					CompanyFiles.NewStore("cfwo_");
					// The store's account makes the company files' databases.
					using (var root = new UbiSqlConnection(new SbfSqlConnectionInfo(dialect, dialect.GetUrl(server, "mysql"), admin, adminPassword, null)))
						root.ExecuteNonQuery("GRANT ALL ON *.* TO '" + UbiCache.DatabaseLogin + "'");
				}
			}
			// After NewStore, the store is the program's current store manager.
			IPaieOrchestraMainManager store = PaieDesktopManager.CurrentOrchestraMainManager;
			string name = "cfw_" + Guid.NewGuid().ToString("N");
			// Each call gets its own database with a unique "cfw_" name, so tests do not share a
			// company file.
			dialect.CreateDataBase(server, name, admin, adminPassword);
			using (var scope = new UbiTransactionScope(store))
			{
				// The store's settings (its settings window): declarations may be archived and deleted.
				(store.AdministrationManager.ParametrageOrchestra ?? store.AdministrationManager.CreateParametrageOrchestra()).AutoriserArchivage = true;
				IClientPaie client = store.AdministrationManager.CreateClientPaie();
				client.ClientSage = store.AdministrationManager.CreateClientSage();
				client.NumeroVoie = "1 quai du Port";
				client.CodePostal = "13002";
				client.Ville = "Marseille";
				company = store.AdministrationManager.CreateBaseSociete();
				company.Code = name;
				company.NomBase = name;
				company.TypeSGBD = TypeSGBD.MySql;
				// The company is linked to a new client with an address and recorded in the
				// store's transaction.
				company.ClientPaie = client;
				scope.Commit();
			}
			// The company file is filled through the company's own manager, on its own database.
			_fillCompany(company.PaieMainManager);
			// The test returns the current manager the program now holds for this company.
			PaieDesktopManager.SetCurrentPaieMainManager(company, false);
			return PaieDesktopManager.CurrentPaieMainManager;
		}

		/// <summary>
		/// Runs the action answering OK to the message boxes it opens, as the user does.
		/// </summary>
		private static void _answeringOk(Action action)
		{
			// Ticks only run while the action pumps messages, through modal loops or DoEvents.
			using (var timer = new Timer { Interval = 300 })
			{
				timer.Tick += (sender, e) =>
				{
					// Message boxes are recognised by type name, error pages by type, and both are
					// answered OK. The forms are copied because answering closes them.
					foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
						if (form.GetType().Name == "MessageBoxForm" || form is PaieErreursPage)
							form.DialogResult = DialogResult.OK;
				};
				timer.Start();
				action();
			}
		}

		/// <summary>
		/// The employee goes into E01 with its first rate and an entry in 2020. The exit date may
		/// be null. A linked CICE row is also created. The caller must be inside a transaction
		/// scope and commit it.
		/// </summary>
		private static ISalarie _newSalarie(IPaieMainManager mainManager, string code, string nom, UbiDate sortie)
		{
			ISalarie salarie = mainManager.SalariesManager.CreateSalarie();
			salarie.Code = code;
			salarie.Nom = nom;
			// This looks E01 up, so _fillCompany must have made it.
			salarie.SalariePoste.Etablissement = mainManager.DossierManager.GetEtablissementBySK("E01");
			salarie.SalariePoste.EtablissementTauxAT = salarie.SalariePoste.Etablissement.PremierTauxAT;
			salarie.SalariePoste.DateEntree = new UbiDate(2020, 1, 1);
			salarie.SalariePoste.DateSortie = sortie;
			mainManager.DeclarationCICEManager.CreateSalariePosteCICE().IdSalariePoste = salarie.SalariePoste.InstanceId;
			return salarie;
		}

		[Fact]
		public void MySqlMenuBacksUpTheCompanyAndRestoresIt()
		{
			// MARTIN is stored, backed up, and renamed DUPONT. The restore must bring back MARTIN.
			IPaieMainManager mainManager = _newStoreCompany(out IBaseSociete company);
			using (var scope = new UbiTransactionScope(mainManager))
			{
				_newSalarie(mainManager, "S001", "MARTIN", null);
				scope.Commit();
			}

			// The "MySQL" menu's backup window backs up as it shows.
			_answeringOk(() =>
			{
				using (var sauvegarde = new SauvegardeBase())
				{
					sauvegarde.Show();
					Application.DoEvents();
				}
			});
			using (var scope = new UbiTransactionScope(mainManager))
			{
				mainManager.SalariesManager.GetSalarieBySK("S001").Nom = "DUPONT";
				scope.Commit();
			}
			// The restore window lists the backup and restores the one chosen, once confirmed.
			_answeringOk(() =>
			{
				using (var restauration = new RestaurationBase())
				{
					restauration.Show();
					Application.DoEvents();
					var liste = (ListView)typeof(RestaurationBase).GetField("listViewSauvegardes", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(restauration);
					Assert.Equal(1, liste.Items.Count);
					((Button)typeof(RestaurationBase).GetField("buttonOk", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(restauration)).PerformClick();
				}
			});

			// The cache is opened on the company's own database by name, with the program's
			// database login, so it reads what the restore wrote.
			var cache = new UbiCache(new SbfSqlConnectionInfo(PaieOrchestraMySqlDialect.Instance, PaieMySqlDialect.Instance.GetUrl(SctConfiguration.GetStringValue("Paie.Orchestra.ServerName", null), company.NomBase),
				UbiCache.DatabaseLogin, UbiCache.DatabasePassword, null, ""), PaieWorld.Instance);
			cache.BeforeCacheInitialized();
			cache.InitializeTables();
			cache.CacheInitialized();
			Assert.Equal("MARTIN", ((IPaieMainManager)cache.RootObject).SalariesManager.GetSalarieBySK("S001").Nom);
		}

		[Fact]
		public void DeletionOfEmployeesRemovesThoseWhoLeftByTheDate()
		{
			IPaieMainManager mainManager = _newCompany();
			using (var scope = new UbiTransactionScope(mainManager))
			{
				// With the cutoff at the end of 2023, S001, who left in 2022, is deleted. S002,
				// who leaves in 2024, and S003, who has no exit date, are kept.
				_newSalarie(mainManager, "S001", "MARTIN", new UbiDate(2022, 6, 30));
				_newSalarie(mainManager, "S002", "LEROY", new UbiDate(2024, 6, 30));
				_newSalarie(mainManager, "S003", "PETIT", null);
				scope.Commit();
			}

			// The deletions window's "delete all" up to 31/12/2023, once confirmed.
			_answeringOk(() =>
			{
				// SuppressionSalaries has a non-public constructor, called with a null argument.
				using (var fenetre = (Form)Activator.CreateInstance(typeof(SuppressionSalaries), BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { null }, null))
				{
					fenetre.Show();
					((PaieCBDate)typeof(SuppressionSalaries).GetField("_dpDateFin", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fenetre)).ValueAsUbiDate = new UbiDate(2023, 12, 31);
					// The "delete all" handler is invoked directly, and the timer answers its
					// confirmation.
					typeof(SuppressionSalaries).GetMethod("_btSupprimerTout_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(fenetre, new object[] { null, EventArgs.Empty });
				}
			});

			Assert.Equal(new[] { "S002", "S003" }, _reopen(mainManager).SalariesManager.GetAllSalaries().Select(s => s.Code).OrderBy(c => c));
		}
	}
}
