/*
 * Central model-services contract. It runs object builders and mapping contexts, exposes the cache
 * and the export, domain-descriptor and parameter managers, builds query contexts and row counts,
 * and tracks async jobs by thread id.
 */
using System;
using Sage.Common.Tools.Services;
using Valdera.Kernel.Core;
using Valdera.Kernel.Threading;

namespace Valdera.Kernel.Meta
{
    /// <summary>
    /// Main entry point to the model services
    /// </summary>
    public interface UbiMainManager : ISctServiceContainerProvider
    {
        UbiTransactable ProcessObjectBuilder(UbiObjectBuilder builder, UbiErrorContainer errors, Boolean acceptWarnings);
        IUbiMappingContext CreateMappingContext(UbiObjectBuilder builder, Boolean trackModified);
        IUbiExportManager ExportManager { get; }
        UbiCache Cache { get; }
        /// <summary>
        /// Returns this manager as a more specific main manager type.
        /// </summary>
        MainManagerType GetMainManager<MainManagerType>() where MainManagerType : UbiMainManager;
        IUbiDomainDescriptorManager DomainDescriptorManager { get; }
        String DisplayName { get; }
        Boolean ScriptsAllowedForVariants { get; }
        IUbiDomainParameterValueManager DomainParameterValueManager { get; }
        Boolean IsInTransaction { get; }
        Boolean IsBoundToDataLayer { get; }
        SbfQueryContext CreateQueryContext();
        SbfQueryContext CreateQueryContext<InstanceType>() where InstanceType : UbiTransactable;
        Int32 GetRowCount<InstanceType>() where InstanceType : UbiTransactable;
        Int32 GetRowCount(UbiBaseObject.Factory factory);
        UbiProgressThreadStatus GetProgressStatus(Int64 threadId);
        /// <summary>
        /// Jobs are addressed by the same Int64 thread id that GetProgressStatus uses.
        /// </summary>
        void CancelAsyncJob(Int64 threadId);
    }

    /// <summary>
    /// Factory delegate for producing a main manager on demand.
    /// </summary>
    public delegate UbiMainManager UbiMainManagerCreateDelegate();

    public interface UbiManager
    {
        UbiMainManager UbiMainManager { get; }
    }

    public interface IUbiMainManagerProvider
    {
        UbiMainManager GetMainManager();
    }
}
