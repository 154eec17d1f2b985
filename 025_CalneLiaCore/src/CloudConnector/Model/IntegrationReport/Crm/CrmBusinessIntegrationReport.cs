/*
 * Wraps one CRM report as a business report. Its status is read straight from that report, and it
 * never reports itself empty. Its text output puts a synchronisation heading naming the import
 * type ahead of the CRM report's own rendering.
 */
using CalneLia.Core.Log;
using System.Text;

namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.Crm
{
    public class CrmBusinessIntegrationReport : IBusinessReport
    {
        public string Type => "Crm";

        public CrmReport CrmReport { get; } = new CrmReport();

        public IntegrationStatus Status => CrmReport.Status;

        public bool IsEmpty()
        {
            // Returns false whatever the CRM report contains, so this report is never treated as
            // empty.
            return false;
        }

        public string ToString(bool technical, string importType, ILogger logger)
        {
            var rapport = new StringBuilder();

            // Two line breaks separate the heading from the CRM report text, which is rendered
            // with the same technical flag and logger.
            rapport.Append("*** Synchronisation des données " + importType + " vers GE");
            rapport.Append(System.Environment.NewLine);
            rapport.Append(System.Environment.NewLine);
            rapport.Append(CrmReport.ToString(technical, logger));

            return rapport.ToString();
        }
    }
}
