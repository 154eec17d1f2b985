/*
 * Renders the accounting control journal for an entry generation and stores the PDF on that
 * generation. The helper builds a single header row from the generation, then, inside a
 * transaction, renders the report and saves the bytes before committing. The report class recovers
 * the generation from that header row and sets the pay-offset text parameter. It then feeds a line
 * subreport with every entry of every piece, and adds the SansAuxiliaire flag as a report
 * parameter.
 */
using System.Collections.Generic;
using Microsoft.Reporting.WinForms;
using AlteTra.Model.Comptabilite;
using AlteTra.Model.Comptabilite.Editions;
using AlteTra.Model.Main;
using AlteTra.Report.BindingObjects;
using AlteTra.Report.ReportDesign;
using AlteTra.Report.ReportHelpers.Main;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.ReportHelpers.Comptabilite
{
	internal class EditionJournalCptable : Edition
	{
		private readonly bool _sansAuxiliaire;
		private readonly IGenerationEcriture _generationEcriture;

		internal EditionJournalCptable(List<ListeJournalControleBindingDto> _listEntete,
					bool sansAuxiliaire) : base(ListeRapports.ComptaEnteteJournalControle, "ESP")
		{
			// The generation comes from the first header row's parent object. The list must
			// therefore be non-empty, and that parent must implement IGenerationEcriture, or the
			// cast throws.
			_generationEcriture = (IGenerationEcriture)_listEntete[0].ModelDto.ParentObject;
			_mainManager = _generationEcriture.MainManager;
			_sansAuxiliaire = sansAuxiliaire;
		    var parameters = new List<ReportParameter>();
			foreach (var paramInfo in Report.GetParameters())
			{
				if (paramInfo.Name == "Report_Parameter_TexteAvecDecalageDePaie")
				{
					// When a pay offset applies, the header shows an explanatory note. Otherwise
					// the parameter is an empty string.
					if (PaieOutils.DecalagePaie(_generationEcriture.MainManager))
						parameters.Add(new ReportParameter(paramInfo.Name, "(Sans option de rattachement de décembre sur l’exercice précédent)"));
					else
						parameters.Add(new ReportParameter(paramInfo.Name, ""));
				}
			}
			Report.SetParameters(parameters);

			Report.DataSources.Add(new ReportDataSource(ListeRapports.ComptaJournalEntete_DS, _listEntete));
		}

		protected override void ChargeSousRapports()
		{
			base.ChargeSousRapports();
			Report.LoadSubreportDefinition(ListeRapports.ComptaJournalControleLignes, ListeRapports.GetReportDefinition(ListeRapports.ComptaLigneJournalControle));
			// The handler is attached here, after the line subreport definition has been loaded.
			Report.SubreportProcessing += new SubreportProcessingEventHandler(SubReportProcessing);
		}

		private void SubReportProcessing(object sender, SubreportProcessingEventArgs e)
		{
			// The subreport parameters are not consulted, so each line subreport receives the full
			// list of entries.
			e.DataSources.Add(new ReportDataSource(ListeRapports.ComptaJournalLigne_DS, GetJournalComptableLigneData()));
		}

		private List<ListeJournalControle_EcrituresBindingDto> GetJournalComptableLigneData()
		{
			var _Items = new List<ListeJournalControle_EcrituresBindingDto>();
			foreach (var pieceDto in _generationEcriture.PassationPieces)
			{
				// Entries are ordered by entry number within each piece, and pieces keep the order
				// of PassationPieces.
				foreach (var passation in pieceDto.PassationEcritures.SortedBy(CstComptabilite.NumeroEcriture))
				{
					IListeJournalControle_Ecritures listeDto = PaieDtos.Comptabilite.Editions.NewListeJournalControleEcritures(passation, passation.MainManager);
					passation.InitialiseEdition(listeDto);
					var row = new ListeJournalControle_EcrituresBindingDto(listeDto);
					_Items.Add(row);
				}
			}
			return _Items;
		}

		/// <summary>
		/// Adds the flag as the string "true" or "false" on top of the base parameters, but only if
		/// the report declares that parameter.
		/// </summary>
		protected override void RemplitParametres(List<ReportParameter> listeParametres)
		{
			base.RemplitParametres(listeParametres);
			foreach (var paramInfo in Report.GetParameters())
			{
				string name = paramInfo.Name;
				switch (name)
				{
					case "Report_Parameter_SansAuxiliaire":
						if (_sansAuxiliaire)
						{
							listeParametres.Add(new ReportParameter(paramInfo.Name, "true"));
						}
						else
						{
							listeParametres.Add(new ReportParameter(paramInfo.Name, "false"));
						}
						break;
				}
			}
		}
	}

	public static class EditionJournalCptableHelper
	{
		private static byte[] GetEditionPdf(List<ListeJournalControleBindingDto> _listEntete,
			bool _SansAuxiliaire,
			IPaieMainManager mainManager)
		{

			return new EditionJournalCptable(_listEntete, _SansAuxiliaire).PrintToPdf(mainManager);
		}

		public static byte[] Edition(IGenerationEcriture generationEcriture,
			IPaieMainManager mainManager,
			bool sansAuxiliaire)
		{
			byte[] reportData = null;
			// A null generation returns null and stores nothing.
			if (generationEcriture == null) return reportData;
			var _listEntete = new List<ListeJournalControleBindingDto>();
			IListeJournalControle dto = PaieDtos.Comptabilite.Editions.NewListeJournalControle(generationEcriture, generationEcriture.MainManager);
			generationEcriture.InitialiseEdition(dto);
			var row = new ListeJournalControleBindingDto(dto);
			_listEntete.Add(row);
			// The PDF is rendered and saved on the generation within one transaction. If rendering
			// throws, Commit is not reached.
			using (var scope = new UbiTransactionScope(generationEcriture.MainManager))
			{
				reportData = GetEditionPdf(_listEntete, sansAuxiliaire, mainManager);
				generationEcriture.EditionEcritures = reportData;
				scope.Commit();
			}
			return reportData;
		}
	}
}
