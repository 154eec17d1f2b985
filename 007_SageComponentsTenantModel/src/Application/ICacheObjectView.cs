using Valdera.Kernel;
using Valdera.Kernel.Core;
using Valdera.Kernel.Sql;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Collections;

namespace Sage.Components.Tenant.Model.Application
{ 
    /// <summary>
    /// Represents a display view of a list of cached Keys Values 
    /// </summary>
    public interface ICacheObjectView
    {
        /// <summary>
        /// Cache key that is shown.
        /// </summary>
        string Key { get; set; }
        /// <summary>
        /// Number of entries listed under the key.
        /// </summary>
        int Count { get; set; }
    }
}
