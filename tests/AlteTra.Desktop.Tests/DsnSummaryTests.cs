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
				Assert.Contains("ATELIER MARTIN - " + AlteTra.Outils.PaieOutils.LibelleMoisAnnee(new DateTime(dsn.Date.Year, dsn.Date.Month, 1)), page);
				Assert.Contains("<td>Salariés</td><td>" + dsn.NbSalaries + "</td>", page);
				Assert.Contains("<td>Contrats</td><td>" + dsn.NbContratTravail + "</td>", page);
			}
		}
	}
}
