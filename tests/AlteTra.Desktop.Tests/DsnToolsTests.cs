using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AlteTra.CalculsDADSU.Fiches.DSN;
using AlteTra.Desktop.Forms.DSN.Pages;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Declarations;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Velnefen.ImportPaie.FlatFileImport;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Xunit;

namespace AlteTra.Desktop.Tests
{
	/// <summary>
	/// The DSN window's tools on a generated DSN: grid editing, the DSN wizard, the comparison of two DSN files, the
	/// regularisation wizard.
	/// </summary>
	public partial class DsnWindowTests
	{
		private static object _champ(object objet, string nom)
		{
			Type type = objet.GetType();
			while (type.GetField(nom, BindingFlags.Instance | BindingFlags.NonPublic) == null) type = type.BaseType;
			return type.GetField(nom, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(objet);
		}

		[Fact]
		public void LaSaisieEnGrilleDesEtablissementsMontreLEtablissementDeLaDSN()
		{
			IPaieMainManager mainManager = _newCompanyFile(out IEtablissement etablissement);
			using (var fenetre = new DSN_SuiviDeclarations(NatureDSN.DSNMensuelle, false, null))
			{
				Guid id = Assert.Single(_creeDSNMensuelle(fenetre, mainManager, etablissement));
				_dialoguesFermes(() => PaieAppelsMainManagerHelper.DSN.RegenererDSN(fenetre, mainManager, id, true, null));
				// The window's "grid editing / establishments" on its selected declaration, locked as the window locks it.
				var blocage = DeclarationsHelper.Blocage.NewBlocagePosteClient(TypeTraitementPourBlocageEnum.Maintenance_ModificationDSN, id, mainManager);
				Assert.True(blocage.OK);
				List<object> valeurs = null;
				try
				{
					Assert.Single(_dialoguesFermes(() => DSN_GridEdition.AfficheModale(PaieAssistantHelper.ModeOuvertureEnum.Modification, MainImportHelper.ClassToImport.DSNEtablissement,
						new List<Guid> { id }, new List<DeclarationsHelper.Blocage> { blocage }, fenetre), d =>
					{
						if (!(d is DSN_GridEdition) || valeurs != null) return false;
						valeurs = ((IEnumerable)_champ(_champ(d, "_grille"), "_lignes")).Cast<object>()
							.Select(l => l.GetType().GetMethod("GetValeurColonne").Invoke(l, new object[] { 0 })).ToList();
						d.BeginInvoke(d.Close);
						return true;
					}));
				}
				finally
				{
					DeclarationsHelper.DebloqueToutesDeclarationsPosteClient(TypeTraitementPourBlocageEnum.Maintenance_ModificationDSN, mainManager);
				}
				// one line, the establishment's NIC
				Assert.Equal("00074", Assert.Single(valeurs));
			}
		}

