/*
 * Auditing contract: SetContext picks an AuditTrailContextType; InterceptCommit receives an object
 * with its transaction id and state.
 */
using Sage.Common.Tools.Services;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.Outils.AuditTrail
{
    public interface IAuditTrailService : ISctService
    {
        void InterceptCommit(UbiBaseObject obj, string transactionId, UbiBaseObject.StateEnum transactionState);
        void SetContext(AuditTrailContextType contextType);
    }
}
