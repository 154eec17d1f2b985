using System;

namespace Valdera.Kernel.Diagnostics
{
    public enum SbfDesignPatternKind
    {
        Strategy
    }

    /// <summary>
    /// Marks a type as playing the given design pattern; it has no behaviour.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface)]
    public class SbfDesignPatternAttribute : Attribute
    {
        public SbfDesignPatternAttribute(SbfDesignPatternKind kind)
        {
            Kind = kind;
        }

        public SbfDesignPatternKind Kind { get; }
    }
}
