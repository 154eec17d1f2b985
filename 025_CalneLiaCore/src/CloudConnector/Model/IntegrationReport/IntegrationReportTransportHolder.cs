/*
 * Takes a one-time snapshot of an IIntegrationReport into plain settable properties, calling its
 * FormatedReport and GetIntegrationReportDescription once, so later changes to the report's status
 * or text are not reflected here.
 */
using System;

namespace CalneLia.Core.CloudConnector.Model.IntegrationReport
{
    public class IntegrationReportTransportHolder
    {
        public IntegrationStatus Status { get; set; }
        public Guid BatchId { get; set; }
        public string Company { get; set; }
        public string ApplicationName { get; set; }
        public string FormatedReport { get; set; }

        public IntegrationReportDescription IntegrationReportDescription { get; set; }

        public IntegrationReportTransportHolder(IIntegrationReport report)
        {
            // A null report leaves every property at its default: null strings and description, an
            // empty Guid and the enum's default status.
            if (report != null)
            {
                Status = report.Status;
                BatchId = report.BatchId;
                Company = report.Company;
                ApplicationName = report.ApplicationName;
                FormatedReport = report.FormatedReport();
                IntegrationReportDescription = report.GetIntegrationReportDescription();
            }
        }

    }
}
