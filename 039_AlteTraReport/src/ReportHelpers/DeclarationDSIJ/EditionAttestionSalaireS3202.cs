/*
 * Builds the S3202 salary attestation report from a list of attestations bound as its single
 * header data source; it loads no sub-reports and registers no sub-report handler.
 */
using System.Collections.Generic;
using Microsoft.Reporting.WinForms;
using AlteTra.Report.ReportDesign;
using AlteTra.Report.ReportHelpers.Main;

namespace AlteTra.Report.ReportHelpers.DeclarationDSIJ
{
    internal class EditionAttestionSalaireS3202 : Edition
    {
        private List<AttestationDeSalaireDSIJ> _listeEntete;

        internal EditionAttestionSalaireS3202(List<AttestationDeSalaireDSIJ> listeAttestation)
            : base(ListeRapports.S3202NomRapportEntete)
        {
            _listeEntete = listeAttestation;

            // With an empty list no data source is added; the two constructors differ only in
            // which base constructor they call.
            if (_listeEntete.Count > 0)
            {
                Report.DataSources.Add(new ReportDataSource(ListeRapports.S3202Entete_DS, _listeEntete));
            }
        }

        internal EditionAttestionSalaireS3202(LocalReport localReport, List<AttestationDeSalaireDSIJ> listeAttestation)
            : base(localReport, ListeRapports.S3202NomRapportEntete)
        {
            _listeEntete = listeAttestation;

            if (_listeEntete.Count > 0)
            {
                Report.DataSources.Add(new ReportDataSource(ListeRapports.S3202Entete_DS, _listeEntete));
            }
        }
    }
}