		[Fact]
		public void LAssistantDSNSOuvreSurLesSalariesDeLaDSNGeneree()
		{
			IPaieMainManager mainManager = _newCompanyFile(out IEtablissement etablissement);
			using (var fenetre = new DSN_SuiviDeclarations(NatureDSN.DSNMensuelle, false, null))
			{
				Guid id = Assert.Single(_creeDSNMensuelle(fenetre, mainManager, etablissement));
				_dialoguesFermes(() => PaieAppelsMainManagerHelper.DSN.RegenererDSN(fenetre, mainManager, id, true, null));
				// The window's "modify" on its declaration: the DSN wizard, locked as the window locks it.
				List<string> salaries = null;
				using (var blocage = DeclarationsHelper.Blocage.NewBlocagePosteClient(TypeTraitementPourBlocageEnum.Maintenance_ModificationDSN, id, mainManager))
				{
					Assert.True(blocage.OK);
					_dialoguesFermes(() => AssistantDSN.AfficheModale_ApresCreation(PaieAssistantHelper.ModeOuvertureEnum.Modification, id, fenetre, blocage), d =>
					{
						if (!(d is AssistantDSN)) return false;
						if (salaries == null)
						{
							salaries = ((IEnumerable)_champ(d, "_listeSalaries")).Cast<FDSNSalarie>().Select(s => s.NIR).ToList();
							d.BeginInvoke(d.Close);
						}
						else d.BeginInvoke(d.Dispose);
						return true;
					});
				}
				// it lists the declaration's two employees
				Assert.Equal(new[] { "1800175123456", "2850275123457" }, salaries.OrderBy(s => s));
			}
		}
		[Fact]
		public void LaCoherenceDSNOuvreLaComparaisonDesFichiersDesDeuxDeclarations()
		{
			// 001's program (built with the solution) as the preferences' « Chemin d'accès Cohérence DSN ».
			string outil = new[] { "../../../../../001_ComparaisonFichierDSn", "../../../../ComparaisonFichierDSn" }
				.Select(d => System.IO.Path.GetFullPath(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, d, "bin/Debug/net48/ComparaisonFichierDSn.exe"))).First(System.IO.File.Exists);
			IPaieMainManager mainManager = _newCompanyFile(out IEtablissement etablissement);
			// (the program's temporary folder, as it sets it at its start)
			PaieOutils.InitDSGlobalTempFolderPath(System.IO.Path.Combine(System.IO.Path.GetTempPath(), PaieOutils.SageDSTempFolderName));
			string ancien = SaisieDSNHelper.GetCheminOutilCoherenceDSN();
			var paths = new List<string>();
			System.Diagnostics.Process comparaison = null;
			using (var fenetre = new DSN_SuiviDeclarations(NatureDSN.DSNMensuelle, false, null))
			{
				try
				{
					SaisieDSNHelper.SetCheminOutilCoherenceDSN(outil);
					// two generated declarations of the month (two fractions)
					var parametres = new CreationDSNParametres(DSNPaieHelper.GetVersionCahierFromPaieMainManager(mainManager), NatureDSN.DSNMensuelle, false) { SaisieForceeNombreFractions = true };
					parametres.AddEtablissementDSNMensuelle(etablissement.InstanceId, CreationDSNParametres.ChampDeclarationDSNEnum.Totale, 2, mainManager);
					foreach (Guid id in SaisieDSNHelper.CreationDSNs(fenetre, mainManager, parametres))
						_dialoguesFermes(() => PaieAppelsMainManagerHelper.DSN.RegenererDSN(fenetre, mainManager, id, true, null));
					// The window's « Cohérence DSN » on the two: their files, then 001's comparison on them.
					List<string> textes = _dialoguesFermes(() => SaisieDSNHelper.EnvoieDSNs(fenetre, mainManager, _lignesOnglet(fenetre), false, SaisieDSNHelper.TypeFluxDSN.CoherenceDSN, paths));
					Assert.True(paths.Count == 2, string.Join(" | ", textes));
					Assert.All(paths, p => Assert.StartsWith("S10.G00.00.001,", System.IO.File.ReadAllText(p)));
					// each file ends with its totals block: the number of its rubrics, one DSN (its employees have no pay lines)
					Assert.All(paths.Select(System.IO.File.ReadAllLines), l => Assert.Equal(new[] { "S90.G00.90.001,'" + l.Length + "'", "S90.G00.90.002,'1'" }, l.Skip(l.Length - 2)));
					typeof(DSN_SuiviDeclarations).GetMethod("AppelOutilCoherence", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(fenetre, new object[] { paths[0], paths[1] });
					// 001 started on the two files, its window still open after its comparison
					for (int i = 0; i < 50 && comparaison == null; i++, System.Threading.Thread.Sleep(100))
						comparaison = System.IO.Directory.GetDirectories("/proc").Select(d => System.IO.Path.GetFileName(d)).Where(d => d.All(char.IsDigit))
							.Where(d => { try { return System.IO.File.ReadAllText("/proc/" + d + "/cmdline").Contains(paths[1]); } catch (Exception) { return false; } })
							.Select(d => System.Diagnostics.Process.GetProcessById(int.Parse(d))).FirstOrDefault();
					Assert.NotNull(comparaison);
					Assert.False(comparaison.WaitForExit(3000));
				}
				finally
				{
					if (comparaison != null && !comparaison.HasExited) comparaison.Kill();
					SaisieDSNHelper.SetCheminOutilCoherenceDSN(ancien);
					paths.ForEach(System.IO.File.Delete);
				}
			}
		}
			[Fact]
		public void LAssistantDeRegularisationEnregistreLaRegularisationDUneRubrique()
		{
			IPaieMainManager mainManager = _newCompanyFile(out IEtablissement etablissement);
			ICalculDSN cotisation;
			using (var scope = new UbiTransactionScope(mainManager))
			{
				// a DSN calculation of a contribution amount, which the wizard offers to regularise
				cotisation = mainManager.DeclarationDSNManager.CreateCalculDSN();
				cotisation.Code = "S21.G00.81.004";
				cotisation.TypeCalcul = TypeCalculDonnee.Somme;
				scope.Commit();
			}
			using (var fenetre = new DSN_SuiviDeclarations(NatureDSN.DSNMensuelle, false, null))
			// The regularisations list's "Add" over its period: the wizard, its rubric chosen, Next, then "Enregistrer".
			using (var assistant = new DSNAssistantRegularisation(fenetre, null, null, null, new UbiDate(2026, 1, 1), new UbiDate(2026, 12, 31)))
			{
				int etape = 0;
				DialogResult resultat = DialogResult.None;
				List<string> textes = _dialoguesFermes(() => resultat = assistant.ShowDialog(fenetre), d => d == assistant && d.BeginInvoke(() =>
				{
					if (etape++ == 0)
					{
						((Janus.Windows.GridEX.EditControls.MultiColumnCombo)_champ(assistant.ParametresHandler.PageParametre, "_cbRubriqueDSN")).Value = cotisation.Code;
						((Button)_champ(assistant, "_buttonNext")).PerformClick();
					}
					else if (etape == 2) ((Button)_champ(assistant, "_buttonFinish")).PerformClick();
					else assistant.Close();
				}) != null);
				Assert.True(resultat == DialogResult.OK, string.Join(" | ", textes));
				// the regularisation of the rubric for the declared month (last month by default) is saved
				Assert.NotNull(mainManager.DeclarationsManager.GetCalculDonneeRegularisationBySK(cotisation.InstanceId, assistant.ParametresHandler.Parametres.PeriodeDeclaration));
			}
		}
	}
}
