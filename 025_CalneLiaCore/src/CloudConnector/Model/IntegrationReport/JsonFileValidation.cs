/*
 * Validation outcome for one JSON file: an overall result plus per-entry errors, which Json.NET
 * writes only when at least one exists.
 */
using System.Collections.Generic;

namespace CalneLia.Core.CloudConnector.Model.IntegrationReport
{
    public class JsonFileValidation
    {
        public ValidationResult Result { get; set; }

        public bool ShouldSerializeValidationErrors()
        {
            return ValidationErrors.Count > 0;
        }

        public List<JsonValidationError> ValidationErrors { get; set; } = new List<JsonValidationError>();
    }
}
