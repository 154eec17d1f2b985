/*
 * Builds the variable group list report. The constructor wraps every payroll variable group, with
 * no filtering, in an edition model and a header binding DTO. It binds that list to the main
 * report. Three sub-reports (counters, rubriques and variables) are filled on demand by
 * SubReportProcessing. Each one receives only a group code and looks its group up in the same
 * header list.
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
	internal class EditionListeGroupes : Edition
	{
		/// <summary>
		/// Holds the header rows of the main report. It is also what FindEntete searches when a
		/// sub-report requests lines for a group code.
		/// </summary>
		private readonly List<ListeGroupesBindingDto> _listGroupesDto;

		internal EditionListeGroupes(IPaieMainManager mainManager)
			: base(ListeRapports.EditionGroupesEnteteNomRapport, "ESP")
		{
			_mainManager = mainManager;
			_listGroupesDto = new List<ListeGroupesBindingDto>();
			var liste = _mainManager.PlanPaieManager.GetAllGroupeVariables();
			foreach (var groupeVariable in liste)
			{
				// Each group gets its own edition model object, which the group fills before it is
				// wrapped for binding.
				var listeDoublonsCumul = PaieModel.Instance.PlanPaieEditionsModel.ListeGroupesModel.CreateObject(this);
				groupeVariable.InitialiseEdition((IListeGroupes)listeDoublonsCumul);
				var bindingBonsSalaries = new ListeGroupesBindingDto((IListeGroupes)listeDoublonsCumul);
				_listGroupesDto.Add(bindingBonsSalaries);
			}
			Report.DataSources.Add(new ReportDataSource(ListeRapports.EditionGroupes_DS, _listGroupesDto));

			// The handler reads _listGroupesDto, which is complete once the constructor returns.
			Report.SubreportProcessing += SubReportProcessing;

		}

		protected override void ChargeSousRapports()
		{
			// These names are the ReportPath values SubReportProcessing compares against.
			Report.LoadSubreportDefinition(ListeRapports.EditionGroupesLignesRubriques,
				ListeRapports.GetReportDefinition(ListeRapports.EditionGroupesLignesRubriquesNomRapport));
			Report.LoadSubreportDefinition(ListeRapports.EditionGroupesLignesVariables,
				ListeRapports.GetReportDefinition(ListeRapports.EditionGroupesLignesVariablesNomRapport));
			Report.LoadSubreportDefinition(ListeRapports.EditionGroupesLignesCompteurs,
				ListeRapports.GetReportDefinition(ListeRapports.EditionGroupesLignesCompteursNomRapport));
		}

		private void SubReportProcessing(object sender, SubreportProcessingEventArgs e)
		{
			// The counters and rubriques paths are checked explicitly. Any other path is handled
			// as the variables sub-report. Each sub-report passes only the group code, as
			// parameter 0.
			if (e.ReportPath.Equals(ListeRapports.EditionGroupesLignesCompteurs))
			{
				e.DataSources.Add(new ReportDataSource(ListeRapports.EditionGroupesCompteursLignes_DS, GetEditionCompteursLignes(e.Parameters[0].Values[0])));
				return;
			}
			if (e.ReportPath.Equals(ListeRapports.EditionGroupesLignesRubriques))
			{
				e.DataSources.Add(new ReportDataSource(ListeRapports.EditionGroupesRubriquesLignes_DS, GetEditionRubriquesLignes(e.Parameters[0].Values[0])));
				return;
			}
			e.DataSources.Add(new ReportDataSource(ListeRapports.EditionGroupesVariablesLignes_DS, GetEditionVariablesLignes(e.Parameters[0].Values[0])));
		}
		
		/// <summary>
		/// An unknown group code gives an empty list rather than an error.
		/// </summary>
		private UbiDataBindingLinkDTO<ListeGroupes_CompteursBindingDto> GetEditionCompteursLignes(string codeGroupe)
		{
			var listLignes = new UbiDataBindingLinkDTO<ListeGroupes_CompteursBindingDto>();
			var entete = FindEntete(codeGroupe);
			if (entete != null)
			{
				// Lines are bound in the group's own order, without sorting.
				foreach (var ligne in entete.ListeCompteursAssocies)
				{
					var bindingLigne = new ListeGroupes_CompteursBindingDto(ligne);
					listLignes.Add(bindingLigne);
				}
			}
			return listLignes;
		}

		private UbiDataBindingLinkDTO<ListeGroupes_VariablesBindingDto> GetEditionVariablesLignes(string codeGroupe)
		{
			var listLignes = new UbiDataBindingLinkDTO<ListeGroupes_VariablesBindingDto>();
			var entete = FindEntete(codeGroupe);
			if (entete != null)
			{
				foreach (var ligne in entete.ListeVariablesAssociees)
				{
					var bindingLigne = new ListeGroupes_VariablesBindingDto(ligne);
					listLignes.Add(bindingLigne);
				}
			}
			return listLignes;
		}

		private UbiDataBindingLinkDTO<ListeGroupes_RubriquesBindingDto> GetEditionRubriquesLignes(string codeGroupe)
		{
			var listLignes = new UbiDataBindingLinkDTO<ListeGroupes_RubriquesBindingDto>();
			var entete = FindEntete(codeGroupe);
			if (entete != null)
			{
				foreach (var ligne in entete.ListeRubriquesAssociees)
				{
					var bindingLigne = new ListeGroupes_RubriquesBindingDto(ligne);
					listLignes.Add(bindingLigne);
				}
			}
			return listLignes;
		}

		/// <summary>
		/// Returns the first group whose Code compares equal through String.CompareTo. That method
		/// uses a culture-sensitive comparison, unlike the Equals calls in the cumul editions.
		/// Returns null if no group matches.
		/// </summary>
		private IListeGroupes FindEntete(string codeGroupe)
		{
			IListeGroupes groupeReturned = null;
			foreach (var groupe in _listGroupesDto)
			{
				if (groupe.Code.CompareTo(codeGroupe) == 0)
				{
					groupeReturned = (IListeGroupes)groupe.ModelDto;
					break;
				}
			}
			return groupeReturned;
		}
	}
}
