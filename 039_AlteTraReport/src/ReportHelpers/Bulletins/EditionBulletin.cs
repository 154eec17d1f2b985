/*
 * Builds the report for one payslip. The constructor chooses and loads the payslip-lines
 * subreport, sets the parameters through the base class, then registers the main data source,
 * which holds a single payslip DTO. The lines subreport gets its data later, from the
 * SubreportProcessing handler. That handler reads the Corps of the DTO stored by GetBulletinData,
 * so the DTO must exist before the report is processed. The subreport choice reads the static
 * mainManager, which EditionBulletinHelper sets just before it constructs this class.
 */
using Microsoft.Reporting.WinForms;
using AlteTra.Model.Bulletins;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.Model.Salaries.Editions;
using AlteTra.Report.BindingObjects;
using AlteTra.Report.ReportDesign;
using AlteTra.Report.ReportHelpers.Main;
using System;
using System.Collections.Generic;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.ReportHelpers.Bulletins
{
    internal class EditionBulletin : Edition
    {
        #region Variables privées

        private readonly IBulletin _bulletin;
        /// <summary>
        /// Static, so one value is shared by every instance and keeps whichever manager was
        /// assigned last. ChargeSousRapports reads this field, not the inherited _mainManager.
        /// </summary>
        public static IPaieMainManager mainManager;
        private EditionBulletinBindingDto _editionBulletinBindingDto;

        #endregion

        #region Constructeur

        internal EditionBulletin(IBulletin bulletin, String reportName)
            : base(reportName, "ESP")
        {
            _mainManager = bulletin.MainManager;
            _bulletin = bulletin;
            _mainManager = bulletin.MainManager;
            ChargeSousRapports();
            AffecteParametres();

            // Building the main data source also stores _editionBulletinBindingDto, which the
            // subreport handler later reads to supply the lines.
            Report.DataSources.Add(new ReportDataSource(ListeRapports.Bulletin_DS, GetBulletinData()));
        }

        #endregion

        protected override void ChargeSousRapports()
        {
            base.ChargeSousRapports();
            string rapportBulletinLignes = String.Empty;
            if (mainManager != null)
            {
                bool estStatutPasPhaseDeTestOuActif = _bulletin.EstStatutPasPhaseDeTestOuActif();
                // The 48 flag chooses between the two families of line layouts. Within each
                // family, the clarified layout is used if the company prints clarified payslips or
                // the status check is true. Example: flag set, clarified printing off, status
                // check true gives BulletinClarifieLignes48ReportPath.
                if (mainManager.DossierManager.Societe.ActivationBulletin48)
                    rapportBulletinLignes = mainManager.DossierManager.Societe.ImpressionBulletinClarifie || estStatutPasPhaseDeTestOuActif
                                                ? ListeRapports.BulletinClarifieLignes48ReportPath
                                                : ListeRapports.BulletinLignes_CheminRapport48;
                else
                    rapportBulletinLignes = mainManager.DossierManager.Societe.ImpressionBulletinClarifie || estStatutPasPhaseDeTestOuActif
                                                ? ListeRapports.BulletinClarifieLignesReportPath
                                                : ListeRapports.BulletinLignes_CheminRapport;
            }
            Report.LoadSubreportDefinition(ListeRapports.Bulletin_BulletinLignes_NomRapport,
                                           ListeRapports.GetReportDefinition(rapportBulletinLignes));
            // The handler is attached here, so the lines data source is supplied each time the
            // engine processes the subreport.
            Report.SubreportProcessing += SubReportProcessing;
        }

        private List<EditionBulletinBindingDto> GetBulletinData()
        {
            var editionBulletinBindingDtos = new List<EditionBulletinBindingDto>();

            _editionBulletinBindingDto = new EditionBulletinBindingDto(_bulletin.SalariePoste.EditeBulletin(_bulletin));
            editionBulletinBindingDtos.Add(_editionBulletinBindingDto);

            return editionBulletinBindingDtos;
        }

        private List<EditionBulletinLigneBindingDto> GetLignesBulletinData()
        {
            var editionBulletinLigneBindingDtos = new List<EditionBulletinLigneBindingDto>();
            // The typed foreach casts each Corps item, and an item of any other type throws
            // InvalidCastException.
            foreach (EditionBulletinLigneBindingDto editionBulletinLigne in _editionBulletinBindingDto.Corps)
            {
                editionBulletinLigneBindingDtos.Add(editionBulletinLigne);
            }
            return editionBulletinLigneBindingDtos;
        }

        void SubReportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            e.DataSources.Add(new ReportDataSource(ListeRapports.BulletinLignes_DS, GetLignesBulletinData()));
        }
    }
}
