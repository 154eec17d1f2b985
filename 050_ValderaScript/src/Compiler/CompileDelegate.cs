/*
 * Grammar callback that turns a parse node into a compile node.
 */
namespace Valdera.Script.Compiler
{
    using Valdera.Script.Parser;

    public delegate CompileNode CompileDelegate(CompilationContext compilationContext, ParseNode node);
}
