/*
 * Tests of the CICE report, CICE tracking, DTS-MSA list and DSIJ settings windows, each on a fresh
 * company from _newCompany. _rapportCICE builds the report window through its non-public
 * constructor, and the other tests reuse it. The print test takes the window's private report and
 * CICE fields to build the amounts print, renders it, and looks for the year. The tracking test
 * only constructs and disposes the report window, which leaves the year's CICE stored, then reads
 * the tracking list through the private GetDataSource. The other tests commit rows directly and
 * check the labels the lists derive from them.
 */
using System;
using System.Linq;
using System.Reflection;
using AlteTra.Desktop.Forms.CICE.Editions;
using AlteTra.Desktop.Forms.CICE.Pages;
using AlteTra.Desktop.Forms.DSIJ.Pages;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.DeclarationCICE;
using AlteTra.Model.DeclarationCICE.Rapport;
using AlteTra.Model.DeclarationDSIJ;
using AlteTra.Model.DeclarationMSA;
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.Report.BindingObjects;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;
using Xunit;

namespace AlteTra.Desktop.Tests
{
	public partial class DsijMsaCiceWindowTests
	{
		/// <summary>The year's report window, as CICECreation opens it.</summary>
		private static CICERapport _rapportCICE(int exercice)
		{
			// The parameter types must match the constructor's exactly and in this order, or
			// GetConstructor finds nothing.
			ConstructorInfo constructeur = typeof(CICERapport).GetConstructor(BindingFlags.NonPublic | BindingFlags.Instance, null,
				new[] { typeof(int), typeof(ICICE), typeof(string), typeof(UbiDate), typeof(PaieForm) }, null);
			// There is no existing CICE, no text and no owner window. The date is the first of
			// December of the year.
			return (CICERapport)constructeur.Invoke(new object[] { exercice, null, null, new UbiDate(exercice, 12, 1), null });
		}

		[Fact]
		public void CicePrintOfTheYearsReportShowsTheEstimatedCredit()
		{
			_newCompany(out ISalarie salarie);
			using (CICERapport fenetre = _rapportCICE(2016))
			{
				// As the report window's "amounts" print opens it (no selection, realised and projected).
				ConstructorInfo constructeur = typeof(EditionCICE).GetConstructor(BindingFlags.NonPublic | BindingFlags.Instance, null,
					new[] { typeof(EditionCICESelection), typeof(RapportCICE), typeof(ICICE), typeof(EditionCICE.TypeRapport), typeof(bool), typeof(PaieForm) }, null);
				// The arguments are: no selection, the window's own report and CICE, the amounts
				// type, false, and the window as owner.
				using (var edition = (EditionCICE)constructeur.Invoke(new object[] { null, _champ<RapportCICE>(fenetre, "_rapport"), _champ<ICICE>(fenetre, "_cice"), EditionCICE.TypeRapport.MontantsCICE, false, fenetre }))
				{
					Assert.Empty(_messages(() => edition.Show()));
					// The viewer is read from PaieReportViewer's non-public property. Its local
					// report is rendered in the WORD format, and the bytes are decoded as UTF-8 so
					// the year can be searched for.
					string texte = System.Text.Encoding.UTF8.GetString(((Microsoft.Reporting.WinForms.ReportViewer)typeof(PaieReportViewer).GetProperty("ReportViewerEnCours", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(edition)).LocalReport.Render("WORD"));
					Assert.Contains("2016", texte);
				}
			}
		}

		[Fact]
		public void CiceTrackingWindowListsTheYearsReport()
		{
			IPaieMainManager mainManager = _newCompany(out ISalarie salarie);
			// The year's report, created as CICECreation opens it; then the tracking window's list.
			using (_rapportCICE(2016)) { }
			using (var suivi = new CICESuiviDeclarations(null))
			{
				var liste = (System.Collections.IEnumerable)typeof(CICESuiviDeclarations).GetMethod("GetDataSource", BindingFlags.NonPublic | BindingFlags.Instance)
					.Invoke(suivi, new object[] { DeclarationsHelper.FiltreEnum.Toutes });
				// Exactly one CICE must be listed, and it must be for 2016.
				Assert.Equal(2016, Assert.Single(liste.Cast<ICICE>()).Exercice);
			}
		}

		[Fact]
		public void CiceAndDtsMsaTrackingListsGiveTheirMonthsAndEmitter()
		{
			IPaieMainManager mainManager = _newCompany(out ISalarie salarie);
			using (var scope = new UbiTransactionScope(mainManager))
			{
				ICICE cice = mainManager.DeclarationCICEManager.CreateCICE();
				cice.Exercice = 2026;
				// The labels give the month name and year whatever the day: 30 November 2026 gives
				// "Novembre 2026", and 1 January 2026 gives "Janvier 2026".
				cice.DernierMoisRealise = new UbiDate(2026, 11, 30);
				cice.MoisReferenceProjection = new UbiDate(2026, 1, 1);
				scope.Commit();
			}
			using (var creation = new AlteTra.Desktop.Forms.MSA.CreationMSA(null))
			{
				// Show fills the new DTS-MSA, and CommitTransaction must store it.
				creation.Show();
				Assert.True(creation.CommitTransaction());
			}
			// The tracking windows' lists, as their refresh asks them.
			using (var suivi = new CICESuiviDeclarations(null))
			{
				ICICE ligne = ((System.Collections.IEnumerable)typeof(CICESuiviDeclarations).GetMethod("GetDataSource", BindingFlags.NonPublic | BindingFlags.Instance)
					.Invoke(suivi, new object[] { DeclarationsHelper.FiltreEnum.Toutes })).Cast<ICICE>().Single();
				// The month labels are read from the CICE's own properties, in the order last
				// realised month then projection reference month.
				Assert.Equal(new[] { "Novembre 2026", "Janvier 2026" }, new[] { ligne.LibelleDernierMoisRealise, ligne.LibelleMoisReferenceProjection });
			}
			// (the DTS-MSA's, its GetDataSource with no period, the central store's archiving setting aside).
			Assert.Equal("FERME DU VAL", MSAListeHelper.ListeVuesMSA.RemplitListe(DeclarationsHelper.FiltreEnum.Toutes, false, null, null, mainManager).Single().LibelleEmetteur);
		}

		[Fact]
		public void DsijSettingsListShowsTheCompanysCalculation()
		{
			IPaieMainManager mainManager = _newCompany(out ISalarie salarie);
			using (var scope = new UbiTransactionScope(mainManager))
			{
				// One calculation is committed, so the settings list must show it as its only row.
				ICalculDSIJ calcul = mainManager.DeclarationDSIJManager.CreateCalculDSIJ();
				calcul.Code = "DSIJ1";
				calcul.Libelle = "Salaire de référence";
				scope.Commit();
			}
			using (var liste = new ListeResumeParametrageDSIJ(null))
			{
				// As the DSIJ settings menu opens it: the list reads the company's DSIJ calculations.
				liste.Show();
				// The grid is the single ListeControl in the left panel of the split container.
				// Single throws if there is none or more than one.
				var grille = liste.splitContainerListeFiche.Panel1.Controls.OfType<ListeControl>().Single().Liste;
				// Each data row's DataRow is a binding object, and its Code must be the one
				// committed.
				Assert.Equal("DSIJ1", ((CalculDSIJBindingObject)Assert.Single(grille.GetDataRows()).DataRow).Code);
			}
		}
	}
}
