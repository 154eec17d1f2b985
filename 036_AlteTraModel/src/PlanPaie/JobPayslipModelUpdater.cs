using Valdera.Kernel.Core.Scheduler;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.PlanPaie
{
    /// <summary>
    /// Interface JobPayslipModelUpdater
    /// </summary>
    public interface IJobPayslipModelUpdater : IProcess
    {
        /// <summary>
        /// Gets the manager.
        /// </summary>
        /// <value>The manager.</value>
        IPlanPaieManager Manager { get; }

        /// <summary>
        /// Executes the specified context.
        /// </summary>
        /// <param name="context">The context.</param>
        void Execute(SbfTaskExecutionContext context);
    }

}
