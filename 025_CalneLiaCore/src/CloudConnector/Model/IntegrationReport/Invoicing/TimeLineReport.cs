/*
 * Collects the outcomes of importing time lines. Each result passed to AddDetail updates the
 * counters and goes into the integrated or the rejected list, while Errors is a list of plain
 * messages filled through its getter. Status is derived from the counters and the error count.
 * ToString renders a French summary: counts, then rejects, errors and integrated lines. The
 * ShouldSerialize methods let Json.NET skip empty rejected and error lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using CalneLia.Core.Log;

namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.Invoicing
{
    public class TimeLineReport
    {
        public UpdateCounters Counters { get; } = new UpdateCounters();
        public List<TimeLineRejectedDetails> RejectedDetails { get; } = new List<TimeLineRejectedDetails>();
        public List<TimeLineIntegratedDetails> IntegratedDetails { get; } = new List<TimeLineIntegratedDetails>();
        public List<string> Errors { get; } = new List<string>();

        /// <summary>
        /// Serialised as the enum name rather than its number.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public IntegrationStatus Status
        {
            get
            {
                var addedUpdatedDeleted = 0;
                var rejected = 0;

                addedUpdatedDeleted += Counters.AddedCount + Counters.UpdatedCount + Counters.DeletedCount;
                rejected += Counters.RejectedCount;

                // No line counted at all gives NotProcessed, even if Errors holds messages.
                if (rejected == 0 && addedUpdatedDeleted == 0)
                {
                    return IntegrationStatus.NotProcessed;
                }

                // No reject and no error gives Integrated; for example, 3 added and 0 rejected.
                if (rejected == 0 && Errors.Count == 0)
                {
                    return IntegrationStatus.Integrated;
                }

                // Reaching here means a reject or an error exists. Any integrated line or any
                // error then gives Partial; for example, 2 added and 1 rejected, or 0 rejected
                // with one error.
                if(addedUpdatedDeleted > 0 || Errors.Count > 0)
                {
                    return IntegrationStatus.Partial;
                }

                // Only rejects, with no integrated line and no error; for example, 0 added and 4
                // rejected gives Rejected.
                return IntegrationStatus.Rejected;
            }
        }


        /// <summary>
        /// Emptiness is left to the counters; the Errors list is not considered.
        /// </summary>
        public bool IsEmpty()
        {
            return Counters.IsEmpty();
        }

        /// <summary>
        /// A success increments the counter matching its action and always goes into the integrated
        /// list. An action other than Add, Delete or Update increments no counter but is still
        /// listed.
        /// </summary>
        public void AddDetail(AbstractTimeLineExecuteResult timeLineResult)
        {
            switch (timeLineResult)
            {
                case SuccessTimeLineExecuteResult success:
                    switch (success.UpdateAction)
                    {
                        case UpdateAction.Add:
                            Counters.AddedCount++;
                            break;
                        case UpdateAction.Delete:
                            Counters.DeletedCount++;
                            break;
                        case UpdateAction.Update:
                            Counters.UpdatedCount++;
                            break;
                    }

                    IntegratedDetails.Add(new TimeLineIntegratedDetails(success));
                    break;
                // Any result that is not a success is counted as rejected and cast to
                // FailureTimeLineExecuteResult, so any other subtype throws an
                // InvalidCastException here.
                default:
                    Counters.RejectedCount++;
                    RejectedDetails.Add(new TimeLineRejectedDetails((FailureTimeLineExecuteResult)timeLineResult));
                    break;
            }
        }

        /// <summary>
        /// Rendering rejects logs the failures that are not business errors through the given
        /// logger, so the logger is needed whenever such rejects exist.
        /// </summary>
        public string ToString(bool technical, ILogger logger)
        {
            var rapport = new StringBuilder();

            rapport.Append($"\t- {Counters.AddedCount} lignes de temps importées");
            rapport.Append(Environment.NewLine);
            rapport.Append($"\t- {Counters.UpdatedCount} lignes de temps modifiées");
            rapport.Append(Environment.NewLine);
            rapport.Append($"\t- {Counters.DeletedCount} lignes de temps supprimées");
            rapport.Append(Environment.NewLine);
            rapport.Append($"\t- {Counters.RejectedCount} lignes de temps rejetées");
            rapport.Append(Environment.NewLine);
            rapport.Append(Environment.NewLine);

            // Each detail section appears only when its list is not empty and ends with a blank
            // line.
            if (RejectedDetails.Any())
            {
                rapport.Append("\tDétail des rejets :");
                rapport.Append(Environment.NewLine);

                foreach (var o in RejectedDetails)
                {
                    rapport.Append("\t\t- " + o.ToString(technical, logger));
                    rapport.Append(Environment.NewLine);
                }

                rapport.Append(Environment.NewLine);
            }

            if (Errors.Any())
            {
                // This header has no leading tab, unlike the other two section headers.
                rapport.Append("Détail des erreurs :");
                rapport.Append(Environment.NewLine);

                foreach (var o in Errors)
                {
                    rapport.Append("\t- " + o);
                    rapport.Append(Environment.NewLine);
                }

                rapport.Append(Environment.NewLine);
            }

            if (IntegratedDetails.Any())
            {
                rapport.Append("\tDétail des lignes intégrées :");
                rapport.Append(Environment.NewLine);

                foreach (var o in IntegratedDetails)
                {
                    // Integrated entries use their parameterless ToString, so the technical flag
                    // does not change them.
                    rapport.Append("\t\t- " + o.ToString());
                    rapport.Append(Environment.NewLine);
                }

                rapport.Append(Environment.NewLine);
            }

            return rapport.ToString();
        }

        /// <summary>
        /// Json.NET calls ShouldSerializeX by convention to decide whether to write property X, so
        /// empty lists are omitted. IntegratedDetails has no such method and is always written.
        /// </summary>
        public bool ShouldSerializeRejectedDetails()
        {
            return RejectedDetails.Count > 0;
        }

        public bool ShouldSerializeErrors()
        {
            return Errors.Count > 0;
        }
    }
}
