/*
 * Exception for a broken accounting business rule; its message is the resource string named after
 * the error value, which Error keeps.
 */
using System;

namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting
{
    public class AccountingBusinessRuleException : Exception
    {
        public AccountingBusinessError Error { get; }

        public AccountingBusinessRuleException(AccountingBusinessError error) : base(AccountingBusinessErrors.ResourceManager.GetString(error.ToString()))
        {
            Error = error;
        }
    }
}
