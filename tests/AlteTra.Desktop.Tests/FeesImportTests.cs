using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.DADSU.Import;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Velnefen.ImportPaie.FlatFileImport;
using Janus.Windows.GridEX;
using Xunit;

namespace AlteTra.Desktop.Tests
{
	/// <summary>
	/// The DSN window's « Import beneficiaries » and « Import fees » (ImportWizard) on a CSV or fixed-width file.
	/// </summary>
	public partial class DsnWindowTests
	{
		/// <summary>
		/// The import wizard's steps through its handler, as its pages call it: the file chosen, the kind's columns and
		/// settings when leaving the file page, the columns matched with the file's headers by the mapping page, « Importer ».
		/// </summary>
		private static ImportWizardHandler _importeCSV(IPaieMainManager mainManager, MainImportHelper.ClassToImport nature, string texte)
		{
			string fichier = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
			File.WriteAllText(fichier, texte);
			var handler = new ImportWizardHandler(mainManager, null, null) { ClassObjToImport = nature };
			try
			{
				using (new ImportWProcess(handler) { NoInterface = true })
				{
					handler.LoadFile(fichier);
					handler.InitCurrentImportModel();
					handler.CurrentBuilderImportModel.Columns.FillFrom(handler.FindAllHeadersSimilarColumn());
					handler.FinishSync();
				}
			}
			finally { File.Delete(fichier); }
			return handler;
		}

