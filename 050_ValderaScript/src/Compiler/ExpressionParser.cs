/*
 * Parses a source string with one ExpressionGrammar built for the script culture, then compiles
 * the matched node through its signature's compile delegate into an Expression.
 */
using Valdera.Script.Expressions;
using Valdera.Script.Parser;

namespace Valdera.Script.Compiler
{
    public class ExpressionParser
    {
        private readonly ExpressionGrammar _grammar;

        public ExpressionParser()
        {
            this._grammar = new ExpressionGrammar("test1", ParserHelper.ScriptCultureInfo());
        }

        public Expression ParseExpression(string text)
        {
            CompilationContext ctx = new CompilationContext(null);
            var node = this._grammar.Parse(ctx, text);
            // Returns null instead of throwing when nothing parsed or the node carries no
            // signature.
            if (node == null || node.Signature == null) return null;
            var result = (Expression)node.Signature.CompileDelegate(ctx, node);
            return result;
        }
    }
}
