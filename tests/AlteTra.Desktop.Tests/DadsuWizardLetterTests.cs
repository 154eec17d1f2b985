using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.Desktop.Forms.DADSU.Editions;
using AlteTra.Desktop.Forms.DADSU.Pages;
using AlteTra.Desktop.Forms.DADSU.Tools;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using AlteTra.Model.Bulletins;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDADSU.Edition;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.Declarations;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using AlteTra.Report.BindingObjects;
using AlteTra.Velnefen.Main;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Xunit;
using Blocage = AlteTra.Model.Declarations.DeclarationsHelper.Blocage;

namespace AlteTra.Desktop.Tests
{
	/// <summary>
	/// The DADS-U wizard opened on a generated declaration, the DADS-U settings summary list and the taxable-net letter.
	/// </summary>
	public partial class DadsuCreationTests
	{
		/// <summary>
		/// The company's employees, each with his December payslip holding his taxable net (pay item NETIMP), summed into
		/// S40.G40.00.063.001 by the DADS-U calculation setting; and the year's DADS-U generated from the tracking window.
		/// </summary>
		private static IDADSU _dadsuGeneree(out IPaieMainManager mainManager)
		{
			mainManager = _newCompany(out ISalarie salarie);
			IDADSU dadsu;
			using (var scope = new UbiTransactionScope(mainManager))
			{
				IRubrique netImposable = mainManager.PlanPaieManager.CreateRubrique();
				netImposable.Code = "NETIMP";
				ICalculDADSU calcul = mainManager.DeclarationDADSUManager.CreateCalculDADSU();
				calcul.Code = "S40.G40.00.063.001";
				calcul.Libelle = "Revenus net imposable";
				calcul.TypeCalcul = TypeCalculDonnee.Somme;
				IAssociationCalculDonneeRubrique association = mainManager.DeclarationsManager.CreateAssociationCalculDonneeRubrique();
				association.IdCalculDonnee = calcul.InstanceId;
				association.IdRubrique = netImposable.InstanceId;
				association.Element = TypeElementCalculDonneeEnum.Base;
				foreach (ISalarie paye in mainManager.SalariesManager.GetAllSalaries())
				{
					IBulletin bulletin = mainManager.BulletinsManager.CreateBulletin();
					bulletin.IdSalariePoste = paye.SalariePoste.InstanceId;
					bulletin.DateDebut = new UbiDate(2020, 12, 1);
					bulletin.DateFin = bulletin.DateDebut.EndOfMonth;
					IBulletinRubrique ligne = mainManager.BulletinsManager.CreateBulletinRubrique();
					ligne.IdBulletin = bulletin.InstanceId;
					ligne.IdRubrique = netImposable.InstanceId;
					ligne.Base = paye.Nom == "MARTIN" ? 1500m : 1700m;
				}
				dadsu = mainManager.DeclarationDADSUManager.CreateDADSU();
				dadsu.Message = MessageDADSU.Complete;
				dadsu.DateDebut = new UbiDate(2020, 1, 1);
				dadsu.DateFin = new UbiDate(2020, 12, 31);
				scope.Commit();
			}
			using (var suivi = new DADSU_SuiviDeclarations(null))
			{
				IPaieMainManager manager = mainManager;
				Assert.Empty(_messages(() => PaieAppelsMainManagerHelper.DADSU.RegenererDADSU(suivi, manager, dadsu, true, false, null)));
			}
			return mainManager.DeclarationDADSUManager.GetDADSUByPK(dadsu.InstanceId);
		}

		[Fact]
		public void LAssistantSOuvreSurUneDADSUGenereeAvecSesSalaries()
		{
			IDADSU dadsu = _dadsuGeneree(out IPaieMainManager mainManager);
			List<string> salaries = null;
			var messages = new List<string>();
			using (var suivi = new DADSU_SuiviDeclarations(null))
			using (var minuterie = new Timer { Interval = 300 })
			{
				minuterie.Tick += (s, e) =>
				{
					foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
					{
						if (form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(form) is string texte && form.DialogResult == DialogResult.None)
						{
							messages.Add(texte);
							form.DialogResult = DialogResult.No;
						}
						else if (form is AssistantDADSU assistant && assistant.Visible)
						{
							// It opens on its employees' page: its left list shows the declared employees, each with his activity period.
							salaries = _champ<PaieGrille>(assistant, "_listeGauche").GetDataRows().Select(r => (r.DataRow as FSalarie)?.Nom ?? r.DataRow.GetType().Name).ToList();
							// Closed once this tick is over, as the user closes it (again at each tick while it stays open).
							assistant.BeginInvoke(new Action(assistant.Close));
						}
					}
				};
				minuterie.Start();
				// As the tracking window opens the selected declaration: under its edit lock.
				using (Blocage blocage = Blocage.NewBlocagePosteClient(TypeTraitementPourBlocageEnum.Edition, dadsu.InstanceId, (PaieMainManagerObject)mainManager))
				{
					Assert.True(blocage.OK);
					AssistantDADSU.AfficheModale_OuvrePlusieursDeclarations(PaieAssistantHelper.ModeOuvertureEnum.Modification, new List<Guid> { dadsu.InstanceId }, dadsu.InstanceId, true, suivi.EcranMessage, suivi, blocage);
				}
			}
			Assert.Empty(messages);
			Assert.Equal(new[] { "DURAND", "FSalariePeriodeActivite", "FSalariePeriodeActivite", "MARTIN" }, salaries.OrderBy(n => n));
		}

