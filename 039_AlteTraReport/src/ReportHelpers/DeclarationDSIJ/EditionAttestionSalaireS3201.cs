/*
 * Builds the S3201 salary attestation report: a header report bound to a list of attestations,
 * with a line sub-report filled for each attestation. When the report engine processes a
 * sub-report, the handler takes the sub-report's first parameter as an indice, finds the
 * attestation whose Indice matches and binds its Salaires list.
 */
using System.Collections.Generic;
using Microsoft.Reporting.WinForms;
using AlteTra.Report.ReportDesign;
using AlteTra.Report.ReportHelpers.Main;

namespace AlteTra.Report.ReportHelpers.DeclarationDSIJ
{
    internal class EditionAttestionSalaireS3201 : Edition
    {
        private List<AttestationDeSalaireDSIJ> _listeEntete;
        
        internal EditionAttestionSalaireS3201(List<AttestationDeSalaireDSIJ> listeAttestation)
            : base(ListeRapports.S3201NomRapportEntete)
        {
            _listeEntete = listeAttestation;

            // An empty list adds no header data source and, in this constructor, attaches no
            // handler.
            if (_listeEntete.Count > 0)
            {
                Report.DataSources.Add(new ReportDataSource(ListeRapports.S3201Entete_DS, _listeEntete));
                Report.SubreportProcessing += new SubreportProcessingEventHandler(_subReportProcessing);
            }
        }

        /// <summary>
        /// Reuses a given LocalReport; this constructor adds only the header data source, and the
        /// handler is attached by ChargeSousRapports.
        /// </summary>
        internal EditionAttestionSalaireS3201(LocalReport localReport, List<AttestationDeSalaireDSIJ> listeAttestation)
            : base(localReport, ListeRapports.S3201NomRapportEntete)
        {
            _listeEntete = listeAttestation;

            if (_listeEntete.Count > 0)
            {
                Report.DataSources.Add(new ReportDataSource(ListeRapports.S3201Entete_DS, _listeEntete));
            }
        }

        protected override void ChargeSousRapports()
        {
            base.ChargeSousRapports();

            Report.LoadSubreportDefinition(ListeRapports.S3201Lignes, ListeRapports.GetReportDefinition(ListeRapports.S3201NomRapportLignes));
            Report.SubreportProcessing += new SubreportProcessingEventHandler(_subReportProcessing);
        }

        /// <summary>
        /// Linear search comparing the text form of Indice; returns the first match's Salaires, or
        /// null when none matches.
        /// </summary>
        private List<AttestationDeSalaireDSIJ_Salaire> _getListeSalairesAttestation(string indice)
        {
            List<AttestationDeSalaireDSIJ_Salaire> listeResultat = null;

            foreach (AttestationDeSalaireDSIJ item in _listeEntete)
            {
                if (item.Indice.ToString() == indice)
                {
                    listeResultat = item.Salaires;
                    break;
                }
            }

            return listeResultat;
        }

        private void _subReportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            // Expects the sub-report's first parameter to carry the indice as its first value.
            e.DataSources.Add(new ReportDataSource(ListeRapports.S3201Lignes_DS, _getListeSalairesAttestation(e.Parameters[0].Values[0])));
        }
    }
}
