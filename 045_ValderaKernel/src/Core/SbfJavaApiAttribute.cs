using System;

namespace Valdera.Kernel.Core
{
    public enum SbfJavaApiKind
    {
        Inherit
    }

    /// <summary>
    /// Marks a member as part of the API shared with the Java side; it has no behaviour.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property)]
    public class SbfJavaApiAttribute : Attribute
    {
        public SbfJavaApiAttribute(SbfJavaApiKind kind)
        {
            Kind = kind;
        }

        public SbfJavaApiKind Kind { get; }
    }
}
