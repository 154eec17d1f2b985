/*
 * Builds the cumul variable list report, following the same pattern as the cumul list report. The
 * constructor filters the payroll cumul variables by origin and wraps each kept one in an edition
 * model and a header binding DTO. It binds that list to the main report. The variable and
 * sub-cumul sub-reports then get their lines on demand through SubReportProcessing. The handler
 * finds the header by cumul code in the same list, so that list must stay filled while the report
 * renders.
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
    internal class EditionListeCumulsVariables : Edition
    {
        /// <summary>
        /// Holds the header rows of the main report. It doubles as the lookup table FindEntete
        /// searches for sub-report requests.
        /// </summary>
        private readonly List<ListeCumulsVariablesBindingDto> _listEtatCumulVariablesEntete;

        internal EditionListeCumulsVariables(IPaieMainManager mainManager, bool specifiques)
            : base(ListeRapports.EditionCumulVariableNomRapportEntete, "ESP")
        {
            _listEtatCumulVariablesEntete = new List<ListeCumulsVariablesBindingDto>();
            _mainManager = mainManager;
            var listeCumuls = _mainManager.PlanPaieManager.GetAllCumulVariables();
            // The explicit ICumulVariable type casts each element as the loop enumerates it.
            foreach (ICumulVariable cumulVariable in listeCumuls)
            {
                // When specifiques is false, everything is kept. When it is true, a cumul variable
                // is kept directly only if its own IsFlagSage is false.
                var isBonneOrigine = !specifiques || !cumulVariable.IsFlagSage;
                if (!isBonneOrigine)
                {
                    // Only the first variable association is examined. If it is unflagged, the
                    // cumul variable is kept. If it is flagged, or the list is empty, the
                    // sub-cumul association test below decides.
                    foreach (IAssociationCumulVariable association in cumulVariable.AssociationsCumulVariable)
                    {
                        if (association.IsFlagSage)
                            break;
                        isBonneOrigine = true;
                        break;
                    }
                }
                // Example: a flagged cumul variable with no variable associations and an unflagged
                // first sub-cumul association is kept. If that first sub-cumul association is
                // flagged too, the cumul variable is dropped.
                if (!isBonneOrigine)
                {
                    foreach (IAssociationCumulVariableSousCumulVariable association in cumulVariable.AssociationsCumulVariableSousCumulVariable)
                    {
                        if (association.IsFlagSage)
                            break;
                        isBonneOrigine = true;
                        break;
                    }
                }
                if (isBonneOrigine)
                {
                    // Each kept cumul variable gets its own edition model object, which the cumul
                    // variable fills before it is wrapped for binding.
                    var listeDoublonsCumul = PaieModel.Instance.PlanPaieEditionsModel.ListeCumulsVariablesModel.CreateObject(this);
                    cumulVariable.InitialiseEdition((IListeCumulsVariables)listeDoublonsCumul);
                    var bindingBonsSalaries = new ListeCumulsVariablesBindingDto((IListeCumulsVariables)listeDoublonsCumul);
                    _listEtatCumulVariablesEntete.Add(bindingBonsSalaries);
                }
            }
            Report.DataSources.Add(new ReportDataSource(ListeRapports.EditionCumulVariableEntete_DS, _listEtatCumulVariablesEntete));

            Report.SubreportProcessing += SubReportProcessing;
        }

        protected override void ChargeSousRapports()
        {
            // The names registered here are the ReportPath values SubReportProcessing tests.
            Report.LoadSubreportDefinition(ListeRapports.EditionCumulVariablesLigne,
                ListeRapports.GetReportDefinition(ListeRapports.EditionCumulVariableNomRapportVariablesLignes));
            Report.LoadSubreportDefinition(ListeRapports.EditionCumulVariableSousCumulLigne,
                ListeRapports.GetReportDefinition(ListeRapports.EditionCumulVariableNomRapportSousCumulLignes));
        }

        private void SubReportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            // Parameter 0 carries the operation type and parameter 1 the cumul code. Any path
            // other than the variable lines is treated as the sub-cumul lines.
            if (e.ReportPath.Equals(ListeRapports.EditionCumulVariablesLigne))
            {
                e.DataSources.Add(new ReportDataSource(ListeRapports.EditionCumulVariableLigne_DS, GetEditionVariableLignes(e.Parameters[0].Values[0], e.Parameters[1].Values[0])));
                return;
            }
            // The sub-cumul lines use the same data source name as in the cumul list report.
            e.DataSources.Add(new ReportDataSource(ListeRapports.EditionCumulSousCumulLigne_DS, GetEditionSousCumulLignes(e.Parameters[0].Values[0], e.Parameters[1].Values[0])));
        }

        /// <summary>
        /// Stops at the first header whose Code equals the given code and returns null when nothing
        /// matches.
        /// </summary>
        private IListeCumulsVariables FindEntete(string codeCumul)
        {
            IListeCumulsVariables cumulReturned = null;
            foreach (var entete in _listEtatCumulVariablesEntete)
            {
                if (entete.Code.Equals(codeCumul))
                {
                    cumulReturned = (IListeCumulsVariables)entete.ModelDto;
                    break;
                }
            }
            return cumulReturned;
        }

        private UbiDataBindingLinkDTO<ListeCumulsVariables_VariablesBindingDto> GetEditionVariableLignes(string typeOperation, string codeCumul)
        {
            var listLignes = new UbiDataBindingLinkDTO<ListeCumulsVariables_VariablesBindingDto>();
            var entete = FindEntete(codeCumul);
            // Only the exact string "Add" selects the added variables; any other value selects the
            // subtracted ones.
            var dicoLignes = typeOperation.Equals("Add") ? entete.ListeVariablesAdditionnees : entete.ListeVariablesSoustraites;
            if (dicoLignes != null)
            {
                // A null collection gives an empty list. The lines keep the collection's
                // enumeration order, with no sort by Code.
                foreach (var ligne in dicoLignes)
                {
                    listLignes.Add(new ListeCumulsVariables_VariablesBindingDto(ligne));
                }
            }
            return listLignes;
        }

        private UbiDataBindingLinkDTO<ListeCumuls_SousCumulsBindingDto> GetEditionSousCumulLignes(string typeOperation, string codeCumul)
        {
            var listLignes = new UbiDataBindingLinkDTO<ListeCumuls_SousCumulsBindingDto>();
            var entete = FindEntete(codeCumul);
            // "Add" picks the added sub-cumuls, and any other value picks the subtracted ones.
            var dicoLignes = typeOperation.Equals("Add") ? entete.ListeSousCumulsAdditionnes : entete.ListeSousCumulsSoustraits;
            if (dicoLignes != null)
            {
                foreach (var ligne in dicoLignes)
                {
                    listLignes.Add(new ListeCumuls_SousCumulsBindingDto(ligne));
                }
            }
            return listLignes;
        }
    }
}
