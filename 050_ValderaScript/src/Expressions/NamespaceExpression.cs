
/*
 * Represents a namespace name as an intermediate node: it is typed as void, compiles to itself and
 * throws when evaluated.
 */
using Valdera.Script.Compiler;
using Valdera.Script.Parser;

namespace Valdera.Script.Expressions
{
    /// <summary>
    /// Represens a namespace expression.
    /// </summary>
    internal class NamespaceExpression : Expression
    {
        internal NamespaceExpression(ParseNode parseNode, string ns, TypeCompiler typeCompiler)
            : base(parseNode)
        {
            Namespace = ns;
            Type = typeCompiler.MakeType(typeof (void));
        }

        /// <summary>
        /// Gets the corresponding namespace.
        /// </summary>
        public string Namespace { get; }

        public override TypeDescriptor Type { get; }

        public override Expression CompileType(TypeCompiler typeCompiler)
        {
            return this;
        }

        public override object GetValue(EvaluationContext context)
        {
            // A namespace has no value, so any attempt to evaluate one reports the node's text in
            // the error.
            throw EvaluationException(null, string.Format(ParserStrings.CannotEvaluateIntermediateExpression, this));
        }

        protected internal override bool IsConstant => false;
    }
}
