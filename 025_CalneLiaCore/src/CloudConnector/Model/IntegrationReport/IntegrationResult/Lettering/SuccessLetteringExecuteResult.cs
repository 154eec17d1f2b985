/*
 * Successful lettering of a line. The message is fixed to "OK", and the letter, line, action and
 * line UUID are passed on unchanged.
 */
using System;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting;
using CalneLia.Core.Model.Accounting;

namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Lettering
{
    public class SuccessLetteringExecuteResult : AbstractLetteringExecuteResult
    {
        public SuccessLetteringExecuteResult(AccountLetter accountLetter, IAccountingLine letteringLine, UpdateAction action, Guid lineUuid) : 
            base("OK", accountLetter, letteringLine, action, lineUuid)
        {
        }
    }
}
