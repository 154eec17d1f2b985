using Valdera.Kernel.Collections;


namespace Valdera.Kernel.Meta
{
    /// <summary>
    /// Interface for factories having indirections to other classes
    /// (they can be used to extend the indirection factory interface - see IUbiExtendedIndirectionFactory)
    /// </summary>
    public interface IUbiIndirectionFactory
    {
        /// <summary>
        /// Returns the property which defines the indirection relation
        /// </summary>
        /// <param name="reverse">Specifies if we are considering the reverse indirection relation</param>
        /// <returns>The property which defines the indirection</returns>
        UbiProperty GetIndirectionProperty(bool reverse);
    }
}
