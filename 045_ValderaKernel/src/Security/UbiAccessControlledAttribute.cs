using System;

namespace Valdera.Kernel.Security
{
    /// <summary>
    /// Puts an entity, one of its properties or methods under access control (permissions made
    /// by UbiInterface); IsActive false takes an inherited one off.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Method, Inherited = true)]
    public sealed class UbiAccessControlledAttribute : Attribute
    {
        public UbiAccessControlledAttribute() : this(true)
        {
        }

        public UbiAccessControlledAttribute(bool isActive)
        {
            IsActive = isActive;
        }

        public bool IsActive { get; }
    }
}
