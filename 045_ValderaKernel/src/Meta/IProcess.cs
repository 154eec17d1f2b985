using System;
using Valdera.Kernel.Core.Scheduler;

namespace Valdera.Kernel.Meta
{
    /// <summary>
    /// A process run by the scheduler.
    /// </summary>
    public interface IProcess
    {
        void Execute(SbfTaskExecutionContext context);
    }

    /// <summary>
    /// Tells how a velnefen process runs.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class UbiVelnefenProcessAttribute : Attribute
    {
        public UbiVelnefenProcessAttribute(Types.UbiVelnefenProcessType processType)
        {
            ProcessType = processType;
        }

        public Types.UbiVelnefenProcessType ProcessType { get; }
    }
}

namespace Valdera.Kernel.Types
{
    public enum UbiVelnefenProcessType
    {
        Job
    }
}
