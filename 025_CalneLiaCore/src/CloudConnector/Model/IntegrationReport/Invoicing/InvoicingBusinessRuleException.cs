/*
 * Exception for a broken invoicing rule. Its message is the resource string whose key matches the
 * InvoicingBusinessError member name, looked up in the current UI culture.
 */
using System;
using System.Text;

namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.Invoicing
{
    public class InvoicingBusinessRuleException : Exception
    {
        public InvoicingBusinessRuleException(InvoicingBusinessError error) : base(InvoicingBusinessErrors.ResourceManager.GetString(error.ToString()))
        {
            Error = error;
        }

        public InvoicingBusinessError Error { get; }

    }
}
