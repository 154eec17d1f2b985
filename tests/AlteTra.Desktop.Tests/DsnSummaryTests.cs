/*
 * Reads the « Récapitulatif » page that the DSN tracking window builds for the declaration it
 * lists, once for a generated monthly DSN and once for a seeding event's declaration. The window
 * is shown first. Its private browser's document text is then searched for the expected title and
 * table rows.
 */
using System;
using System.Linq;
using AlteTra.Desktop.Forms.DSN.Pages;
using AlteTra.Desktop.Main;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using Microsoft.Web.WebView2.WinForms;
using Xunit;

namespace AlteTra.Desktop.Tests
{
	public partial class DsnWindowTests
	{
		[Fact]
		public void LeRecapitulatifDUneDSNMensuelleGenereeMontreSaPeriodeEtSesSalaries()
		{
			IPaieMainManager mainManager = _newCompanyFile(out IEtablissement etablissement);
			using (var fenetre = new DSN_SuiviDeclarations(NatureDSN.DSNMensuelle, false, null))
			{
				Guid id = Assert.Single(_creeDSNMensuelle(fenetre, mainManager, etablissement));
				_dialoguesFermes(() => PaieAppelsMainManagerHelper.DSN.RegenererDSN(fenetre, mainManager, id, true, null));
				var dsn = (IDSNMensuelle)mainManager.DeclarationDSNManager.GetDSNAncetreByPK(id);
				fenetre.Show();

				// The « Récapitulatif » panel: the page the window hands its browser for the declaration listed.
				var navigateur = (WebView2)typeof(DSN_SuiviDeclarations).GetField("_webBrowser", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(fenetre);
				string page = navigateur.CoreWebView2.DocumentText;
				Assert.NotNull(page);
				// The title joins the establishment name and the month label of the first day of
				// the DSN's month; the two counts come from the stored DSN.
				Assert.Contains("ATELIER MARTIN - " + AlteTra.Outils.PaieOutils.LibelleMoisAnnee(new DateTime(dsn.Date.Year, dsn.Date.Month, 1)), page);
				Assert.Contains("<td>Salariés</td><td>" + dsn.NbSalaries + "</td>", page);
				Assert.Contains("<td>Contrats</td><td>" + dsn.NbContratTravail + "</td>", page);
			}
		}
	}

	public partial class DsnEventWindowTests
	{
		[Fact]
		public void LeRecapitulatifDUnAmorcageMontreSonTitreEtSonSalarie()
		{
			// A seeding event and its declaration, as the payroll import records them (DSNAmorcagelImportHelperBis).
			_newCompanyFile((mainManager, salarie) =>
			{
				// The record points at the employee's DADSU data, and the helper then creates the
				// declaration from it.
				ISalarieAmorcageDonneesVariablesDSN amorcage = mainManager.DeclarationDSNManager.CreateSalarieAmorcageDonneesVariablesDSN();
				amorcage.IdSalarieDadsu = salarie.SalarieDADSU.InstanceId;
				amorcage.NatureAmorcage = NatureAmorcageDonneesDSN.EmbaucheEffective;
				amorcage.DateEvenement = new Valdera.Kernel.DateTime.UbiDate(DateTime.Today);
				AlteTra.Model.DeclarationDSN.LienCalculsDSN.DSNCreationHelper.CreeSignalementAmorcageDonneesVariablesAuto(amorcage, mainManager);
			});
			// The window lists only seeding declarations, so its page shows the one created above.
			using (var fenetre = new DSN_SuiviDeclarations(NatureDSN.AmorcageDonneesVariables, false, null))
			{
				fenetre.Show();

				// The « Récapitulatif » panel: the page the window hands its browser for the seeding declaration listed.
				var navigateur = (WebView2)typeof(DSN_SuiviDeclarations).GetField("_webBrowser", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(fenetre);
				string page = navigateur.CoreWebView2.DocumentText;
				Assert.NotNull(page);
				Assert.Contains("<h3>Amorçage des données variables</h3>", page);
				Assert.Contains("<td>Salarié</td><td>MARTIN Paul</td>", page);
				Assert.Contains("<td>Nature</td><td>Embauche effective des salariés</td>", page);
				// The date row uses the text form of a UbiDate built from today's date, the same
				// value as above.
				Assert.Contains("<td>Date</td><td>" + new Valdera.Kernel.DateTime.UbiDate(DateTime.Today) + "</td>", page);
			}
		}
	}
}
