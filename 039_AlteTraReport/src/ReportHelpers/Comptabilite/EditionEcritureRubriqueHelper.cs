/*
 * Produces the accounting entries report. The constructor binds one header row per accounting
 * entry. Subreports list, for a given entry, either the pay items or the cumulative totals that
 * are added to or subtracted from it. Subreport rows are built in the SubreportProcessing handler,
 * which reads the operation type and the entry number from the subreport parameters and reloads
 * the entry by that number. The static helper renders a new report to PDF or Excel.
 */
using System.Collections.Generic;
using Microsoft.Reporting.WinForms;
using AlteTra.Model.Comptabilite;
using AlteTra.Model.Main;
using AlteTra.Report.ReportDesign;
using AlteTra.Report.ReportHelpers.Main;

namespace AlteTra.Report.ReportHelpers.Comptabilite
{
	/// <summary>
	/// Header row for one accounting entry. The numbers are stored as text.
	/// </summary>
	public class LigneEcriture
	{
		public string Code { get; set; }
		public string Libelle { get; set; }
		public string CodePiece { get; set; }
		public string LibellePiece { get; set; }
		public string CompteGeneral { get; set; }
		public string Sens { get; set; }
	}

	public class LigneRubrique
	{
		public string Code { get; set; }
		public string Libelle { get; set; }
		public string Type { get; set; }
	}

	public class LigneCumul
	{
		public string Code { get; set; }
		public string Libelle { get; set; }
	}

	internal class EditionEcritureRubrique : Edition
	{
		internal EditionEcritureRubrique(IPaieMainManager mainManager) : base(ListeRapports.EditionEcritureRubriqueEnteteNomRapport, "ESP")
		{
			_mainManager = mainManager;
			var items = new List<LigneEcriture>();
			foreach (var res in _mainManager.ComptabiliteManager.GetAllEcritures())
			{
				var item = new LigneEcriture();
				item.Code = res.Numero.ToString();
				item.CodePiece = res.NumeroPiece.ToString();
				item.Libelle = res.Libelle;
				// An entry without a piece or a general account leaves that column null.
				if (res.Piece != null)
				{
					item.LibellePiece = res.Piece.Libelle;
				}
				if (res.CompteGeneral != null)
				{
					item.CompteGeneral = res.CompteGeneral.Libelle;
				}
				item.Sens = PaieUbiquisHelper.GetLabelFromEnum(res.Sens);
				items.Add(item);
			}
			this.Report.DataSources.Add(new ReportDataSource(ListeRapports.EditionEcritureRubriqueEnteteDS, items));
			// The handler supplies rows whenever a subreport instance is processed, so it must be
			// attached before rendering.
			this.Report.SubreportProcessing += new SubreportProcessingEventHandler(SubReportProcessing);
		}

		protected override void ChargeSousRapports()
		{
			Report.LoadSubreportDefinition(ListeRapports.EditionEcritureRubsLigne, ListeRapports.GetReportDefinition(ListeRapports.EditionEcritureNomRapportRubriquesLignes));
			Report.LoadSubreportDefinition(ListeRapports.EditionEcritureCumulsLigne, ListeRapports.GetReportDefinition(ListeRapports.EditionEcritureNomRapportCumulsLignes));
		}

		private void SubReportProcessing(object sender, SubreportProcessingEventArgs e)
		{
			// Any path other than the pay-item subreport is served as the cumulative-totals
			// subreport. The first parameter is read as the operation type and the second as the
			// entry number, so the subreport definitions must pass them in that order.
			if (e.ReportPath.Equals(ListeRapports.EditionEcritureRubsLigne))
			{
				e.DataSources.Add(new ReportDataSource(ListeRapports.EditionEcritureRubsLigne_DS, ChargeLigneRubrique(e.Parameters[0].Values[0], e.Parameters[1].Values[0])));
			}
			else
			{
				e.DataSources.Add(new ReportDataSource(ListeRapports.EditionEcritureCumulsLigne_DS, ChargeLigneCumul(e.Parameters[0].Values[0], e.Parameters[1].Values[0])));
			}
		}

		private List<LigneRubrique> ChargeLigneRubrique(string typeOperation, string code)
		{
			var items = new List<LigneRubrique>();
			// long.Parse throws on text that is not an integer, so the second parameter must carry
			// the entry number.
			var numero = long.Parse(code);
			var ecri = _mainManager.ComptabiliteManager.GetEcritureBySK(numero);

			foreach (var srub in ecri.AssociationsEcritureRub)
			{
				var item = new LigneRubrique();
				item.Code = srub.CodeRubrique;
				item.Libelle = srub.Rubrique.Libelle;
				item.Type = PaieUbiquisHelper.GetLabelFromEnum(srub.MontantRubrique);
				// A row is kept only for "Add" with Addition or for "Sub" with Soustraction. For
				// example, "Sub" with an association marked Addition is skipped, and any other
				// operation text gives an empty list.
				if ((typeOperation.Equals("Add") && srub.Ajout == Model.PlanPaie.AjoutEnum.Addition) || (typeOperation.Equals("Sub") && srub.Ajout == Model.PlanPaie.AjoutEnum.Soustraction))
				{
					items.Add(item);
				}
			}
			return items;
		}

		private List<LigneCumul> ChargeLigneCumul(string typeOperation, string code)
		{
			var items = new List<LigneCumul>();
			var numero = long.Parse(code);
			var ecri = _mainManager.ComptabiliteManager.GetEcritureBySK(numero);

			foreach (var scum in ecri.AssociationsEcritureCumul)
			{
				var item = new LigneCumul();
				item.Code = scum.CodeCumul;
				item.Libelle = scum.Cumul.Libelle;
				// This uses the same Add/Sub filter as the pay-item subreport, applied to the
				// cumulative-total associations.
				if ((typeOperation.Equals("Add") && scum.Ajout == Model.PlanPaie.AjoutEnum.Addition) || (typeOperation.Equals("Sub") && scum.Ajout == Model.PlanPaie.AjoutEnum.Soustraction))
				{
					items.Add(item);
				}
			}
			return items;
		}
	}


	public static class EditionEcritureRubriqueHelper
	{
		private static byte[] GetEditionPdf(IPaieMainManager mainManager)
		{
			return new EditionEcritureRubrique(mainManager).PrintToPdf(mainManager);
		}

		private static byte[] GetEditionExcel(IPaieMainManager mainManager)
		{
			return new EditionEcritureRubrique(mainManager).PrintToExcel();
		}

		public static byte[] Edition(IPaieMainManager mainManager)
		{
			return GetEditionPdf(mainManager);
		}

		public static byte[] EditionExcel(IPaieMainManager mainManager)
		{
			return GetEditionExcel(mainManager);
		}
	}
}
