/*
 * Class object whose NewInstance creates a ProtectionLogique.
 */
namespace CalneLia.Kernel.Model.Common
{
    public sealed class ProtectionLogiqueClass : CalneLia.Kernel.Core.Common.CoalaClass
    {
        public override object NewInstance()
        {
            return new ProtectionLogique();
        }
    }
}
