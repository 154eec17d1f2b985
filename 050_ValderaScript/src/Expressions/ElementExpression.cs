
/*
 * Gives access to the current element inside a filter or mapping body, typed from the compilation
 * scope and valued from the innermost evaluation scope.
 */
using Valdera.Script.Compiler;
using Valdera.Script.Parser;

namespace Valdera.Script.Expressions
{
    /// <summary>
    /// Represents the <c>element</c> expression.
    /// </summary>
    internal class ElementExpression : Expression
    {
        internal ElementExpression(ParseNode parseNode, TypeDescriptor type)
            : base(parseNode)
        {
            Type = type;
        }

        public override TypeDescriptor Type { get; }

        public override Expression CompileType(TypeCompiler typeCompiler)
        {
            TypeDescriptor type = typeCompiler.CurrentScope.ElementType;
            // ElementType is set only while compiling a filter predicate or mapping body, so
            // element used elsewhere is a compilation error.
            if (type == null)
                throw CompilationException(ParserStrings.InvalidContextForElement);
            return new ElementExpression(ParseNode, type);
        }

        public override object GetValue(EvaluationContext context)
        {
            return EvaluationScope.GetScope(0).ElementValue;
        }

        protected internal override bool IsConstant => false;
    }
}
