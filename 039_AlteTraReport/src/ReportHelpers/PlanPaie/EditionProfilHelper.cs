/*
 * Builds the profil listing report with a nested sub-report of each profil's rubrique lines. The
 * constructor fills the profil DTO list, sets it as the main data source and subscribes the
 * sub-report handler. When the report asks for a sub-report, the handler looks up the profil by
 * the code passed as its first parameter and supplies that profil's rubrique lines.
 */
using Microsoft.Reporting.WinForms;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.PlanPaie.Editions;
using AlteTra.Report.BindingObjects;
using AlteTra.Report.ReportDesign;
using AlteTra.Report.ReportHelpers.Main;
using System;
using System.Collections.Generic;

namespace AlteTra.Report.ReportHelpers.PlanPaie
{
    internal class EditionProfilHelper : Edition
    {
        private readonly List<ListeProfilsModelesBindingDto> _listProfilsDto;

        internal EditionProfilHelper(IPaieMainManager mainManager, bool specifiques)
            : base(ListeRapports.EditionProfilsRubriquesNomRapport, "ESP")
        {
            _mainManager = mainManager;
            _listProfilsDto = new List<ListeProfilsModelesBindingDto>();
            var listProfils = mainManager.PlanPaieManager.GetAllProfilsModeles();
            foreach (var pro in listProfils)
            {
                // Same rule as the other listings: a profil is skipped only when specifiques is
                // true and the profil is flagged Sage.
                if (!(!specifiques || !pro.IsFlagSage))
                {
                    // on ne prend pas les spécifiques sage
                    continue;
                }

                IListeProfilsModeles edition = (IListeProfilsModeles)PaieModel.Instance.PlanPaieEditionsModel.ListeProfilsModelesModel.CreateObject(this);
                pro.InitialiseEdition(edition);
                // On collecte tous les profils
                var profil = new ListeProfilsModelesBindingDto(edition);
                _listProfilsDto.Add(profil);

            }

            // On passe les profils au rapport
            Report.DataSources.Add(new ReportDataSource(ListeRapports.EditionProfils_DS, _listProfilsDto));
            // The handler reads _listProfilsDto when sub-reports are processed, so the list must
            // already be complete, as it is at this point.
            Report.SubreportProcessing += new SubreportProcessingEventHandler(SubReportProcessing);
        }

        protected override void ChargeSousRapports()
        {
            // Chargement du sous-rapport des lignes de rubriques
            Report.LoadSubreportDefinition(ListeRapports.EditionProfilsLignesRubriques,
                ListeRapports.GetReportDefinition(ListeRapports.EditionProfilsLignesRubriquesNomRapport));
        }

        private void SubReportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            // Only the first value of the first parameter is used as the profil code; an unknown
            // code gives a null data source.
            e.DataSources.Add(new ReportDataSource(ListeRapports.EditionProfilsLignes_DS, GetEditionProfilLignes(e.Parameters[0].Values[0])));
        }

        /// <summary>
        /// Linear search returning the first profil whose Code compares equal with
        /// string.CompareTo, which is culture-sensitive, or null when none matches.
        /// </summary>
        private ListeProfilsModelesBindingDto FindEntete(string codeProfil)
        {
            foreach (var profil in _listProfilsDto)
            {
                if (profil.Code.CompareTo(codeProfil) == 0)
                {
                    // Profil trouvé
                    return profil;
                }
            }
            // Profil non trouvé !
            return null;
        }

        private UbiDataBindingLinkDTO<ListeProfilsModeles_RubriquesBindingDto> GetEditionProfilLignes(string codeProfil)
        {
            var profilIngredient = FindEntete(codeProfil);
            return profilIngredient?.ListeRubriques;
        }
    }
}
