using Valdera.Kernel.Collections;
using Valdera.Kernel.Reflection;
using System.Reflection.Emit;
using Valdera.Kernel.Language;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Scripting;
using Valdera.Kernel.Core;
using Valdera.Kernel.Sql;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Configuration.Services;


namespace Valdera.Kernel.Meta
{
    /// <summary>
    /// Extends IProcess with a single callback, CacheInitialized.
    /// </summary>
    public interface IUbiVelnefenProcess : IProcess
    {
        void CacheInitialized();
    }
}
