/*
 * Outcome of lettering one accounting line. Next to the message it keeps the letter applied, the
 * line, the line's UUID and the update action, all as public fields. Because it derives from the
 * element result base, it can sit in an event's parts list.
 */
using CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting;
using CalneLia.Core.Model.Accounting;
using System;

namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Lettering
{
    public class AbstractLetteringExecuteResult : AbstractBaseElementExecuteResult
    {
        public IAccountingLine Ligne;
        public Guid LineUuid;
        public AccountLetter AccountLetter;
        public UpdateAction Action;

        public AbstractLetteringExecuteResult(string message, AccountLetter accountLetter,
              IAccountingLine letteringLine, UpdateAction action, Guid lineUuid) : base(message)
        {
            Ligne = letteringLine;
            AccountLetter = accountLetter;
            Action = action;
            LineUuid = lineUuid;
        }
    }
}
