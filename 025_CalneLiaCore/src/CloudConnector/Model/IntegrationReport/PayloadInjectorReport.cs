/*
 * Full report of one payload injection batch, combining payload file validation, an optional
 * technical failure and a business report. Status and FormatedReport check, in order, a technical
 * failure, invalid payload files and then the business report, though Status first honours certain
 * stored values. GetIntegrationReportDescription and UnexpectedError flatten this state into a
 * description and a JSON error text.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using CalneLia.Core.Log;
using System;
using System.Collections.Generic;

namespace CalneLia.Core.CloudConnector.Model.IntegrationReport
{
    public class PayloadInjectorReport : IIntegrationReport
    {
        IntegrationStatus status = IntegrationStatus.NotProcessed;

        ILogger Logger { get; }

        public Guid BatchId { get; set; }

        public IBusinessReport BusinessReport { get; set; }

        public string ApplicationName { get; set; }

        public string Company { get; set; }

        public TechnicalReport TechnicalReport { get; set; }

        public PayloadValidationReport PayloadReport { get; } = new PayloadValidationReport();

        public List<Guid> IdentifiersDatas { get; set; }

        public List<string> ResultsBadMessages { get; set; }

        public DateTime? ProcessedDate { get; set; }

        public PayloadInjectorReport(ILogger logger)
        {
            Logger = logger;
        }

        [JsonConverter(typeof(StringEnumConverter))]
        public IntegrationStatus Status
        {
            get
            {
                // The stored value wins when it is NotProcessed, or when it is Rejected and a
                // technical report exists; any other stored value falls through. For example, a
                // stored Rejected with no technical report and all files valid yields the business
                // report's status.
                if (status == IntegrationStatus.NotProcessed || (status == IntegrationStatus.Rejected && TechnicalReport != null))
                {
                    return status;
                }

                if (!PayloadReport.Valid)
                {
                    return IntegrationStatus.Rejected;
                }

                // Reached only when every file is valid, or there are none, so BusinessReport must
                // be set by then.
                return BusinessReport.Status;
            }

            set
            {
                status = value;
            }
        }

        public string UnexpectedError()
        {
            // Returns an empty string when there is no technical report. Otherwise it returns one
            // JSON object holding the exception text, message, batch, company, application and the
            // current Status getter result.
            if (TechnicalReport != null)
            {
                JObject error = new JObject();
                error.Add("exception", TechnicalReport.Exception?.ToString());
                error.Add("message", TechnicalReport.Message);
                error.Add("batchId", BatchId);
                error.Add("company", Company);
                error.Add("application", ApplicationName);
                error.Add("status", Status.ToString());

                return JsonConvert.SerializeObject(error);
            }

            return string.Empty;
        }

        public string ToJson()
        {
            // Indented JSON of the public properties with nulls left out. Logger is not public, so
            // it is skipped. TechnicalReport contributes only its message, and
            // ShouldSerializeBusinessReport drops the business report for an invalid payload.
            return JsonConvert.SerializeObject(
                this,
                Formatting.Indented,
                new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore,
                    MaxDepth = 256
                });
        }

        private string GetContentBusinessReport()
        {
            return BusinessReport.ToString(false, ApplicationName, Logger);
        }

        public string FormatedReport()
        {
            // A technical failure takes precedence even over invalid payload files; when Exception
            // is null the type prints as empty text.
            if (TechnicalReport != null)
            {
                return $"Une exception non gérée {TechnicalReport.Exception?.GetType()} a été levée.";
            }

            if (!PayloadReport.Valid)
            {
                return "Les données envoyées par " + ApplicationName + " ne respectent pas le format attendu.";
            }

            return GetContentBusinessReport();
        }

        public IntegrationReportDescription GetIntegrationReportDescription()
        {
            IntegrationReportDescription description = new IntegrationReportDescription();
            // The lists are shared by reference, not copied, and are null if never set, replacing
            // the empty lists built by the description constructor.
            description.IdentifiersDatas = IdentifiersDatas;
            description.ResultsBadMessages = ResultsBadMessages;
            description.UnexpectedError = UnexpectedError();

            if (PayloadReport != null && PayloadReport.FilesValidation != null)
            {
                // Validation errors of all files are concatenated in dictionary enumeration order;
                // a file without an error list is skipped.
                foreach (KeyValuePair<string, JsonFileValidation> entry in PayloadReport.FilesValidation)
                {
                    JsonFileValidation fileValidation = entry.Value;
                    if (fileValidation != null && fileValidation.ValidationErrors != null)
                    {
                        description.ErrorsDescription.AddRange(fileValidation.ValidationErrors);
                    }
                }
            }

            return description;
        }

        /// <summary>
        /// Json.NET convention: the business report is written only when every payload file is
        /// valid.
        /// </summary>
        public bool ShouldSerializeBusinessReport()
        {
            return PayloadReport.Valid;
        }
    }
}
