/*
 * Process contract that adds a CacheInitialized notification to the base process interface.
 */
using Valdera.Kernel.Collections;
using Valdera.Kernel.Reflection;
using System.Reflection.Emit;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.Sql;
using Valdera.Kernel.Expressions;


namespace Valdera.Kernel.Meta
{
    public interface IUbiVelnefenProcess : IProcess
    {
        void CacheInitialized();
    }
}
