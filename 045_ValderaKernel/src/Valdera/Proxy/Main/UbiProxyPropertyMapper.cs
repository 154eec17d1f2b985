/*
 * Abstract subtype of UbiPropertyMapper that adds no members of its own.
 */
using Valdera.Kernel.Meta;

namespace Valdera.Proxy.Main
{
    public abstract class UbiProxyPropertyMapper : UbiPropertyMapper
    {
        /// <summary>
        /// Only passes the domain on to the base constructor.
        /// </summary>
        public UbiProxyPropertyMapper(UbiDomain domain) : base(domain) 
        {
        }
    }
}