		[Fact]
		public void LaListeDesParametresDADSUMontreLeCalculEnregistre()
		{
			IPaieMainManager mainManager = _newCompany(out ISalarie salarie);
			using (var scope = new UbiTransactionScope(mainManager))
			{
				ICalculDADSU calcul = mainManager.DeclarationDADSUManager.CreateCalculDADSU();
				calcul.Code = "S40.G40.00.063.001";
				calcul.Libelle = "Revenus net imposable";
				scope.Commit();
			}
			// As the DADS-U settings menu opens it: the list reads the company's DADS-U calculations.
			using (var liste = new ListeResumeParametrageDADSU(null))
			{
				liste.Show();
				var grille = liste.splitContainerListeFiche.Panel1.Controls.OfType<ListeControl>().Single().Liste;
				Assert.Equal("S40.G40.00.063.001", ((CalculDADSUBindingObject)Assert.Single(grille.GetDataRows()).DataRow).Code);
			}
		}

		[Fact]
		public void LeCourrierNetImposableDUnSalarieDonneSonNomEtSonNetImposable()
		{
			IDADSU dadsu = _dadsuGeneree(out IPaieMainManager mainManager);
			using (var suivi = new DADSU_SuiviDeclarations(null))
			{
				// The letter's selection as the tracking window shows it (no declaration loaded), MARTIN chosen in both lists.
				var vue = Assert.Single(DADSUListeHelper.ListeVuesN4DS.RemplitListe(false, DeclarationsHelper.FiltreEnum.Toutes, false, null, mainManager));
				using (var selection = new CourrierNetImposableSelection(suivi, null, vue))
				{
					selection.Show();
					_champ<PaieCBListe>(selection, "_cbSalariesDe").Value = "MAR";
					_champ<PaieCBListe>(selection, "_cbSalariesA").Value = "MAR";
					// Its viewer, as the selection's OK opens it (EditionDADSU.AfficheModale), printing through the reports (039).
					ConstructorInfo constructeur = typeof(EditionDADSU).GetConstructor(BindingFlags.NonPublic | BindingFlags.Instance, null,
						new[] { typeof(PaieForm), typeof(DADSUPaieManager), typeof(DADSUListeHelper.VueN4DS), typeof(EditionDADSU.TypeRapportEnum), typeof(PaieForm) }, null);
					using (var edition = (EditionDADSU)constructeur.Invoke(new object[] { selection, null, vue, EditionDADSU.TypeRapportEnum.CourrierNetImposable, selection }))
					{
						Assert.Empty(_messages(() => edition.Show()));
						string courrier = System.Text.Encoding.UTF8.GetString(((Microsoft.Reporting.WinForms.ReportViewer)typeof(PaieReportViewer).GetProperty("ReportViewerEnCours", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(edition)).LocalReport.Render("WORD"));
						Assert.Contains("Monsieur MARTIN", courrier);
						Assert.Contains("la somme de 1500.00 euros", courrier);
						Assert.DoesNotContain("DURAND", courrier);
					}
				}
			}
		}

		[Fact]
		public void LaSyntheseDADSUSOuvreAvecSesRubriquesParDefautCochees()
		{
			IDADSU dadsu = _dadsuGeneree(out IPaieMainManager mainManager);
			// The synthesis' selection as the DADS-U editor opens it, on its opened declaration.
			var dadsuPaieManager = new DADSUPaieManager(dadsu, PaieDirectHelper.GetInfosLogicielPaie());
			using (var suivi = new DADSU_SuiviDeclarations(null))
			using (var selection = new DADSUReportSynthese(suivi, new SyntheseDadsuParametres(mainManager, dadsuPaieManager, null)))
			{
				// The taxable net, one of its default items, is checked and listed under the memo's header.
				Assert.Contains("\tS40.G40.00.063.001 - ", _champ<PaieTextBox>(selection, "_tbListeRubriquesSelectionnees").Text);
			}
		}
	}
}
