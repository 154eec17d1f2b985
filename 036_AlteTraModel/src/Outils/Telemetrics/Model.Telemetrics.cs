/*
 * Provides lookup points for the telemetry and audit-trail services registered in
 * SbfServiceContainer, with no-op implementations used when none is registered. It also holds the
 * event and property name constants for telemetry and the data shape of an audit-trail entry. Each
 * Instance property queries the container on every access and, if the lookup returns null, hands
 * back a new no-op service, so callers never receive null from it.
 */
using System;
using Sage.Common.Tools.Services;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.Outils.Telemetrics
{
    public class DummyTelemetryService : ITelemetryService
    {

        public string ServiceName => nameof(DummyTelemetryService);

        /// <summary>
        /// Returns a new DummyTelemetryClient on each call, so callers can use the result without a
        /// null check.
        /// </summary>
        public ITelemetryClient TrackEvent(string eventName)
        {
            return new DummyTelemetryClient();
        }

        public void TrackMetric(string name, double value)
        {

        }

    }

    /// <summary>
    /// Static class to allow cloud telemetry services.
    /// </summary>
    public static class TelemetryService
    {
        #region Public Fields

        /// <summary>
        /// Event names for TrackEvent. Being const, their values are copied into calling assemblies
        /// at compile time, so a changed value only reaches code that is rebuilt against it.
        /// </summary>
        public const string EventReport = "Report";
        public const string EventLogin = "Login";
        public const string EventDsnComputing = "DsnCalculation";
        public const string EventPayslipComputing = "PayslipCalculation";
        public const string EventPayrollPlanUpdate = "PayrollPlanUpdate";
        public const string EventCompanyProvisioning = "CompanyProvisioning";
        public const string EventEmployeeAnonymization = "EmployeeAnonymization";
        public const string EventPayrunInit = "PayrunInit";
        public const string EventImport = "Import";
        public const string EventLogout = "Logout";
        public const string EventReleaseMemory = "ReleaseMemory";
        public const string EventDashboard = "Dashboard";
        public const string EventDsnControl = "DsnControl";
        public const string EdiSubmission = "EdiSubmission";
        public const string EventCrmPas = "CrmPas";
        public const string EventAdministration = "Administration";
        public const string EventMailMerge = "MailMerge";
        public const string EventActiveCache = "ActiveCache";
        public const string EventPayElement = "PayElement";

        /// <summary>
        /// Property keys for tracked events, copied into callers at compile time in the same way as
        /// the event names.
        /// </summary>
        public const string PropertyType = "Type";
        public const string PropertyNature = "Nature";
        public const string PropertyOrigin = "Origin";
        public const string PropertyOriginId = "OriginId";
        public const string PropertyTemplate = "Template";
        public const string PropertySource = "Source";
        public const string PropertyProductCode = "ProductCode";
        public const string PropertyForceInitialization = "ForceInitialization";
        public const string PropertyActiveCachesCount = "ActiveCachesCount";
        public const string PropertyDocumentCount = "DocumentCount";
        public const string PropertyEntityCount = "EntityCount";
        public const string PropertyOperation = "Operation";
        public const string PropertyCloudId = "CloudId";

        #endregion

        /// <summary>
        /// Not cached: each access asks the container again, and when no ITelemetryService is
        /// registered a fresh DummyTelemetryService is allocated, so two accesses need not return
        /// the same object.
        /// </summary>
        public static ITelemetryService Instance => SbfServiceContainer.Instance.GetService<ITelemetryService>() ?? new DummyTelemetryService();
    }
}

namespace AlteTra.Model.Outils.AuditTrail
{
    #region AuditTrail

    /// <summary>
    /// Carries a context type fixed at construction; there is no setter.
    /// </summary>
    public class AuditTrailContext
    {
        public AuditTrailContextType Type { get; }

        public AuditTrailContext(AuditTrailContextType type)
        {
            Type = type;
        }


    }

    /// <summary>
    /// Plain holder for one audit-trail entry: every field is a settable string except CommitDate,
    /// and nothing here validates or fills them.
    /// </summary>
    public class AuditTrailItem
    {
        public string TransactionId { get; set; }
        public DateTime CommitDate { get; set; }
        public string Changes { get; set; }
        public string Context { get; set; }
        public string UserId { get; set; }
        public string EntityId { get; set; }
        public string EntityName { get; set; }
        public string TransactionState { get; set; }
        public string RootEmployeeId { get; set; }
        public string RootOfficeId { get; set; }
        public string RootPayslipId { get; set; }
        public string CompanyCode { get; set; }
    }

    public class DummyAuditTrailService : IAuditTrailService
    {
        public string ServiceName => nameof(DummyAuditTrailService);

        /// <summary>
        /// Ignores the committed object and its transaction data.
        /// </summary>
        public void InterceptCommit(UbiBaseObject obj, string transactionId, UbiBaseObject.StateEnum transactionState)
        {

        }

        public void SetContext(AuditTrailContextType contextType)
        {

        }
    }

    /// <summary>
    /// Static class to support audit trail
    /// </summary>
    public static class AuditTrailService
    {
        /// <summary>
        /// Same lookup as TelemetryService.Instance: resolved on each access, falling back to a new
        /// DummyAuditTrailService when nothing is registered.
        /// </summary>
        public static IAuditTrailService Instance => SbfServiceContainer.Instance.GetService<IAuditTrailService>() ?? new DummyAuditTrailService();
    }

    #endregion
}
