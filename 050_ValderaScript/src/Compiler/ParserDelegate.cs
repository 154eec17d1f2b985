/*
 * Grammar callback taking a context, a parse node list and an index.
 */
namespace Valdera.Script.Compiler
{
    using System.Collections.Generic;

    using Valdera.Script.Parser;

    public delegate bool ParserDelegate(CompilationContext compilationContext, List<ParseNode> nodes, int i);
}
