/*
 * Lists the contexts given to IAuditTrailService.SetContext; Default is 0.
 */
namespace AlteTra.Model.Outils.AuditTrail
{
    public enum AuditTrailContextType
    {
        Default,
        CompanyProvisioning,
        PayslipModelReplication
    }
}
