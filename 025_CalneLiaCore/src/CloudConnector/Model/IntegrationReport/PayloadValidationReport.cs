/*
 * Aggregates the per-file JSON validations of a payload, keyed by a string. Overall validity and
 * the failure messages are derived again on each access.
 */
using System.Collections.Generic;

namespace CalneLia.Core.CloudConnector.Model.IntegrationReport
{
    public class PayloadValidationReport
    {
        public bool Valid
        {
            get
            {
                // An empty dictionary counts as valid; a single invalid file makes the whole
                // payload invalid.
                foreach (KeyValuePair<string, JsonFileValidation> entry in FilesValidation)
                {
                    if (!entry.Value.Result.Valid)
                    {
                        return false;
                    }
                }

                return true;
            }
        }

        public List<string> MessagesBad
        {
            get
            {
                // Builds a fresh list on each call, with one message per invalid file, so two
                // files with one invalid give a single message.
                List<string> errors = new List<string>();
                foreach (KeyValuePair<string, JsonFileValidation> entry in FilesValidation)
                {
                    if (!entry.Value.Result.Valid)
                    {
                        errors.Add(entry.Value.Result.Message);
                    }
                }

                return errors;
            }
        }

        public Dictionary<string, JsonFileValidation> FilesValidation { get; set; } = new Dictionary<string, JsonFileValidation>();
    }
}
