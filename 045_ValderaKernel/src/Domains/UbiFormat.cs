using System;

namespace Valdera.Kernel.Domains
{
    /// <summary>
    /// General interface for string formats
    /// </summary>
    public interface UbiFormat
    {
        /// <summary>
        /// Formats an object
        /// </summary>
        string Format(Object obj);

        /// <summary>
        /// Parses a string presentation into an object
        /// </summary>
        object Parse(string s);
    }
}
