/*
 * Parses definition block text into a DefinitionBlock, using one grammar instance built for the
 * script culture. When parsing yields no node, or a node without a signature, it returns an empty
 * block carrying the source name instead of null.
 */
using Valdera.Kernel.Meta;
using Valdera.Script.Compiler;
using Valdera.Script.Helpers;
using Valdera.Script.Parser;


namespace Valdera.Script.Blocks
{
    public class DefinitionBlockParser
    {
        private readonly DefinitionBlockGrammar _grammar;

        public DefinitionBlockParser()
        {
            _grammar = new DefinitionBlockGrammar("DefinitionBlock", ParserHelper.ScriptCultureInfo());
        }

        public Grammar Grammar => _grammar;

        public DefinitionBlock ParseDefinitionBlock(CompilationContext context, string text)
        {
            var node = _grammar.Parse(context, text);

            return node?.Signature == null ? new DefinitionBlock(context.SourceName) : (DefinitionBlock)node.Signature.CompileDelegate(context, node);
        }
    }
}
