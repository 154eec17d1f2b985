/*
 * Builds the cumul list report. The constructor turns each payroll cumul that passes the origin
 * filter into a header binding DTO and gives that list to the main report as its data source. The
 * rubrique and sub-cumul sub-reports get their lines on demand through SubReportProcessing. That
 * handler looks up each header by cumul code in the same list.
 */
using System.Collections.Generic;
using Microsoft.Reporting.WinForms;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.PlanPaie.Editions;
using AlteTra.Report.BindingObjects;
using AlteTra.Report.ReportDesign;
using AlteTra.Report.ReportHelpers.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;

namespace AlteTra.Report.ReportHelpers.PlanPaie
{
	internal class EditionListeCumuls : Edition
	{
		/// <summary>
		/// Holds the main report's header rows and is also the table FindEntete searches when
		/// sub-reports ask for their lines.
		/// </summary>
		private readonly List<ListeCumulsRubriquesBindingDto> _listEtatCumulEntete;

		internal EditionListeCumuls(IPaieMainManager mainManager, bool specifiques)
			: base(ListeRapports.EditionCumulNomRapportEntete, "ESP")
		{
			_listEtatCumulEntete = new List<ListeCumulsRubriquesBindingDto>();
			_mainManager = mainManager;
			var listeCumuls = _mainManager.PlanPaieManager.GetAllCumuls();
			foreach (var cumul in listeCumuls)
			{
				// When specifiques is false, every cumul is kept. When it is true, a cumul is kept
				// outright only if its own IsFlagSage is false; otherwise its associations decide
				// below.
				var isBonneOrigine = !specifiques || !cumul.IsFlagSage;
				if (!isBonneOrigine)
				{
					// Only the first rubrique association is examined. If it is unflagged, the
					// cumul is kept. If it is flagged, or there are no associations, the sub-cumul
					// test decides.
					foreach (var association in cumul.AssociationsCumulRub)
					{
						if (association.IsFlagSage)
							break;
						isBonneOrigine = true;
						break;
					}
				}
				// Example: a flagged cumul whose first rubrique association is flagged and whose
				// first sub-cumul association is unflagged is kept. If both are flagged, or both
				// lists are empty, the cumul is dropped.
				if (!isBonneOrigine)
				{
					foreach (var association in cumul.AssociationsCumulSousCumul)
					{
						if (association.IsFlagSage)
							break;
						isBonneOrigine = true;
						break;
					}
				}
				if (isBonneOrigine)
				{
					var listeDoublonsCumul = PaieModel.Instance.PlanPaieEditionsModel.ListeCumulsRubriquesModel.CreateObject(this);
					cumul.InitialiseEdition((IListeCumulsRubriques)listeDoublonsCumul);
					var bindingBonsSalaries = new ListeCumulsRubriquesBindingDto((IListeCumulsRubriques)listeDoublonsCumul);
					_listEtatCumulEntete.Add(bindingBonsSalaries);
				}
			}
			Report.DataSources.Add(new ReportDataSource(ListeRapports.EditionCumulEntete_DS, _listEtatCumulEntete));

			Report.SubreportProcessing += SubReportProcessing;
		}

		protected override void ChargeSousRapports()
		{
			// The names registered here are the ReportPath values SubReportProcessing compares
			// against.
			Report.LoadSubreportDefinition(ListeRapports.EditionCumulRubriquesLigne,
				ListeRapports.GetReportDefinition(ListeRapports.EditionCumulNomRapportRubriquesLignes));
			Report.LoadSubreportDefinition(ListeRapports.EditionCumulSousCumulLigne,
				ListeRapports.GetReportDefinition(ListeRapports.EditionCumulNomRapportSousCumulLignes));
		}

		private void SubReportProcessing(object sender, SubreportProcessingEventArgs e)
		{
			// Both sub-reports pass the operation type first and the cumul code second. Any path
			// other than the rubrique lines is handled as the sub-cumul lines.
			if (e.ReportPath.Equals(ListeRapports.EditionCumulRubriquesLigne))
			{
				e.DataSources.Add(new ReportDataSource(ListeRapports.EditionCumulRubriqueLigne_DS, GetEditionRubriqueLignes(e.Parameters[0].Values[0], e.Parameters[1].Values[0])));
				return;
			}
			e.DataSources.Add(new ReportDataSource(ListeRapports.EditionCumulSousCumulLigne_DS, GetEditionSousCumulLignes(e.Parameters[0].Values[0], e.Parameters[1].Values[0])));
		}

		/// <summary>
		/// Returns the first header whose Code equals the given code, or null if none matches.
		/// </summary>
		private IListeCumulsRubriques FindEntete(string codeCumul)
		{
			foreach (var entete in _listEtatCumulEntete)
			{
				if (entete.Code.Equals(codeCumul))
				{
					return (IListeCumulsRubriques)entete.ModelDto;
				}
			}
			return null;
		}

		private UbiDataBindingLinkDTO<ListeCumulsRubriques_RubriquesBindingDto> GetEditionRubriqueLignes(string typeOperation, string codeCumul)
		{
			var listLignes = new UbiDataBindingLinkDTO<ListeCumulsRubriques_RubriquesBindingDto>();
			var entete = FindEntete(codeCumul);
			// Only the exact string "Add" selects the added rubriques; any other value selects the
			// subtracted ones.
			var dicoLignes = typeOperation.Equals("Add") ? entete.ListeRubriquesAdditionnees : entete.ListeRubriquesSoustraites;
			if (dicoLignes != null)
			{
				// A null collection gives an empty list. Otherwise the lines are ordered by Code
				// before binding.
				foreach (var ligne in dicoLignes.SortedBy("Code"))
				{
					listLignes.Add(new ListeCumulsRubriques_RubriquesBindingDto(ligne));
				}
			}
			return listLignes;
		}

		private UbiDataBindingLinkDTO<ListeCumuls_SousCumulsBindingDto> GetEditionSousCumulLignes(string typeOperation, string codeCumul)
		{
			var listLignes = new UbiDataBindingLinkDTO<ListeCumuls_SousCumulsBindingDto>();
			var entete = FindEntete(codeCumul);
			var dicoLignes = typeOperation.Equals("Add") ? entete.ListeSousCumulsAdditionnes : entete.ListeSousCumulsSoustraits;
			if (dicoLignes != null)
			{
				foreach (var ligne in dicoLignes.SortedBy("Code"))
				{
					listLignes.Add(new ListeCumuls_SousCumulsBindingDto(ligne));
				}
			}
			return listLignes;
		}
	}
}
