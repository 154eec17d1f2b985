/*
 * Opens the payroll program's modal utility windows and drives them through their private fields
 * and handlers, reached by reflection. Most tests first commit data in a transaction scope, then
 * call a window's blocking AfficheModale through _modal. _modal polls the open forms with a UI
 * timer, fills the expected dialog once and answers every message box with OK. Windows that open a
 * file dialog go through _choosingFile, which types the path and clicks Open in the same polling
 * way. Results are checked after the window closes, usually by reopening the company so that only
 * committed data counts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.Commun;
using AlteTra.Desktop.Forms.Commun.Pages;
using AlteTra.Desktop.Forms.Commun.Tools;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using AlteTra.Model.Bulletins;
using AlteTra.Model.DeclarationCICE;
using AlteTra.Model.Declarations;
using AlteTra.Model.Dossier;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.Report.BindingObjects;
using Janus.Windows.GridEX;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Xunit;

namespace AlteTra.Desktop.Tests
{
	/// <summary>
	/// The utilities of the program's help menu (Commun/Tools/MenuAideHelper.cs) and the company files' other windows,
	/// each opened as its menu opens it, on a company file on MariaDB set as the program's current company.
	/// </summary>
	public partial class CompanyFileWindowTests
	{
		/// <summary>
		/// Runs <paramref name="open"/> (a window's AfficheModale); once its dialog <typeparamref name="T"/> shows,
		/// <paramref name="fill"/> fills it (outside the timer's tick). Messages are answered OK; their texts are returned.
		/// </summary>
		private static List<string> _modal<T>(Action open, Action<T> fill) where T : Form
		{
			// Collects the text of every message answered while the window is up. Callers compare
			// it with the messages they expect.
			var messages = new List<string>();
			// Set once the dialog has been handed to fill. It stops later ticks from filling the
			// dialog again while it stays open, and it is asserted at the end so that a dialog
			// that never appeared fails the test.
			bool filled = false;
			// fill runs on the message loop through BeginInvoke, so an exception there would
			// surface inside the modal loop or be lost. It is captured here and rethrown, with its
			// own stack, once open has returned.
			ExceptionDispatchInfo erreur = null;
			// A Windows Forms timer raises Tick on the UI thread. That lets it keep firing inside
			// the modal loop that open() enters. It fires every 300 ms.
			using (var timer = new Timer { Interval = 300 })
			{
				timer.Tick += (sender, e) =>
				{
					// The list is copied because setting DialogResult closes a form, which changes
					// Application.OpenForms while it is being enumerated.
					foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
					{
						// Message boxes are recognised by type name, and error pages by type. The
						// DialogResult.None check answers each form only once, even if it is still
						// open at the next tick.
						if ((form.GetType().Name == "MessageBoxForm" || form is PaieErreursPage) && form.DialogResult == DialogResult.None)
						{
							// Uses the private msgbox_text field when the form has one. Otherwise
							// the lookup yields null and the form's caption is recorded instead,
							// as for an error page.
							messages.Add(form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(form) as string ?? form.Text);
							// Setting DialogResult on a modal form closes it and lets the code
							// that showed it carry on.
							form.DialogResult = DialogResult.OK;
						}
						else if (form is T dialog && form.Visible && !filled)
						{
							// Set before the BeginInvoke, so a tick that fires before fill has run
							// cannot queue a second fill.
							filled = true;
							// A failure closes the dialog and is raised once it is closed.
							dialog.BeginInvoke(new Action(() => { try { fill(dialog); } catch (Exception ex) { erreur = ExceptionDispatchInfo.Capture(ex); dialog.Close(); } }));
						}
					}
				};
				// Started before open() because open() blocks in the dialog's modal loop until the
				// dialog closes. Everything this helper does happens in ticks during that call.
				timer.Start();
				open();
			}
			// Runs after the timer is disposed. It raises fill's failure with its own stack
			// instead of the Assert on filled.
			erreur?.Throw();
			Assert.True(filled);
			return messages;
		}

		/// <summary>
		/// Runs <paramref name="action"/>, choosing <paramref name="fichier"/> in the file dialog it opens (typed into the
		/// dialog's file name box, then its Open button) and answering OK to its messages.
		/// </summary>
		private static void _choosingFile(string fichier, Action action)
		{
			// Mono's file dialog opens on the desktop folder and refuses any choice while it does not exist.
			Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
			// Records each file dialog already given a path. The name is typed and Open clicked
			// only on the first sighting.
			var choisis = new System.Collections.Generic.HashSet<FileDialog>();
			using (var timer = new Timer { Interval = 300 })
			{
				timer.Tick += (sender, e) =>
				{
					foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
					{
						// Any message or error page is answered OK at every tick, for example a
						// confirmation raised after the file is opened.
						if (form.GetType().Name == "MessageBoxForm" || form is PaieErreursPage)
							form.DialogResult = DialogResult.OK;
						else if (form.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(form) is FileDialog dialog && form.Visible)
						{
							// Chosen once (outside the tick, so that its messages are answered); still open after, it is cancelled.
							if (!choisis.Add(dialog))
							{
								// Seen again after the path was typed, the dialog did not accept
								// the choice. It is cancelled so that action() returns instead of
								// waiting forever.
								form.DialogResult = DialogResult.Cancel;
								continue;
							}
							((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).Text = fichier;
							var ouvrir = (Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
							// The click is queued rather than run inside the tick. Whatever it
							// opens then shows outside this handler, and later ticks can answer
							// its messages.
							form.BeginInvoke(ouvrir.PerformClick);
						}
					}
				};
				// Started before action() for the same reason as in _modal: the file dialog is
				// modal and blocks action().
				timer.Start();
				action();
			}
		}

		/// <summary>
		/// All the grid's rows deleted as the Delete key does (the grid asks its window through SuppressionLignes).
		/// </summary>
		private static void _delete(PaieGrille grille)
		{
			// Selects every row, so Delete acts on all of them. On an empty grid nothing is
			// deleted.
			grille.SelectedItems.SelectAll();
			grille.Delete();
		}

		[Fact]
		public void ArchivedDeclarationsWindowListsTheArchivesAndDeletesThem()
		{
			IPaieMainManager mainManager = _newCompany();
			using (var scope = new UbiTransactionScope(mainManager))
			{
				IDeclarationArchive archive = mainManager.DeclarationsManager.CreateDeclarationArchive();
				archive.Description = "DSN mensuelle";
				archive.DateDeclaration = new UbiDate(2020, 3, 31);
				archive.DateArchivage = new UbiDate(2024, 1, 15);
				archive.DesignationObjetPaie = "Mars 2020";
				// The archive gets a one-byte declaration flow along with its other fields before
				// it is committed.
				archive.FluxDeclaration = new byte[] { 65 };
				scope.Commit();
			}

			_modal<DeclarationsArchivees>(() => DeclarationsArchivees.AfficheModale(null), fenetre =>
			{
				var grille = _field<PaieGrille>(fenetre, "_grilleDeclarationsArchivees");
				// The grid must show the single committed archive, read through its Description
				// column.
				Assert.Equal("DSN mensuelle", Assert.Single(grille.GetDataRows()).Cells["Description"].Value);
				_delete(grille);
				fenetre.Close();
			});

			// The reopened manager must hold no archives, which proves the grid's deletion reached
			// the database.
			Assert.Empty(_reopen(mainManager).DeclarationsManager.GetAllDeclarationArchives());
		}

		[Fact]
		public void EmployeesDeletionWindowAsksForTheEndDateBeforeDeletingAll()
		{
			_newCompany();

			// The shown window's "delete all" clicked with no end date.
			List<string> messages = _modal<SuppressionSalaries>(() => SuppressionSalaries.AfficheModale(null), fenetre =>
			{
				// No end date is set in the window before this click.
				_field<PaieButton>(fenetre, "_btSupprimerTout").PerformClick();
				fenetre.Close();
			});

			// Exactly one message must have been answered, and it asks for the end date. No
			// confirmation follows, so nothing is deleted.
			Assert.Equal(new[] { "Vous devez saisir une date de fin." }, messages);
		}

		[Fact]
		public void EmployeesDeletionWindowKeepsAnEmployeeADsnDeclares()
		{
			IPaieMainManager mainManager = _newCompany();
			using (var scope = new UbiTransactionScope(mainManager))
			{
				// Both employees get the same date, 30/06/2022, so the date does not separate
				// them. Only S002 is linked below, through a DSN group, to a monthly DSN of that
				// date.
				_newSalarie(mainManager, "S001", "MARTIN", new UbiDate(2022, 6, 30));
				ISalarie declare = _newSalarie(mainManager, "S002", "LEROY", new UbiDate(2022, 6, 30));
				var groupe = mainManager.DeclarationDSNManager.CreateDSNGroupeSalarie();
				groupe.IdSalarieDADSU = declare.SalarieDADSU.InstanceId;
				var dsn = mainManager.DeclarationDSNManager.CreateDSNMensuelle();
				dsn.Date = new UbiDate(2022, 6, 30);
				groupe.IdDSN = dsn.InstanceId;
				scope.Commit();
			}

			// The shown window's "delete all" up to 31/12/2023, confirmed.
			_modal<SuppressionSalaries>(() => SuppressionSalaries.AfficheModale(null), fenetre =>
			{
				// The 31/12/2023 limit is later than both employees' date, so both are candidates
				// for deletion.
				_field<PaieCBDate>(fenetre, "_dpDateFin").ValueAsUbiDate = new UbiDate(2023, 12, 31);
				_field<PaieButton>(fenetre, "_btSupprimerTout").PerformClick();
				fenetre.Close();
			});

			// Only S002, the employee a DSN declares, must remain.
			Assert.Equal(new[] { "S002" }, _reopen(mainManager).SalariesManager.GetAllSalaries().Select(s => s.Code));
		}

		[Fact]
		public void PayslipsDeletionWindowDeletesTheChosenEmployeesPayslips()
		{
			IPaieMainManager mainManager = _newCompany();
			ISalarie salarie;
			using (var scope = new UbiTransactionScope(mainManager))
			{
				salarie = _newSalarie(mainManager, "S001", "MARTIN", null);
				IBulletin bulletin = mainManager.BulletinsManager.CreateBulletin();
				bulletin.IdSalariePoste = salarie.SalariePoste.InstanceId;
				bulletin.DateDebut = new UbiDate(2024, 3, 1);
				bulletin.DateFin = new UbiDate(2024, 3, 31);
				scope.Commit();
			}

			_modal<SuppressionBulletins>(() => SuppressionBulletins.AfficheModale(null), fenetre =>
			{
				_field<PaieCBListe>(fenetre, "_cbSalarie").Value = salarie.InstanceId;
				// The private click handler is invoked directly with a null sender to load the
				// chosen employee's payslips into the grid.
				fenetre.GetType().GetMethod("_btAfficherBulletins_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(fenetre, new object[] { null, EventArgs.Empty });
				var grille = _field<PaieGrille>(fenetre, "_grilleBulletins");
				// The one March 2024 payslip must be listed before it is deleted.
				Assert.Single(grille.GetDataRows());
				_delete(grille);
				fenetre.Close();
			});

			Assert.Empty(_reopen(mainManager).BulletinsManager.GetAllBulletins());
		}

		[Fact]
		public void UrssafDeactivationWindowDeactivatesTheEstablishmentsFund()
		{
			IPaieMainManager mainManager = _newCompany();
			IEtablissementContratExterne contrat;
			using (var scope = new UbiTransactionScope(mainManager))
			{
				ICaisseExterne caisse = mainManager.LienPaieExterneManager.CreateCaisseExterne();
				caisse.Code = "URS13";
				caisse.RaisonSociale = "URSSAF PACA";
				caisse.TypeOrganisme = TypeOrganismeEnum.Urssaf;
				contrat = mainManager.LienPaieExterneManager.CreateEtablissementContratExterne();
				contrat.CaisseExterne = caisse;
				contrat.Etablissement = mainManager.DossierManager.GetEtablissementBySK("E01");
				scope.Commit();
			}

			_modal<DesactivationCaissesUrssaf>(() => DesactivationCaissesUrssaf.AfficheModale(null), fenetre =>
			{
				_field<PaieCBListe>(fenetre, "_cbEtablissement").Value = contrat.Etablissement.InstanceId;
				fenetre.GetType().GetMethod("_btAfficherCaissesUrssaf_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(fenetre, new object[] { null, EventArgs.Empty });
				// The establishment's single contract with the URSSAF fund must be listed. It is
				// then checked so that the deactivation handler acts on it.
				GridEXRow ligne = Assert.Single(_field<PaieGrille>(fenetre, "_grilleContrats").GetDataRows());
				ligne.IsChecked = true;
				fenetre.GetType().GetMethod("_desactiverContrats", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(fenetre, new object[] { null, EventArgs.Empty });
				fenetre.Close();
			});

			// The contract is looked up by its key in the reopened company, and its Desactive flag
			// must be set.
			Assert.True(_reopen(mainManager).LienPaieExterneManager.GetEtablissementContratExterneByPK(contrat.InstanceId).Desactive);
		}

		[Fact]
		public void PartialActivityExportOfAMonthWithoutMonthlyDsnWritesNoFile()
		{
			IPaieMainManager mainManager = _newCompany();
			string dossier = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "cfw_" + Guid.NewGuid().ToString("N"))).FullName;

			// The export path is set to the empty temporary folder. Setting DialogResult to OK
			// closes the window like its OK button.
			_modal<ActivitePartielleSalarie>(() => ActivitePartielleSalarie.AfficheModale(null, mainManager), fenetre =>
			{
				_field<PaieTextBox>(fenetre, "_tbFichier").Text = dossier;
				fenetre.DialogResult = DialogResult.OK;
			});

			// The folder must still be empty because no monthly DSN exists for the month.
			Assert.Empty(Directory.GetFiles(dossier));
		}

		[Fact]
		public void RawImportLinksTheStatusesOfTheFileToTheirAgreements()
		{
			IPaieMainManager mainManager = _newCompany();
			using (var scope = new UbiTransactionScope(mainManager))
			{
				// Both records are committed before the import, because the file refers to them by
				// code.
				var convention = mainManager.InfosGlobalesManager.CreateConventionCollective();
				convention.Code = "CC1";
				convention.Libelle = "Boulangerie";
				var statut = mainManager.InfosGlobalesManager.CreateStatutConventionnel();
				statut.Code = "ST1";
				statut.Libelle = "Ouvrier";
				scope.Commit();
			}
			string fichier = Path.Combine(Path.GetTempPath(), "cfw_" + Guid.NewGuid().ToString("N") + ".csv");
			// A semicolon-separated file with a header line, whose one data line links status ST1
			// to agreement CC1.
			File.WriteAllText(fichier, "CodeStatut;ConventionAssociee\r\nST1;CC1\r\n");

			// The MDI menu's "Outils / Imports Durand": its import of agreements' statuses, on the file chosen.
			using (var menu = new MDIDeclaratifForm())
			{
				menu.Show();
				// Single throws unless the toolbar has exactly one Outils split button and its
				// menu has exactly one item with that text.
				ToolStripSplitButton outils = menu.MainToolStrip.Items.OfType<ToolStripSplitButton>().Single(b => b.Text == "Outils");
				outils.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Imports Durand").PerformClick();
				// Processes pending messages so that the import window opened by the menu item is
				// among the MDI children.
				Application.DoEvents();
				var import = menu.MdiChildren.OfType<AlteTra.Desktop.Forms.Outils.Pages.ImportBrut>().Single();
				_field<RadioButton>(import, "_rbAssociationsConventionStatut").Checked = true;
				// The import button opens a file dialog, so the click runs inside _choosingFile,
				// which picks the CSV file.
				_choosingFile(fichier, () => _field<PaieButton>(import, "btImport").PerformClick());
				// The window's result box must report success.
				Assert.StartsWith("Import OK", _field<PaieTextBox>(import, "paieTextBox1").Text);
			}

			// Agreement CC1 must carry exactly one status association after reopening.
			Assert.Single(_reopen(mainManager).InfosGlobalesManager.GetConventionCollectiveBySK("CC1").AssociationsConventionStatut);
		}

		[Fact]
		public void SocialContractsDeactivationWindowDeactivatesTheEmployeesContract()
		{
			IPaieMainManager mainManager = _newCompany();
			ISalarie salarie;
			ISalarieContratExterne contrat;
			using (var scope = new UbiTransactionScope(mainManager))
			{
				salarie = _newSalarie(mainManager, "S001", "MARTIN", null);
				ICaisseExterne caisse = mainManager.LienPaieExterneManager.CreateCaisseExterne();
				caisse.Code = "PREV1";
				caisse.RaisonSociale = "PREVOYANCE DU PORT";
				caisse.TypeOrganisme = TypeOrganismeEnum.Prevoyance;
				contrat = mainManager.LienPaieExterneManager.CreateSalarieContratExterne();
				contrat.CaisseExterne = caisse;
				contrat.IDContrat = "C1";
				contrat.IntituleDossierContratSocial = "Prévoyance cadres";
				contrat.IdSalarie = salarie.InstanceId;
				scope.Commit();
			}

			// The employee chosen, the contracts shown, the contract checked and deactivated.
			_modal<DesactivationContratsSociaux>(() => DesactivationContratsSociaux.AfficheModale(null), fenetre =>
			{
				_field<PaieCBListe>(fenetre, "_cbSalarie").Value = salarie.InstanceId;
				fenetre.GetType().GetMethod("_btAfficherContrats_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(fenetre, new object[] { null, EventArgs.Empty });
				// The employee's single contract is checked before the deactivation handler is
				// invoked.
				Assert.Single(_field<PaieGrille>(fenetre, "_grilleContrats").GetDataRows()).IsChecked = true;
				fenetre.GetType().GetMethod("_desactiverContrats", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(fenetre, new object[] { null, EventArgs.Empty });
				fenetre.Close();
			});

			Assert.True(_reopen(mainManager).LienPaieExterneManager.GetSalarieContratExterneByPK(contrat.InstanceId).Desactive);
		}

		[Fact]
		public void PaperDucsOfAPeriodWritesItsTotalAndDetailFiles()
		{
			_newCompany();
			// The detail file path is derived from the total one: for a total path P.csv it is
			// P.csv.detail.csv.
			string total = Path.Combine(Path.GetTempPath(), "cfw_" + Guid.NewGuid().ToString("N") + ".csv"), detail = total + ".detail.csv";

			// The help menu's "Generation Ducs": its dialog filled (establishment, period, the two files), then OK.
			using (var owner = new APropos(null))
			{
				// The help menu helper is built on an about window as its owner. Its private
				// Generation Ducs handler is then invoked directly to open the dialog.
				var menu = new MenuAideHelper(owner, new Janus.Windows.Ribbon.DropDownCommand(), null);
				_modal<AlteTra.Desktop.Forms.DSN.Tools.DUCSPapierGeneration>(() => typeof(MenuAideHelper).GetMethod("_btGenererDucs_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(menu, new object[] { null, EventArgs.Empty }), fenetre =>
				{
					// The establishment is chosen by typing its code into the list.
					_field<PaieCBListe>(fenetre, "_cbEtablissement").Text = "E01";
					_field<PaieCBDate>(fenetre, "_dpDebut").ValueAsUbiDate = new UbiDate(2024, 3, 1);
					_field<PaieCBDate>(fenetre, "_dpFin").ValueAsUbiDate = new UbiDate(2024, 3, 31);
					_field<PaieTextBox>(fenetre, "_tbFichierDUCSTotal").Text = total;
					_field<PaieTextBox>(fenetre, "_tbFichierDUCSDetail").Text = detail;
					fenetre.DialogResult = DialogResult.OK;
				});
			}

			// The total file's first line counts zero employees for March 2024.
			Assert.Equal("Nb salariés;0", File.ReadLines(total).First());
			Assert.True(File.Exists(detail));
		}

		[Fact]
		public void DsnExportWritesItsZipInTheChosenFolder()
		{
			_newCompany();
			string dossier = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "cfw_" + Guid.NewGuid().ToString("N"))).FullName;

			// The help menu's "Export DSN": its folder and period, then its button; the report is answered, then the
			// folder is opened with explorer.exe (Windows), which stops here.
			_modal<ExportDSN>(() => ExportDSN.AfficheModale(null, false), fenetre =>
			{
				_field<PaieTextBox>(fenetre, "_tbRepertoireExport").Text = dossier;
				_field<PaieCBDate>(fenetre, "_dpDateDebutExport").ValueAsUbiDate = new UbiDate(2024, 3, 1);
				_field<PaieCBDate>(fenetre, "_dpDateFinExport").ValueAsUbiDate = new UbiDate(2024, 3, 31);
				// The throw is expected and asserted inside fill. That way it is not captured as a
				// failure, and the dialog is left to close.
				Assert.Throws<System.ComponentModel.Win32Exception>(() => fenetre.BtOK.PerformClick());
			});

			// Exactly one DSN zip must have been written to the chosen folder before the folder
			// was opened.
			Assert.Single(Directory.GetFiles(dossier, "DSN_*.zip"));
		}

		[Fact]
		public void WorkContractsDeletionRemovesTheContractsNoDsnReferences()
		{
			IPaieMainManager mainManager = _newCompany();
			using (var scope = new UbiTransactionScope(mainManager))
			{
				ISalarie salarie = _newSalarie(mainManager, "S001", "MARTIN", null);
				var contrat = mainManager.DeclarationDSNManager.CreateSalarieContratTravailDSN();
				contrat.IdSalarieDADSU = salarie.SalarieDADSU.InstanceId;
				contrat.IDContratTravail = "C1";
				contrat.NumeroContrat = "00001";
				contrat.DateDebut = new UbiDate(2024, 1, 1);
				contrat.DateEmbauche = new UbiDate(2024, 1, 1);
				scope.Commit();
			}

			// The work contracts deletion window's "delete all", confirmed.
			_modal<SuppressionContratsTravail>(() => SuppressionContratsTravail.AfficheModale(null), fenetre =>
			{
				// Invokes the private delete-all handler. Its confirmation is answered OK by
				// _modal.
				fenetre.GetType().GetMethod("_btSupprimerTout_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(fenetre, new object[] { null, EventArgs.Empty });
				fenetre.Close();
			});

			// The contract referenced by no DSN must be gone after reopening.
			Assert.Empty(_reopen(mainManager).DeclarationDSNManager.GetAllSalarieContratTravailDSNs());
		}

		[Fact]
		public void SocialContractsDataCleaningClearsTheCodesOfAFundsNumberedContracts()
		{
			IPaieMainManager mainManager = _newCompany();
			// After the loop this holds the last contract created, the one numbered C1. It is the
			// one looked up at the end.
			IEtablissementContratExterne numerote = null;
			using (var scope = new UbiTransactionScope(mainManager))
			{
				ICaisseExterne caisse = mainManager.LienPaieExterneManager.CreateCaisseExterne();
				caisse.Code = "PREV1";
				caisse.RaisonSociale = "PREVOYANCE DU PORT";
				caisse.TypeOrganisme = TypeOrganismeEnum.Prevoyance;
				// The establishment's contract with the fund, and a numbered one carrying its own codes.
				foreach (string id in new[] { null, "C1" })
				{
					numerote = mainManager.LienPaieExterneManager.CreateEtablissementContratExterne();
					numerote.CaisseExterne = caisse;
					numerote.Etablissement = mainManager.DossierManager.GetEtablissementBySK("E01");
					numerote.IDContrat = id;
					numerote.CodeDestinataire = id == null ? null : "D1";
				}
				scope.Commit();
			}

			// The "Suppression des données contrats sociaux" window's OK, confirmed.
			_modal<NettoyageContratsEtablissement>(() => NettoyageContratsEtablissement.AfficheModale(null), fenetre =>
			{
				fenetre.BtOK.PerformClick();
				fenetre.Close();
			});

			// The numbered contract is found by establishment, fund and C1, and its recipient code
			// must have been cleared.
			Assert.Null(_reopen(mainManager).LienPaieExterneManager.GetEtablissementContratExterneBySK(numerote.IdEtablissement, numerote.IdCaisseExterne, "C1").CodeDestinataire);
		}

		[Fact]
		public void WaitBoxOfAFailingJobGivesItsErrorToTheCaller()
		{
			using (var fenetre = new Form())
			{
				fenetre.Show();
				// As the connection window loads its companies: the job fails while the wait box is up.
				var erreur = Assert.Throws<InvalidOperationException>(() => new PaieWaitingHelper(fenetre, "Chargement", () => throw new InvalidOperationException("Base absente")).Execute());
				Assert.Equal("Base absente", erreur.Message);
			}
		}

		[Fact]
		public void EmployeeDeclarationsListTheCiceThatHoldsHimOnly()
		{
			IPaieMainManager mainManager = _newCompany();
			using (var scope = new UbiTransactionScope(mainManager))
			{
				ISalarie salarie = _newSalarie(mainManager, "S001", "MARTIN", null);
				foreach (int exercice in new[] { 2015, 2016 })
				{
					ICICE cice = mainManager.DeclarationCICEManager.CreateCICE();
					cice.Exercice = exercice;
					cice.Titre = "CICE " + exercice;
				}
				// He is in 2016's report only.
				ICICESalarie ciceSalarie = mainManager.DeclarationCICEManager.CreateCICESalarie();
				ciceSalarie.IdCICE = mainManager.DeclarationCICEManager.GetAllCICEs().Single(c => c.Exercice == 2016).InstanceId;
				ciceSalarie.IdSalarie = salarie.InstanceId;
				ciceSalarie.Code = salarie.Code;
				scope.Commit();
			}

			// The maintenance window's employee, its context menu's « Déclarations du salarié »: the page lists his declarations.
			string texte = null;
			// Maintenance's constructor is not public, so it is created through Activator with
			// NonPublic binding and a single null argument.
			using (var fenetre = (Maintenance)Activator.CreateInstance(typeof(Maintenance), BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { null }, null))
			using (var timer = new Timer { Interval = 300 })
			{
				fenetre.Show();
				// Moves to the grid's first row, the employee created above, so the context menu
				// command acts on him.
				_field<PaieGrille>(fenetre, "_grilleMaintenance").MoveFirst();
				timer.Tick += (sender, e) =>
				{
					foreach (PaieErreursPage page in Application.OpenForms.OfType<PaieErreursPage>().Where(f => f.DialogResult == DialogResult.None).ToList())
					{
						// The error page's text is read before it is answered, while the page is
						// still open.
						texte = _field<PaieTextBox>(page, "_tbErreurs").Text;
						page.DialogResult = DialogResult.OK;
					}
				};
				timer.Start();
				// The handler shows the declarations page modally, so this call returns only after
				// a tick has answered that page.
				typeof(Maintenance).GetMethod("_declSalarieItem_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(fenetre, new object[] { null, EventArgs.Empty });
			}

			// The page must list the 2016 report that holds the employee and not the 2015 one.
			Assert.Contains("Exercice : 2016", texte);
			Assert.DoesNotContain("Exercice : 2015", texte);
		}
	}
}
