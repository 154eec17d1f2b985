
/*
 * Reads a named global variable from the evaluation context each time it is evaluated; its type is
 * fixed at construction and compilation returns the node as is.
 */
using Valdera.Script.Compiler;
using Valdera.Script.Parser;

namespace Valdera.Script.Expressions
{
    /// <summary>
    /// Represents a user defined value which will be evaluated at run time.
    /// </summary>
    internal class GlobalVariableExpression : Expression
    {
        private readonly string _name;
        
        internal GlobalVariableExpression(ParseNode parseNode, string name, TypeDescriptor type)
            : base(parseNode)
        {
            _name   = name;
            Type    = type;
        }

        public override TypeDescriptor Type { get; }

        public override Expression CompileType(TypeCompiler typeCompiler)
        {
            return this;
        }

        public override object GetValue(EvaluationContext context)
        {
            return context.GetGlobalVariableValue(_name);
        }

        /// <summary>
        /// Not constant, because the value is fetched from the context on every evaluation.
        /// </summary>
        protected internal override bool IsConstant => false;
    }
}
