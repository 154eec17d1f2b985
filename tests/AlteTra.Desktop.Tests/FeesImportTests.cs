using System;
using System.IO;
using System.Linq;
using System.Reflection;
using AlteTra.Desktop.Forms.DADSU.Import;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Velnefen.ImportPaie.FlatFileImport;
using Xunit;

namespace AlteTra.Desktop.Tests
{
	/// <summary>
	/// The DSN window's « Import beneficiaries » and « Import fees » (ImportWizard) on a CSV file.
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

		[Fact]
		public void UnHonoraireImporteDUnFichierCSVEstListeAvecSonBeneficiaireImporte()
		{
			IPaieMainManager mainManager = _newCompanyFile(out IEtablissement etablissement);
			Assert.True(_importeCSV(mainManager, MainImportHelper.ClassToImport.Beneficiaire, "Code;Nom;Personne physique;Profession\nAVOCAT;LEROY;O;AVOCAT\n").DonneesImportees);
			Assert.True(_importeCSV(mainManager, MainImportHelper.ClassToImport.Honoraire,
				$"Code bénéficiaire;Code établissement;Date;Honoraires\nAVOCAT;ETAB;30/06/{AlteTra.CalculsDADSU.Main.DADSUVersion.AnneeDADSU};1500,00\n").DonneesImportees);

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
		public void UneLigneDHonoraireDUnBeneficiaireInconnuEstRefusee()
		{
			IPaieMainManager mainManager = _newCompanyFile(out IEtablissement etablissement);
			ImportWizardHandler handler = _importeCSV(mainManager, MainImportHelper.ClassToImport.Honoraire, "Code bénéficiaire;Code établissement;Date;Honoraires\nINCONNU;ETAB;30/06/2024;1500,00\n");
			Assert.False(handler.DonneesImportees);
			Assert.Contains(handler.ImportHelper.Logs, log => log.StartsWith("Ligne 2 : erreur"));
			Assert.Empty(mainManager.DeclarationDADSUManager.GetAllHonoraireDADSUs());
		}
	}
}
