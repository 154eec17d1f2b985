/*
 * Summary data of an integration run: data identifiers, failure messages, JSON validation errors
 * and an unexpected-error text.
 */
using System;
using System.Collections.Generic;

namespace CalneLia.Core.CloudConnector.Model.IntegrationReport
{
    public class IntegrationReportDescription
    {
        public List<Guid> IdentifiersDatas { get; set; }

        public List<string> ResultsBadMessages { get; set; }

        public List<JsonValidationError> ErrorsDescription { get; set; }

        public string UnexpectedError { get; set; }

        /// <summary>
        /// The three lists start empty so callers can add to them directly, while UnexpectedError
        /// stays null until set.
        /// </summary>
        public IntegrationReportDescription()
        {
            IdentifiersDatas = new List<Guid>();
            ResultsBadMessages = new List<string>();
            ErrorsDescription = new List<JsonValidationError>();
        }
    }
}
