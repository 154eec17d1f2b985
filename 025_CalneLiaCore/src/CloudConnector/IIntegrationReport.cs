/*
 * Describes the result of injecting one batch: its overall status and business report, text, JSON
 * and descriptor renderings, and settable metadata such as application name, company, data
 * identifiers, error messages and processing date.
 */
using CalneLia.Core.CloudConnector.Model.IntegrationReport;
using System;
using System.Collections.Generic;

namespace CalneLia.Core.CloudConnector
{
    public interface IIntegrationReport
    {
        IntegrationStatus Status { get; }
        IBusinessReport BusinessReport { get; }

        Guid BatchId { get; set; }

        string UnexpectedError();

        string ToJson();

        string FormatedReport();

        IntegrationReportDescription GetIntegrationReportDescription();

        string ApplicationName { get; set; }

        string Company { get; set; }

        List<Guid> IdentifiersDatas { get; set; }

        List<String> ResultsBadMessages { get; set; }

        Nullable<DateTime> ProcessedDate { get; set; }
    }
}
