using Sage.Edi.Declarations.Data.Common;

namespace Sage.Edi.Declarations.Data.DsnControls
{
    /// <summary>
    /// Result of posting a DSN, adding the estimated delay before processing.
    /// </summary>
    public sealed class DsnPostResult : EdiPostResult
    {
        /// <summary>
        /// Time between DSN upload and routine execution
        /// </summary>
        public int EstimatedTime { get; set; }
    }
}
