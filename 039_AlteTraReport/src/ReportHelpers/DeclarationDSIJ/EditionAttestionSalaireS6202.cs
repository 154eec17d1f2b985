/*
 * Builds the S6202 salary attestation report: the header is bound to the attestation list, and
 * three line sub-reports are loaded (S6202LignesSalaireRef, S6202LignesInterruption,
 * S6202LignesRappelsSalaire). For each sub-report request, the handler reads the indice from the
 * first parameter, finds the matching attestation and adds all three of its lists as data sources,
 * so one lookup serves whichever sub-report asked.
 */
using System.Collections.Generic;
using Microsoft.Reporting.WinForms;
using AlteTra.Report.ReportDesign;
using AlteTra.Report.ReportHelpers.Main;

namespace AlteTra.Report.ReportHelpers.DeclarationDSIJ
{
    internal class EditionAttestionSalaireS6202 : Edition
    {
        private List<AttestationDeSalaireDSIJ> _listeEntete;

        internal EditionAttestionSalaireS6202(List<AttestationDeSalaireDSIJ> listeAttestation)
            : base(ListeRapports.S6202NomRapportEntete)
        {
            _listeEntete = listeAttestation;

            // Empty list: this constructor adds no header data source and no handler.
            if (_listeEntete.Count > 0)
            {
                Report.DataSources.Add(new ReportDataSource(ListeRapports.S6202Entete_DS, _listeEntete));
                Report.SubreportProcessing += new SubreportProcessingEventHandler(_subReportProcessing);
            }
        }

        internal EditionAttestionSalaireS6202(LocalReport localReport, List<AttestationDeSalaireDSIJ> listeAttestation)
            :base(localReport, ListeRapports.S6202NomRapportEntete)
        {
            _listeEntete = listeAttestation;

            if (_listeEntete.Count > 0)
            {
                Report.DataSources.Add(new ReportDataSource(ListeRapports.S6202Entete_DS, _listeEntete));
            }
        }

        /// <summary>
        /// Each sub-report name is paired with its definition before rendering; the handler is
        /// attached here too, the only place it is attached when the LocalReport constructor was
        /// used.
        /// </summary>
        protected override void ChargeSousRapports()
        {
            base.ChargeSousRapports();
            Report.LoadSubreportDefinition(ListeRapports.S6202LignesSalaireRef, ListeRapports.GetReportDefinition(ListeRapports.S6202NomRapportLignesSalairesRef));
            Report.LoadSubreportDefinition(ListeRapports.S6202LignesInterruption, ListeRapports.GetReportDefinition(ListeRapports.S6202NomRapportLignesInterruptions));
            Report.LoadSubreportDefinition(ListeRapports.S6202LignesRappelsSalaire, ListeRapports.GetReportDefinition(ListeRapports.S6202NomRapportLignesRappels));
            Report.SubreportProcessing += new SubreportProcessingEventHandler(_subReportProcessing);
        }

        private AttestationDeSalaireDSIJ _getAttestation(string indice)
        {
            AttestationDeSalaireDSIJ attestationDuSalarie = null;

            foreach (AttestationDeSalaireDSIJ item in _listeEntete)
            {
                if (item.Indice.ToString() == indice)
                {
                    attestationDuSalarie = item;
                    break;
                }
            }

            return attestationDuSalarie;
        }

        private void _subReportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            // Same first-match lookup on the text of Indice as the S3201 edition, but it returns
            // the whole attestation.
            AttestationDeSalaireDSIJ _attestationDeSalaireDuSalarie = _getAttestation(e.Parameters[0].Values[0]);

            // When no attestation matches, no data source is added for this sub-report.
            if (_attestationDeSalaireDuSalarie != null)
            {
                e.DataSources.Add(new ReportDataSource(ListeRapports.S6202LignesSalairesRef_DS, _attestationDeSalaireDuSalarie.Salaires));
                // Regularisations and InterruptionsActivite are not created by the attestation
                // constructor, so these sources are null unless the caller assigned the lists.
                e.DataSources.Add(new ReportDataSource(ListeRapports.S6202LignesRappels_DS, _attestationDeSalaireDuSalarie.Regularisations));
                e.DataSources.Add(new ReportDataSource(ListeRapports.S6202LignesInterruptions_DS, _attestationDeSalaireDuSalarie.InterruptionsActivite));
            }
        }
    }
}
