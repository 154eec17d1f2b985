/*
 * Offers derived classes and code in this assembly one helper that turns a password into the text
 * returned by UbiMD5.HexEncode.
 */
namespace Valdera.Proxy.Main
{
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.Core;
    using Valdera.Kernel.Cryptography;
    using Valdera.Kernel.Meta;
    using Valdera.Kernel.Sql;

    public abstract class UbiCacheProxy
    {
        protected internal static string GetPasswordHash(string password)
        {
            return UbiMD5.HexEncode(password);
        }
    }
}
