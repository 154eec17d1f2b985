/*
 * Generates one quarterly MSA for the main establishment and prints it as the DTS MSA global
 * edition. The report is rendered as WORD and searched for the quarter's last month and the
 * company name.
 */
using System;
using System.Reflection;
using AlteTra.Desktop.Forms.DADSU.Tools;
using AlteTra.Desktop.Forms.MSA.Editions;
using AlteTra.Desktop.Forms.MSA.Pages;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using AlteTra.Model.DeclarationMSA;
using static AlteTra.Model.DeclarationMSA.MSAListeHelper;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.Report.BindingObjects;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Xunit;

namespace AlteTra.Desktop.Tests
{
	public partial class DsijMsaCiceWindowTests
	{
		[Fact]
		public void DtsMsaPrintOfAGeneratedQuarterShowsItsDeclaration()
		{
			IPaieMainManager mainManager = _newCompany(out ISalarie salarie);
			var vues = new ListeVuesMSA();
			using (var scope = new UbiTransactionScope(mainManager))
			{
				// The quarter runs from 1 April to 30 June 2024. The order number is the next free
				// one, and the establishment data is filled in from the emitter.
				IMSA msa = mainManager.DeclarationMSAManager.CreateMSA();
				msa.DateDebut = new UbiDate(2024, 4, 1);
				msa.DateFin = new UbiDate(2024, 6, 30);
				IEtablissement emetteur = mainManager.DossierManager.Societe.EtablissementPrincipal;
				msa.IdEtablissement = emetteur.InstanceId;
				msa.NumeroOrdre = MSAPaieHelper.GetNumeroOrdreSuivant(mainManager, msa);
				MSAPaieHelper.AffecteEtablissementMSA(emetteur, msa, true, mainManager);
				scope.Commit();
				// The view list feeds both the generation and the edition below, which reads entry
				// 0.
				vues.AddMSA(msa, false, mainManager);
			}
			using (var fenetre = new MSA_SuiviDeclarations(null))
				PaieAppelsMainManagerHelper.MSA.GenerationMSA(fenetre, mainManager, vues[0].IdDeclarationSuivi, true, null);

			// As the tracking window prints its selected declarations: the selection form's options, then the edition.
			using (var selection = new DTSMSASelection(null, null))
			using (var edition = (EditionDTSMSA)typeof(EditionDTSMSA).GetConstructor(BindingFlags.NonPublic | BindingFlags.Instance, null,
				new[] { typeof(PaieForm), typeof(ListeVuesMSA), typeof(EditionDTSMSA.TypeRapportEnum), typeof(PaieForm) }, null)
				.Invoke(new object[] { selection, vues, EditionDTSMSA.TypeRapportEnum.EditionGlobaleMSA, selection }))
			{
				// The edition must show without raising any message.
				Assert.Empty(_messages(() => edition.Show()));
				// The local report of the private current viewer is rendered to bytes, which are
				// decoded as UTF-8 text.
				string texte = System.Text.Encoding.UTF8.GetString(((Microsoft.Reporting.WinForms.ReportViewer)typeof(PaieReportViewer).GetProperty("ReportViewerEnCours", BindingFlags.NonPublic | BindingFlags.Instance)
					.GetValue(edition)).LocalReport.Render("WORD"));
				// Its declaration block: the quarter and the company.
				Assert.True(texte.Contains("Juin 2024") && texte.Contains("FERME DU VAL"), texte);
			}
		}
	}
}
