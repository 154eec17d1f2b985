using Valdera.Kernel.Collections;

namespace Valdera.Kernel.Meta
{
    /// <summary>
    /// Extended indirection factory, provide access to indirection properties
    /// </summary>
    public interface IUbiExtendedIndirectionFactory : IUbiIndirectionFactory
    {
        /// <summary>
        /// Returns the list of properties forming the primary key of this factory
        /// </summary>
        /// <param name="reverse">Specifies if we are considering the reverse indirection relation</param>
        /// <returns>The list of primary key properties</returns>
        UbiProperty[] GetIndirectionPKProperties(bool reverse);
    }
}
