/*
 * Collects CRM company and contact integration results per group, renders them as a French text
 * report, and derives a status from whether any error was recorded. Company results are tallied in
 * Counters keyed by group code, and contact results in ContactsCounters keyed by company name. The
 * public AddDetail overloads create the counter entry on first use and then pass the result to the
 * matching private ProcessResult. ProcessResult raises a count and appends to a detail list, and
 * for a failure it also records the message in Errors. ToString reads these three collections in
 * order: companies, then contacts, then errors.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Company;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Company.Contact;
using CalneLia.Core.Log;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.Crm
{
    public class CrmReport
    {
        /// <summary>
        /// Maps group code to company counters; AddDetail creates an entry for each new group code.
        /// </summary>
        public Dictionary<string, UpdateCounters> Counters { get; set; } = new Dictionary<string, UpdateCounters>();
        /// <summary>
        /// Maps company name to contact counters, so contacts of same-named companies in different
        /// groups share one entry.
        /// </summary>
        public Dictionary<string, UpdateCounters> ContactsCounters { get; set; } = new Dictionary<string, UpdateCounters>();
        /// <summary>
        /// Holds the messages of every failed company or contact result in arrival order, and any
        /// entry makes the status Rejected.
        /// </summary>
        public List<string> Errors { get; } = new List<string>();

        /// <summary>
        /// The status is never Partial or NotProcessed, and a report with no results at all is
        /// Integrated.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public IntegrationStatus Status => Errors.Count > 0 ? IntegrationStatus.Rejected : IntegrationStatus.Integrated;

        public string ToString(bool technical, ILogger logger)
        {
            StringBuilder builder = new StringBuilder();
            // Each group prints four counts, each followed by its detail list only when that list
            // is non-empty, and then a blank line.
            if (Counters.Any())
            {
                foreach (KeyValuePair<string, UpdateCounters> item in Counters)
                {
                    string groupCode = item.Key;
                    builder.Append("*** Groupe de dossiers " + groupCode + " ***");
                    builder.Append(System.Environment.NewLine);
                    builder.Append($"\t- {item.Value.AddedCount} dossier(s) importé(s)");
                    builder.Append(System.Environment.NewLine);
                    if (!string.IsNullOrEmpty(item.Value.AddedDetails))
                    {
                        builder.Append("\tDossier(s) concerné(s) : " + item.Value.AddedDetails);
                        builder.Append(System.Environment.NewLine);
                    }
                    builder.Append($"\t- {item.Value.UpdatedCount} dossier(s) modifié(s)");
                    builder.Append(System.Environment.NewLine);
                    if (!string.IsNullOrEmpty(item.Value.UpdatedDetails))
                    {
                        builder.Append("\tDossier(s) concerné(s) : " + item.Value.UpdatedDetails);
                        builder.Append(System.Environment.NewLine);
                    }
                    builder.Append($"\t- {item.Value.DeletedCount} dossier(s) supprimé(s)");
                    builder.Append(System.Environment.NewLine);
                    if (!string.IsNullOrEmpty(item.Value.DeletedDetails))
                    {
                        builder.Append("\tDossier(s) concerné(s) : " + item.Value.DeletedDetails);
                        builder.Append(System.Environment.NewLine);
                    }
                    builder.Append($"\t- {item.Value.RejectedCount} dossier(s) rejeté(s)");
                    builder.Append(System.Environment.NewLine);
                    if (!string.IsNullOrEmpty(item.Value.RejectedDetails))
                    {
                        builder.Append("\tDossier(s) concerné(s) : " + item.Value.RejectedDetails);
                        builder.Append(System.Environment.NewLine);
                    }
                    builder.Append(System.Environment.NewLine);
                }
            }
            // Contacts use the same layout, keyed by company name, with role types in place of
            // company names in the detail lists.
            if (ContactsCounters.Any())
            {
                foreach (KeyValuePair<string, UpdateCounters> item in ContactsCounters)
                {
                    string groupCode = item.Key;
                    builder.Append("*** Dossier " + groupCode + " ***");
                    builder.Append(System.Environment.NewLine);
                    builder.Append($"\t- {item.Value.AddedCount} contact(s) importé(s)");
                    builder.Append(System.Environment.NewLine);
                    if (!string.IsNullOrEmpty(item.Value.AddedDetails))
                    {
                        builder.Append("\tType(s) concerné(s) : " + item.Value.AddedDetails);
                        builder.Append(System.Environment.NewLine);
                    }
                    builder.Append($"\t- {item.Value.UpdatedCount} contact(s) modifié(s)");
                    builder.Append(System.Environment.NewLine);
                    if (!string.IsNullOrEmpty(item.Value.UpdatedDetails))
                    {
                        builder.Append("\tType(s) concerné(s) : " + item.Value.UpdatedDetails);
                        builder.Append(System.Environment.NewLine);
                    }
                    builder.Append($"\t- {item.Value.DeletedCount} contact(s) supprimé(s)");
                    builder.Append(System.Environment.NewLine);
                    if (!string.IsNullOrEmpty(item.Value.DeletedDetails))
                    {
                        builder.Append("\tType(s) concerné(s) : " + item.Value.DeletedDetails);
                        builder.Append(System.Environment.NewLine);
                    }
                    builder.Append($"\t- {item.Value.RejectedCount} contact(s) rejeté(s)");
                    builder.Append(System.Environment.NewLine);
                    if (!string.IsNullOrEmpty(item.Value.RejectedDetails))
                    {
                        builder.Append("\tType(s) concerné(s) : " + item.Value.RejectedDetails);
                        builder.Append(System.Environment.NewLine);
                    }
                    builder.Append(System.Environment.NewLine);
                }
            }
            // Errors are listed once here, after all groups, not under the group they came from.
            if (Errors.Any<string>())
            {
                builder.Append("Détail des erreurs :");
                builder.Append(System.Environment.NewLine);
                foreach (string item in Errors)
                {
                    builder.Append("\t- " + item);
                    builder.Append(System.Environment.NewLine);
                }
                builder.Append(System.Environment.NewLine);
            }
            return builder.ToString();
        }

        /// <summary>
        /// The entry must be created first, because ProcessResult indexes Counters directly and
        /// would throw for a missing key.
        /// </summary>
        public void AddDetail(AbstractCompanyEventResult result)
        {
            string groupCode = result.GroupCode;
            if (!Counters.ContainsKey(groupCode))
            {
                Counters[groupCode] = new UpdateCounters();
            }
            ProcessResult(result);
        }

        public void AddDetail(AbstractCompanyContactEventResult result)
        {
            // Contacts are grouped by company name, not by group code.
            string groupCode = result.CompanyName;
            if (!ContactsCounters.ContainsKey(groupCode))
            {
                ContactsCounters[groupCode] = new UpdateCounters();
            }
            // The static type of result selects the contact overload of ProcessResult.
            ProcessResult(result);
        }

        /// <summary>
        /// Precondition: Counters already holds an entry for result.GroupCode, which AddDetail
        /// ensures.
        /// </summary>
        private void ProcessResult(AbstractCompanyEventResult result)
        {
            string groupCode = result.GroupCode;
            // Successes are split by Action, and a success with any other action changes nothing.
            // Failures count as rejections whatever their action.
            if (result is SuccessCompanyEventResult)
            {
                if (result.Action == UpdateAction.Add)
                {
                    Counters[groupCode].AddedCount++;
                    // Each entry is appended with a trailing comma and space, so two additions
                    // give "X (1), Y (2), " and the printed list ends with that separator.
                    Counters[groupCode].AddedDetails += result.CompanyName + " (" + result.CompanyCode + "), ";
                }
                else if (result.Action == UpdateAction.Update)
                {
                    Counters[groupCode].UpdatedCount++;
                    Counters[groupCode].UpdatedDetails += result.CompanyName + " (" + result.CompanyCode + "), ";
                }
                else if (result.Action == UpdateAction.Delete)
                {
                    Counters[groupCode].DeletedCount++;
                    Counters[groupCode].DeletedDetails += result.CompanyName + " (" + result.CompanyCode + "), ";
                }
            }
            else
            {
                // A failure updates both the group's rejected tally and the shared Errors list,
                // and the latter is what turns Status to Rejected.
                Counters[groupCode].RejectedCount++;
                Counters[groupCode].RejectedDetails += result.CompanyName + " (" + result.CompanyCode + "), ";
                Errors.Add(result.Message);
            }
        }

        /// <summary>
        /// Precondition: ContactsCounters already holds an entry for result.CompanyName.
        /// </summary>
        private void ProcessResult(AbstractCompanyContactEventResult result)
        {
            string groupCode = result.CompanyName;
            if (result is SuccessCompanyContactEventResult)
            {
                if (result.Action == UpdateAction.Add)
                {
                    ContactsCounters[groupCode].AddedCount++;
                    // Only the role type is recorded, so two added contacts with the same role
                    // show that role twice in the list.
                    ContactsCounters[groupCode].AddedDetails += result.RoleType + ", ";
                }
                else if (result.Action == UpdateAction.Update)
                {
                    ContactsCounters[groupCode].UpdatedCount++;
                    ContactsCounters[groupCode].UpdatedDetails += result.RoleType + ", ";
                }
                else if (result.Action == UpdateAction.Delete)
                {
                    ContactsCounters[groupCode].DeletedCount++;
                    ContactsCounters[groupCode].DeletedDetails += result.RoleType + ", ";
                }
            }
            else
            {
                // As with companies, a failed contact both counts as rejected and adds its message
                // to Errors.
                ContactsCounters[groupCode].RejectedCount++;
                ContactsCounters[groupCode].RejectedDetails += result.RoleType + ", ";
                Errors.Add(result.Message);
            }
        }
    }
}
