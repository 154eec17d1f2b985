using Microsoft.Reporting.WinForms;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie.Editions;
using AlteTra.Report.BindingObjects;
using AlteTra.Report.ReportDesign;
using AlteTra.Report.ReportHelpers.Main;
using System.Collections.Generic;

namespace AlteTra.Report.ReportHelpers.PlanPaie
{
    /// <summary>
    /// Classe Helper pour la liste de variables
    /// </summary>
    internal class EditionListeVariable : Edition
    {
        /// <summary>
        /// One row per variable kept by the filter, in the order GetAllVariables returns them.
        /// </summary>
        private readonly List<ListeVariablesBindingDto> _listVariablesDto;

        /// <summary>
        ///     Edition de la liste des variables
        ///     Pour Edition simple : Specifiques = Faux
        ///     Pour l'édition des variables spécifiques : Specifiques = Vrai
        /// </summary>
        /// <param name="mainManager"></param>
        internal EditionListeVariable(IPaieMainManager mainManager, bool specifiques)
            : base(ListeRapports.EditionVariablesNomRapport, "ESP")
        {
            _listVariablesDto = new List<ListeVariablesBindingDto>();

            _mainManager = mainManager;

            var listVariables = _mainManager.PlanPaieManager.GetAllVariables();

            foreach (var var in listVariables)
            {
                // Skips a variable only when specifiques is true and the variable carries
                // IsFlagSage. With specifiques false every variable is listed.
                if (!(!specifiques || !var.IsFlagSage))
                {
                    // Pour les fichiers specifiques client 
                    continue;
                }

                // Unlike the pay item and profile lists, this edition object also receives the
                // main manager.
                IListeVariables edition = (IListeVariables)PaieModel.Instance.PlanPaieEditionsModel.ListeVariablesModel.CreateObject(this, _mainManager);
                var.InitialiseEdition(edition);

                ListeVariablesBindingDto variable = new ListeVariablesBindingDto(edition);

                _listVariablesDto.Add(variable);
            }

            // On passe les variables au rapport
            Report.DataSources.Add(new ReportDataSource(ListeRapports.EditionVariables_DS, _listVariablesDto));
        }
    }
}
