/*
 * Base of compiled nodes, which report constness and can drop debug data (a no-op here).
 */
namespace Valdera.Script.Compiler
{
    public abstract class CompileNode
    {
        protected internal abstract bool IsConstant { get; }
        internal virtual void ClearDebugInformations()
        {
        }
    }
}