		/// <summary>
		/// The DSN window's « Import fees » item: the wizard's file page (the file typed), « Next » to its text format, « Next »
		/// to its mapping (the file's headers matched with the fee's columns), « Importer »; its messages are answered No
		/// (not saving the import model) and it is closed once its import is done (or after 10 s).
		/// </summary>
		private static ImportWizardHandler _importeParLAssistant(MainImportHelper.ClassToImport nature, string fichier, List<string> messages)
		{
			ImportWizardHandler handler = null;
			bool ferme = false;
			DateTime fin = DateTime.Now.AddSeconds(10);
			using (var fenetre = new PaieForm(null))
			using (var minuterie = new Timer { Interval = 200 })
			{
				minuterie.Tick += (s, e) =>
				{
					foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
					{
						if (form.GetType().Name == "MessageBoxForm" || form is PaieErreursPage)
						{
							messages.Add(form.Text + ": " + form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(form));
							form.DialogResult = DialogResult.No;
						}
						else if (form is ImportWizard assistant && form.Visible && handler == null)
						{
							handler = (ImportWizardHandler)typeof(PaieNamedWizard).GetProperty("Handler", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(assistant);
							var page = assistant.Pages.Cast<Control>().First();
							var suivant = (Button)typeof(PaieNamedWizard).GetField("_buttonNext", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(assistant);
							assistant.BeginInvoke(new Action(() =>
							{
								((Control)page.GetType().GetField("_tbFilePath", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page)).Text = fichier;
								suivant.PerformClick();
								suivant.PerformClick();
								assistant.ButtonFinish.PerformClick();
							}));
						}
						else if (form is ImportWizard ouvert && !ferme && (handler.DonneesImportees || DateTime.Now > fin))
						{
							ferme = true;
							ouvert.BeginInvoke(new Action(() => ouvert.ButtonCancel.PerformClick()));
						}
					}
				};
				minuterie.Start();
				ImportWizard.AfficheModale(nature, fenetre);
			}
			return handler;
		}

		/// <summary>
		/// The fees list shows the one fee imported (beneficiary AVOCAT, establishment ETAB, 1500 of fees), the beneficiaries
		/// list its beneficiary LEROY.
		/// </summary>
		private static void _honoraireListeAvecSonBeneficiaire()
		{
			using (var honoraires = (Forms.DADSU.Pages.HonorairesDADSU)Activator.CreateInstance(typeof(Forms.DADSU.Pages.HonorairesDADSU), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { null }, null))
			using (var beneficiaires = new Forms.DADSU.Pages.BeneficiairesDADSU(null))
			{
				Assert.Empty(_dialoguesFermes(() => { honoraires.Show(); beneficiaires.Show(); }));
				var ligne = Assert.Single(honoraires.BindingSource.Cast<AlteTra.Report.BindingObjects.HonoraireDADSUBindingObject>());
				Assert.Equal("AVOCAT", ligne.CodeBeneficiaire);
				Assert.Equal("ETAB", ligne.CodeEtablissement);
				Assert.Equal(1500m, ligne.TotalMontantsHonoraires);
				Assert.Equal("LEROY", Assert.Single(beneficiaires.BindingSource.Cast<AlteTra.Report.BindingObjects.BeneficiaireDADSUBindingObject>()).Nom);
			}
		}

		[Fact]
		public void UnHonoraireImporteParLAssistantEstListeAvecSonBeneficiaireImporte()
		{
			IPaieMainManager mainManager = _newCompanyFile(out IEtablissement etablissement);
			Assert.True(_importeCSV(mainManager, MainImportHelper.ClassToImport.Beneficiaire, "Code;Nom;Personne physique;Profession\nAVOCAT;LEROY;O;AVOCAT\n").DonneesImportees);
			string fichier = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
			File.WriteAllText(fichier, $"Code bénéficiaire;Code établissement;Date;Honoraires\nAVOCAT;ETAB;30/06/{AlteTra.CalculsDADSU.Main.DADSUVersion.AnneeDADSU};1500,00\n");
			var messages = new List<string>();
			try { Assert.True(_importeParLAssistant(MainImportHelper.ClassToImport.Honoraire, fichier, messages).DonneesImportees, string.Join("|", messages)); }
			finally { File.Delete(fichier); }
			Assert.Equal(new[] { ": Voulez-vous sauvegarder ce modèle d'import pour le réutiliser plus tard ?" }, messages);

			_honoraireListeAvecSonBeneficiaire();
		}

		[Fact]
		public void UnHonoraireImporteParLAssistantDUnFichierALargeurFixeEstListeAvecSonBeneficiaire()
		{
			_newCompanyFile(out IEtablissement etablissement);
			string fichier = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pnm");
			File.WriteAllText(fichier, ("BE" + "AVOCAT".PadRight(10) + "O" + "LEROY").PadRight(139) + "\n"
				+ ("HO" + "AVOCAT".PadRight(10) + "ETAB".PadRight(10) + "3006" + AlteTra.CalculsDADSU.Main.DADSUVersion.AnneeDADSU + "1500,00".PadLeft(36)).PadRight(246) + "\n");
			var messages = new List<string>();
			try { Assert.True(_importeParLAssistant(MainImportHelper.ClassToImport.Honoraire, fichier, messages).DonneesImportees, string.Join("|", messages)); }
			finally { File.Delete(fichier); }
			Assert.Empty(messages);
			_honoraireListeAvecSonBeneficiaire();
		}

		[Fact]
		public void UneLigneDHonoraireDUnBeneficiaireInconnuEstRefusee()
		{
			IPaieMainManager mainManager = _newCompanyFile(out IEtablissement etablissement);
			ImportWizardHandler handler = _importeCSV(mainManager, MainImportHelper.ClassToImport.Honoraire, "Code bénéficiaire;Code établissement;Date;Honoraires\nINCONNU;ETAB;30/06/2024;1500,00\n");
			Assert.False(handler.DonneesImportees);
			Assert.Contains(handler.ImportHelper.Logs, log => log.StartsWith("Ligne 2 : erreur"));
			Assert.Empty(mainManager.DeclarationDADSUManager.GetAllHonoraireDADSUs());
		}

		[Fact]
		public void UnLienDeplaceDansLaGrilleDeCorrespondanceNeRelieQuUneColonneDuFichier()
		{
			IPaieMainManager mainManager = _newCompanyFile(out IEtablissement etablissement);
			string fichier = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
			File.WriteAllText(fichier, "Code;Nom;Personne physique;Profession;Autre\nAVOCAT;LEROY;O;AVOCAT;X\n");
			var handler = new ImportWizardHandler(mainManager, null, null) { ClassObjToImport = MainImportHelper.ClassToImport.Beneficiaire };
			try
			{
				handler.LoadFile(fichier);
				handler.InitCurrentImportModel();
				using (var fenetre = new Form())
				{
					// The wizard's mapping page, its file's headers matched with the beneficiary's columns.
					var page = new ImportWFieldMapping(handler, null);
					fenetre.Controls.Add(page);
					fenetre.Show();
					page.PageEnter(true);
					var grille = (GridEX)_champ(page, "_gridSourceFile");
					var source = (ImportWizardHandler.FieldRowData)grille.GetRow(0).DataRow;
					ImportColumn code = source.MappedColumn;
					Assert.NotNull(code);
					// The first row's link dragged onto the last row (unlinked), as the grid's drop does.
					typeof(ImportWFieldMapping).GetMethod("_mapColumnWithinGrid", BindingFlags.Instance | BindingFlags.NonPublic, null,
						new[] { typeof(GridEXRow), typeof(ImportColumn), typeof(ImportWizardHandler.FieldRowData) }, null).Invoke(page, new object[] { grille.GetRow(4), code, source });
					// the code is linked once, to the file's last column
					Assert.Single(handler.CurrentBuilderImportModel.Columns.Cast<ImportColumn>(), c => c == code);
					Assert.Equal(4, code.Position);
				}
			}
			finally { File.Delete(fichier); }
		}
	}
}
