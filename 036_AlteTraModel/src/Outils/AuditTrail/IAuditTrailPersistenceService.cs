/*
 * Contract for a service that stores one AuditTrailItem per SaveAuditTrail call.
 */
using Sage.Common.Tools.Services;

namespace AlteTra.Model.Outils.AuditTrail
{
    public interface IAuditTrailPersistenceService : ISctService
    {
        void SaveAuditTrail(AuditTrailItem auditTrailItem);
    }
}
