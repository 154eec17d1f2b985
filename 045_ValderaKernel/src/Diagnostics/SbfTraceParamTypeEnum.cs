using Valdera.Kernel.Core;

namespace Valdera.Kernel.Diagnostics
{
    /// <summary>
    /// Trace parameter type enum
    /// </summary>
    public enum SbfTraceParamTypeEnum
    {
        /// <summary>
        /// Argument value
        /// </summary>
        Arg,

        /// <summary>
        /// Field
        /// </summary>
        Field,

        /// <summary>
        /// Literal valuable
        /// </summary>
        Literal,

        /// <summary>
        /// All arguments
        /// </summary>
        AllArg
    }
}
