/*
 * Business report for invoicing imports, wrapping a TimeLineReport that supplies emptiness, status
 * and the detail text. Its status stays NotProcessed until a caller sets another value; after that
 * it reports the time line report's status. Its text adds a header naming the import type, and
 * Json.NET omits the time line report when it is empty.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Linq;
using System.Text;

namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.Invoicing
{
    public class InvoicingBusinessIntegrationReport : IBusinessReport
    {
        IntegrationStatus status = IntegrationStatus.NotProcessed;

        [JsonConverter(typeof(StringEnumConverter))]
        public IntegrationStatus Status
        {
            get
            {
                // Any stored value other than NotProcessed only unlocks the derived status: even a
                // stored Rejected still returns TimeLineReport.Status.
                if (status == IntegrationStatus.NotProcessed)
                {
                    return IntegrationStatus.NotProcessed;
                }

                return TimeLineReport.Status;
            }

            set
            {
                status = value;
            }
        }

        public bool IsEmpty()
        {
            return TimeLineReport.IsEmpty();
        }

        public string ToString(bool technical, string importType, CalneLia.Core.Log.ILogger logger)
        {
            string exprFile = "*** Synchronisation des données " + importType + " vers GE";
            StringBuilder report = new StringBuilder();
            report.Append(exprFile);
            report.Append(Environment.NewLine);
            report.Append(Environment.NewLine);
            report.Append(TimeLineReport.ToString(technical, logger));
            return report.ToString();
        }

        public TimeLineReport TimeLineReport { get; set; } = new TimeLineReport();

        public string Type { get; } = "Invoicing";

        public bool ShouldSerializeTimeLineReport()
        {
            return !TimeLineReport.IsEmpty();
        }
    }
}
